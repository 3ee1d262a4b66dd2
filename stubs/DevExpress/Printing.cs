// Stand-in for the DevExpress WinForms suite: printing and export (DevExpress.XtraPrinting): the CSV export
// options of a grid, and the print preview that grids and reports show: a plain WinForms window with the
// pages of a table of text drawn as pictures, and a Print button that sends them to a printer when the
// machine has one.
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

    /// <summary>A title, a header line, rows of cells and an optional footer line, laid out page by page.</summary>
    internal class TablePreview
    {
        readonly string title;
        readonly string[] header, footer;
        readonly IList<string[]> rows;
        readonly Font font = new Font(FontFamily.GenericSansSerif, 8f);
        int next;

        internal TablePreview(string title, string[] header, IList<string[]> rows, string[] footer)
        {
            this.title = title ?? "";
            this.header = header;
            this.rows = rows;
            this.footer = footer;
        }

        internal static void Show(string title, string[] header, IList<string[]> rows, string[] footer) =>
            new TablePreview(title, header, rows, footer).ShowDialog();

        /// <summary>Draws the next page into the area; true while more pages follow.</summary>
        bool DrawPage(Graphics g, Rectangle area)
        {
            using (var bold = new Font(font, FontStyle.Bold))
            using (var big = new Font(font.FontFamily, 12f, FontStyle.Bold))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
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
                        g.DrawString(i < cells.Length ? cells[i] ?? "" : "", f, Brushes.Black, new RectangleF(x, y, widths[i] * scale, lineHeight), format);
                        x += widths[i] * scale;
                    }
                    y += lineHeight;
                }
                g.DrawString(title, big, Brushes.Black, area.Left, y);
                y += lineHeight * 2;
                Line(header, bold);
                g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                while (next < rows.Count && y + lineHeight <= area.Bottom - (footer != null ? lineHeight : 0))
                    Line(rows[next++], font);
                if (next < rows.Count) return true;
                if (footer != null)
                {
                    g.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                    Line(footer, bold);
                }
                return false;
            }
        }

        // Pages of 8.5 x 11 inches at 100 pixels an inch, with 1-inch margins, as a printer's default page.
        internal void ShowDialog()
        {
            var pages = new List<Bitmap>();
            next = 0;
            bool more = true;
            while (more)
            {
                var page = new Bitmap(850, 1100);
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = DrawPage(g, new Rectangle(100, 100, 650, 900));
                }
                pages.Add(page);
            }
            using (var form = new Form { Text = "Print Preview - " + title, Width = 920, Height = 760, StartPosition = FormStartPosition.CenterParent })
            {
                var list = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
                foreach (var page in pages)
                    list.Controls.Add(new PictureBox { Image = page, Size = page.Size, Margin = new Padding(20), BorderStyle = BorderStyle.FixedSingle });
                var bar = new ToolStrip();
                var print = new ToolStripButton("Print...") { Enabled = PrinterSettings.InstalledPrinters.Count > 0 };
                print.Click += (s, e) => Print(form);
                bar.Items.Add(print);
                bar.Items.Add(new ToolStripLabel(pages.Count == 1 ? "1 page" : pages.Count + " pages"));
                form.Controls.Add(list);
                form.Controls.Add(bar);
                form.ShowDialog();
            }
            foreach (var page in pages) page.Dispose();
            font.Dispose();
        }

        void Print(IWin32Window owner)
        {
            using (var document = new PrintDocument { DocumentName = title })
            using (var dialog = new PrintDialog { Document = document })
            {
                document.BeginPrint += (s, e) => next = 0;
                document.PrintPage += (s, e) => e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds);
                if (dialog.ShowDialog(owner) == DialogResult.OK) document.Print();
            }
        }
    }
}
