namespace HomeTrading.Infrastructure.Library.Helpers
{
    using System;

    /// <summary>
    /// Ghi log của chương trình (Enterprise Library is not served: errors go to standard error).
    /// </summary>
    public static class EntLibHelper
    {
        /// <summary>
        /// Ghi lỗi.
        /// </summary>
        public static void Error(Exception ex) {
            Console.Error.WriteLine(ex);
        }
    }
}
