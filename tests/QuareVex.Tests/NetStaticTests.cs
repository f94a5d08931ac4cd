/*
 * Round-trips messages through NetStatic's framing: a 16-byte header followed by the UTF-8 body,
 * with the body length in bytes 8 and 9, low byte first.
 */
using System.IO;
using QuareVex.Net;
using Xunit;

namespace QuareVex.Tests
{
    public class NetStaticTests
    {
        [Fact]
        public void FrameWrittenIsReadBackWithItsUtf8Body()
        {
            var stream = new MemoryStream();
            NetStatic.Write("<message>成功！</message>", stream);
            var frame = stream.ToArray();

            // "<message>" is 9 bytes, each of the three wide characters is 3, and "</message>" is
            // 10, so the body is 28 bytes and the frame 44.
            Assert.Equal(16 + System.Text.Encoding.UTF8.GetByteCount("<message>成功！</message>"), frame.Length);
            Assert.Equal(frame.Length - 16, frame[8] | frame[9] << 8);
            stream.Position = 0;
            Assert.Equal("<message>成功！</message>", NetStatic.Read(stream));
        }

        [Fact]
        public void StreamEndingInsideTheBodyReadsAsNull()
        {
            var stream = new MemoryStream();
            NetStatic.Write("<message/>", stream);
            // Dropping the last 3 bytes ends the stream inside the body; Read returns null rather
            // than a partial string.
            var cut = new MemoryStream(stream.ToArray(), 0, (int)stream.Length - 3);
            Assert.Null(NetStatic.Read(cut));
        }
    }
}
