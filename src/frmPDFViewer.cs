using System;
using System.IO;

namespace NorlaNo
{
    /// <summary>
    /// Shows a PDF document handed over as bytes in MyFile (the printed reconciliation).
    /// </summary>
    public partial class frmPDFViewer : DevExpress.XtraEditors.XtraForm
    {
        public byte[] MyFile;

        public frmPDFViewer()
        {
            InitializeComponent();
        }

        private void frmPDFViewer_Load(object sender, EventArgs e)
        {
            if (MyFile != null)
            {
                PDFView.ReportPDFViewer.LoadDocument(new MemoryStream(MyFile));
            }
        }
    }
}
