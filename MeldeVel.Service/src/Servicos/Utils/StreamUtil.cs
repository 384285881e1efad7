using System.IO;

namespace MeldeVel.Service.Servicos.Utils
{
    /// <summary>
    /// Provides useful methods to handle streams.
    /// </summary>
    public static class StreamUtil
    {
        /// <summary>
        /// Reads precisely enough bytes from the stream to fill the buffer.
        /// </summary>
        /// <param name="input">A reader to read from.</param>
        /// <param name="buffer">The buffer to read into.</param>
        /// <param name="bytesToRead">How many bytes to read.</param>
        public static void ReadExactly(Stream input, byte[] buffer, int bytesToRead)
        {
            var pos = 0;
            // Read may return fewer bytes than requested, so the loop continues until the count is
            // met. A count of zero or less returns without reading.
            while (pos < bytesToRead)
            {
                var bytes = input.Read(buffer, pos, bytesToRead - pos);

                // A read of 0 means the stream has ended. The buffer is left partly filled, and
                // the exception reports how many bytes were still missing.
                if (bytes == 0)
                {
                    throw new EndOfStreamException(string.Format("End of stream reached with {0} byte{1} left to read.", bytesToRead - pos, bytesToRead - pos != 1 ? "s" : ""));
                }

                pos += bytes;
            }
        }
    }
}
