namespace HomeTrading.Infrastructure.Shell
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Hộp thoại thẻ EX khi đăng nhập: Đồng ý trả về DialogResult.OK; Hủy hoặc đóng hộp là hủy.
    /// </summary>
    public class ShowEXCard : XtraForm
    {
        public ShowEXCard() {
            var accept = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(40, 30) };
            var cancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(140, 30) };
            this.Controls.AddRange(new Control[] { accept, cancel });
            this.AcceptButton = accept;
            this.CancelButton = cancel;
            this.ClientSize = new System.Drawing.Size(260, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Thẻ EX";
        }
    }
}
