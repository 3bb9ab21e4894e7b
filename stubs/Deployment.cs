// Stand-in for System.Deployment (ClickOnce), whose Mono assembly is empty: this program is never network-deployed.
namespace System.Deployment.Application
{
    /// <summary>
    /// The ClickOnce deployment of the running program.
    /// </summary>
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() {
        }

        public static bool IsNetworkDeployed {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment {
            get { throw new InvalidOperationException("Application is not network deployed."); }
        }

        public Version CurrentVersion { get; }
    }
}
