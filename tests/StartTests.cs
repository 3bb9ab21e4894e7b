/*
 * Runs this assembly's tests one at a time, since they share the price server port, and checks
 * that building the shell registers its workspaces in the root work item and shows the signed-in
 * name "demo".
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HomeTrading.Infrastructure.Shell.Tests
{
    using CABDevExpress.Workspaces;
    using DevExpress.XtraBars;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void Start_AddsWorkspacesToRootWorkItem_AndShowsSignedInName() {
            using (var app = new TestShellApplication()) {
                Assert.IsType<DockManagerWorkspace>(app.RootWorkItem.Workspaces["DockManagerWorkspace"]);
                Assert.IsType<XtraWindowWorkspace>(app.RootWorkItem.Workspaces["ModalWindows"]);
                Assert.IsType<XtraTabbedMdiWorkspace>(app.RootWorkItem.Items["TabWorkspace"]);
                Assert.Equal("demo", app.Field<BarStaticItem>("bsiUsername").Caption);
            }
        }
    }
}
