using DevExpress.XtraReports.UI;

namespace NorlaNo.Reports
{
    /// <summary>
    /// Printable GL data analysis of ctrlData: the account summaries (bsData), the sales and cost
    /// of sales lines (bsSCGG), gross and net profit (bsNP) and expenses as a share of turnover
    /// (bsExpPerc), headed by the account type, trading name and period parameters.
    /// </summary>
    public partial class rptGLData : XtraReport
    {
        public rptGLData()
        {
            InitializeComponent();
        }
    }
}
