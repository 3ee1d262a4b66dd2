using System.Windows.Forms;

namespace NorlaNo
{
    /// <summary>
    /// The PDF viewer of the Reports screen and of frmPDFViewer: documents are loaded into
    /// ReportPDFViewer.
    /// </summary>
    public partial class ctPDFView : UserControl
    {
        public ctPDFView()
        {
            InitializeComponent();
        }
    }
}
