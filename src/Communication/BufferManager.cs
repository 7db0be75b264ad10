/*
 * Accumulates bytes in a growable array where only the first DataCount bytes hold data and the
 * rest is free space. Writers append at DataCount through WriteBuffer, which grows the array when
 * the free space is too small. Consumers drop bytes from the front with Clear(count), which shifts
 * what remains down to index 0. The typed Write overloads turn a number or string into bytes and
 * pass them through the same append path.
 */
namespace BraveTra.Common.Communication
{
    using System;
    using System.Net;
    using System.Text;

    public class BufferManager
    {
        public byte[] Buffer { get; set; }

        public int DataCount { get; set; }

        public BufferManager(int bufferSize)
        {
            DataCount = 0;
            this.Buffer = new byte[bufferSize];
        }

        public int GetDataCount()
        {
            return this.DataCount;
        }

        public int GetReserveCount()
        {
            return this.Buffer.Length - this.DataCount;
        }

        public void Clear()
        {
            this.DataCount = 0;
        }

        // 버퍼의 데이터 수를 count만큼 줄인다.
        // 버퍼의 데이터가 count만큼 줄어든다.
        public void Clear(int count)
        {
            // Removing at least as many bytes as are stored just resets the count, and nothing is
            // shifted.
            if (this.DataCount <= count)
            {
                this.Clear();
            }
            else
            {
                // Remaining bytes move to the front so stored data always starts at index 0; e.g.
                // DataCount 10 and count 4 copies indexes 4..9 to 0..5 and leaves DataCount 6.
                for (int i = 0; i < this.DataCount - count; i++)
                {
                    this.Buffer[i] = this.Buffer[count + i];
                }
                this.DataCount -= count;
            }
        }

        private void ExtendBuffer(int size)
        {
            if (this.Buffer.Length < size)
            {
                // array 확장
                byte[] buffer = new byte[size];
                Array.Copy(this.Buffer, 0, buffer, 0, this.DataCount);
                this.Buffer = buffer;
            }
        }

        private void WriteBuffer(byte[] data, int offset, int count)
        {
            if (this.GetReserveCount() >= count)
            {
                // 예비영역에 할당하고도 남을 경우.
                Array.Copy(data, offset, this.Buffer, this.DataCount, count);
                this.DataCount += count;
            }
            else
            {
                // 예비영역에 할당할 수 없는 경우 : 버퍼를 확장시킨다.
                int size = this.Buffer.Length + count - this.GetReserveCount();
                byte[] buffer = new byte[size];
                Array.Copy(this.Buffer, 0, buffer, 0, this.DataCount);
                Array.Copy(data, offset, buffer, this.DataCount, count);
                this.DataCount += count;
                this.Buffer = buffer;
            }
        }

        // byte[] array를 write한다.
        public void WriteBuffer(byte[] buffer)
        {
            this.WriteBuffer(buffer, 0, buffer.Length);
        }

        // short 형변수를 write한다.
        private void Write(short value, bool isNetwork)
        {
            // When set, the value is converted to network order before BitConverter writes it in
            // host order, so the written bytes are big-endian whatever the host's byte order.
            if (isNetwork)
            {
                value = IPAddress.HostToNetworkOrder(value);
            }
            byte[] tmpBuffer = BitConverter.GetBytes(value);
            this.WriteBuffer(tmpBuffer);
        }

        // int 형변수를 write한다.
        private void Write(int value, bool isNetwork)
        {
            if (isNetwork)
            {
                value = IPAddress.HostToNetworkOrder(value);
            }
            byte[] tmpBuffer = BitConverter.GetBytes(value);
            this.WriteBuffer(tmpBuffer);
        }

        // long 형변수를 write한다.
        private void Write(long value, bool isNetwork)
        {
            if (isNetwork)
            {
                value = IPAddress.HostToNetworkOrder(value);
            }
            byte[] tmpBuffer = BitConverter.GetBytes(value);
            this.WriteBuffer(tmpBuffer);
        }

        // string을 write한다.
        private void Write(string value)
        {
            // The string goes in as raw UTF-8 bytes with no length prefix or terminator.
            byte[] tmpBuffer = Encoding.UTF8.GetBytes(value);
            this.WriteBuffer(tmpBuffer);
        }
    }
}
