/*
 * A dialog that shows one GL transaction read-only and lets the user choose a replacement account
 * number from a lookup list. The caller sets FinCat and GLT before showing it. On load, the
 * transaction is bound to the read-only fields, and the accounts for that category are fetched and
 * sorted by account number. "Show All" swaps in every account instead. Confirming a non-empty
 * choice stores it in SelectedAccNumber, sets Success and DialogResult.OK, then closes; the caller
 * reads those fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorlaNo.Classes;
using DevExpress.XtraEditors;

namespace NorlaNo {
    public class frmChangeGLAccount : XtraForm {
        /// <summary>
        /// Picks which account list the load handler fetches; a value outside the five handled
        /// cases leaves the lookup empty.
        /// </summary>
        public GLAccounts.FinCategories FinCat;
        public GLAccounts.GLTransactions GLT;
        /// <summary>
        /// Set only after a confirmed change; it holds the lookup's display text, which is the
        /// GLAccountNo.
        /// </summary>
        public string SelectedAccNumber;
        private LabelControl labelControl1;
        private TextEdit textEdit1;
        private BindingSource bsGLTransactions;
        private TextEdit textEdit3;
        private LabelControl labelControl3;
        private TextEdit textEdit4;
        private LabelControl labelControl4;
        private TextEdit textEdit5;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LookUpEdit leAccounts;
        private PanelControl panelControl1;
        private SimpleButton btnClose;
        public SimpleButton btnChangeAcc;
        private List<GLAccounts.GLExpenseAccountsList> ExpenseAccounts = new List<GLAccounts.GLExpenseAccountsList>();
        private BindingSource bsGLExpenseAccountsList;
        private TextEdit textEdit8;
        private TextEdit textEdit6;
        private LabelControl labelControl8;
        private SimpleButton btnViewDetail;
        private SimpleButton btnListAllAccounts;
        /// <summary>
        /// Stays false unless the user confirms a non-empty account choice.
        /// </summary>
        public bool Success = false;
        private IContainer components = null;

        public frmChangeGLAccount() {
            InitializeComponent();
        }

        private void frmChangeGLAccount_Load(object sender, EventArgs e) {
            // GLT must already be assigned here, because this binding feeds every read-only field
            // on the form.
            bsGLTransactions.DataSource = GLT;

            // Get Gl Accounts
            switch (this.FinCat) {
                case GLAccounts.FinCategories.INC:
                    this.ExpenseAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection());
                    break;
                case GLAccounts.FinCategories.EXP:
                    this.ExpenseAccounts = GLAccounts.ListExpenseAccountsNameOnly(LLConnection.GetConnection());
                    break;
                case GLAccounts.FinCategories.ASS:
                    this.ExpenseAccounts = GLAccounts.ListAssetAccountsNameOnly(LLConnection.GetConnection());
                    break;
                case GLAccounts.FinCategories.LIA:
                    this.ExpenseAccounts = GLAccounts.ListLiabilityAccountsNameOnly(LLConnection.GetConnection());
                    break;
                case GLAccounts.FinCategories.EQU:
                    this.ExpenseAccounts = GLAccounts.ListEquityAccountsNameOnly(LLConnection.GetConnection());
                    break;
                // ExpenseAccounts keeps its empty initial list, so the lookup shows no rows until
                // "Show All" is pressed.
                default:
                    break;
            }

            // The sorted rows are copied into a list, because Mono's BindingSource cannot bind the
            // deferred OrderBy query itself; rows come in ascending account-number order.
            bsGLExpenseAccountsList.DataSource = this.ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so a modal caller sees Cancel and Success remains
        /// false.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Dispose();
            this.Close();
        }

        private void btnViewDetail_Click(object sender, EventArgs e) {
            frmTrace ftrace = new frmTrace();

            // Opens a non-modal trace window that is given the same transaction object shown here.
            ftrace.Transaction = this.GLT;
            ftrace.Show();
        }

        private void btnChangeAcc_Click(object sender, EventArgs e) {
            DialogResult Result = XtraMessageBox.Show("Continue to change Account Number?", "Update", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation);

            if (Result == DialogResult.Yes) {
                // Text is the display member (GLAccountNo), not EditValue, which the ValueMember
                // setting makes the account name. Trimming makes a whitespace-only entry count as
                // empty.
                string ChartCode = leAccounts.Text.Trim();

                if (ChartCode != "") {
                    this.SelectedAccNumber = ChartCode;
                    this.Success = true;

                    XtraMessageBox.Show("Account Number changed", "Update", MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                    // Lets a ShowDialog caller tell a confirmed change apart from Close, which
                    // returns Cancel.
                    this.DialogResult = DialogResult.OK;
                    this.Dispose();
                    this.Close();
                } else {
                    XtraMessageBox.Show("Please select an Account Number before changing.", "Update", MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces the category-filtered list with every account, sorted the same way as on load
        /// so the lookup order stays consistent.
        /// </summary>
        private void btnListAllAccounts_Click(object sender, EventArgs e) {
            this.ExpenseAccounts = new List<GLAccounts.GLExpenseAccountsList>();

            this.ExpenseAccounts = GLAccounts.ListAllAccounts(LLConnection.GetConnection());

            bsGLExpenseAccountsList.DataSource = this.ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lookup shows number and name columns. The debit and credit fields use the N2 format,
        /// so 1234.5 appears as 1,234.50. With ControlBox off, only the two bottom buttons close
        /// the dialog.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChangeGLAccount));
            this.labelControl1 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.bsGLTransactions = new BindingSource();
            this.textEdit3 = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.textEdit4 = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.textEdit5 = new TextEdit();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.leAccounts = new LookUpEdit();
            this.bsGLExpenseAccountsList = new BindingSource();
            this.panelControl1 = new PanelControl();
            this.btnChangeAcc = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.textEdit8 = new TextEdit();
            this.textEdit6 = new TextEdit();
            this.labelControl8 = new LabelControl();
            this.btnViewDetail = new SimpleButton();
            this.btnListAllAccounts = new SimpleButton();
            ((ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.bsGLTransactions)).BeginInit();
            ((ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((ISupportInitialize)(this.leAccounts.Properties)).BeginInit();
            ((ISupportInitialize)(this.bsGLExpenseAccountsList)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit8.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControl1
            //
            this.labelControl1.Location = new Point(57, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(48, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Record ID";
            //
            // textEdit1
            //
            this.textEdit1.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "ID", true));
            this.textEdit1.Location = new Point(111, 9);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new Size(93, 20);
            this.textEdit1.TabIndex = 1;
            //
            // bsGLTransactions
            //
            this.bsGLTransactions.DataSource = typeof(GLAccounts.GLTransactions);
            //
            // textEdit3
            //
            this.textEdit3.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "AccountNumber", true));
            this.textEdit3.Location = new Point(111, 35);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit3.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new Size(93, 20);
            this.textEdit3.TabIndex = 5;
            //
            // labelControl3
            //
            this.labelControl3.Location = new Point(11, 38);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(94, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "GL Account Number";
            //
            // textEdit4
            //
            this.textEdit4.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "Reference", true));
            this.textEdit4.Location = new Point(281, 35);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit4.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new Size(93, 20);
            this.textEdit4.TabIndex = 7;
            //
            // labelControl4
            //
            this.labelControl4.Location = new Point(225, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(50, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Reference";
            //
            // textEdit5
            //
            this.textEdit5.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "Description", true));
            this.textEdit5.Location = new Point(111, 61);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit5.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new Size(263, 20);
            this.textEdit5.TabIndex = 9;
            //
            // labelControl5
            //
            this.labelControl5.Location = new Point(52, 64);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(53, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Description";
            //
            // labelControl6
            //
            this.labelControl6.Location = new Point(80, 90);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(25, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Debit";
            //
            // labelControl7
            //
            this.labelControl7.Location = new Point(246, 90);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(29, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "Credit";
            //
            // leAccounts
            //
            this.leAccounts.EditValue = "";
            this.leAccounts.Location = new Point(111, 113);
            this.leAccounts.Name = "leAccounts";
            this.leAccounts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leAccounts.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountNo", 50, "Acc Number"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountName", 100, "Acc Description")});
            this.leAccounts.Properties.DataSource = this.bsGLExpenseAccountsList;
            this.leAccounts.Properties.DisplayMember = "GLAccountNo";
            this.leAccounts.Properties.ValueMember = "GLAccountName";
            this.leAccounts.Size = new Size(201, 20);
            this.leAccounts.TabIndex = 14;
            //
            // bsGLExpenseAccountsList
            //
            this.bsGLExpenseAccountsList.DataSource = typeof(GLAccounts.GLExpenseAccountsList);
            //
            // panelControl1
            //
            this.panelControl1.Controls.Add(this.btnChangeAcc);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 141);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(385, 28);
            this.panelControl1.TabIndex = 15;
            //
            // btnChangeAcc
            //
            this.btnChangeAcc.Dock = DockStyle.Right;
            this.btnChangeAcc.Image = ((Image)(resources.GetObject("btnChangeAcc.Image")));
            this.btnChangeAcc.Location = new Point(263, 2);
            this.btnChangeAcc.Name = "btnChangeAcc";
            this.btnChangeAcc.Size = new Size(120, 24);
            this.btnChangeAcc.TabIndex = 12;
            this.btnChangeAcc.Text = "Change Account";
            this.btnChangeAcc.Click += new EventHandler(this.btnChangeAcc_Click);
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Dock = DockStyle.Left;
            this.btnClose.Image = ((Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 24);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // textEdit8
            //
            this.textEdit8.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "DebitAmount", true));
            this.textEdit8.EditValue = "0.00";
            this.textEdit8.Location = new Point(111, 87);
            this.textEdit8.Name = "textEdit8";
            this.textEdit8.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit8.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit8.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit8.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit8.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit8.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit8.Properties.ReadOnly = true;
            this.textEdit8.Size = new Size(93, 20);
            this.textEdit8.TabIndex = 16;
            //
            // textEdit6
            //
            this.textEdit6.DataBindings.Add(new Binding("EditValue", this.bsGLTransactions, "CreditAmount", true));
            this.textEdit6.EditValue = "0.00";
            this.textEdit6.Location = new Point(281, 87);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.AppearanceReadOnly.BackColor = Color.White;
            this.textEdit6.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit6.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.textEdit6.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit6.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.textEdit6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit6.Properties.ReadOnly = true;
            this.textEdit6.Size = new Size(93, 20);
            this.textEdit6.TabIndex = 17;
            //
            // labelControl8
            //
            this.labelControl8.Location = new Point(21, 116);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(84, 13);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Select to Account";
            //
            // btnViewDetail
            //
            this.btnViewDetail.Image = ((Image)(resources.GetObject("btnViewDetail.Image")));
            this.btnViewDetail.Location = new Point(281, 7);
            this.btnViewDetail.Name = "btnViewDetail";
            this.btnViewDetail.Size = new Size(93, 23);
            this.btnViewDetail.TabIndex = 19;
            this.btnViewDetail.Text = "View Detail";
            this.btnViewDetail.Click += new EventHandler(this.btnViewDetail_Click);
            //
            // btnListAllAccounts
            //
            this.btnListAllAccounts.Location = new Point(318, 111);
            this.btnListAllAccounts.Name = "btnListAllAccounts";
            this.btnListAllAccounts.Size = new Size(56, 23);
            this.btnListAllAccounts.TabIndex = 20;
            this.btnListAllAccounts.Text = "Show All";
            this.btnListAllAccounts.Click += new EventHandler(this.btnListAllAccounts_Click);
            //
            // frmChangeGLAccount
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(385, 169);
            this.ControlBox = false;
            this.Controls.Add(this.btnListAllAccounts);
            this.Controls.Add(this.btnViewDetail);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.textEdit6);
            this.Controls.Add(this.textEdit8);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.leAccounts);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.textEdit5);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEdit4);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.textEdit3);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmChangeGLAccount";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change GL Account";
            this.Load += new EventHandler(this.frmChangeGLAccount_Load);
            ((ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.bsGLTransactions)).EndInit();
            ((ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((ISupportInitialize)(this.leAccounts.Properties)).EndInit();
            ((ISupportInitialize)(this.bsGLExpenseAccountsList)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.textEdit8.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
