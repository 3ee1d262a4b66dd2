// Stand-in for the DevExpress WinForms suite: the accordion navigation panel (DevExpress.XtraBars.Navigation).
// A panel lists its elements top to bottom: a group is a header button that expands or collapses its children,
// an item is a flat button that raises the element's Click. The list is laid out again whenever an element's
// Text, Visible, Enabled or Expanded changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }

    public class AccordionContextButtonsOptions
    {
        public Color BottomPanelColor { get; set; }
        public Color CenterPanelColor { get; set; }
        public Color FarPanelColor { get; set; }
        public Color NearPanelColor { get; set; }
        public Color TopPanelColor { get; set; }
        public Padding BottomPanelPadding { get; set; }
        public Padding FarPanelPadding { get; set; }
        public Padding NearPanelPadding { get; set; }
        public Padding TopPanelPadding { get; set; }
    }

    public class AccordionControl : Panel, ISupportInitialize
    {
        readonly Dictionary<AccordionControlElement, Button> buttons = new Dictionary<AccordionControlElement, Button>();
        bool pending;

        public AccordionControl() { AutoScroll = true; }

        public AccordionContextButtonsOptions ContextButtonsOptions { get; } = new AccordionContextButtonsOptions();
        /// <summary>
        /// Adding elements to this plain list does not lay the panel out again in this stub:
        /// buttons are rebuilt only when the handle is created or an element's Visible or Expanded
        /// changes. DevExpress instead updates the control when its element collection changes.
        /// </summary>
        public List<AccordionControlElement> Elements { get; } = new List<AccordionControlElement>();

        internal void RequestLayout()
        {
            if (pending || !IsHandleCreated) return;
            pending = true;
            BeginInvoke((MethodInvoker)Rebuild);
        }

        // Text and Enabled change the element's button in place (it may be running its own Click).
        internal void UpdateElement(AccordionControlElement element)
        {
            if (!buttons.TryGetValue(element, out var button)) return;
            button.Text = Caption(element);
            button.Enabled = element.Enabled;
        }

        static string Caption(AccordionControlElement element) =>
            element.Style == ElementStyle.Group ? (element.Expanded ? "\u25BE " : "\u25B8 ") + element.Text : element.Text;

        void Rebuild()
        {
            pending = false;
            buttons.Clear();
            SuspendLayout();
            var old = new List<Control>();
            foreach (Control c in Controls) old.Add(c);
            Controls.Clear();
            foreach (var c in old) c.Dispose();
            int y = 0;
            foreach (var element in Elements) y = Add(element, 0, y);
            ResumeLayout();
        }

        int Add(AccordionControlElement element, int depth, int y)
        {
            element.Owner = this;
            if (!element.Visible) return y;
            bool group = element.Style == ElementStyle.Group;
            var button = new Button
            {
                Text = Caption(element),
                Enabled = element.Enabled,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = group ? new Font(Font, FontStyle.Bold) : Font,
                Bounds = new Rectangle(depth * 12, y, ClientSize.Width - depth * 12, 26),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
            };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) =>
            {
                if (group) element.Expanded = !element.Expanded;
                else element.PerformClick();
            };
            Controls.Add(button);
            buttons[element] = button;
            y += button.Height;
            if (group && element.Expanded)
                foreach (var child in element.Elements) y = Add(child, depth + 1, y);
            return y;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class AccordionControlElement : Component
    {
        string text = "";
        bool visible = true, enabled = true, expanded;

        internal AccordionControl Owner { get; set; }

        public string Name { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; Owner?.UpdateElement(this); } }
        public bool Visible { get => visible; set { visible = value; Owner?.RequestLayout(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.UpdateElement(this); } }
        public bool Expanded { get => expanded; set { expanded = value; Owner?.RequestLayout(); } }
        public ElementStyle Style { get; set; }
        /// <summary>
        /// This stub keeps the image but never draws it on the element's button, unlike DevExpress,
        /// which shows an element's image beside its text.
        /// </summary>
        public Image Image { get; set; }
        public List<AccordionControlElement> Elements { get; } = new List<AccordionControlElement>();

        public event EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
