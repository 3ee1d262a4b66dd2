// Stand-in for the DevExpress WinForms suite: the grid (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid,
// .Views.Grid.ViewInfo). A GridControl shows its MainView. A GridView is a System.Windows.Forms.DataGridView bound
// to the data source, with one column per visible GridColumn (by FieldName, in VisibleIndex order), a footer for
// the column summaries, and the column's repository item (ColumnEdit) as the in-cell editor. A row handle is the
// row's index as shown. A level-tree node (master-detail) shows, under the master view, its template view bound
// to the relation list of the focused master row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        GridLevelNode arrangedNode;
        BaseView arrangedView;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; (mainView as GridView)?.SetSource(value); }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                (value as GridView)?.SetSource(dataSource);
                Arrange();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control EmbeddedNavigator { get; } = new Control();

        /// <summary>The view that last had the keyboard focus (the main view until then).</summary>
        public BaseView FocusedView { get => focusedView ?? mainView; internal set => focusedView = value; }
        BaseView focusedView;

        /// <summary>
        /// Fixed true here. DevExpress reports printing as available only when its printing library
        /// can be loaded.
        /// </summary>
        public bool IsPrintingAvailable => true;

        public void ShowPrintPreview() => (mainView as GridView)?.ShowPrintPreview(FindForm()?.Text ?? Text);

        // The main view fills the control; with a level-tree node, the detail view sits under it.
        void Arrange()
        {
            // Only the first level-tree node is used, and its view sits in a split pane under the
            // master. DevExpress expands detail views inside the master rows and honours nested
            // nodes.
            var node = LevelTree.Nodes.FirstOrDefault(n => n.LevelTemplate is GridView);
            if (!(mainView is GridView main) || (mainView == arrangedView && node == arrangedNode)) return;
            arrangedView = mainView;
            arrangedNode = node;
            SuspendLayout();
            Controls.Clear();
            main.DetailLevel = node;
            if (node == null)
                Controls.Add(main.Panel);
            else
            {
                var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
                split.Panel1.Controls.Add(main.Panel);
                split.Panel2.Controls.Add(((GridView)node.LevelTemplate).Panel);
                node.LevelTemplate.GridControl = this;
                Controls.Add(split);
                main.ShowDetail();
            }
            ResumeLayout();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Arrange();
    }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; } = "";
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridFormatRule
    {
        public string Name { get; set; } = "";
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int visibleIndex = -1, width = 75;

        internal ColumnView View { get; set; }

        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; View?.OnColumnCaptionChanged(this); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.OnColumnsChanged(); } }
        public int Width { get => width; set { width = value; View?.OnColumnsChanged(); } }
        public string ToolTip { get; set; } = "";
        public FixedStyle Fixed { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public RepositoryItem ColumnEdit { get; set; }
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();

        /// <summary>Shown when VisibleIndex is 0 or more.</summary>
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
            }
        }

        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; View?.OnColumnsChanged(); } }

        /// <summary>Index in the view's Columns collection.</summary>
        public int ColumnHandle => View == null ? -1 : View.Columns.IndexOf(this);

        internal string HeaderText => caption != "" ? caption : fieldName;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        internal GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }

        public event MouseEventHandler MouseUp;

        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);

        internal bool Initializing { get; private set; }

        internal virtual void OnEndInit() { }

        void ISupportInitialize.BeginInit() { Initializing = true; }
        void ISupportInitialize.EndInit() { Initializing = false; OnEndInit(); }
    }

    public abstract class ColumnView : BaseView
    {
        protected ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        /// <summary>
        /// A plain list, so adding or removing entries does not re-sort. The new order takes effect
        /// on the next Rebind, which comes from setting the source, RefreshData or a list reset.
        /// DevExpress re-sorts as soon as SortInfo changes.
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

        public abstract int FocusedRowHandle { get; set; }
        public abstract object GetRowCellValue(int rowHandle, string fieldName);
        public abstract void SetRowCellValue(int rowHandle, string fieldName, object value);
        public abstract void DeleteRow(int rowHandle);

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        internal abstract void OnColumnsChanged();
        internal abstract void OnColumnCaptionChanged(GridColumn column);

        internal void RaiseFocusedRowChanged(int prev, int focused) => FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        internal void RaiseCellValueChanging(int row, GridColumn column, object value) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, column, value));
        internal void RaiseCellValueChanged(int row, GridColumn column, object value) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, column, value));

        internal CustomColumnDataEventArgs RaiseCustomUnboundColumnData(GridColumn column, object row, object value, bool isGetData)
        {
            var e = new CustomColumnDataEventArgs(column, row, value, isGetData);
            CustomUnboundColumnData?.Invoke(this, e);
            return e;
        }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, object row, object value, bool isGetData)
        {
            Column = column;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, RowCell, Row, RowIndicator }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
        }

        public GridHitTest HitTest { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// No column, footer or group panel menu is ever shown here, whatever these say. DevExpress
        /// shows them on a right click when they are enabled.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool PrintDetails { get; set; }
        public bool PrintPreview { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public int CheckBoxSelectorColumnWidth { get; set; } = 20;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowFooter { get; set; }
        /// <summary>
        /// Stored only: no group panel is ever drawn. DevExpress shows one above the rows while
        /// this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }

        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridView : ColumnView
    {
        const int InvalidRowHandle = int.MinValue;

        internal readonly Panel Panel = new Panel { Dock = DockStyle.Fill };
        readonly DataGridView grid = new DataGridView();
        readonly Panel footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
        object source;
        Type itemType;
        IBindingList watched;
        IList rows = new ArrayList();
        bool sorted, columnsDirty = true, built;
        int focused = InvalidRowHandle, topRow;
        DataGridViewCheckBoxColumn selector;
        Control editor;
        GridColumn editorColumn;
        int editorRow;
        bool addingNew;

        public GridView()
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            grid.BackgroundColor = SystemColors.Window;
            Panel.Controls.Add(grid);
            Panel.Controls.Add(footer);
            footer.Paint += PaintFooter;
            grid.HandleCreated += (s, e) => EnsureColumns();
            grid.Enter += (s, e) => { if (GridControl != null) GridControl.FocusedView = this; };
            grid.CurrentCellChanged += (s, e) => { if (grid.CurrentCell != null) SetFocused(grid.CurrentCell.RowIndex); };
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.KeyPress += OnGridKeyPress;
            grid.CellFormatting += OnCellFormatting;
            grid.CellMouseClick += OnCellMouseClick;
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.MouseUp += (s, e) => RaiseMouseUp(e);
            grid.Scroll += OnScroll;
            grid.ColumnWidthChanged += (s, e) => footer.Invalidate();
            grid.DataError += (s, e) => e.ThrowException = false;
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        /// <summary>
        /// Scroll bar visibilities are stored only, and the grid shows its scroll bars as needed
        /// whatever they say, unlike DevExpress.
        /// </summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        /// <summary>
        /// GroupCount, GroupSummary and FormatRules are stored only, so rows are never grouped and
        /// no format rule styles a cell. DevExpress applies both.
        /// </summary>
        public int GroupCount { get; set; }
        public string GroupPanelText { get; set; } = "";
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event EventHandler LeftCoordChanged;
        public event EventHandler TopRowChanged;

        /// <summary>The level-tree node whose template shows the detail rows of the focused row.</summary>
        internal GridLevelNode DetailLevel { get; set; }

        public override int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (value < 0 || value >= rows.Count) return;
                // While SortInfo sorts the rows, a handle is no index into the BindingSource, so
                // Position is left where it was and Current can differ from the focused row.
                // DevExpress moves the BindingSource to the focused row's record whether or not
                // the rows are sorted.
                if (!sorted && source is BindingSource bs) bs.Position = value;
                if (value < grid.Rows.Count && grid.Columns.Count > 0)
                    grid.CurrentCell = grid.Rows[value].Cells[grid.CurrentCell?.ColumnIndex ?? 0];
                SetFocused(value);
            }
        }

        /// <summary>
        /// Read-only here. DevExpress's TopRowIndex can also be set to scroll the view.
        /// </summary>
        public int TopRowIndex => Math.Max(0, grid.FirstDisplayedScrollingRowIndex);

        /// <summary>Horizontal scroll offset in pixels.</summary>
        public int LeftCoord
        {
            get => grid.HorizontalScrollingOffset;
            set => grid.HorizontalScrollingOffset = Math.Max(0, value);
        }

        public override object GetRowCellValue(int rowHandle, string fieldName) => CellValue(Row(rowHandle), fieldName);

        /// <summary>Writes the value into the bound row object and raises CellValueChanged.</summary>
        public override void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = Row(rowHandle);
            if (row == null) return;
            var column = Columns.ColumnByFieldName(fieldName);
            var prop = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (prop != null)
                prop.SetValue(row, ChangeType(value, prop.PropertyType));
            else if (column != null)
                RaiseCustomUnboundColumnData(column, row, value, false);
            if (rowHandle < grid.Rows.Count) grid.InvalidateRow(rowHandle);
            footer.Invalidate();
            RaiseCellValueChanged(rowHandle, column, value);
        }

        /// <summary>Removes the row's object from the data source.</summary>
        public override void DeleteRow(int rowHandle)
        {
            object row = Row(rowHandle);
            if (row == null) return;
            var list = SourceList();
            grid.CurrentCell = null;
            if (!sorted) list.RemoveAt(rowHandle);
            else list.Remove(row);
            if (!(source is IBindingList)) RefreshData();
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            var list = SourceList();
            if (dataSourceIndex < 0 || dataSourceIndex >= list.Count) return InvalidRowHandle;
            return sorted ? rows.IndexOf(list[dataSourceIndex]) : dataSourceIndex;
        }

        /// <summary>Handles of the ticked rows (check-box selection), otherwise of the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (selector != null)
                return grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[selector.Index].Value)).Select(r => r.Index).ToArray();
            // Without the check-box selector this gives only the focused row, since the underlying
            // grid never selects more than one. DevExpress returns every selected row when
            // MultiSelect is on.
            return focused >= 0 ? new[] { focused } : new int[0];
        }

        public void BeginUpdate() => grid.SuspendLayout();

        public void EndUpdate()
        {
            grid.ResumeLayout();
            grid.Invalidate();
            footer.Invalidate();
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshData()
        {
            if (source is BindingSource bs) bs.ResetBindings(false);
            else Rebind();
        }

        public void RefreshRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < grid.Rows.Count) grid.InvalidateRow(rowHandle);
        }

        public void UpdateTotalSummary() => footer.Invalidate();

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hit = grid.HitTest(pt.X, pt.Y);
            var column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: return new GridHitInfo(GridHitTest.RowCell, hit.RowIndex, column);
                case DataGridViewHitTestType.RowHeader: return new GridHitInfo(GridHitTest.RowIndicator, hit.RowIndex, null);
                case DataGridViewHitTestType.ColumnHeader: return new GridHitInfo(GridHitTest.Column, InvalidRowHandle, column);
            }
            // Past the last column, still within a row.
            foreach (DataGridViewRow r in grid.Rows)
            {
                var rect = grid.GetRowDisplayRectangle(r.Index, false);
                if (rect.Height > 0 && pt.Y >= rect.Top && pt.Y < rect.Bottom) return new GridHitInfo(GridHitTest.Row, r.Index, null);
            }
            return new GridHitInfo(GridHitTest.None, InvalidRowHandle, null);
        }

        /// <summary>Writes a header line of captions, then one line per row, the visible columns joined by the separator.</summary>
        public void ExportToCsv(Stream stream, CsvExportOptions options)
        {
            var columns = ShownColumns().ToList();
            var writer = new StreamWriter(stream, options.Encoding ?? Encoding.UTF8, 1024, true) { NewLine = "\r\n" };
            writer.WriteLine(string.Join(options.Separator, columns.Select(c => CsvField(c.HeaderText, options))));
            foreach (object row in rows)
                writer.WriteLine(string.Join(options.Separator, columns.Select(c =>
                {
                    object value = CellValue(row, c.FieldName);
                    string text = options.TextExportMode == TextExportMode.Text ? c.DisplayFormat.Format(value) : Convert.ToString(value, CultureInfo.CurrentCulture);
                    return CsvField(text, options);
                })));
            writer.Flush();
        }

        static string CsvField(string text, CsvExportOptions options)
        {
            text = text ?? "";
            bool quote = options.QuoteStringsWithSeparators && options.Separator != "" && text.Contains(options.Separator)
                || text.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0;
            return quote ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }

        internal void ShowPrintPreview(string title)
        {
            var columns = ShownColumns().ToList();
            var lines = rows.Cast<object>().Select(r => columns.Select(c => c.DisplayFormat.Format(CellValue(r, c.FieldName))).ToArray()).ToList();
            var footerLine = OptionsView.ShowFooter ? columns.Select(c => c.Summary.Count > 0 ? SummaryText(c.Summary[0]) : "").ToArray() : null;
            TablePreview.Show(string.IsNullOrEmpty(title) ? Name : title, columns.Select(c => c.HeaderText).ToArray(), lines, footerLine);
        }

        // ---- data ----

        internal void SetSource(object value)
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            if (source is BindingSource old)
            {
                old.PositionChanged -= OnPositionChanged;
                old.AddingNew -= OnAddingNew;
                old.CurrencyManager.ListChanged -= OnCurrencyListChanged;
            }
            source = value;
            watched = value as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
            if (value is BindingSource bs)
            {
                bs.PositionChanged += OnPositionChanged;
                bs.AddingNew += OnAddingNew;
                bs.CurrencyManager.ListChanged += OnCurrencyListChanged;
            }
            var type = value == null ? null : ListBindingHelper.GetListItemType(value);
            if (type != itemType) columnsDirty = true;
            itemType = type;
            Rebind();
        }

        IList SourceList()
        {
            if (source == null) return new ArrayList();
            return ListBindingHelper.GetList(source) is IList list ? list
                : new ArrayList(((IEnumerable)ListBindingHelper.GetList(source)).Cast<object>().ToList());
        }

        // Rows in shown order: the data source itself, or a sorted copy when SortInfo is set.
        void Rebind()
        {
            CloseEditor(false);
            var list = SourceList();
            var sorts = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            sorted = source != null && sorts.Count > 0;
            if (!sorted)
                rows = list;
            else
            {
                IEnumerable<object> items = list.Cast<object>();
                IOrderedEnumerable<object> ordered = null;
                foreach (var s in sorts)
                {
                    Func<object, object> key = r => CellValue(r, s.Column.FieldName);
                    ordered = ordered == null
                        ? (s.SortOrder == ColumnSortOrder.Ascending ? items.OrderBy(key, Comparer<object>.Default) : items.OrderByDescending(key, Comparer<object>.Default))
                        : (s.SortOrder == ColumnSortOrder.Ascending ? ordered.ThenBy(key, Comparer<object>.Default) : ordered.ThenByDescending(key, Comparer<object>.Default));
                }
                var copy = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ListBindingHelper.GetListItemType(source)));
                foreach (var item in ordered) copy.Add(item);
                rows = copy;
            }
            if (columnsDirty) EnsureColumns();
            else if (built) Bind();
            footer.Invalidate();
            int before = focused;
            SetFocused(rows.Count == 0 ? InvalidRowHandle : !sorted && source is BindingSource bs && bs.Position >= 0 ? bs.Position : 0);
            // New rows under the same handle: the detail view shows the new focused row's list.
            if (focused == before) ShowDetail();
        }

        void Bind()
        {
            grid.DataSource = null;
            grid.DataSource = sorted || !(source is IList) ? rows : source;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            var type = ListBindingHelper.GetListItemType(source);
            if (type != itemType) { itemType = type; columnsDirty = true; }
            if (sorted || e.ListChangedType == ListChangedType.Reset) { Rebind(); return; }
            footer.Invalidate();
            if (addingNew && e.ListChangedType == ListChangedType.ItemAdded)
            {
                // The row made by AddNew becomes the focused row and the binding source's current item at once
                // (Mono's BindingSource.AddNew leaves Position); the grid's current row follows once it has its rows.
                addingNew = false;
                int index = e.NewIndex;
                if (source is BindingSource added) added.Position = index;
                else if (grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)(() => FocusedRowHandle = index));
                else FocusedRowHandle = index;
                return;
            }
            int h = source is BindingSource bs ? bs.Position : Math.Min(focused, rows.Count - 1);
            SetFocused(rows.Count == 0 ? InvalidRowHandle : Math.Max(0, h));
        }

        void OnAddingNew(object sender, AddingNewEventArgs e) => addingNew = true;

        // When a shorter list replaces the binding source's list, Mono's CurrencyManager still has the old position
        // as the grid rereads its rows (ArgumentOutOfRangeException "y"), and moves it to the last item only after.
        // Its protected listposition is moved first (the Position setter would read the missing current item);
        // handled before the grid's own handler, which subscribes each time the grid is bound (after SetSource).
        void OnCurrencyListChanged(object sender, ListChangedEventArgs e)
        {
            var manager = (CurrencyManager)sender;
            if (manager.Count > 0 && manager.Position >= manager.Count)
                typeof(CurrencyManager).GetField("listposition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(manager, manager.Count - 1);
        }

        // The focused row follows the binding source's current item (AddNew, RemoveCurrent ...).
        void OnPositionChanged(object sender, EventArgs e)
        {
            int position = ((BindingSource)sender).Position;
            if (sorted || position < 0) return;
            SetFocused(position);
            // The grid's rows are brought up to date after this event, so its current row is moved afterwards.
            if (grid.IsHandleCreated)
                grid.BeginInvoke((MethodInvoker)(() =>
                {
                    if (focused == position && position < grid.Rows.Count && grid.CurrentCell != null && grid.CurrentCell.RowIndex != position)
                        grid.CurrentCell = grid.Rows[position].Cells[grid.CurrentCell.ColumnIndex];
                }));
        }

        object Row(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;

        object CellValue(object row, string fieldName)
        {
            if (row == null) return null;
            var prop = TypeDescriptor.GetProperties(row).Find(fieldName, false);
            if (prop != null) return prop.GetValue(row);
            var column = Columns.ColumnByFieldName(fieldName);
            // Any column whose FieldName is not a property of the row object asks
            // CustomUnboundColumnData for its value here, and SetRowCellValue does the same when
            // writing. DevExpress raises that event only for columns made unbound through
            // UnboundType.
            return column == null ? null : RaiseCustomUnboundColumnData(column, row, null, true).Value;
        }

        static object ChangeType(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            return value is IConvertible ? Convert.ChangeType(value, target, CultureInfo.CurrentCulture) : value;
        }

        void SetFocused(int handle)
        {
            if (handle == focused) return;
            int prev = focused;
            focused = handle;
            RaiseFocusedRowChanged(prev, handle);
            ShowDetail();
        }

        // The detail view shows the relation list of the focused master row.
        internal void ShowDetail()
        {
            if (DetailLevel?.LevelTemplate is GridView detail)
                detail.SetSource(CellValue(Row(focused), DetailLevel.RelationName));
        }

        IEnumerable<GridColumn> ShownColumns() => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        // ---- columns ----

        internal override void OnColumnsChanged()
        {
            columnsDirty = true;
            if (built && !Initializing) EnsureColumns();
        }

        internal override void OnColumnCaptionChanged(GridColumn column)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Tag == column) c.HeaderText = column.HeaderText;
        }

        internal override void OnEndInit() => EnsureColumns();

        void EnsureColumns()
        {
            if (!Initializing && columnsDirty) BuildColumns();
        }

        void BuildColumns()
        {
            CloseEditor(false);
            columnsDirty = false;
            built = true;
            var props = source == null ? null : ListBindingHelper.GetListItemProperties(source);
            grid.DataSource = null;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            grid.Columns.Clear();
            selector = null;
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            if (OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                selector = new DataGridViewCheckBoxColumn { Width = OptionsSelection.CheckBoxSelectorColumnWidth, HeaderText = "", Resizable = DataGridViewTriState.False, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None };
                grid.Columns.Add(selector);
            }
            grid.SelectionMode = editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            // Columns share the width (ColumnAutoWidth) unless some are fixed at the left, which the grid cannot combine.
            bool fill = OptionsView.ColumnAutoWidth && !ShownColumns().Any(c => c.Fixed == FixedStyle.Left);
            foreach (var column in ShownColumns())
            {
                var prop = props?.Find(column.FieldName, false);
                var type = prop == null ? null : Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                DataGridViewColumn c = type == typeof(bool) && column.ColumnEdit == null ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.DataPropertyName = prop == null ? "" : prop.Name;
                c.ReadOnly = true;
                c.HeaderText = column.HeaderText;
                c.ToolTipText = column.ToolTip;
                c.Tag = column;
                // No header click ever sorts here, since the order comes only from SortInfo.
                // DevExpress sorts by a clicked column header unless sorting is turned off.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Only left-fixed columns stay in place. A column fixed Right scrolls with the
                // others here, whereas DevExpress keeps it at the view's right edge.
                c.Frozen = column.Fixed == FixedStyle.Left;
                c.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                c.Width = Math.Max(5, column.Width);
                if (fill && column.OptionsColumn.FixedWidth) c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                else c.FillWeight = Math.Max(1, column.Width);
                if (type != null && type != typeof(bool) && (type.IsPrimitive || type == typeof(decimal)))
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns.Add(c);
            }
            var style = grid.DefaultCellStyle;
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.EnableAppearanceFocusedCell)
            {
                style.SelectionBackColor = SystemColors.Window;
                style.SelectionForeColor = SystemColors.WindowText;
            }
            foreach (var a in new[] { Appearance.SelectedRow, Appearance.FocusedRow })
            {
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) style.SelectionBackColor = a.BackColor;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) style.SelectionForeColor = a.ForeColor;
            }
            if (fill) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            footer.Visible = OptionsView.ShowFooter;
            Bind();
        }

        GridColumn ColumnAt(int index) => index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;

        bool CanEdit(GridColumn column) =>
            OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;

        // ---- grid events ----

        // Cells are edited in an editor placed over the cell: the column's repository item (ColumnEdit) makes
        // it, or a text box for plain columns. Its value is posted when it closes (Enter, leaving it, or the
        // drop-down closing); Escape drops it.
        void ShowEditor(int row, int index, string typed)
        {
            var column = ColumnAt(index);
            if (editor != null || column == null || row >= rows.Count || !CanEdit(column)) return;
            var prop = TypeDescriptor.GetProperties(rows[row]).Find(column.FieldName, false);
            var rect = grid.GetCellDisplayRectangle(index, row, false);
            if (prop == null || prop.IsReadOnly || rect.Width == 0) return;
            var ed = column.ColumnEdit == null ? new TextBox() : column.ColumnEdit.CreateEditor();
            var valueProperty = column.ColumnEdit == null ? null : ed.GetType().GetProperty("EditValue");
            if (column.ColumnEdit != null && valueProperty == null) { ed.Dispose(); return; }
            editor = ed;
            editorColumn = column;
            editorRow = row;
            ed.Bounds = rect;
            grid.Controls.Add(ed);
            object value = GetRowCellValue(row, column.FieldName);
            if (valueProperty != null) valueProperty.SetValue(ed, value);
            else ed.Text = typed ?? (value is DateTime d && d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : Convert.ToString(value, CultureInfo.CurrentCulture));
            ed.Focus();
            if (ed is TextBox box)
            {
                if (typed != null) box.SelectionStart = box.Text.Length;
                else box.SelectAll();
            }
            ed.Leave += (s, e) => CloseEditor(true);
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) CloseEditor(true);
                else if (e.KeyCode == Keys.Escape) CloseEditor(false);
            };
            if (ed is ComboBox combo)
            {
                combo.DropDownClosed += (s, e) => grid.BeginInvoke((MethodInvoker)(() => { if (editor == combo) CloseEditor(true); }));
                if (typed == null) combo.DroppedDown = true;
            }
        }

        void CloseEditor(bool post)
        {
            var ed = editor;
            if (ed == null) return;
            editor = null;
            if (post)
            {
                var valueProperty = editorColumn.ColumnEdit == null ? null : ed.GetType().GetProperty("EditValue");
                if (valueProperty != null) PostValue(editorRow, editorColumn, valueProperty.GetValue(ed));
                else if (TryParse(ed.Text, TypeDescriptor.GetProperties(rows[editorRow]).Find(editorColumn.FieldName, false).PropertyType, out object value))
                    PostValue(editorRow, editorColumn, value);
            }
            bool hadFocus = ed.ContainsFocus;
            if (grid.IsHandleCreated)
                grid.BeginInvoke((MethodInvoker)(() => { grid.Controls.Remove(ed); ed.Dispose(); if (hadFocus) grid.Focus(); }));
            else
            {
                grid.Controls.Remove(ed);
                ed.Dispose();
            }
        }

        // Typed text to the column's type; numbers may carry group separators or a currency sign.
        static bool TryParse(string text, Type type, out object value)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            value = null;
            if (target == typeof(string)) { value = text; return true; }
            if (text.Trim() == "") { value = target == type && target.IsValueType ? Activator.CreateInstance(target) : null; return true; }
            if (target.IsPrimitive || target == typeof(decimal))
            {
                if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) return false;
                value = Convert.ChangeType(d, target, CultureInfo.CurrentCulture);
                return true;
            }
            try { value = TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, text); return true; }
            catch (Exception) { return false; }
        }

        // A key typed on the focused cell opens its editor with that character.
        void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            var cell = grid.CurrentCell;
            if (cell == null || char.IsControl(e.KeyChar) || grid.Columns[cell.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            e.Handled = true;
            ShowEditor(cell.RowIndex, cell.ColumnIndex, e.KeyChar.ToString());
        }

        // A click on a check box flips the value through the view.
        void ToggleCheckBox(int row, int index)
        {
            if (grid.Columns[index] == selector)
            {
                var cell = grid.Rows[row].Cells[index];
                cell.Value = !true.Equals(cell.Value);
                return;
            }
            var column = ColumnAt(index);
            if (column == null || !CanEdit(column)) return;
            PostValue(row, column, !true.Equals(GetRowCellValue(row, column.FieldName)));
        }

        // CellValueChanging (the row still holds the old value), then the value is stored and CellValueChanged raised.
        void PostValue(int row, GridColumn column, object value)
        {
            if (Equals(value, GetRowCellValue(row, column.FieldName))) return;
            RaiseCellValueChanging(row, column, value);
            SetRowCellValue(row, column.FieldName, value);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            if (grid.Columns[e.ColumnIndex].DataPropertyName == "")
                e.Value = CellValue(Row(e.RowIndex), column.FieldName);
            if (column.DisplayFormat.FormatString != "" && e.Value != null)
            {
                e.Value = column.DisplayFormat.Format(e.Value);
                e.FormattingApplied = true;
            }
            // RowStyle is raised for every cell as it is formatted, so a handler runs once per
            // visible cell rather than once per row as in DevExpress. Only back colour, fore
            // colour and font are taken from its appearance.
            if (RowStyle != null)
            {
                var args = new RowStyleEventArgs(e.RowIndex);
                RowStyle(this, args);
                if (args.Appearance.Options.UseBackColor) e.CellStyle.BackColor = args.Appearance.BackColor;
                if (args.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = args.Appearance.ForeColor;
                if (args.Appearance.Options.UseFont && args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
            }
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var cellBounds = e.ColumnIndex >= 0 ? grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : grid.GetRowDisplayRectangle(e.RowIndex, false);
            var args = new MouseEventArgs(e.Button, e.Clicks, cellBounds.X + e.X, cellBounds.Y + e.Y, e.Delta);
            var column = ColumnAt(e.ColumnIndex);
            if (column != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(args, e.RowIndex, column, GetRowCellValue(e.RowIndex, column.FieldName)));
            RowClick?.Invoke(this, new RowClickEventArgs(args, e.RowIndex));
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            // A button editor's button (the whole cell when its text is hidden, else the cell's right end) raises ButtonClick.
            if (column?.ColumnEdit is RepositoryItemButtonEdit buttons && buttons.GetType() == typeof(RepositoryItemButtonEdit) && buttons.Buttons.Count > 0)
            {
                if (buttons.TextEditStyle != TextEditStyles.HideTextEditor && e.X < cellBounds.Width - 20) return;
                // Raised once the mouse event is done with, as the handler may remove the row the grid is still on.
                var pressed = new ButtonPressedEventArgs(buttons.Buttons[0]);
                if (grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)(() => buttons.RaiseButtonClick(grid, pressed)));
                else buttons.RaiseButtonClick(grid, pressed);
                return;
            }
            if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) ToggleCheckBox(e.RowIndex, e.ColumnIndex);
            else ShowEditor(e.RowIndex, e.ColumnIndex, null);
        }

        // The check-box selector's header ticks or clears every row.
        void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (selector == null || e.ColumnIndex != selector.Index || OptionsSelection.ShowCheckBoxSelectorInColumnHeader == DefaultBoolean.False) return;
            bool all = grid.Rows.Cast<DataGridViewRow>().All(r => true.Equals(r.Cells[selector.Index].Value));
            foreach (DataGridViewRow r in grid.Rows) r.Cells[selector.Index].Value = !all;
        }

        void OnScroll(object sender, ScrollEventArgs e)
        {
            CloseEditor(true);
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                footer.Invalidate();
                LeftCoordChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (TopRowIndex != topRow)
            {
                topRow = TopRowIndex;
                TopRowChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void PaintFooter(object sender, PaintEventArgs e)
        {
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (!(c.Tag is GridColumn column) || column.Summary.Count == 0) continue;
                var rect = grid.GetColumnDisplayRectangle(c.Index, false);
                if (rect.Width == 0) continue;
                // Only the column's first summary item is shown. DevExpress can show several
                // summaries in one column footer.
                TextRenderer.DrawText(e.Graphics, SummaryText(column.Summary[0]), grid.Font, new Rectangle(rect.X, 0, rect.Width - 3, footer.Height),
                    grid.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        string SummaryText(GridSummaryItem item)
        {
            // Only Sum is computed here, and Count, Min, Max and Average give empty text.
            // DevExpress computes each of them.
            if (item.SummaryType != SummaryItemType.Sum) return "";
            decimal sum = 0;
            foreach (object row in rows)
            {
                object value = CellValue(row, item.FieldName);
                if (value != null && value != DBNull.Value) sum += Convert.ToDecimal(value);
            }
            return string.IsNullOrEmpty(item.DisplayFormat) ? sum.ToString() : string.Format(item.DisplayFormat, sum);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                if (source is BindingSource bs)
                {
                    bs.PositionChanged -= OnPositionChanged;
                    bs.AddingNew -= OnAddingNew;
                }
                Panel.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
