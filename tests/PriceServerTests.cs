/*
 * Tests the shell's link to the price server by opening a loopback TCP listener on the port named
 * in MServerAddress. Each test shows the shell and pumps messages until the status bar caption
 * changes. With a listener the caption becomes "Kết nối". Without one it becomes "Đang kết nối..."
 * and no MClientCallback service is registered. Closing through CloseApp sends the single line
 * DISCONNECTED and then ends the stream.
 */
namespace HomeTrading.Infrastructure.Shell.Tests
{
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using DevExpress.XtraBars;
    using Xunit;

    public class PriceServerTests
    {
        /// <summary>
        /// A loopback listener at the port that appSettings MServerAddress names.
        /// </summary>
        private static TcpListener Listen() {
            // The setting must be host:port; without a colon this throws IndexOutOfRangeException,
            // and a non-numeric port throws FormatException.
            var port = int.Parse(ConfigurationManager.AppSettings["MServerAddress"].Split(':')[1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        [Fact]
        public void Load_ConnectsToPriceServer_AndShowsConnected() {
            var listener = Listen();
            using (var app = new TestShellApplication()) {
                var status = app.Field<BarStaticItem>("bsiMServerStatus");
                app.Shell.Show();
                // PumpUntil gives up after ten seconds, so the assert below reports a failed
                // connection instead of the test hanging.
                TestShellApplication.PumpUntil(() => status.Caption == "Kết nối");
                Assert.Equal("Kết nối", status.Caption);
                Assert.True(listener.Pending());
            }
            // The listener stops only after the shell is disposed, freeing the port for the test
            // that expects no server.
            listener.Stop();
        }

        [Fact]
        public void Load_WithoutPriceServer_ShowsConnecting() {
            using (var app = new TestShellApplication()) {
                var status = app.Field<BarStaticItem>("bsiMServerStatus");
                // Cleared so the wait below ends on the first caption the load writes.
                status.Caption = string.Empty;
                app.Shell.Show();
                TestShellApplication.PumpUntil(() => status.Caption != string.Empty);
                Assert.Equal("Đang kết nối...", status.Caption);
                Assert.Null(app.RootWorkItem.Services.Get<MClient.MClientCallback>());
            }
        }

        [Fact]
        public void Close_TellsPriceServerTheClientLeaves_ThenQuits() {
            var listener = Listen();
            using (var app = new TestShellApplication()) {
                var status = app.Field<BarStaticItem>("bsiMServerStatus");
                app.Shell.Show();
                TestShellApplication.PumpUntil(() => status.Caption == "Kết nối");
                using (var reader = new StreamReader(listener.AcceptTcpClient().GetStream())) {
                    typeof(ShellForm).GetMethod("CloseApp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Shell, null);
                    Assert.Equal("DISCONNECTED", reader.ReadLine());
                    // A second ReadLine returning null shows the client closed the stream after
                    // that one line.
                    Assert.Null(reader.ReadLine());
                }
            }
            listener.Stop();
        }
    }
}
