/*
 * Handles an options form's grid edits, account pickers, journal-configuration rebuild and
 * user-rights maintenance. Picker buttons open a modal account selector and copy the chosen
 * account into a text box. The rebuild empties the ACCJournals and ACCJournalAccounts tables, then
 * writes fixed customer (CLNT) and supplier (SPLR) journals. After each journal insert,
 * GetRecordID reads that journal's new ID back so its account rows can point to it. User rights
 * are edited through bsACCUserRights and saved through the form's DB context, with the NewUser
 * flag carrying an added row from btnAddNewUser_Click to btnUpdateUsers_Click.
 */
using DevExpress.XtraEditors.Controls;
using static NorlaNo.Classes.GLAccounts;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmOptionsSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs when the account lookup closes. If it has a selected key, that key is taken as a GL
        /// account number and matched against Accounts, and the matching GLAccountName is written
        /// into the focused row. Closing with no selection changes nothing. First() throws
        /// InvalidOperationException when no account has that number.
        /// </summary>
        private void leAccounts_Closed(object sender, ClosedEventArgs e)
        {
            if (((DevExpress.XtraEditors.LookUpEdit)sender).Properties.KeyValue != null)
            {
                // FocusedView is whichever view of gcDJ has focus, which can be a detail (child)
                // view rather than the main view, so the name lands in the row the user is
                // editing.
                var View = gcDJ.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView;
                string Code = ((DevExpress.XtraEditors.LookUpEdit)sender).Properties.KeyValue.ToString();
                string Name = (from x in Accounts where x.GLAccountNo == Code select x.GLAccountName).First();

                View.SetRowCellValue(View.FocusedRowHandle, "GLAccountName", Name);
            }
        }

        /// <summary>
        /// Asks for confirmation and then deletes the focused row of gcDJ's focused view. Answering
        /// No leaves the grid unchanged.
        /// </summary>
        private void bbtnDeleteChildRow_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Remove selected row?", "remove Row", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (res == DialogResult.Yes)
            {
                var View = gcDJ.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView;
                View.DeleteRow(View.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Opens the account selector as a modal dialog. The text box is filled only when the
        /// dialog returns OK, so Cancel keeps the old value. The using block disposes the dialog
        /// after SelectedAccount has been read.
        /// </summary>
        private void btnSuspenseAccount_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frm = new frmSelectAccount())
            {
                DialogResult Result = frm.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    txtSuspenseAccount.Text = frm.SelectedAccount;
                }
            }
        }

        /// <summary>
        /// Rebuilds the journal configuration from scratch after a Yes answer. The commands run one
        /// by one in the order written, so every account row is inserted after the journal whose ID
        /// it stores.
        /// </summary>
        private void btnCreateJournals_Click(object sender, EventArgs e)
        {
            DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Refresh Journal Congiguration?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {
                    // Reused for every journal block and overwritten by each GetRecordID call
                    // before that block's account rows are inserted.
                    int JournalID = 0;

                    // Both tables are emptied completely. Any journals or account links added by
                    // hand are lost, and only the fixed set below is written back.
                    DB.ExecuteCommand("DELETE FROM ACCJournals");
                    DB.ExecuteCommand("DELETE FROM ACCJournalAccounts");

                    #region Customer
                    // The VALUES list is positional, so these four values must match the
                    // ACCJournals column order after its ID column: type code, description, then
                    // two fixed flags.
                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit','C','False')");
                    // GetRecordID finds the row by description and type together. Several
                    // descriptions occur under both CLNT and SPLR (for example "Handling Fee" and
                    // "VAT Debit"), so the type code is what picks the right row. Because the
                    // tables were just emptied and no pair repeats, each lookup returns the
                    // journal inserted on the line above.
                    JournalID = GetRecordID("Credit", "CLNT");
                    // ExecuteCommand turns {0} into a command parameter holding JournalID. The
                    // positional values are journal ID, account name, account number and the fixed
                    // 'D' flag.
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customer','8200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Inclusive','C','False')");
                    JournalID = GetRecordID("Credit Adjustment Inclusive", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customer','8200/000','D')", JournalID);
                    // Journals whose description ends in "Inclusive" get a second row for the VAT
                    // control account 9500/000. The matching "Exclusive" journals further down get
                    // only the customer account.
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Inclusive','C','False')");
                    JournalID = GetRecordID("Debit Adjustment Inclusive", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customer','8200/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Bad Debt','C','False')");
                    JournalID = GetRecordID("Bad Debt", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Bad Debts','3150/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Discount','C','False')");
                    JournalID = GetRecordID("Discount", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Discount Allowed for Cash','3550/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    // Customer Handling Fee posts to Sales 1000/000 plus VAT. The supplier journal
                    // with the same description uses Cost of Sales 2000/000 instead.
                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Handling Fee','C','False')");
                    JournalID = GetRecordID("Handling Fee", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sales','1000/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest','C','False')");
                    JournalID = GetRecordID("Interest", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Interest Received','2750/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest Reversal','C','False')");
                    JournalID = GetRecordID("Interest Reversal", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Interest Received','2750/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan','C','False')");
                    JournalID = GetRecordID("Loan", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customers','8200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan Payment','C','False')");
                    JournalID = GetRecordID("Loan Payment", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customers','8200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Storage Fee','C','False')");
                    JournalID = GetRecordID("Storage Fee", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sales','1000/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Payment Reversal','C','False')");
                    JournalID = GetRecordID("Payment Reversal", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Current Account','8300/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Exclusive','C','False')");
                    JournalID = GetRecordID("Credit Adjustment Exclusive", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customers','8200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Exclusive','C','False')");
                    JournalID = GetRecordID("Debit Adjustment Exclusive", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Customers','8200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Debit','C','False')");
                    JournalID = GetRecordID("VAT Debit", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Credit','C','False')");
                    JournalID = GetRecordID("VAT Credit", "CLNT");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);
                    #endregion

                    #region Supplier
                    // The supplier section follows the same insert, read-back ID and account-row
                    // pattern under type code SPLR. Most of its journals post to Sundry Suppliers
                    // 9200/000.
                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Discount','C','False')");
                    JournalID = GetRecordID("Supplier Discount", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Discount Received for Cash','2700/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Credit','C','False')");
                    JournalID = GetRecordID("Supplier Credit", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Interest','C','False')");
                    JournalID = GetRecordID("Supplier Interest", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Interest Paid','3900/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Inclusive','C','False')");
                    JournalID = GetRecordID("Debit Adjustment Inclusive", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Inclusive','C','False')");
                    JournalID = GetRecordID("Credit Adjustment Inclusive", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Over Payment','C','False')");
                    JournalID = GetRecordID("Over Payment", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Under Payment','C','False')");
                    JournalID = GetRecordID("Under Payment", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Handling Fee','C','False')");
                    JournalID = GetRecordID("Handling Fee", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Cost of Sales','2000/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Exclusive','C','False')");
                    JournalID = GetRecordID("Credit Adjustment Exclusive", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Exclusive','C','False')");
                    JournalID = GetRecordID("Debit Adjustment Exclusive", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Sundry Suppliers','9200/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Debit','C','False')");
                    JournalID = GetRecordID("VAT Debit", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Credit','C','False')");
                    JournalID = GetRecordID("VAT Credit", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);

                    // Rebate reuses the supplier discount accounts, Discount Received for Cash
                    // 2700/000 plus VAT control 9500/000.
                    DB.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Rebate','C','False')");
                    JournalID = GetRecordID("Rebate", "SPLR");
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'Discount Received for Cash','2700/000','D')", JournalID);
                    DB.ExecuteCommand("INSERT INTO ACCJournalAccounts VALUES ({0},'VAT / Tax Control Account','9500/000','D')", JournalID);
                    #endregion

                    // Called after all inserts have run, still inside the using block, so the form
                    // reloads from the rebuilt tables.
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Opens a separate data context on each call and queries ACCJournals for the first row
        /// with the given description and type. Rows inserted earlier through ExecuteCommand on the
        /// other context are already in the database, so they are visible here. If nothing matches,
        /// First() throws, so the initial 0 is never returned.
        /// </summary>
        private int GetRecordID(string JournalDesc, string JournalType)
        {
            int ID = 0;
            using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
            {
                var Record = DB.ACCJournals.Where(x => x.JournalDescription == JournalDesc && x.JournalType == JournalType).First();
                ID = Record.ID;
            }
            return ID;
        }

        /// <summary>
        /// EndEdit first pushes any pending grid edit into the current item, so the save sees the
        /// latest values.
        /// </summary>
        private void btnUpdateUsers_Click(object sender, EventArgs e)
        {
            bsACCUserRights.EndEdit();
            // NewUser is set only by btnAddNewUser_Click. While it is set, the binding source's
            // current item is queued as an insert.
            if (NewUser)
            {
                // Clearing the flag before the insert means pressing update again only submits
                // changes and does not insert the same row twice.
                NewUser = false;
                AccUserRight user = new AccUserRight();
                user = (AccUserRight)bsACCUserRights.Current;
                DB.AccUserRights.InsertOnSubmit(user);
            }
            // Sends all queued inserts and any changes tracked on existing AccUserRight objects to
            // the database in one call.
            DB.SubmitChanges();
        }

        /// <summary>
        /// Adds a blank row to the binding source and makes it current. It reaches the database
        /// only when btnUpdateUsers_Click is pressed while NewUser is still set.
        /// </summary>
        private void btnAddNewUser_Click(object sender, EventArgs e)
        {
            NewUser = true;
            bsACCUserRights.AddNew();
        }

        /// <summary>
        /// Together with the two click handlers below, keeps SelectedRow equal to the grid row
        /// handle last focused or clicked.
        /// </summary>
        private void gvUsers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvUsers_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Besides tracking the row, switches editing of the UserName column on or off depending on
        /// the current user.
        /// </summary>
        private void gvUsers_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
            // make the "User Name" of the admin user read only
            if (e.Column.FieldName == "UserName")
            {
                AccUserRight user = (AccUserRight)bsACCUserRights.Current;
                // ReadOnly is a setting on the whole column, so it is recalculated on every
                // UserName cell click. It locks only while the current row belongs to "admin" and
                // unlocks again when another user's cell is clicked.
                e.Column.OptionsColumn.ReadOnly = (user.UserName == "admin");
            }
        }

        /// <summary>
        /// Deletes the current user after confirmation. The "admin" user can never be deleted, and
        /// choosing it only shows a refusal message.
        /// </summary>
        private void bbtnDeleteUser_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The reference is taken before RemoveCurrent so its ID is still available for the SQL
            // delete after the row leaves the binding source.
            AccUserRight user = (AccUserRight)bsACCUserRights.Current;
            if (user.UserName != "admin")
            {
                DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Delete this user?", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (res == DialogResult.Yes)
                {
                    bsACCUserRights.RemoveCurrent();
                    bsACCUserRights.EndEdit();
                    // The database row is removed with a direct DELETE by ID. SubmitChanges then
                    // sends any other pending changes held by the DB context.
                    DB.ExecuteCommand("DELETE from AccUserRights where ID = {0}", user.ID);
                    DB.SubmitChanges();
                }
            }
            else
            {
                // The Yes/No result of this message is not read, so either answer just closes it.
                DevExpress.XtraEditors.XtraMessageBox.Show("You are not allowed to to Delete this user!", "Delete User", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// For each row the grid requests data for the unbound colDelUser column, the delete
        /// button's AllowFocused is turned off for the "admin" row and on for every other row.
        /// </summary>
        private void gvUsers_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Column.FieldName == "colDelUser" && e.IsGetData)
            {
                string userName = ((AccUserRight)e.Row).UserName;
                e.Column.ColumnEdit.AllowFocused = (userName != "admin");
            }
        }

        /// <summary>
        /// Same picker flow as the suspense account, filling the service cost account box only when
        /// the dialog returns OK.
        /// </summary>
        private void btnSCOS_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frm = new frmSelectAccount())
            {
                DialogResult Result = frm.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    txtServiceCost.Text = frm.SelectedAccount;
                }
            }
        }

        /// <summary>
        /// Same picker flow again, filling the service control account box only when the dialog
        /// returns OK.
        /// </summary>
        private void btnSCA_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frm = new frmSelectAccount())
            {
                DialogResult Result = frm.ShowDialog();
                if (Result == DialogResult.OK)
                {
                    txtServiceControl.Text = frm.SelectedAccount;
                }
            }
        }

        /// <summary>
        /// When disposing is true, releases the components container if one was created, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
