using System.IO;

namespace Fenroto.Common.IO.Util
{
    public static class StreamUtil
    {
        /// <summary>The bytes of the stream from its position to its end.</summary>
        public static byte[] ToBytes(this Stream stream, int bufferSize = 8192)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory, bufferSize);
                return memory.ToArray();
            }
        }
    }
}
