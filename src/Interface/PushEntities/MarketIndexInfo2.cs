namespace HomeTrading.Infrastructure.Interface.PushEntities
{
    /// <summary>
    /// Chỉ số của một sàn do Server Price đẩy về.
    /// </summary>
    public class MarketIndexInfo2
    {
        /// <summary>
        /// Giá trị chỉ số.
        /// </summary>
        public decimal? e { get; set; }

        /// <summary>
        /// Thay đổi của chỉ số.
        /// </summary>
        public decimal? f { get; set; }

        /// <summary>
        /// Phần trăm thay đổi.
        /// </summary>
        public decimal? g { get; set; }

        /// <summary>
        /// Màu: up, down hoặc noChange.
        /// </summary>
        public string h { get; set; }
    }
}
