namespace HomeTrading.Infrastructure.Shell.Tests
{
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The shell made as ShellApplication makes it, without the message loop; role and EX card flag
    /// given here stand over what the sign-in put in the thread's slots.
    /// </summary>
    internal sealed class TestShellApplication : ShellApplication, IDisposable
    {
        private readonly string _role;
        private readonly string _showExCard;

        public TestShellApplication(string role = null, string showExCard = null) {
            this._role = role;
            this._showExCard = showExCard;
            this.Run();
        }

        public T Field<T>(string name) {
            return (T)typeof(ShellForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.Shell);
        }

        /// <summary>
        /// Pumps the shell's messages until the condition holds or ten seconds have passed.
        /// </summary>
        public static void PumpUntil(Func<bool> done) {
            var end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose() {
            this.Field<System.Windows.Forms.Timer>("TimerLogout").Enabled = false;
            this.Shell.Dispose();
        }

        protected override void BeforeShellCreated() {
            base.BeforeShellCreated();
            if (this._role != null) {
                Thread.SetData(Thread.GetNamedDataSlot("p_role"), this._role);
            }
            if (this._showExCard != null) {
                Thread.SetData(Thread.GetNamedDataSlot("SHOWEXCARD"), this._showExCard);
            }
        }

        protected override void Start() {
        }
    }
}
