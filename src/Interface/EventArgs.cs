namespace HomeTrading.Infrastructure.Interface
{
    /// <summary>
    /// Tham số của một sự kiện, mang theo dữ liệu.
    /// </summary>
    /// <typeparam name="T">Kiểu dữ liệu.</typeparam>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T data) {
            this.Data = data;
        }

        /// <summary>
        /// Dữ liệu của sự kiện.
        /// </summary>
        public T Data { get; }
    }
}
