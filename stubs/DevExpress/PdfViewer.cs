// Stand-in for the DevExpress WinForms suite: the PDF viewer (DevExpress.XtraPdfViewer). It does not render
// pages: it takes the document's bytes and offers to save them to a file or to open them in the system's PDF viewer.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : UserControl
    {
        readonly Label info = new Label { Dock = DockStyle.Top, Height = 40, Text = "No document.", TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        readonly Button save = new Button { Text = "Save As...", Enabled = false, Width = 100 };
        readonly Button open = new Button { Text = "Open", Enabled = false, Width = 100 };
        byte[] document;

        public PdfViewer()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            buttons.Controls.Add(save);
            buttons.Controls.Add(open);
            Controls.Add(buttons);
            Controls.Add(info);
            save.Click += (s, e) => Save();
            open.Click += (s, e) => Open();
        }

        /// <summary>Takes the whole document from the stream (read from its current position).</summary>
        public void LoadDocument(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                document = copy.ToArray();
            }
            info.Text = string.Format("PDF document, {0:N0} bytes.", document.Length);
            save.Enabled = open.Enabled = document.Length > 0;
        }

        void Save()
        {
            using (var dialog = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", DefaultExt = "pdf" })
                if (dialog.ShowDialog(this) == DialogResult.OK) File.WriteAllBytes(dialog.FileName, document);
        }

        void Open()
        {
            string path = Path.Combine(Path.GetTempPath(), "document-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(path, document);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }
}
