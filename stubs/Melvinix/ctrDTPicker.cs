/*
 * Stand-in for the sibling product's control library (namespace FeroxCore): ctrDTPicker, a
 * from/to date picker. It starts on the first of the current month to today.
 */
using System;
using System.Windows.Forms;

namespace FeroxCore
{
    public class ctrDTPicker : UserControl
    {
        private readonly DateTimePicker dtpFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly DateTimePicker dtpTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };

        public ctrDTPicker()
        {
            dtpFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpTo.Value = DateTime.Today;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label { Text = "From", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(dtpFrom);
            panel.Controls.Add(new Label { Text = "To", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(dtpTo);
            Controls.Add(panel);
            Height = 30;
        }

        public DateTime DateFrom { get { return dtpFrom.Value.Date; } }

        public DateTime DateTo { get { return dtpTo.Value.Date; } }
    }
}
