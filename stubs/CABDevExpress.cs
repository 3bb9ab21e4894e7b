// Stand-in for the CAB workspaces on DevExpress controls (CABDevExpress, not served by any registry):
// they only hold what the shell hands them.
namespace CABDevExpress.Workspaces
{
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;

    /// <summary>
    /// Shows smart parts in the dock panels of a dock manager.
    /// </summary>
    public class DockManagerWorkspace
    {
        public DockManagerWorkspace(DockManager dockManager) {
            this.DockManager = dockManager;
        }

        public DockManager DockManager { get; }
    }

    /// <summary>
    /// Shows smart parts in windows of their own.
    /// </summary>
    public class XtraWindowWorkspace
    {
    }

    /// <summary>
    /// Shows the MDI children of a form as tabs.
    /// </summary>
    public class XtraTabbedMdiWorkspace
    {
        public XtraTabbedMdiWorkspace(Form form, BarAndDockingController controller) {
            this.Form = form;
            this.Controller = controller;
        }

        public Form Form { get; }

        public BarAndDockingController Controller { get; }
    }
}
