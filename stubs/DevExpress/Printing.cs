// Stand-in for the DevExpress WinForms suite: printing and export (DevExpress.XtraPrinting): the CSV export
// options of a grid, and the print preview that grids and reports show (a plain WinForms PrintPreviewDialog of
// a table of text).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class CsvExportOptions
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
        public string Separator { get; set; } = ",";
        public bool QuoteStringsWithSeparators { get; set; } = true;
    }

    /// <summary>Prints a title, a header line, rows of cells and an optional footer line, page by page.</summary>
    internal static class TablePreview
    {
        internal static void Show(string title, string[] header, IList<string[]> rows, string[] footer)
        {
            using (var document = Document(title, header, rows, footer))
            using (var dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
                dialog.ShowDialog();
        }

        internal static PrintDocument Document(string title, string[] header, IList<string[]> rows, string[] footer)
        {
            var document = new PrintDocument { DocumentName = title };
            var font = new Font(FontFamily.GenericSansSerif, 8f);
            var bold = new Font(font, FontStyle.Bold);
            int next = 0;
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                var g = e.Graphics;
                var area = e.MarginBounds;
                float lineHeight = font.GetHeight(g) + 2, y = area.Top;
                int columns = header.Length;
                // Each column as wide as its longest text, scaled down to the page width.
                var widths = Enumerable.Range(0, columns).Select(i => rows.Concat(new[] { header, footer ?? new string[0] })
                    .Where(r => i < r.Length).Max(r => g.MeasureString(r[i] ?? "", font).Width) + 8).ToArray();
                float scale = Math.Min(1f, area.Width / Math.Max(1f, widths.Sum()));
                void Line(string[] cells, Font f)
                {
                    float x = area.Left;
                    for (int i = 0; i < columns; i++)
                    {
                        var rect = new RectangleF(x, y, widths[i] * scale, lineHeight);
                        g.DrawString(i < cells.Length ? cells[i] ?? "" : "", f, Brushes.Black, rect, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                        x += widths[i] * scale;
                    }
                    y += lineHeight;
                }
                g.DrawString(title ?? "", new Font(font.FontFamily, 12f, FontStyle.Bold), Brushes.Black, area.Left, y);
                y += lineHeight * 2;
                Line(header, bold);
                g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                while (next < rows.Count && y + lineHeight <= area.Bottom - (footer != null ? lineHeight : 0))
                    Line(rows[next++], font);
                e.HasMorePages = next < rows.Count;
                if (!e.HasMorePages && footer != null)
                {
                    g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                    Line(footer, bold);
                }
            };
            document.Disposed += (s, e) => { font.Dispose(); bold.Dispose(); };
            return document;
        }
    }
}
