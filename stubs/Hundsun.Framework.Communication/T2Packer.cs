// Stand-in for the T2 client library's packer (see README): the project's own self-describing
// binary format. Layout: field count; per field its name, type char and width; row count; then
// every row's values as text, in field order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Hundsun.Framework.Communication
{
    public interface IT2Packer : IDisposable
    {
        void BeginPack();
        void AddField(string name, sbyte type, object value);
        void AddField(string name, sbyte type, int width, object value);
        void EndPack();
        byte[] GetPackBuf();
    }

    public class T2Packer : IT2Packer
    {
        private readonly List<string> _names = new List<string>();
        private readonly List<sbyte> _types = new List<sbyte>();
        private readonly List<int> _widths = new List<int>();
        private readonly List<string[]> _rows = new List<string[]>();
        private List<string> _row;
        private byte[] _buffer = new byte[0];

        public byte[] PackerBuffer
        {
            get { return _buffer; }
        }

        public byte[] GetPackBuf()
        {
            return _buffer;
        }

        public void BeginPack()
        {
            _names.Clear();
            _types.Clear();
            _widths.Clear();
            _rows.Clear();
            _row = new List<string>();
        }

        public void AddField(string name, sbyte type, object value)
        {
            AddField(name, type, 255, value);
        }

        /// <summary>
        /// The first row declares the fields; in later rows (after NewRow) values follow the same order.
        /// </summary>
        public void AddField(string name, sbyte type, int width, object value)
        {
            if (_rows.Count == 0)
            {
                _names.Add(name);
                _types.Add(type);
                _widths.Add(width);
            }
            _row.Add(value == null ? "" : value.ToString());
        }

        /// <summary>
        /// Starts another row of the same fields (used by the back-end stand-in for list replies).
        /// </summary>
        public void NewRow()
        {
            _rows.Add(_row.ToArray());
            _row = new List<string>();
        }

        public void EndPack()
        {
            if (_row != null && _row.Count > 0)
                _rows.Add(_row.ToArray());
            _row = null;
            using (var ms = new MemoryStream())
            using (var writer = new BinaryWriter(ms, Encoding.UTF8))
            {
                writer.Write(_names.Count);
                for (int i = 0; i < _names.Count; i++)
                {
                    writer.Write(_names[i]);
                    writer.Write(_types[i]);
                    writer.Write(_widths[i]);
                }
                writer.Write(_rows.Count);
                foreach (string[] row in _rows)
                {
                    if (row.Length != _names.Count)
                        throw new InvalidOperationException("row has " + row.Length + " values for " + _names.Count + " fields");
                    foreach (string value in row)
                        writer.Write(value);
                }
                writer.Flush();
                _buffer = ms.ToArray();
            }
        }

        public void Dispose()
        {
        }
    }
}
