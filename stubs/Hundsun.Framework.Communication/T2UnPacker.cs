// Stand-in for the T2 client library's unpacker (see README): reads the format T2Packer writes.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Hundsun.Framework.Communication
{
    public interface IT2UnPacker : IDisposable
    {
        bool Empty { get; }
        int RowCount { get; }
        bool EOF { get; }
        void Next();
        string GetStr(string name);
        int GetInt(string name);
        char GetChar(string name);
        int FindColIndex(string name, bool ignoreCase);
        DataTable ToDataTable(string tableName);
    }

    public class T2UnPacker : IT2UnPacker
    {
        private readonly List<string> _names = new List<string>();
        private readonly List<string[]> _rows = new List<string[]>();
        private int _current;

        public T2UnPacker(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
                return;
            using (var reader = new BinaryReader(new MemoryStream(buffer), Encoding.UTF8))
            {
                int fieldCount = reader.ReadInt32();
                for (int i = 0; i < fieldCount; i++)
                {
                    _names.Add(reader.ReadString());
                    reader.ReadSByte();
                    reader.ReadInt32();
                }
                int rowCount = reader.ReadInt32();
                for (int r = 0; r < rowCount; r++)
                {
                    var row = new string[fieldCount];
                    for (int i = 0; i < fieldCount; i++)
                        row[i] = reader.ReadString();
                    _rows.Add(row);
                }
            }
        }

        public bool Empty
        {
            get { return _rows.Count == 0; }
        }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        public bool EOF
        {
            get { return _current >= _rows.Count; }
        }

        public void Next()
        {
            _current++;
        }

        public int FindColIndex(string name, bool ignoreCase)
        {
            return _names.FindIndex(n => string.Equals(n, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        }

        /// <summary>
        /// Value of the field in the current row; "" when the field or the row is absent.
        /// </summary>
        public string GetStr(string name)
        {
            int index = FindColIndex(name, false);
            return index < 0 || EOF ? "" : _rows[_current][index];
        }

        public int GetInt(string name)
        {
            int value;
            return int.TryParse(GetStr(name), out value) ? value : 0;
        }

        public char GetChar(string name)
        {
            string value = GetStr(name);
            return value.Length > 0 ? value[0] : '\0';
        }

        public DataTable ToDataTable(string tableName)
        {
            var table = new DataTable(tableName ?? "");
            foreach (string name in _names)
                table.Columns.Add(name);
            foreach (string[] row in _rows)
                table.Rows.Add(row);
            return table;
        }

        public void Dispose()
        {
        }
    }
}
