/*
 * Checks that loading the shell raises the EX card dialog for role C but not for role B when the
 * EX card flag is Y. A timer answers OK to every dialog that opens while Show runs, and records
 * whether any appeared.
 */
namespace HomeTrading.Infrastructure.Shell.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class ExCardTests
    {
        /// <summary>
        /// Shows the shell; each EX card dialog that opens meanwhile is answered OK. Gives whether one opened.
        /// </summary>
        private static bool ShowAnsweringOk(TestShellApplication app) {
            var shown = false;
            // While Show waits on a modal dialog, this WinForms timer still ticks on the UI
            // thread, so it can answer the dialog.
            using (var timer = new Timer { Interval = 50 }) {
                timer.Tick += (sender, e) => {
                    // ToArray takes a copy because clicking OK closes the form and changes
                    // OpenForms.
                    foreach (var card in Application.OpenForms.OfType<ShowEXCard>().ToArray()) {
                        shown = true;
                        ((Button)card.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                app.Shell.Show();
            }
            // The timer is disposed before this, so a dialog opened later is not answered.
            return shown;
        }

        [Fact]
        public void Load_RoleCWithExCard_ShowsDialog_AndOkKeepsShellOpen() {
            using (var app = new TestShellApplication("C", "Y")) {
                Assert.True(ShowAnsweringOk(app));
                Assert.True(app.Shell.Visible);
                Assert.False(app.Shell.IsDisposed);
            }
        }

        [Fact]
        public void Load_OtherRoleWithExCard_ShowsNoDialog() {
            using (var app = new TestShellApplication("B", "Y")) {
                Assert.False(ShowAnsweringOk(app));
            }
        }
    }
}
