// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTab (tab control and pages on TabControl/TabPage).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            previous = page;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page) page.Owner = this;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        int hiddenIndex;

        /// <summary>The tab control the page belongs to, also while it is hidden.</summary>
        internal XtraTabControl Owner { get; set; }

        public XtraTabControl TabControl => Owner;

        /// <summary>Hides the page by taking it out of its tab control, and puts it back at its place.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (value == pageVisible || Owner == null) { pageVisible = value; return; }
                pageVisible = value;
                if (!value)
                {
                    hiddenIndex = Owner.TabPages.IndexOf(this);
                    Owner.TabPages.Remove(this);
                }
                else
                    Owner.TabPages.Insert(Math.Min(hiddenIndex, Owner.TabPages.Count), this);
            }
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
