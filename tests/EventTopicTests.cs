/*
 * Each test starts the shell through TestShellApplication, fires a named topic on its root
 * WorkItem with the root WorkItem as sender and the data wrapped in EventArgs<T>, then reads shell
 * fields by name and checks captions, label text, colours or timer settings. EventTopic.Fire runs
 * each subscriber on the thread its subscription asks for, so tests that read labels after showing
 * the shell wait through TestShellApplication.PumpUntil before asserting.
 */
namespace HomeTrading.Infrastructure.Shell.Tests
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using HomeTrading.Infrastructure.Interface;
    using HomeTrading.Infrastructure.Interface.PushEntities;
    using Xunit;

    /// <summary>
    /// Topics fired on the root WorkItem of the shell that the start makes.
    /// </summary>
    public class EventTopicTests
    {
        /// <summary>
        /// Footbar account items, in the order of the five columns that ShowFootbarAccount tests
        /// pass to Account.
        /// </summary>
        private static readonly string[] FootbarItems = { "bsiNETASSVAL", "bsiMarginrate", "bsiMoney", "bsiT3", "bsiAddAmt" };

        /// <summary>
        /// The topic indexer creates a topic on first use, so a misspelt topic name fires to no
        /// subscriber and the test fails only at its assertions.
        /// </summary>
        private static void Fire<T>(TestShellApplication app, string topic, T data) {
            app.RootWorkItem.EventTopics[topic].Fire(app.RootWorkItem, new EventArgs<T>(data));
        }

        /// <summary>
        /// Every column is typed double and the single row always holds five values, so callers
        /// pass five column names.
        /// </summary>
        private static DataTable Account(params string[] columns) {
            var table = new DataTable();
            foreach (var column in columns) {
                table.Columns.Add(column, typeof(double));
            }
            // Traced against the role C test: 1234567.4 shows as 1,234,567, 0.456 as 0.46,
            // 20000000 as 20,000,000, 0 as 0 and 150000.5 as 150,001.
            table.Rows.Add(1234567.4, 0.456, 20000000, 0, 150000.5);
            return table;
        }

        [Fact]
        public void UpdateMarketInfor_ShowsEachIndexInItsLabel() {
            using (var app = new TestShellApplication()) {
                app.Shell.Show();
                Fire(app, "UpdateMarketInforHose", new MarketIndexInfo2 { e = 1234.5m, f = 1.5m, g = 0.12m });
                Fire(app, "UpdateMarketInforHnx", new MarketIndexInfo2 { e = 230.1m, f = -0.4m, g = -0.17m });
                Fire(app, "UpdateMarketInforUpcom", new MarketIndexInfo2 { e = 88m, f = 0m, g = 0m });
                var upcom = app.Field<ToolStripLabel>("tslUpcom");
                // Only the UPCOM label is waited for, as it is fired last; the other two labels
                // are then read at once.
                TestShellApplication.PumpUntil(() => upcom.Text.StartsWith("UPCOM:"));
                Assert.Equal("VN-INDEX: 1234.5 1.5 0.12%", app.Field<ToolStripLabel>("tslVnIndex").Text);
                Assert.Equal("HNX-INDEX: 230.1 -0.4 -0.17%", app.Field<ToolStripLabel>("tslHnxIndex").Text);
                Assert.Equal("UPCOM: 88 0 0%", upcom.Text);
            }
        }

        /// <summary>
        /// Cases: a positive change gives Green, a negative one Red, a zero change with noChange
        /// gives Orange, and a missing change with up gives Black.
        /// </summary>
        [Theory]
        [InlineData("2.5", null, "Green")]
        [InlineData("-2.5", null, "Red")]
        [InlineData("0", "noChange", "Orange")]
        [InlineData(null, "up", "Black")]
        public void UpdateMarketInfor_ColoursIndexByItsChange(string change, string colour, string expected) {
            using (var app = new TestShellApplication()) {
                app.Shell.Show();
                var vnIndex = app.Field<ToolStripLabel>("tslVnIndex");
                // The test string is parsed to a decimal, or left null so the index has no change
                // value.
                Fire(app, "UpdateMarketInforHose", new MarketIndexInfo2 { e = 1000m, f = change == null ? (decimal?)null : decimal.Parse(change), h = colour });
                TestShellApplication.PumpUntil(() => vnIndex.Text.StartsWith("VN-INDEX:"));
                Assert.Equal(Color.FromName(expected), vnIndex.ForeColor);
            }
        }

        /// <summary>
        /// With N the status is red text "Đang kết nối bảng giá"; with Y UseForeColor is cleared,
        /// so a linked label falls back to SystemColors.ControlText.
        /// </summary>
        [Fact]
        public void SignalRConnection_ShowsStatus_RedUntilConnected() {
            using (var app = new TestShellApplication()) {
                var status = app.Field<BarStaticItem>("bsiMServerStatus");
                Fire(app, "SignalRConnection", "N");
                Assert.Equal("Đang kết nối bảng giá", status.Caption);
                Assert.True(status.ItemAppearance.Normal.Options.UseForeColor);
                Assert.Equal(Color.Red, status.ItemAppearance.Normal.ForeColor);
                Fire(app, "SignalRConnection", "Y");
                Assert.Equal("Kết nối", status.Caption);
                Assert.False(status.ItemAppearance.Normal.Options.UseForeColor);
            }
        }

        [Fact]
        public void ShowFootbarAccount_RoleC_ShowsAccountFigures() {
            using (var app = new TestShellApplication("C")) {
                Fire(app, "ShowFootbarAccount", Account("NETASSVAL", "MRRATE", "BALDEFOVD", "CALLAMT", "ADDAMT"));
                Assert.Equal(
                    new[] { "Tài sản thực có: 1,234,567", "Tỷ lệ ký quỹ: 0.46", "Tiền mặt khả dụng: 20,000,000", "Call margin: 0", "Phải nộp trong ngày: 150,001" },
                    FootbarItems.Select(name => app.Field<BarStaticItem>(name).Caption));
            }
        }

        /// <summary>
        /// Role B with every column, and role C with ADD_AMT in place of ADDAMT, both leave every
        /// footbar caption null.
        /// </summary>
        [Theory]
        [InlineData("B", "ADDAMT")]
        [InlineData("C", "ADD_AMT")]
        public void ShowFootbarAccount_OtherRoleOrMissingColumn_ShowsNothing(string role, string lastColumn) {
            using (var app = new TestShellApplication(role)) {
                Fire(app, "ShowFootbarAccount", Account("NETASSVAL", "MRRATE", "BALDEFOVD", "CALLAMT", lastColumn));
                Assert.All(FootbarItems, name => Assert.Null(app.Field<BarStaticItem>(name).Caption));
            }
        }

        [Fact]
        public void ShowHoseTime_ClockGoesOnFromExchangeTime() {
            using (var app = new TestShellApplication()) {
                var time = app.Field<BarStaticItem>("bsiSystemTime");
                app.Shell.Show();
                var shown = time.Caption;
                System.Threading.Thread.Sleep(1500);
                Assert.Equal(shown, time.Caption); // the tick waits for the UI thread
                // Only the hour and minute are checked exactly, since the clock may have ticked
                // some seconds past 09:00:00 before the check.
                Fire(app, "ShowHoseTime", "2013-12-15 09:00:00");
                TestShellApplication.PumpUntil(() => time.Caption.StartsWith("09:00:0"));
                Assert.StartsWith("09:00:0", time.Caption);
            }
        }

        [Fact]
        public void SaveOTP_StartsLogoutTimer() {
            using (var app = new TestShellApplication()) {
                var timer = app.Field<Timer>("TimerLogout");
                app.Shell.Show();
                // SaveOTP carries plain EventArgs.Empty, with no data.
                app.RootWorkItem.EventTopics["SaveOTP"].Fire(app.RootWorkItem, EventArgs.Empty);
                Assert.True(timer.Enabled);
                // 15 * 60000 ms is 900000 ms, fifteen minutes.
                Assert.Equal(15 * 60000, timer.Interval);
            }
        }
    }
}
