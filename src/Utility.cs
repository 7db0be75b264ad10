/*
 * Static helpers with no shared state. They load a task DLL by reflection and run a method on
 * matching TaskBase subclasses, find and kill processes by id, name and module path, and read the
 * host name and first IP address. They also wrap URL encoding, round-trip strings through GZip and
 * Base64 (which GetDatasetByString uses for DataSet XML), and test string lists for containment as
 * extension methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using BraveTra.Common.Communication;
using BraveTra.ITask;
using System.Windows.Forms;
using System.Net;

namespace BraveTra.Common
{
    public static class Utility
    {
        /// <summary>
        /// 调用某方法
        /// </summary>
        public static void ExecReflectMethod(string dllName, string className, string methodName, string paramName, TaskConfig task)
        {
            // Resolves the DLL path, loads the assembly and, for each qualifying type named
            // className, creates an instance with the parameterless constructor. It then assigns a
            // settings dictionary to the property named paramName and invokes methodName with no
            // arguments. Exceptions, including those thrown inside the invoked method, which
            // arrive wrapped in TargetInvocationException, are shown in a message box and not
            // rethrown.
            try
            {
                string dllFullpath = ConfigConst.GetTaskDll(dllName);
                // A missing file is reported to the user, and the method returns without loading
                // anything.
                if (!File.Exists(dllFullpath))
                {
                    MessageBox.Show(string.Format("任务文件不存在"), "错误");
                    return;
                }

                var taskBaseName = typeof(TaskBase).FullName;
                var assembly = Assembly.LoadFile(dllFullpath);
                foreach (Type exportedType in assembly.GetExportedTypes())
                {
                    // A type qualifies only if it is a public, non-abstract class assignable to
                    // TaskBase as loaded from the BraveTra.ITask assembly. The name is then matched
                    // exactly, and every exported type that qualifies and matches is created and
                    // run.
                    if (exportedType != null && exportedType.IsClass && exportedType.IsPublic && !exportedType.IsAbstract && Assembly.Load("BraveTra.ITask").GetType(taskBaseName).IsAssignableFrom(exportedType))
                    {
                        if (exportedType.Name == className)
                        {
                            object instance = Activator.CreateInstance(exportedType);
                            // With a null task the property is still assigned, but with an empty
                            // dictionary.
                            Dictionary<string, string> settings = new Dictionary<string, string>();
                            if (task != null)
                            {
                                settings.Add("taskgroupOrder", task.TaskGroupOrder.ToString());
                                settings.Add("taskgroupName", task.TaskGroupName);
                                settings.Add("uniqueID", task.ID);
                                settings.Add("taskName", task.TaskName);
                            }
                            // GetProperty and GetMethod look up public members by name. A missing
                            // member is skipped silently, while an overloaded methodName makes
                            // GetMethod throw AmbiguousMatchException, which the catch then shows.
                            var settingsProperty = exportedType.GetProperty(paramName);
                            if (settingsProperty != null)
                            {
                                settingsProperty.SetValue(instance, settings, null);
                            }
                            var method = exportedType.GetMethod(methodName);
                            if (method != null)
                            {
                                // Runs synchronously on the caller's thread, and passing null
                                // arguments requires a method with no parameters.
                                method.Invoke(instance, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("exec method error:" + ex.Message,"错误");
            }
        }

        /// <summary>
        /// kill 指定id的进程
        /// </summary>
        /// <param name="processId"></param>
        public static void KillProcess(int processId)
        {
            // Scans every process and kills the one with this id; no match means nothing happens.
            // Kill can throw, for example when the process has already exited or access is denied,
            // and this method does not catch that.
            var processes = Process.GetProcesses();
            var process = processes.Where(p => p.Id == processId).FirstOrDefault();
            if (process != null)
            {
                process.Kill();
            }
        }

        public static void KillProcess(int processId, string processName)
        {
            var processes = Process.GetProcesses();
            // Also requires the name to match, so an id that now belongs to a different program is
            // left alone.
            var process = processes.Where(p => p.Id == processId && p.ProcessName == processName).FirstOrDefault();
            if (process != null)
            {
                process.Kill();
            }
        }

        /// <summary>
        /// 杀掉所有的任务调度进程
        /// </summary>
        public static void KillAllTaskHostProcess()
        {
            string moduleName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigConst.TaskHostExeName);
            var processes = Process.GetProcesses();
            // Matches both the process name and the full path of the main module, so only task
            // host copies started from this application's base directory are killed. MainModule is
            // read only after the name matches, because && stops at the first false test.
            var scheduleProcesses = processes.Where(p => p.ProcessName == ConfigConst.TaskHostProcessName && p.MainModule.FileName == moduleName).ToList();
            foreach (var p in scheduleProcesses)
            {
                p.Kill(); // 强制关闭
            }
        }

        public static bool IsTaskHostProcessExist(int pid)
        {
            string moduleName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigConst.TaskHostExeName);
            var processes = Process.GetProcesses();
            var scheduleProcesses = processes.Where(p => p.Id == pid && p.ProcessName == ConfigConst.TaskHostProcessName && p.MainModule.FileName == moduleName).ToList();
            // True only when exactly one process has this pid, the task host name and the
            // executable in this base directory.
            return scheduleProcesses.Count == 1;
        }

        #region ip and computername

        /// <summary>
        /// 获取当前计算机名
        /// </summary>
        public static string ComputerName
        {
            get { return Dns.GetHostName(); }
        }

        /// <summary>
        /// 获取当前服务器IP地址
        /// </summary>
        public static string ComputerIpAddress
        {
            get
            {
                // Takes the first address the resolver returns for the host name. The numeric
                // Address property exists only for IPv4, so an IPv6 first entry makes this getter
                // throw.
                IPAddress address = new IPAddress(Dns.GetHostByName(Dns.GetHostName()).AddressList[0].Address);
                return address.ToString();
            }
        }

        #endregion

        //URL字符转编码
        public static string UrlEncode(string orig)
        {
            return HttpUtility.UrlEncode(orig);
        }
        //URL字符的解码
        public static string UrlDecode(string orig)
        {
            return HttpUtility.UrlDecode(orig);
        }

        #region json and dataset

        /// <summary>
        /// 将字符串数据转换为Dataset
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static DataSet GetDatasetByString(string Value)
        {
            // Expects Base64 text of GZip-compressed UTF-8 XML, the format GZipCompressString
            // produces. Null or empty input becomes empty text before ReadXml is called.
            DataSet ds = new DataSet();
            string tmp = GZipDecompressString(Value);
            StringReader sr = new StringReader(tmp);
            ds.ReadXml(sr);
            return ds;
        }


        /// <summary>
        /// 将dataset转换为字符串
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static string GetStringByDataset(string ds)
        {
           // Compresses the given text with GZipCompressString, and GetDatasetByString reverses
           // it.
           return GZipCompressString(ds);
        }

        #endregion





        #region Gzip

        /// <summary>
        /// GZip string
        /// </summary>
        public static string GZipCompressString(string rawString)
        {
            // Null or empty input returns an empty string, and GZipDecompressString maps empty
            // back to empty, so the pair round-trips that case.
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            // Converts to UTF-8, compresses with GZip and then encodes as Base64, so the result is
            // plain ASCII text.
            byte[] bts = Encoding.UTF8.GetBytes(rawString);
            byte[] zippedTs = Compress(bts);
            return System.Convert.ToBase64String(zippedTs);
        }
        private static byte[] Compress(byte[] inputBytes)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                // leaveOpen is set to true so outStream stays usable after the GZipStream closes.
                // Closing is what flushes the final block and the trailer, which is why ToArray
                // comes after it.
                using (GZipStream zipStream = new GZipStream(outStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(inputBytes, 0, inputBytes.Length);
                    zipStream.Close();
                }
                return outStream.ToArray();
            }
        }

        /// <summary>
        /// unGzip string
        /// </summary>
        public static string GZipDecompressString(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }

            // FromBase64String throws FormatException on non-Base64 text, and Decompress throws on
            // bytes that are not GZip; neither is caught here.
            byte[] zippedBytes = System.Convert.FromBase64String(zippedString);
            return Encoding.UTF8.GetString(Decompress(zippedBytes));
        }
        /// <summary>
        /// Reads 1024-byte blocks until Read returns 0 and collects them in memory, so the whole
        /// output is held at once.
        /// </summary>
        public static byte[] Decompress(byte[] zippedData)
        {
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead > 0)
                    outBuffer.Write(block, 0, bytesRead);
                else
                    break;
            }
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }

        #endregion

        /// <summary>
        /// 字符串含有子串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="sub"></param>
        /// <param name="spl"></param>
        /// <returns></returns>
        public static bool StringListContainsSub(this string str, string sub, char spl = ',')
        {
            // Splits str on spl and drops empty pieces, then looks for an exact, case-sensitive
            // match with the trimmed sub; the pieces themselves are not trimmed. "a, b" with "b"
            // gives false because the piece is " b", while "a,b" with "b" gives true.
            if (str == null || sub == null)
                return false;
            var array = str.Trim().Split(new char[] { spl }, StringSplitOptions.RemoveEmptyEntries);
            return array.Contains(sub.Trim());
        }
        /// <summary>
        /// 字符串数组含有子串
        /// </summary>
        /// <param name="strlist"></param>
        /// <param name="sub"></param>
        /// <returns></returns>
        public static bool StringListContainsSub(this string[] strlist, string sub)
        {
            if (strlist == null || sub == null || strlist.Length < 1)
                return false;
            // Only sub is trimmed, so an array item must equal it exactly.
            return strlist.Contains(sub.Trim());
        }
        /// <summary>
        /// 字符串列表含有子列表
        /// </summary>
        /// <param name="str"></param>
        /// <param name="sub"></param>
        /// <param name="spl"></param>
        /// <returns></returns>
        public static bool StringListContains(this string str, string sub, char spl = ',')
        {
            // True when every piece of sub appears among the pieces of str; for example, "a,b,c"
            // with "c,a" gives true. An empty or separator-only sub has no pieces, so All returns
            // true.
            if (str == null || sub == null)
                return false;
            var items = str.Trim().Split(new char[] { spl }, StringSplitOptions.RemoveEmptyEntries);
            var subItems = sub.Trim().Split(new char[] { spl }, StringSplitOptions.RemoveEmptyEntries);
            return subItems.All(p => items.Contains(p));
        }
        /// <summary>
        /// 字符串列表含有子列表
        /// </summary>
        /// <param name="strlist"></param>
        /// <param name="sublist"></param>
        /// <returns></returns>
        public static bool StringListContains(this string[] strlist, string[] sublist)
        {
            if (strlist == null || sublist == null)
                return false;
            // Tests containment without any trimming. An empty sublist returns true, and a
            // repeated item in sublist only needs one match.
            return sublist.All(p => strlist.Contains(p));
        }
    }
}
