// Stand-in for the DevExpress WinForms suite: bars and popup menus (DevExpress.XtraBars). A bar item is shown
// as a ToolStrip item (a ribbon button or a popup-menu entry) that follows its Caption, Enabled and Visibility
// and raises ItemClick when clicked; a PopupMenu is a ContextMenuStrip of its linked items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarButtonStyle { Default, Check, DropDown }

    public abstract class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        readonly List<ToolStripItem> shown = new List<ToolStripItem>();

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Update(); } }
        public string Description { get; set; } = "";
        public Guid CategoryGuid { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int LargeWidth { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }

        public event ItemClickEventHandler ItemClick;

        // A ToolStrip item that shows this bar item (large: a ribbon button with the large glyph above the caption).
        internal ToolStripItem CreateLink(bool large)
        {
            ToolStripItem item = large
                ? new ToolStripButton { Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, ImageScaling = ToolStripItemImageScaling.None, AutoSize = true }
                : (ToolStripItem)new ToolStripMenuItem { Image = Glyph };
            if (large && LargeWidth > 0) { item.AutoSize = false; item.Width = LargeWidth; item.Height = 64; }
            item.ToolTipText = Description;
            item.Click += (s, e) => PerformClick();
            shown.Add(item);
            item.Disposed += (s, e) => shown.Remove(item);
            Update();
            return item;
        }

        internal void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        void Update()
        {
            foreach (var item in shown)
            {
                item.Text = caption;
                item.Enabled = enabled;
                // OnlyInCustomizing counts as shown here, so such an item stays visible at run
                // time. In DevExpress it appears only while the bars are being customized.
                item.Visible = visibility != BarItemVisibility.Never;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        /// <summary>
        /// ButtonStyle and DropDownControl are kept but never used when a link is made, so a
        /// DropDown button here is a plain button with no arrow. DevExpress shows the arrow and
        /// opens DropDownControl from it.
        /// </summary>
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    /// <summary>Empty docking strip: the bars of this stand-in are popup menus only.</summary>
    public class BarDockControl : Control
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        /// <summary>
        /// Form is only stored: this stub puts no bars or dock controls on it. DevExpress's
        /// BarManager hosts its bars on that form.
        /// </summary>
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }

        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;

        public string Name { get; set; } = "";
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container.Add(this); }

        /// <summary>Shows the menu of the linked items at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                foreach (var link in LinksPersistInfo) menu.Items.Add(link.Item.CreateLink(false));
            }
            menu.Show(screenPoint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu?.Dispose();
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
