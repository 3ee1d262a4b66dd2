using DevExpress.XtraEditors;

namespace NorlaNo
{
    /// <summary>
    ///     Form for importing bank statements via Excel/CSV or OFX.
    /// </summary>
    public partial class frmImportBankStatements : XtraForm
    {
        /// <summary>
        /// Import formats the user picks from, each pinned to a fixed integer value.
        /// </summary>
        private enum ImportOption
        {
            ExcelCsv = 0,
            OFX = 1
        }
    }
}
