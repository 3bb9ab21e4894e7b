namespace HomeTrading.Infrastructure.Shell
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.Services;
    using CABDevExpress.Workspaces;
    using DevExpress.XtraEditors;
using HomeTrading.Infrastructure.Library.Helpers;
    public class ShellForm : XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellForm));
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection();
            this._mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.tslUpcom = new System.Windows.Forms.ToolStripLabel();
            this.tslHnxIndex = new System.Windows.Forms.ToolStripLabel();
            this.tslVnIndex = new System.Windows.Forms.ToolStripLabel();
            this._statusBar = new DevExpress.XtraBars.Bar();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bsiUsername = new DevExpress.XtraBars.BarStaticItem();
            this.bsiNETASSVAL = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiMarginrate = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiMoney = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiT3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiAddAmt = new DevExpress.XtraBars.BarStaticItem();
            this.bsiMServerStatus = new DevExpress.XtraBars.BarStaticItem();
            this.bsiSystemCurrentDate = new DevExpress.XtraBars.BarStaticItem();
            this.bsiSystemTime = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager();
            this._mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.clock = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            this._mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "MUA_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "BAN_16x16 (2).png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Board 16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "VirualScreen16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Power - Shut Down 16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Report.png");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "MUA_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "BAN_32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "Board 32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "VirualScreen32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "Power - Shut Down 32x32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "Report32x32.png");
            // 
            // _mainToolStrip
            // 
            this._mainToolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this._mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslUpcom,
            this.tslHnxIndex,
            this.tslVnIndex});
            this._mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this._mainToolStrip.Name = "_mainToolStrip";
            this._mainToolStrip.Size = new System.Drawing.Size(1014, 25);
            this._mainToolStrip.TabIndex = 10;
            this._mainToolStrip.Text = "_mainToolStrip";
            this._mainToolStrip.Visible = false;
            // 
            // tslUpcom
            // 
            this.tslUpcom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslUpcom.Name = "tslUpcom";
            this.tslUpcom.Size = new System.Drawing.Size(47, 22);
            this.tslUpcom.Text = "UPCOM";
            // 
            // tslHnxIndex
            // 
            this.tslHnxIndex.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslHnxIndex.Name = "tslHnxIndex";
            this.tslHnxIndex.Size = new System.Drawing.Size(67, 22);
            this.tslHnxIndex.Text = "HNX-INDEX";
            // 
            // tslVnIndex
            // 
            this.tslVnIndex.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslVnIndex.Name = "tslVnIndex";
            this.tslVnIndex.Size = new System.Drawing.Size(59, 22);
            this.tslVnIndex.Text = "VN-INDEX";
            // 
            // _statusBar
            // 
            this._statusBar.BarName = "Status bar";
            this._statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this._statusBar.DockCol = 0;
            this._statusBar.DockRow = 0;
            this._statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this._statusBar.OptionsBar.AllowQuickCustomization = false;
            this._statusBar.OptionsBar.DrawDragBorder = false;
            this._statusBar.OptionsBar.UseWholeRow = true;
            this._statusBar.Text = "Status bar";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bsiUsername,
            this.bsiSystemCurrentDate,
            this.bsiSystemTime,
            this.bsiNETASSVAL,
            this.bsiMarginrate,
            this.barStaticItem2,
            this.barStaticItem1,
            this.bsiMoney,
            this.barStaticItem4,
            this.bsiT3,
            this.barStaticItem5,
            this.bsiAddAmt,
            this.bsiMServerStatus});
            this.barManager1.MaxItemId = 17;
            this.barManager1.StatusBar = this.bar1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Status bar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiUsername),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiNETASSVAL),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiMarginrate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiMoney),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiT3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAddAmt),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiMServerStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSystemCurrentDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiSystemTime)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Status bar";
            // 
            // bsiUsername
            // 
            this.bsiUsername.Caption = "Username";
            this.bsiUsername.Id = 1;
            this.bsiUsername.Name = "bsiUsername";
            this.bsiUsername.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiNETASSVAL
            // 
            this.bsiNETASSVAL.Id = 6;
            this.bsiNETASSVAL.Name = "bsiNETASSVAL";
            this.bsiNETASSVAL.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 8;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiMarginrate
            // 
            this.bsiMarginrate.Id = 7;
            this.bsiMarginrate.Name = "bsiMarginrate";
            this.bsiMarginrate.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 10;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiMoney
            // 
            this.bsiMoney.Id = 11;
            this.bsiMoney.Name = "bsiMoney";
            this.bsiMoney.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Id = 12;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiT3
            // 
            this.bsiT3.Id = 13;
            this.bsiT3.Name = "bsiT3";
            this.bsiT3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Id = 14;
            this.barStaticItem5.Name = "barStaticItem5";
            this.barStaticItem5.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiAddAmt
            // 
            this.bsiAddAmt.Id = 15;
            this.bsiAddAmt.Name = "bsiAddAmt";
            this.bsiAddAmt.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiMServerStatus
            // 
            this.bsiMServerStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiMServerStatus.Caption = "Đang kết nối...";
            this.bsiMServerStatus.Id = 16;
            this.bsiMServerStatus.Name = "bsiMServerStatus";
            this.bsiMServerStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiSystemCurrentDate
            // 
            this.bsiSystemCurrentDate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.bsiSystemCurrentDate.Caption = "15/12/2013";
            this.bsiSystemCurrentDate.Id = 4;
            this.bsiSystemCurrentDate.Name = "bsiSystemCurrentDate";
            this.bsiSystemCurrentDate.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiSystemTime
            // 
            this.bsiSystemTime.Caption = "00:00:00";
            this.bsiSystemTime.Id = 5;
            this.bsiSystemTime.Name = "bsiSystemTime";
            this.bsiSystemTime.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1014, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 710);
            this.barDockControlBottom.Size = new System.Drawing.Size(1014, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 710);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1014, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 710);
            // 
            // dockManager
            // 
            this.dockManager.Controller = this.barAndDockingController1;
            this.dockManager.DockingOptions.FloatOnDblClick = false;
            this.dockManager.DockingOptions.ShowCloseButton = false;
            this.dockManager.DockingOptions.ShowMaximizeButton = false;
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager1;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.ToolStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.DockPanel"});
            // 
            // _mainMenuStrip
            // 
            this._mainMenuStrip.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this._mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this._mainMenuStrip.Name = "_mainMenuStrip";
            this._mainMenuStrip.Size = new System.Drawing.Size(1014, 24);
            this._mainMenuStrip.TabIndex = 17;
            this._mainMenuStrip.Text = "_mainMenuStrip";
            // 
            // clock
            // 
            this.clock.Interval = 1000;
            this.clock.Tick += new System.EventHandler(this.ClockTick);
            // 
            // ShellForm
            // 
            this.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 733);
            this.Controls.Add(this._mainToolStrip);
            this.Controls.Add(this._mainMenuStrip);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ShellForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  ZENDATRA Home Trading";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.ShellForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            this._mainToolStrip.ResumeLayout(false);
            this._mainToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private System.Windows.Forms.ToolStrip _mainToolStrip;
        private DevExpress.XtraBars.Bar _statusBar;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarStaticItem bsiUsername;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private System.Windows.Forms.MenuStrip _mainMenuStrip;
        private System.Windows.Forms.ToolStripLabel tslVnIndex;
        private System.Windows.Forms.ToolStripLabel tslHnxIndex;
        private System.Windows.Forms.ToolStripLabel tslUpcom;
        private DevExpress.XtraBars.BarStaticItem bsiSystemCurrentDate;
        private DevExpress.XtraBars.BarStaticItem bsiSystemTime;
        private System.Windows.Forms.Timer clock;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.BarStaticItem bsiNETASSVAL;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem bsiMarginrate;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem bsiMoney;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem bsiT3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem bsiAddAmt;
        private DevExpress.XtraBars.BarStaticItem bsiMServerStatus;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;

        /// <summary>
        /// The work item.
        /// </summary>
        private readonly WorkItem _workItem;

        /// <summary>
        /// The work item type catalog.
        /// </summary>
        private IWorkItemTypeCatalogService _workItemTypeCatalog;

        /// <summary>
        /// The dock manager workspace.
        /// </summary>
        private readonly DockManagerWorkspace _dockManagerWorkspace;

        private System.Configuration.Configuration _config;

        private HomeTrading.Infrastructure.Interface.Configuration.VirtualScreenConfigurationSection _virtualScreenConfigurationSection;

        /// <summary>
        /// Mã màn hình gần nhất được load.
        /// </summary>
        private string CurrentScreen { get; set; }

        /// <summary>
        /// The _role.
        /// </summary>
        private readonly object _role = System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("p_role"));

        private readonly bool isShowEXCard = System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("SHOWEXCARD")).ToString() == "Y";
        private readonly bool isCardNine = System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("ISCARDNINE")).ToString() == "Y";
        /// <summary>
        /// The _system date.
        /// </summary>
        private DateTime _systemDate = DateTime.Now;

        /// <summary>
        /// The _application data folder.
        /// </summary>
        private string _applicationDataFolder =
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        /// <summary>
        /// The _last screen.
        /// </summary>
        private string _lastScreen = "LastScreen";

        /// <summary>
        /// The timer.
        /// </summary>
        private System.Threading.Timer _timer;
        #region Class Constructors
        public ShellForm() {
            InitializeComponent();
        }

        private int TimeLogoutAfterSaveOTP = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["TimeLogoutAffterSaveOTP"]);
        private Timer TimerLogout = new Timer();
        /// <summary>
        /// Initializes a new instance of the <see cref="ShellForm"/> class.
        /// </summary>
        /// <param name="workItem">The work item.</param>
        /// <param name="workItemTypeCatalog">The work item type catalog.</param>
        [Microsoft.Practices.ObjectBuilder.InjectionConstructor]
        public ShellForm(WorkItem workItem, IWorkItemTypeCatalogService workItemTypeCatalog) : this() {
            _workItem = workItem;
            _workItemTypeCatalog = workItemTypeCatalog;
            _dockManagerWorkspace = new DockManagerWorkspace(dockManager);
            _workItem.Workspaces.Add(_dockManagerWorkspace, "DockManagerWorkspace");
            var modalWindowsAreaWorkspace = new XtraWindowWorkspace();
            _workItem.Workspaces.Add(modalWindowsAreaWorkspace, "ModalWindows");
            var tabWorkspaceManager = new XtraTabbedMdiWorkspace(this, barAndDockingController1);
            _workItem.Items.Add(tabWorkspaceManager, "TabWorkspace");
        }

        #endregion
        public void ShowIndex() {

        }
        public void SetDateTime(string currentDate, string loginTime) {
            bsiSystemCurrentDate.Caption = currentDate;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
        }

        private void showEXCard()
        {
            try
            {
                if (_role.Equals("C"))
                {
                    if (isShowEXCard || isCardNine)
                    {
                        var frm = new ShowEXCard();

                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            logoutApp();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }
        }
 

        #region
        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e) {
            try {
                base.OnLoad(e);
                TimerLogout.Interval = TimeLogoutAfterSaveOTP * 60000;
                TimerLogout.Tick += new EventHandler(LogoutApp);
                TimerLogout.Enabled = false;
                System.Threading.ThreadPool.QueueUserWorkItem(MClientConnect);
                showEXCard();
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }


        void ConnectToMServer(string status) {
            try {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new DlgConnectToServerPrice(this.ConnectToMServer), status);
                } else {
                    this.bsiMServerStatus.Caption = status;
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        /// <summary>
        /// Đăng ký kết nối đến Server Price
        /// </summary>
        /// <param name="threadContext"></param>
        private void MClientConnect(object threadContext) {
            try {
                Library.Services.IMClientService mClientService = _workItem.Services.Get<Library.Services.IMClientService>();
                if (mClientService != null)
                {
                    mClientService.Connect();

                    ConnectToMServer("Kết nối");
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
                ConnectToMServer("Đang kết nối...");
            }
        }

        /// <summary>
        /// Đăng ký kết nối đến SignalR Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("SignalRConnection", ThreadOption.UserInterface)]
        public void ConnectToSignalRService(object sender, HomeTrading.Infrastructure.Interface.EventArgs<string> e) {
            try {
                this.bsiMServerStatus.Caption = e.Data.Equals("Y") ? "Kết nối" : "Đang kết nối bảng giá";

                if (e.Data != "Y") {
                    this.bsiMServerStatus.ItemAppearance.Normal.Options.UseForeColor = true;
                    this.bsiMServerStatus.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
                }
                else {
                    this.bsiMServerStatus.ItemAppearance.Normal.Options.UseForeColor = false;
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        /// <summary>
        /// Thanh trạng thái của cửa sổ chính.
        /// </summary>
        /// <value>The main status strip.</value>
        internal DevExpress.XtraBars.Bar MainStatusStrip {
            get { return _statusBar; }
        }

        /// <summary>
        /// Menu chính của cửa sổ chính.
        /// </summary>
        /// <value>The main menus strip.</value>
        internal MenuStrip MainMenusStrip {
            get { return _mainMenuStrip; }
        }

        /// <summary>
        /// Thanh công cụ chính của cửa sổ chính.
        /// </summary>
        /// <value>The main toolbar strip.</value>
        internal ToolStrip MainToolbarStrip {
            get { return _mainToolStrip; }
        }
        #endregion

        #region Dock manager

        /// <summary>
        /// Gets the dock manager workspace.
        /// </summary>
        /// <value>The dock manager workspace.</value>
        public DockManagerWorkspace DockManagerWorkspace {
            get { return _dockManagerWorkspace; }
        }

        /// <summary>
        /// Gets the dock manager.
        /// </summary>
        /// <value>The dock manager.</value>
        public DevExpress.XtraBars.Docking.DockManager DockManagerManager {
            get { return dockManager; }
        }
        #endregion

        #region Set up Footbar
        public void SetUserName(string userName) {
            bsiUsername.Caption = userName;
        }

        public void SetFullName(string fullName) {
        }
        #endregion

        #region Index
        [EventSubscription("UpdateMarketInforHose", ThreadOption.Background)]
        public void OnUpdateMarketInforHose(object sender, HomeTrading.Infrastructure.Interface.EventArgs<HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2> eventArgs) {
             this.UpdateIndexHose(eventArgs.Data);
        }

        [EventSubscription("UpdateMarketInforHnx", ThreadOption.Background)]
        public void OnUpdateMarketInforHnx(object sender, HomeTrading.Infrastructure.Interface.EventArgs<HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2> eventArgs) {
            this.UpdateIndexHnx(eventArgs.Data);
        }

        [EventSubscription("UpdateMarketInforUpcom", ThreadOption.Background)]
        public void OnUpdateMarketInforUpcom(object sender, HomeTrading.Infrastructure.Interface.EventArgs<HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2> eventArgs) {
            this.UpdateIndexUpcom(eventArgs.Data);
        }

        protected delegate void DlgConnectToServerPrice(string status);

        private delegate void DlgUpdateIndexHose(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 stock);

        private delegate void DlgUpdateIndexHnx(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 stock);

        private delegate void DlgUpdateIndexUpcom(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 stock);

        /// <summary>
        /// Hiển thị thông tin VN-Index
        /// </summary>
        /// <param name="marketInfo"></param>
        public void UpdateIndexHose(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 marketInfo) {
            try {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new DlgUpdateIndexHose(this.UpdateIndexHose), marketInfo);
                } else {
                    this.ShowIndex(marketInfo, "HOSE");
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        /// <summary>
        /// Hiển thị thông tin HNX-Index
        /// </summary>
        /// <param name="marketInfo"></param>
        public void UpdateIndexHnx(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 marketInfo) {
            try {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new DlgUpdateIndexHnx(this.UpdateIndexHnx), marketInfo);
                } else {
                    this.ShowIndex(marketInfo, "HNX");
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        public void UpdateIndexUpcom(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 marketInfo) {
            try {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new DlgUpdateIndexUpcom(this.UpdateIndexUpcom), marketInfo);
                } else {
                    this.ShowIndex(marketInfo, "UPCOM");
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        

        private void ShowIndex(HomeTrading.Infrastructure.Interface.PushEntities.MarketIndexInfo2 marketInfo, string marketCode) {
            var indexValue = marketInfo.e == null ? string.Empty : marketInfo.e.ToString();
            var indexChange = marketInfo.f == null ? string.Empty : marketInfo.f.ToString();
            var indexPercentChange = marketInfo.g == null ? string.Empty : marketInfo.g.ToString();
            var color = marketInfo.h ?? string.Empty;

            //Hiển thị
            try {
                this.ShowIndex(marketCode, indexChange, indexValue, indexPercentChange, color);
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        private void ShowIndex(string marketCode, string indexChange, string marketIndex, string indexPercentChange, string indexColor) {
            var foreColor = GetIndexForeColor(indexColor, indexChange);
            var text = string.Format("{0} {1} {2}%", marketIndex, indexChange, indexPercentChange);
            switch (marketCode) {
                case "HOSE":
                    this.tslVnIndex.ForeColor = foreColor;
                    this.tslVnIndex.Text = string.Format("VN-INDEX: {0}", text);
                    return;
                case "HNX":
                    this.tslHnxIndex.ForeColor = foreColor;
                    this.tslHnxIndex.Text = string.Format("HNX-INDEX: {0}", text);
                    return;
                case "UPCOM":
                    this.tslUpcom.ForeColor = foreColor;
                    this.tslUpcom.Text = string.Format("UPCOM: {0}",text);
                    return;
            }
        }

        private static Color GetIndexForeColor(string indexColor, string indexChange) {
            Color foreColor = Color.Black;
            float c = 0;
            if (float.TryParse(indexChange, out c)) {
                if (indexColor != null && indexColor.Equals("up") || c > 0) {
                    foreColor = Color.Green;
                }
                else if (indexColor != null && indexColor.Equals("down") || c < 0) {
                    foreColor = Color.Red;
                }
                else if (indexColor != null && indexColor.Equals("noChange") || c == 0) {
                    foreColor = Color.Orange;
                }
            }
            return foreColor;
        }
        #endregion

        #region Clock, date, time Label
        private void ClockTick(object sender, EventArgs e) {

        }
        #endregion

        /// <summary>
        /// Lấy thông tin thị trường lúc bắt đầu chương trình
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        [EventSubscription("InventoryMarketInforCompleted", Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void OnInventoryMarketInforCompleted(object sender, EventArgs eventArgs) {
            this.ShowIndex();
            
        }

        /// <summary>
        /// Lấy thông tin thời gian sàn giao dịch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        [EventSubscription("ShowHoseTime", Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void OnShowHoseTime(object sender, HomeTrading.Infrastructure.Interface.EventArgs<string> eventArgs)
        {
            //Hiển thị thời gian sàn lên footbar
            string startTime = eventArgs.Data;
            _systemDate = Convert.ToDateTime(startTime);
        }

        /// <summary>
        /// Lấy thông tin hiển thị ở footbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        [EventSubscription("ShowFootbarAccount", Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void OnShowFootbarAccount(object sender, HomeTrading.Infrastructure.Interface.EventArgs<System.Data.DataTable> eventArgs)
        {
            try {
                if (!_role.ToString().Equals("C")) {
                    return;
                }

                System.Data.DataTable dtBuySellInfo = eventArgs.Data;

                // Tài sản ròng
                var netassval = Convert.ToDouble(dtBuySellInfo.Rows[0]["NETASSVAL"]).ToString("n0");
                //Tỷ lệ ký quỹ
                var marginrate = Convert.ToDouble(dtBuySellInfo.Rows[0]["MRRATE"]).ToString("n2");
                //Tiền mặt khả dụng
                var money = Convert.ToDouble(dtBuySellInfo.Rows[0]["BALDEFOVD"]).ToString("n0");
                //Call margin
                var t3 = Convert.ToDouble(dtBuySellInfo.Rows[0]["CALLAMT"]).ToString("n0");
                //Giá trị nộp trong ngày
                var AddAmt = Convert.ToDouble(dtBuySellInfo.Rows[0]["ADDAMT"]).ToString("n0");

                bsiNETASSVAL.Caption = string.Format("Tài sản thực có: {0}", netassval);
                bsiMarginrate.Caption = string.Format("Tỷ lệ ký quỹ: {0}", marginrate);
                bsiMoney.Caption = string.Format("Tiền mặt khả dụng: {0}", money);
                bsiT3.Caption = string.Format("Call margin: {0}", t3);
                bsiAddAmt.Caption = string.Format("Phải nộp trong ngày: {0}", AddAmt);
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        private void AddSecond(object obj) {
            try {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new System.Threading.TimerCallback(this.AddSecond), obj);
                } else {
                    _systemDate = _systemDate.AddSeconds(1);
                    this.bsiSystemTime.Caption = _systemDate.ToLongTimeString();
                    _timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.AddSecond), null, 1000, System.Threading.Timeout.Infinite);
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }
        private void ShellForm_Shown(object sender, EventArgs e) {
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed) {
                this.Text = string.Format("{0}, Version {1}", this.Text, System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion);
            } else {
                this.Text = string.Format("{0}, Version {1}", this.Text, System.Windows.Forms.Application.ProductVersion);
            }

            _timer = new System.Threading.Timer(new System.Threading.TimerCallback(this.AddSecond), null, 1000, System.Threading.Timeout.Infinite);
        }
        protected override void WndProc(ref Message m) {

            const int wmClose = 0x10;
            if (m.Msg == wmClose)
            {
                var result = XtraMessageBox.Show("Bạn muốn thoát ra khỏi chương trình", "Thoát", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    return;
                }
                CloseApp();
            }
            base.WndProc(ref m);
        }
        private void CloseApp() {
            try {
                var callback = _workItem.Services.Get<MClient.MClientCallback>();
                if (callback != null) {
                    callback.disconnected();
                }
                var mClientService =
                    this._workItem.Services.Get<Library.Services.IMClientService>();
                if (mClientService != null) {
                    mClientService.Quit();
                }
            }
            catch (Exception ex) {
                EntLibHelper.Error(ex);
            }
        }

        void LogoutApp(Object sender, System.EventArgs e)
        {
            TimerLogout.Enabled = false;
            logoutApp();
        }

        private void logoutApp()
        {
            try
            {
                var callback = _workItem.Services.Get<MClient.MClientCallback>();
                if (callback != null)
                {
                    callback.disconnected();
                }
                var mClientService =
                    this._workItem.Services.Get<Library.Services.IMClientService>();
                if (mClientService != null)
                {
                    mClientService.Quit();
                }
            }
            finally
            {
                System.Diagnostics.Process.Start(Application.ExecutablePath); // to start new instance of application
                Environment.Exit(0);
            }
        }

        [EventSubscription("SaveOTP", ThreadOption.UserInterface)]
        public void OnSetTimerEnable(object sender, System.EventArgs e)
        {
            TimerLogout.Enabled = true;
        }
    }
}
