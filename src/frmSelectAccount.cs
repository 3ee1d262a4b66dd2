using System;
using System.Windows.Forms;
using NorlaNo.Classes;

namespace NorlaNo
{
    /// <summary>
    /// Lists the package's GL accounts (PublicVariables.MyAccounts). OK returns the focused account's
    /// number in SelectedAccount with DialogResult.OK; Cancel leaves SelectedAccount empty.
    /// </summary>
    public partial class frmSelectAccount : DevExpress.XtraEditors.XtraForm
    {
        public string SelectedAccount = "";

        public frmSelectAccount()
        {
            InitializeComponent();
        }

        private void frmSelectAccount_Load(object sender, EventArgs e)
        {
            bsGLMainAccounts.DataSource = PublicVariables.MyAccounts;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GLAccounts.GLMainAccounts Account = bsGLMainAccounts.Current as GLAccounts.GLMainAccounts;
            if (Account != null)
            {
                SelectedAccount = Account.GLAccountNo;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
