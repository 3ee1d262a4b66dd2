// Stand-in for the DevExpress WinForms suite: gauges (DevExpress.XtraGauges), as the main window's status lamp
// uses them. A GaugeControl paints each state indicator of its gauges as a filled circle whose colour is the
// indicator's current state: Circle1 grey, Circle2 red, Circle3 amber, Circle4 green.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.State;

namespace DevExpress.XtraGauges.Base
{
    public interface IGauge
    {
    }
}

namespace DevExpress.XtraGauges.Core.Base
{
    public struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }

        public float X { get; set; }
        public float Y { get; set; }
    }

    public struct Thickness
    {
        public Thickness(int all) { All = all; }

        public int All { get; set; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum StateIndicatorShapeType { Circle1, Circle2, Circle3, Circle4 }

    public interface IIndicatorState
    {
        StateIndicatorShapeType ShapeType { get; }
    }

    public class IndicatorState : IIndicatorState
    {
        public string Name { get; set; } = "";
        public StateIndicatorShapeType ShapeType { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.State
{
    public class StateIndicatorGauge : Component, IGauge, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public Rectangle Bounds { get; set; }
        public List<StateIndicatorComponent> Indicators { get; } = new List<StateIndicatorComponent>();

        internal Control Owner { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class StateIndicatorComponent : Component, ISupportInitialize
    {
        int stateIndex;

        public string Name { get; set; } = "";
        public PointF2D Center { get; set; }
        public SizeF Size { get; set; }
        public List<IIndicatorState> States { get; } = new List<IIndicatorState>();

        /// <summary>Index into States of the state shown; the gauge repaints when it changes.</summary>
        public int StateIndex
        {
            get => stateIndex;
            set { stateIndex = value; Gauge?.Owner?.Invalidate(); }
        }

        internal StateIndicatorGauge Gauge { get; set; }

        internal Color Color
        {
            get
            {
                if (stateIndex < 0 || stateIndex >= States.Count) return Color.Transparent;
                switch (States[stateIndex].ShapeType)
                {
                    case StateIndicatorShapeType.Circle2: return Color.Red;
                    case StateIndicatorShapeType.Circle3: return Color.Orange;
                    case StateIndicatorShapeType.Circle4: return Color.LimeGreen;
                    default: return Color.Gray;
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGauges.Win
{
    public class GaugeControl : Control
    {
        public GaugeControl() { DoubleBuffered = true; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        /// <summary>
        /// AutoLayout, BorderStyle and LayoutPadding are only stored and OnPaint ignores them.
        /// DevExpress lays out and frames its gauges by them.
        /// </summary>
        public bool AutoLayout { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public Thickness LayoutPadding { get; set; }
        public List<IGauge> Gauges { get; } = new List<IGauge>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (var gauge in Gauges.OfType<StateIndicatorGauge>())
            {
                gauge.Owner = this;
                var bounds = gauge.Bounds.IsEmpty ? ClientRectangle : gauge.Bounds;
                foreach (var indicator in gauge.Indicators)
                {
                    indicator.Gauge = gauge;
                    // Each indicator is drawn as one circle centred in the gauge bounds, so Center
                    // and Size are ignored and indicators of one gauge overlap. DevExpress places
                    // each indicator at its Center with its Size.
                    int d = System.Math.Max(1, System.Math.Min(bounds.Width, bounds.Height) - 2);
                    var circle = new Rectangle(bounds.X + (bounds.Width - d) / 2, bounds.Y + (bounds.Height - d) / 2, d, d);
                    using (var brush = new SolidBrush(indicator.Color)) e.Graphics.FillEllipse(brush, circle);
                    e.Graphics.DrawEllipse(Pens.DimGray, circle);
                }
            }
        }
    }
}
