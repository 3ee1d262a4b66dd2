// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Controls (editor buttons, lookup
// columns, radio items, item collections, editor enums and event args).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, Close, Right, Left, Up, Down, OK, Plus, Minus }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, Style6 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency)
            : this(kind)
        {
            // superTip and enableImageTransparency are accepted but dropped. DevExpress's
            // EditorButton keeps the super tip for its hint.
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageLocation = imageLocation; Image = image; Shortcut = shortcut; Appearance = appearance;
            ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption)
        { FieldName = fieldName; Width = width; Caption = caption; }

        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, 20, caption) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, width, caption)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }

        public override string ToString() => Description;
    }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>
    /// Carries no data in this stub. DevExpress's ClosedEventArgs reports, through CloseMode, how
    /// the popup was closed.
    /// </summary>
    public class ClosedEventArgs : EventArgs
    {
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
