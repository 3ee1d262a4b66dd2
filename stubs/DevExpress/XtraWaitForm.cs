// Stand-in for the DevExpress WinForms suite: DevExpress.XtraWaitForm (the "please wait" progress panel:
// caption, description and a running bar).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { AutoSize = true };
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Height = 12 };

        public ProgressPanel()
        {
            caption.Text = "Please Wait";
            description.Text = "Loading ...";
            Controls.Add(caption);
            Controls.Add(description);
            Controls.Add(bar);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(caption);
            AppearanceDescription.Changed += (s, e) => AppearanceDescription.ApplyTo(description);
        }

        /// <summary>
        /// In this stub, Text holds the caption. The DevExpress ProgressPanel has a Caption
        /// property for it, which this stub lacks.
        /// </summary>
        public override string Text { get => caption.Text; set => caption.Text = value; }

        public string Description { get => description.Text; set => description.Text = value; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var area = DisplayRectangle;
            caption.Location = new Point(area.X + 4, area.Y + 4);
            description.Location = new Point(area.X + 4, caption.Bottom + 2);
            bar.Bounds = new Rectangle(area.X + 4, description.Bottom + 4, System.Math.Max(10, area.Width - 8), 12);
        }
    }
}
