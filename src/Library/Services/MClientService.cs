namespace HomeTrading.Infrastructure.Library.Services
{
    using System.Configuration;
    using System.Net.Sockets;
    using Microsoft.Practices.CompositeUI;

    /// <summary>
    /// Kết nối TCP đến Server Price tại địa chỉ "host:port" của appSettings MServerAddress.
    /// </summary>
    public class MClientService : IMClientService
    {
        private readonly WorkItem _workItem;
        private TcpClient _client;

        public MClientService(WorkItem workItem) {
            this._workItem = workItem;
        }

        /// <summary>
        /// Mở kết nối và đăng ký MClientCallback của kết nối vào services.
        /// </summary>
        public void Connect() {
            var address = ConfigurationManager.AppSettings["MServerAddress"].Split(':');
            this._client = new TcpClient(address[0], int.Parse(address[1]));
            this._workItem.Services.Add(new MClient.MClientCallback(this._client.GetStream()));
        }

        public void Quit() {
            if (this._client != null) {
                this._client.Close();
            }
        }
    }
}
