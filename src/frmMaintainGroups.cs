/*
 * The inventory groups of the stock system (the Codes rows of type InventoryGroup, read by
 * GroupMaintenance.GetGroupList) with the ledger accounts posting takes for a stock item of the
 * group: the sales account in CodeNo2 and the cost-of-sales account in CodeNo3, where "0" stands
 * for the configured default account. The focused group fills the edit fields below the grid;
 * Save writes the two accounts picked from the package's chart back to the group's row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using NorlaNo.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmMaintainGroups : DevExpress.XtraEditors.XtraForm
    {
        private List<Code> GroupsList = new List<Code>();
        private List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();

        public frmMaintainGroups()
        {
            InitializeComponent();
        }

        private void frmMaintainGroups_Load(object sender, EventArgs e)
        {
            Accounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
            bsSalesAccounts.DataSource = Accounts;
            bsCostOfSalesAccounts.DataSource = Accounts;

            this.LoadGroups();
        }

        private void LoadGroups()
        {
            GroupsList = GroupMaintenance.GetGroupList();
            bsCodes.DataSource = GroupsList;
        }

        private void gvGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            string GroupCode = Convert.ToString(gvGroups.GetRowCellValue(e.FocusedRowHandle, "Code1"));
            Code Group = GroupsList.Where(x => x.Code1 == GroupCode).FirstOrDefault();

            if (Group != null)
            {
                txtGroup.Text = Group.Code1;
                txtGroupName.Text = Group.CodeNo1;
                leSalesAccount.EditValue = Group.CodeNo2;
                leCostOfSalesAccount.EditValue = Group.CodeNo3;
            }
        }

        /// <summary>
        /// An account left unpicked is saved as "0", so posting takes the default account.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string GroupCode = txtGroup.Text;

            using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
            {
                Code Group = dbContext.Codes.Where(x => x.CodeType == "InventoryGroup" && x.Code1 == GroupCode).FirstOrDefault();

                if (Group != null)
                {
                    Group.CodeNo2 = leSalesAccount.EditValue == null ? "0" : leSalesAccount.EditValue.ToString();
                    Group.CodeNo3 = leCostOfSalesAccount.EditValue == null ? "0" : leCostOfSalesAccount.EditValue.ToString();
                    dbContext.SubmitChanges();
                }
            }

            this.LoadGroups();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
