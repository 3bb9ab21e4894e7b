namespace HomeTrading.Infrastructure.Library.Services
{
    /// <summary>
    /// Kết nối đến Server Price.
    /// </summary>
    public interface IMClientService
    {
        /// <summary>
        /// Mở kết nối; lỗi khi không kết nối được.
        /// </summary>
        void Connect();

        /// <summary>
        /// Đóng kết nối.
        /// </summary>
        void Quit();
    }
}
