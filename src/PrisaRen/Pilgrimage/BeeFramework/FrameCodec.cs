using System.IO;
using System.Text;

namespace PrisaRen.Pilgrimage.BeeFramework
{
    /// <summary>
    /// The frames of the game's connection: a 4-byte big-endian length, then that many bytes of
    /// UTF-8 text.
    /// </summary>
    public static class FrameCodec
    {
        public static byte[] Encode(string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            byte[] frame = new byte[body.Length + 4];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            body.CopyTo(frame, 4);
            return frame;
        }

        /// <summary>
        /// The next frame's text, or null when the stream ends.
        /// </summary>
        public static string Read(Stream stream)
        {
            byte[] head = ReadExactly(stream, 4);
            if (head == null)
            {
                return null;
            }
            byte[] body = ReadExactly(stream, (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]);
            return body == null ? null : Encoding.UTF8.GetString(body);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int read = stream.Read(buffer, got, count - got);
                if (read <= 0)
                {
                    return null;
                }
                got += read;
            }
            return buffer;
        }
    }
}
