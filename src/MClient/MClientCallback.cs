namespace MClient
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// Báo cho Server Price qua kết nối đang mở.
    /// </summary>
    public class MClientCallback
    {
        private readonly Stream _stream;

        public MClientCallback(Stream stream) {
            this._stream = stream;
        }

        /// <summary>
        /// Báo cho Server Price biết client này rời đi.
        /// </summary>
        public void disconnected() {
            var line = Encoding.UTF8.GetBytes("DISCONNECTED\n");
            this._stream.Write(line, 0, line.Length);
        }
    }
}
