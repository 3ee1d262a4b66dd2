// Stand-in for the DevExpress WinForms suite: the ribbon (DevExpress.XtraBars.Ribbon). The ribbon is a strip
// docked at the top of the form showing, page by page and group by group, one large button per item link; a
// button follows its item's Caption, Enabled and Visibility and raises the item's ItemClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, ShowOnMultiplePages, Hide }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; } = DefaultBoolean.Default;
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
        bool built;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(strip);
        }

        /// <summary>
        /// These display options, and the others on this class, are only stored in this stub, which
        /// puts every page's groups into one strip with no page tabs, application button or quick
        /// access toolbar; the DevExpress ribbon draws all of these.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public string ApplicationCaption { get; set; } = "";
        public Bitmap ApplicationIcon { get; set; }
        public bool DrawGroupsBorder { get; set; } = true;
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public DefaultBoolean ShowApplicationButton { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowExpandCollapseButton { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowFullScreenButton { get; set; } = DefaultBoolean.Default;
        public bool ShowCategoryInCaption { get; set; } = true;
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();

        // One button per item link, a separator between groups.
        void Build()
        {
            // The strip is built once, so pages, groups or links added after EndInit or handle
            // creation never appear in this stub, whereas the DevExpress ribbon shows them.
            if (built) return;
            built = true;
            strip.SuspendLayout();
            foreach (var page in Pages)
                foreach (var group in page.Groups)
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    foreach (var item in group.ItemLinks) strip.Items.Add(item.CreateLink(true));
                }
            strip.ResumeLayout();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            Build();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Build();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool ShowCaptionButton { get; set; } = true;
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }
}
