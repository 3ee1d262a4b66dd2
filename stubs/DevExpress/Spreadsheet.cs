// Stand-in for the DevExpress WinForms suite: the spreadsheet (DevExpress.Spreadsheet, DevExpress.XtraSpreadsheet),
// as the bank-statement import reads a file. LoadDocument reads every sheet of an .xlsx/.xls/.csv file with the
// ExcelDataReader package; the control is a read-only DataGridView showing the active sheet.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using ExcelDataReader;

namespace DevExpress.Spreadsheet
{
    public interface IWorkbook
    {
        WorksheetCollection Worksheets { get; }
    }

    internal class Workbook : IWorkbook
    {
        public WorksheetCollection Worksheets { get; set; } = new WorksheetCollection(new[] { new Worksheet("Sheet1") });
    }

    public class WorksheetCollection : ReadOnlyCollection<Worksheet>
    {
        Worksheet active;

        internal WorksheetCollection(IList<Worksheet> sheets) : base(sheets) { active = sheets.FirstOrDefault(); }

        internal event EventHandler ActiveChanged;

        public Worksheet ActiveWorksheet
        {
            get => active;
            set { active = value; ActiveChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class Worksheet
    {
        // Non-empty cells by (row, column), both 0-based.
        internal readonly Dictionary<(int Row, int Column), object> Cells = new Dictionary<(int, int), object>();

        internal Worksheet(string name) { Name = name; }

        public string Name { get; }

        /// <summary>The smallest range holding every non-empty cell (A1 alone when the sheet is empty).</summary>
        public Range GetUsedRange()
        {
            if (Cells.Count == 0) return new Range(this, 0, 0, 1, 1);
            int top = Cells.Keys.Min(k => k.Row), left = Cells.Keys.Min(k => k.Column);
            return new Range(this, top, left, Cells.Keys.Max(k => k.Row) - top + 1, Cells.Keys.Max(k => k.Column) - left + 1);
        }

        public override string ToString() => Name;
    }

    public class Range
    {
        internal Range(Worksheet sheet, int top, int left, int rowCount, int columnCount)
        {
            Worksheet = sheet;
            TopRowIndex = top;
            LeftColumnIndex = left;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        internal Worksheet Worksheet { get; }
        internal int TopRowIndex { get; }
        internal int LeftColumnIndex { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        /// <summary>The cell at offsets from the range's top-left cell.</summary>
        public Cell this[int rowOffset, int columnOffset] => new Cell(Worksheet, TopRowIndex + rowOffset, LeftColumnIndex + columnOffset);
    }

    public class Cell : Range
    {
        internal Cell(Worksheet sheet, int row, int column) : base(sheet, row, column, 1, 1) { }

        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;
        public CellValue Value => new CellValue(Worksheet.Cells.TryGetValue((TopRowIndex, LeftColumnIndex), out var v) ? v : null);
    }

    public class CellValue
    {
        readonly object value;

        internal CellValue(object value) { this.value = value; }

        /// <summary>The cell's value as text; an empty cell gives "".</summary>
        public override string ToString() => Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : DataGridView
    {
        Workbook document = new Workbook();

        public SpreadsheetControl()
        {
            // A read-only grid of the active sheet's values: unlike the DevExpress
            // SpreadsheetControl, it edits no cells, shows no formatting and has no sheet tabs.
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            document.Worksheets.ActiveChanged += (s, e) => ShowSheet();
        }

        public IWorkbook Document => document;

        public Worksheet ActiveWorksheet => document.Worksheets.ActiveWorksheet;

        /// <summary>Reads every sheet of the file (a .csv file is one sheet); the first becomes active.</summary>
        public void LoadDocument(string fileName)
        {
            var sheets = new List<Worksheet>();
            // Only files that ExcelDataReader can open are read (a .csv extension picks its CSV
            // reader, anything else its Excel reader), and each cell keeps only the value the
            // reader returns, with no formatting or formulas, which the DevExpress workbook would
            // keep.
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = Path.GetExtension(fileName).Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var sheet = new Worksheet(string.IsNullOrEmpty(reader.Name) ? Path.GetFileNameWithoutExtension(fileName) : reader.Name);
                    for (int row = 0; reader.Read(); row++)
                        for (int column = 0; column < reader.FieldCount; column++)
                        {
                            object value = reader.GetValue(column);
                            if (value != null && !(value is string s && s == "")) sheet.Cells[(row, column)] = value;
                        }
                    sheets.Add(sheet);
                } while (reader.NextResult());
            }
            document = new Workbook { Worksheets = new WorksheetCollection(sheets) };
            document.Worksheets.ActiveChanged += (s, e) => ShowSheet();
            ShowSheet();
        }

        // Columns A, B, ... and one row per sheet row up to the last used cell.
        void ShowSheet()
        {
            Rows.Clear();
            Columns.Clear();
            var sheet = ActiveWorksheet;
            if (sheet == null || sheet.Cells.Count == 0) return;
            int rows = sheet.Cells.Keys.Max(k => k.Row) + 1, columns = sheet.Cells.Keys.Max(k => k.Column) + 1;
            for (int c = 0; c < columns; c++)
            {
                string name = "";
                for (int n = c; n >= 0; n = n / 26 - 1) name = (char)('A' + n % 26) + name;
                Columns.Add("c" + c, name);
            }
            for (int r = 0; r < rows; r++)
            {
                int index = Rows.Add();
                Rows[index].HeaderCell.Value = (r + 1).ToString();
                for (int c = 0; c < columns; c++)
                    if (sheet.Cells.TryGetValue((r, c), out var v)) Rows[index].Cells[c].Value = Convert.ToString(v, CultureInfo.CurrentCulture);
            }
        }
    }
}
