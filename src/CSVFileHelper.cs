/*
 * Writes a DataTable to a UTF-8 CSV file and reads such a file back into a DataTable of string
 * columns. SaveCSV writes a header of column names, then one line per row, quoting cells so that
 * commas, quotes and line breaks survive. OpenCSV builds columns from the header and turns each
 * later record into a row. Records go through SplitCSVLine, which undoes that quoting and returns
 * null while a quoted field is still open, so the caller appends the next physical line and tries
 * again.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;

namespace BraveTra.Common
{
    /// <summary>
    /// 将datatable保存为csv格式文件
    /// 读取csv文件为datatable
    /// </summary>
    public class CSVFileHelper
    {
        #region 保存datatable为csv格式文件

        /// <summary>
        /// 将DataTable中数据写入到CSV文件中(会创建不存在的文件夹)
        /// </summary>
        /// <param name="dt">要处理的DataTable</param>
        /// <param name="fullPath">CSV的文件路径</param> 
        public static void SaveCSV(DataTable dt, string fullPath)
        {
            // Creating the parent folder first lets the FileStream open a path whose folder does
            // not exist yet.
            FileInfo fi = new FileInfo(fullPath);
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
            // FileMode.Create overwrites any existing file at this path.
            FileStream fs = new FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            // Encoding.UTF8 writes a byte order mark at the start, and the UTF-8 StreamReader in
            // OpenCSV skips it, so the first column name reads back without it.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);  //考虑编码格式
            string data = "";
            //写出列名称
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Column names are written as they are, without the quoting that cell values get.
                data += dt.Columns[i].ColumnName;
                if (i < dt.Columns.Count - 1)
                {
                    data += ",";
                }
            }
            sw.WriteLine(data);  //写入文件
            //写出各行数据
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                data = "";
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // A DBNull cell gives an empty string here, so it is written as an empty
                    // field.
                    string str = dt.Rows[i][j].ToString();
                    // Quotes are doubled first, then the whole value is wrapped if needed: a"b
                    // becomes "a""b", 1,2 becomes "1,2", and plain text is left unquoted.
                    str = str.Replace("\"", "\"\"");
                    if (str.Contains(',') || str.Contains('"')
                        || str.Contains('\r') || str.Contains('\n')) 
                    {
                        str = string.Format("\"{0}\"", str);
                    }                  
                    
                    data += str;   //获取datatable中的数据
                    if (j < dt.Columns.Count - 1)
                    {
                        data += ",";
                    }
                }
                sw.WriteLine(data);
            }
            // Closing the writer flushes any buffered text into the file.
            sw.Close();
            fs.Close();
        }

        #endregion

        #region 打开csv格式文件为datatable

        /// <summary>
        /// Reads UTF-8; the first line gives the column names, and every column is a string column.
        /// Each later line is split on commas outside quotes, reading back the quoting SaveCSV
        /// writes; a quoted field may run over several lines. Blank lines are skipped. A line
        /// with fewer fields than the header throws, and extra fields are ignored.
        /// </summary>
        public static DataTable OpenCSV(string filePath)
        {
            Encoding encoding = Encoding.UTF8;
            DataTable dt = new DataTable();
            FileStream fs = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, encoding);

            try
            {
                //记录每次读取的一行记录
                string strLine = "";
                //记录每行记录中的各字段内容
                string[] aryLine = null;
                string[] tableHead = null;
                //标示列数
                int columnCount = 0;
                //标示是否是读取的第一行
                bool IsFirst = true;
                //逐行读取CSV中的数据
                while ((strLine = sr.ReadLine()) != null)
                {
                    if (IsFirst == true)
                    {
                        // The header is split on every comma, without the quote handling used for
                        // data lines; DataColumnCollection.Add throws on a duplicate column name.
                        tableHead = strLine.Split(',');
                        IsFirst = false;
                        columnCount = tableHead.Length;
                        //创建列
                        for (int i = 0; i < columnCount; i++)
                        {
                            DataColumn dc = new DataColumn(tableHead[i]);
                            dt.Columns.Add(dc);
                        }
                    }
                    else
                    {
                        // Only blank lines between records are skipped; a blank line read inside
                        // an open quoted field is kept by the loop below.
                        if (string.IsNullOrEmpty(strLine)) continue;
                        aryLine = SplitCSVLine(strLine);
                        string nextLine;
                        // ReadLine strips line ends, so they come back as Environment.NewLine: the
                        // lines a,"x and y" join into a,"x + newline + y", which splits into a and
                        // x + newline + y.
                        while (aryLine == null && (nextLine = sr.ReadLine()) != null)
                        {
                            strLine += Environment.NewLine + nextLine;
                            aryLine = SplitCSVLine(strLine);
                        }
                        DataRow aRow = dt.NewRow();
                        // columnCount comes from the header, so fields past it are ignored.
                        for (int j = 0; j < columnCount; j++)
                        {
                            aRow[j] = aryLine[j];
                        }
                        dt.Rows.Add(aRow);
                    }
                }

                // Only the DefaultView gets sorted, ascending by the first column; dt.Rows keep
                // file order, and a file with no data rows gets no sort.
                if (aryLine != null && aryLine.Length > 0)
                {
                    dt.DefaultView.Sort = tableHead[0] + " " + "asc";
                }
            }
            finally
            {
                sr.Close();
                fs.Close();
            }
            return dt;
        }


        /// <summary>
        /// Splits one CSV record; returns null when the record ends inside a quoted field.
        /// </summary>
        private static string[] SplitCSVLine(string line)
        {
            var fields = new System.Collections.Generic.List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            // Trace: a,"b,""c""" gives the fields a and b,"c, because a doubled quote inside
            // quotes is one literal quote.
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            // Null tells OpenCSV to append the next line and split again.
            if (quoted) return null;
            fields.Add(field.ToString());
            return fields.ToArray();
        }
        #endregion
    }
}
