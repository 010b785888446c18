using System.IO;
using System.Text;
using System.Threading;

namespace Brimerel.Xcalibur.Service.Utilities
{
    /// <summary>
    /// Reads messages framed as a 2-byte big-endian byte count followed by that many bytes of
    /// UTF-8 text.
    /// </summary>
    public class StreamString
    {
        private readonly Stream _ioStream;

        public StreamString(Stream ioStream)
        {
            _ioStream = ioStream;
        }

        /// <summary>
        /// Reads one message. The token aborts a pending read; the end of the stream throws
        /// EndOfStreamException.
        /// </summary>
        public string ReadString(CancellationToken token)
        {
            var header = ReadExactly(2, token);
            var length = (header[0] << 8) | header[1];
            return Encoding.UTF8.GetString(ReadExactly(length, token));
        }

        private byte[] ReadExactly(int count, CancellationToken token)
        {
            var buffer = new byte[count];
            var offset = 0;
            while (offset < count)
            {
                var read = _ioStream.ReadAsync(buffer, offset, count - offset, token).GetAwaiter().GetResult();
                if (read == 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return buffer;
        }
    }
}
