// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors (forms, message box, buttons, labels,
// containers and the editors). Each control is its System.Windows.Forms counterpart; an editor's settings and
// events are in its `Properties` repository item (Repository.cs), and `EditValue` is its value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }

    public class SimpleButton : Button
    {
        ToolTip toolTip;
        string toolTipText = "";

        public string ToolTip
        {
            get => toolTipText;
            set
            {
                toolTipText = value ?? "";
                if (toolTip == null) toolTip = new ToolTip();
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        int splitterPosition = -1;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        SplitCollapsePanel collapsePanel = SplitCollapsePanel.None;
        bool collapsed, applying;

        public SplitContainerControl()
        {
            base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            SplitterMoved += OnMoved;
        }

        /// <summary>True: panels side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitter(); }
        }

        /// <summary>Size of the fixed panel (Panel2 when FixedPanel is Panel2, else Panel1).</summary>
        public int SplitterPosition { get => splitterPosition; set { splitterPosition = value; ApplySplitter(); } }

        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2
                    : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : System.Windows.Forms.FixedPanel.None;
                ApplySplitter();
            }
        }

        public SplitCollapsePanel CollapsePanel { get => collapsePanel; set { collapsePanel = value; ApplyCollapse(); } }

        public bool Collapsed { get => collapsed; set { collapsed = value; ApplyCollapse(); } }

        void ApplyCollapse()
        {
            Panel1Collapsed = collapsed && collapsePanel == SplitCollapsePanel.Panel1;
            Panel2Collapsed = collapsed && collapsePanel == SplitCollapsePanel.Panel2;
        }

        void ApplySplitter()
        {
            if (splitterPosition < 0) return;
            int total = Orientation == Orientation.Vertical ? Width : Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? total - splitterPosition - SplitterWidth : splitterPosition;
            if (distance < Panel1MinSize || distance > total - Panel2MinSize - SplitterWidth) return;
            applying = true;
            SplitterDistance = distance;
            applying = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitter();
        }

        void OnMoved(object sender, SplitterEventArgs e)
        {
            if (applying || splitterPosition < 0) return;
            int total = Orientation == Orientation.Vertical ? Width : Height;
            splitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? total - SplitterDistance - SplitterWidth : SplitterDistance;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplySplitter(); }
    }

    public class TextEdit : TextBox
    {
        object editValue;
        bool settingText;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                settingText = true;
                // NullText and EditFormat are not used in this stub: a null value shows as empty
                // text and the DisplayFormat text stays while editing, whereas DevExpress shows
                // NullText for a null value and switches to EditFormat while the editor has focus.
                Text = value is string s ? s : Properties.DisplayFormat.Format(value);
                settingText = false;
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            editValue = Text;
            OnEditValueChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }

        void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        void ApplyProperties()
        {
            ReadOnly = Properties.ReadOnly;
            var align = Properties.Appearance.TextOptions.HAlignment;
            if (Properties.ReadOnly && Properties.AppearanceReadOnly.Options.UseTextOptions)
                align = Properties.AppearanceReadOnly.TextOptions.HAlignment;
            TextAlign = align == HorzAlignment.Far ? HorizontalAlignment.Right : align == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            (Properties.ReadOnly && Properties.AppearanceReadOnly.Options.UseBackColor ? Properties.AppearanceReadOnly : Properties.Appearance).ApplyTo(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        internal MemoEdit(RepositoryItemMemoEdit properties) : base(properties)
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

        internal SpinEdit(RepositoryItemSpinEdit properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            // This editor never subscribes to PropertiesChanged, so ReadOnly and the appearance
            // settings of its Properties have no effect here, unlike the DevExpress SpinEdit.
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public RepositoryItemSpinEdit Properties { get; }

        [Bindable(true)]
        public object EditValue { get => Value; set => Value = Convert.ToDecimal(value); }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get; }

        [Bindable(true)]
        public object EditValue { get => Checked; set => Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        void ApplyProperties()
        {
            Text = Properties.Caption;
            AutoCheck = !Properties.ReadOnly;
            Properties.Appearance.ApplyTo(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get; }

        [Bindable(true)]
        public object EditValue
        {
            get => SelectedItem ?? (DropDownStyle == ComboBoxStyle.DropDownList ? null : Text);
            set
            {
                int i = value == null ? -1 : Items.IndexOf(value);
                SelectedIndex = i;
                if (i < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }

        public event EventHandler EditValueChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            Properties.RaiseCloseUp(this, new CloseUpEventArgs(SelectedItem));
            Properties.RaiseClosed(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }

        void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        void ApplyProperties()
        {
            // ReadOnly only switches to a drop-down list here, so the user can still pick another
            // item and change EditValue; a read-only DevExpress ComboBoxEdit lets no change
            // through.
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            var selected = SelectedItem;
            BeginUpdate();
            Items.Clear();
            foreach (var item in Properties.Items) Items.Add(item);
            EndUpdate();
            if (selected != null) SelectedIndex = Items.IndexOf(selected);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>Drop-down list of the DataSource rows showing DisplayMember; EditValue is the ValueMember of the
    /// chosen row. The rows are copied into the list (no currency of their own), and the list follows the data
    /// source's changes while EditValue stays as it is.</summary>
    public class LookUpEdit : ComboBox
    {
        object editValue;
        bool syncing;
        IBindingList watched;

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        internal LookUpEdit(RepositoryItemLookUpEdit properties)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        public RepositoryItemLookUpEdit Properties { get; }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                editValue = value;
                ShowEditValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Selects the row whose display text is the given text.</summary>
        public new string SelectedText
        {
            get => Text;
            set
            {
                int i = FindStringExact(value);
                if (i >= 0) SelectedIndex = i;
            }
        }

        public event EventHandler EditValueChanged;

        public event CloseUpEventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }

        public event ClosedEventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }

        object ValueOf(object row)
        {
            if (row == null || Properties.ValueMember == "") return row;
            return TypeDescriptor.GetProperties(row)[Properties.ValueMember]?.GetValue(row);
        }

        void ShowEditValue()
        {
            int index = -1;
            if (editValue != null && editValue != DBNull.Value)
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(ValueOf(Items[i]), editValue)) { index = i; break; }
            syncing = true;
            SelectedIndex = index;
            syncing = false;
        }

        void FillRows()
        {
            syncing = true;
            BeginUpdate();
            Items.Clear();
            if (ListBindingHelper.GetList(Properties.DataSource) is System.Collections.IEnumerable rows)
                foreach (var row in rows) Items.Add(row);
            EndUpdate();
            syncing = false;
            ShowEditValue();
        }

        void OnRowsChanged(object sender, ListChangedEventArgs e) => FillRows();

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing) return;
            editValue = ValueOf(SelectedItem);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            Properties.RaiseCloseUp(this, new CloseUpEventArgs(editValue));
            Properties.RaiseClosed(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }

        void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        void ApplyProperties()
        {
            var list = Properties.DataSource as IBindingList;
            if (list != watched)
            {
                if (watched != null) watched.ListChanged -= OnRowsChanged;
                watched = list;
                if (watched != null) watched.ListChanged += OnRowsChanged;
            }
            DisplayMember = Properties.DisplayMember;
            FillRows();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Properties.PropertiesChanged -= OnPropertiesChanged;
                if (watched != null) watched.ListChanged -= OnRowsChanged;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Date picker whose EditValue is a boxed DateTime, or null when empty.</summary>
    public class DateEdit : DateTimePicker
    {
        bool isNull;

        public DateEdit() : this(new RepositoryItemDateEdit()) { }

        internal DateEdit(RepositoryItemDateEdit properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            Format = DateTimePickerFormat.Short;
        }

        public RepositoryItemDateEdit Properties { get; }

        [Bindable(true)]
        public object EditValue
        {
            get => isNull ? null : (object)Value;
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    isNull = true;
                    Format = DateTimePickerFormat.Custom;
                    CustomFormat = " ";
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    // NullDate is not checked here, so a date equal to it is shown as a date
                    // rather than as empty, and a date before the DateTimePicker's MinDate, such
                    // as DateTime.MinValue, makes the Value assignment below throw
                    // ArgumentOutOfRangeException.
                    var date = Convert.ToDateTime(value);
                    bool same = !isNull && date == Value;
                    isNull = false;
                    Format = DateTimePickerFormat.Short;
                    Value = date;
                    if (same) EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public DateTime DateTime { get => Value; set => EditValue = value; }

        public event EventHandler EditValueChanged;

        public event ClosedEventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (isNull) { isNull = false; Format = DateTimePickerFormat.Short; }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            Properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue));
            Properties.RaiseClosed(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }
    }

    /// <summary>A row of radio buttons, one per Properties.Items entry.</summary>
    public class RadioGroup : Panel
    {
        int selectedIndex = -1;
        bool building;

        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }

        internal RadioGroup(RepositoryItemRadioGroup properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                building = true;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                building = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Bindable(true)]
        public object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null;
            set
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();

        void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            // Buttons are rebuilt only when the item count changes, so items replaced one for one
            // keep their old captions in this stub, whereas DevExpress redraws the group after any
            // item change.
            if (Controls.Count == Properties.Items.Count) return;
            building = true;
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = Properties.Items[i].Description, Checked = i == selectedIndex, AutoSize = false };
                button.CheckedChanged += (s, e) => { if (!building && button.Checked) SelectedIndex = index; };
                Controls.Add(button);
            }
            building = false;
            LayoutButtons();
        }

        // Items side by side when the group is wide, one under the other when it is tall.
        void LayoutButtons()
        {
            int n = Controls.Count;
            if (n == 0) return;
            var area = DisplayRectangle;
            bool across = area.Width >= area.Height * 2;
            for (int i = 0; i < n; i++)
                Controls[i].Bounds = across
                    ? new Rectangle(area.X + i * area.Width / n, area.Y, area.Width / n, area.Height)
                    : new Rectangle(area.X, area.Y + i * area.Height / n, area.Width, area.Height / n);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public class ListBoxControl : ListBox
    {
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() : this(new RepositoryItemProgressBar()) { }

        internal ProgressBarControl(RepositoryItemProgressBar properties)
        {
            Properties = properties;
            properties.OwnerEdit = this;
            properties.PropertiesChanged += OnPropertiesChanged;
            Maximum = properties.Maximum;
        }

        public RepositoryItemProgressBar Properties { get; }

        /// <summary>The bar position, kept between Minimum and Maximum.</summary>
        public object EditValue
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, value == null ? 0 : Convert.ToInt32(value)));
        }

        void OnPropertiesChanged(object sender, EventArgs e) => Maximum = Properties.Maximum;

        protected override void Dispose(bool disposing)
        {
            if (disposing) Properties.PropertiesChanged -= OnPropertiesChanged;
            base.Dispose(disposing);
        }
    }

    public abstract class FormatConditionRuleBase
    {
        public string PredefinedName { get; set; } = "";
    }

    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public FormatCondition Condition { get; set; }
        public string Expression { get; set; } = "";
        public object Value1 { get; set; }
    }

    public class FormatConditionRuleExpression : FormatConditionRuleBase
    {
        public string Expression { get; set; } = "";
    }
}
