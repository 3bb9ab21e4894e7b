// Stand-in for the DevExpress controls that ShellForm uses (DevExpress is not served by any registry):
// only the members that ShellForm calls, on top of the real System.Windows.Forms.
namespace DevExpress.Utils
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Which values of an appearance are used.
    /// </summary>
    public class AppearanceOptions
    {
        private readonly Action changed;
        private bool useFont;
        private bool useForeColor;

        internal AppearanceOptions(Action changed) {
            this.changed = changed;
        }

        public bool UseFont {
            get { return this.useFont; }
            set { this.useFont = value; this.changed(); }
        }

        public bool UseForeColor {
            get { return this.useForeColor; }
            set { this.useForeColor = value; this.changed(); }
        }
    }

    /// <summary>
    /// Font and colour of a control or item; Changed tells its owner to show them.
    /// </summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;

        public AppearanceObject() {
            this.Options = new AppearanceOptions(() => this.Changed?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }

        public Font Font {
            get { return this.font; }
            set { this.font = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor {
            get { return this.foreColor; }
            set { this.foreColor = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// The images of an image collection, by index; only their key names are held.
    /// </summary>
    public class ImageCollectionImages : Dictionary<int, string>
    {
        public void SetKeyName(int index, string name) {
            this[index] = name;
        }
    }

    /// <summary>
    /// The serialized images of an image collection.
    /// </summary>
    public class ImageCollectionStreamer
    {
    }

    /// <summary>
    /// A collection of images.
    /// </summary>
    public class ImageCollection : ISupportInitialize
    {
        public Size ImageSize { get; set; }

        public ImageCollectionStreamer ImageStream { get; set; }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        void ISupportInitialize.BeginInit() {
        }

        void ISupportInitialize.EndInit() {
        }
    }
}

namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;
    using DevExpress.Utils;

    /// <summary>
    /// A form whose Appearance.Font applies while Appearance.Options.UseFont is set.
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm() {
            this.Appearance.Changed += (sender, e) => {
                if (this.Appearance.Options.UseFont) {
                    this.Font = this.Appearance.Font;
                }
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Message box.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>
    /// A tab page (declared by ShellForm, never created).
    /// </summary>
    public class XtraTabPage
    {
    }
}

namespace DevExpress.XtraBars
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils;

    public enum BarCanDockStyle
    {
        Bottom
    }

    public enum BarDockStyle
    {
        Bottom
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Right
    }

    /// <summary>
    /// Shared look of bars and dock panels.
    /// </summary>
    public class BarAndDockingController : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() {
        }

        void ISupportInitialize.EndInit() {
        }
    }

    /// <summary>
    /// Appearances of an item by state.
    /// </summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>
    /// An item of a bar; Changed tells the bar manager to show it again.
    /// </summary>
    public class BarItem
    {
        private string caption;

        public BarItem() {
            this.ItemAppearance.Normal.Changed += (sender, e) => this.Changed?.Invoke(this, e);
        }

        internal event EventHandler Changed;

        public string Caption {
            get { return this.caption; }
            set { this.caption = value; this.Changed?.Invoke(this, EventArgs.Empty); }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public StringAlignment TextAlignment { get; set; }

        public BarItemLinkAlignment Alignment { get; set; }

        public StateAppearances ItemAppearance { get; } = new StateAppearances();
    }

    /// <summary>
    /// An item that shows a caption.
    /// </summary>
    public class BarStaticItem : BarItem
    {
    }

    /// <summary>
    /// The link of an item on a bar.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) {
            this.Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>
    /// Options of a bar.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool UseWholeRow { get; set; }
    }

    /// <summary>
    /// A bar with its item links.
    /// </summary>
    public class Bar
    {
        public string BarName { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarOptions OptionsBar { get; } = new BarOptions();

        public string Text { get; set; }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    /// <summary>
    /// The place on a form where bars dock.
    /// </summary>
    public class BarDockControl : Control
    {
    }

    /// <summary>
    /// Shows the items linked to its status bar in the bottom dock control, one label an item.
    /// </summary>
    public class BarManager : ISupportInitialize
    {
        public List<Bar> Bars { get; } = new List<Bar>();

        public BarAndDockingController Controller { get; set; }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Form Form { get; set; }

        public List<BarItem> Items { get; } = new List<BarItem>();

        public int MaxItemId { get; set; }

        public Bar StatusBar { get; set; }

        void ISupportInitialize.BeginInit() {
        }

        void ISupportInitialize.EndInit() {
            var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            foreach (var link in this.StatusBar.LinksPersistInfo) {
                var item = link.Item;
                var label = new ToolStripLabel();
                if (item.Alignment == BarItemLinkAlignment.Right) {
                    label.Alignment = ToolStripItemAlignment.Right;
                }
                Action show = () => {
                    var appearance = item.ItemAppearance.Normal;
                    label.Text = item.Caption;
                    label.ForeColor = appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.ControlText;
                };
                item.Changed += (sender, e) => show();
                show();
                strip.Items.Add(label);
            }
            this.DockControls.First(c => c.Dock == DockStyle.Bottom).Controls.Add(strip);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Options of dock panels.
    /// </summary>
    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>
    /// Holds the dock panels of a form.
    /// </summary>
    public class DockManager : ISupportInitialize
    {
        public BarAndDockingController Controller { get; set; }

        public DockingOptions DockingOptions { get; } = new DockingOptions();

        public ContainerControl Form { get; set; }

        public BarManager MenuManager { get; set; }

        public List<string> TopZIndexControls { get; } = new List<string>();

        void ISupportInitialize.BeginInit() {
        }

        void ISupportInitialize.EndInit() {
        }
    }
}
