// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Repository. A repository item holds an
// editor's settings and events: it is the `Properties` of a standalone editor, and a grid column's in-cell
// editor (GridColumn.ColumnEdit), where CreateEditor() makes the editor control that uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public event KeyEventHandler KeyDown;

        /// <summary>The editor that last used these settings (sender of the events it raises).</summary>
        internal Control OwnerEdit { get; set; }

        /// <summary>Raised when a setting the editor shows has changed.</summary>
        internal event EventHandler PropertiesChanged;

        internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        internal void RaiseKeyDown(Control editor, KeyEventArgs e) { OwnerEdit = editor; KeyDown?.Invoke(editor, e); }

        /// <summary>A new editor control working with these settings (for in-cell editing).</summary>
        internal virtual Control CreateEditor() => new TextEdit(new RepositoryItemTextEdit());

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";

        internal override Control CreateEditor() => new TextEdit(this);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor() => new MemoEdit(this);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; } = TextEditStyles.Standard;

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(Control editor, ButtonPressedEventArgs e) { OwnerEdit = editor; ButtonClick?.Invoke(editor, e); }
    }

    /// <summary>Settings shared by the drop-down editors (combo box, lookup, date).</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        internal void RaiseCloseUp(Control editor, CloseUpEventArgs e) { OwnerEdit = editor; CloseUp?.Invoke(editor, e); }
        internal void RaiseClosed(Control editor) { OwnerEdit = editor; Closed?.Invoke(editor, new ClosedEventArgs()); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        internal override Control CreateEditor() => new ComboBoxEdit(this);
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        /// <summary>
        /// DropDownRows, Columns and the ShowFooter, ShowHeader and ShowLines settings are only
        /// stored; the LookUpEdit in this stub shows a plain one-column list, while DevExpress lays
        /// out its drop-down grid from them.
        /// </summary>
        public int DropDownRows { get; set; } = 7;
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public bool ShowLines { get; set; } = true;

        /// <summary>The key (ValueMember) value selected in the editor.</summary>
        public object KeyValue => (OwnerEdit as LookUpEdit)?.EditValue;

        internal override Control CreateEditor() => new LookUpEdit(this);
    }

    /// <summary>Settings of a date editor's calendar part.</summary>
    public class CalendarTimeProperties : ISupportInitialize
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>
        /// AllowNullInput, MinValue, NullDate and NullDateCalendarValue are only stored here; in
        /// DevExpress a value equal to NullDate is shown as an empty editor.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public CalendarTimeProperties CalendarTimeProperties { get; } = new CalendarTimeProperties();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DateTime NullDateCalendarValue { get; set; } = DateTime.MinValue;

        internal override Control CreateEditor() => new DateEdit(this);
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() => new SpinEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; } = CheckStyles.Standard;
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;

        internal override Control CreateEditor() => new CheckEdit(this);
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        internal override Control CreateEditor() => new RadioGroup(this);
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100;

        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        /// <summary>
        /// ShowTitle, StartColor and EndColor are only stored; the bar in this stub draws no
        /// progress text or gradient, which DevExpress does when they are set.
        /// </summary>
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.Empty;

        internal override Control CreateEditor() => new ProgressBarControl(this);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>
        /// The in-cell editor is a plain WinForms PictureBox here, not a DevExpress PictureEdit, so
        /// it raises none of this item's events.
        /// </summary>
        internal override Control CreateEditor() => new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
    }
}
