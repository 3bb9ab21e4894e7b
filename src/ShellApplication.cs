namespace HomeTrading.Infrastructure.Shell
{
    using System;
    using HomeTrading.Infrastructure.Library.Services;
    using HomeTrading.Stubs;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.WinForms;

    /// <summary>
    /// Khởi động chương trình: đăng nhập, WorkItem gốc với các service, rồi cửa sổ chính.
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, ShellForm>
    {
        /// <summary>
        /// Tên người dùng đã đăng nhập.
        /// </summary>
        private string _userName;

        [STAThread]
        public static void Main() {
            new ShellApplication().Run();
        }

        /// <summary>
        /// Đăng nhập và đăng ký kết nối Server Price trước khi tạo cửa sổ chính.
        /// </summary>
        protected override void BeforeShellCreated() {
            this._userName = SignInService.SignIn();
            this.RootWorkItem.Services.Add<IMClientService>(new MClientService(this.RootWorkItem));
        }

        /// <summary>
        /// Hiển thị người dùng, ngày và giờ đăng nhập lên footbar.
        /// </summary>
        protected override void AfterShellCreated() {
            var now = DateTime.Now;
            this.Shell.SetUserName(this._userName);
            this.Shell.SetDateTime(now.ToString("dd/MM/yyyy"), now.ToString("HH:mm:ss"));
        }
    }
}
