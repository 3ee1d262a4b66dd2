// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTab (tab control and pages on TabControl/TabPage).
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;

        /// <summary>Every page in order, the hidden ones (PageVisible false) kept at their places.</summary>
        internal readonly System.Collections.Generic.List<XtraTabPage> Pages = new System.Collections.Generic.List<XtraTabPage>();

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

        /// <summary>Index among all pages, hidden ones included; a hidden page or an index out of range is not selected.</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : Pages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < Pages.Count && Pages[value].PageVisible) SelectedTab = Pages[value]; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page == null) return;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            previous = page;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page)
            {
                page.Owner = this;
                if (!Pages.Contains(page)) Pages.Add(page);
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // A page taken out to be hidden keeps its place.
            if (e.Control is XtraTabPage page && page.PageVisible) Pages.Remove(page);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        /// <summary>The tab control the page belongs to, also while it is hidden.</summary>
        internal XtraTabControl Owner { get; set; }

        public XtraTabControl TabControl => Owner;

        /// <summary>Hides the page by taking its tab out of its tab control, and puts it back at its place.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (value == pageVisible || Owner == null) { pageVisible = value; return; }
                pageVisible = value;
                if (!value)
                {
                    Owner.TabPages.Remove(this);
                    // Mono leaves the page selected in its stead hidden.
                    Owner.SelectedTab?.Show();
                }
                else
                    Owner.TabPages.Insert(Owner.Pages.Take(Owner.Pages.IndexOf(this)).Count(p => p.PageVisible), this);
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
