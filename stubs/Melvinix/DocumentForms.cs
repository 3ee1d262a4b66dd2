/*
 * Stand-in for the sibling product's screens (namespaces MelvinixCore, MelvinixCore.Classes.eNums):
 * the document editors the program opens (frmCreditNoteN, frmGRVN, frmCCVN,
 * frmCaptureSupplierInvoice), clsFormView and AppNavigation with its form interfaces. These are
 * the host program's screens and are not rebuilt: each is a plain form that shows the number it
 * was opened with and the document's rows read from the SQL database.
 */
using System;
using System.Windows.Forms;
using MelvinixCore.Classes.eNums;
using MelvinixDataLib;

namespace MelvinixCore.Classes.eNums
{
    public enum GRVType { Normal, PURCHASES }
}

namespace MelvinixCore
{
    /// <summary>A read-only view of the rows of one table that carry the document's number.</summary>
    public class DocumentView : Form
    {
        private readonly string title, table, keyColumn;

        public DocumentView(string Title, string Table, string KeyColumn)
        {
            title = Title;
            table = Table;
            keyColumn = KeyColumn;
            Width = 800;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>The number the form shows; the forms below set it from their own properties.</summary>
        protected virtual object DocumentKey { get { return null; } }

        protected virtual string KeyColumn { get { return keyColumn; } }

        protected override void OnLoad(EventArgs e)
        {
            object key = DocumentKey;
            Text = title + " " + key;
            Label lbl = new Label { Text = title + ": " + key, Dock = DockStyle.Top, Height = 24 };
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            grid.DataSource = Db.Select("SELECT * FROM " + table + " WHERE " + KeyColumn + " = @p0", key ?? "");
            Controls.Add(grid);
            Controls.Add(lbl);
            base.OnLoad(e);
        }
    }

    public interface ICreditNoteForm
    {
        bool IsFromInvoice { get; set; }
        bool IsNew { get; set; }
        string CreditNoteNumber { get; set; }
        void Show();
    }

    public interface IGRVForm
    {
        bool IsNewGRV { get; set; }
        string GRVNum { get; set; }
        GRVType GType { get; set; }
        void Show();
    }

    public interface ICCVForm
    {
        string CCVNum { get; set; }
        bool IsFromSupplier { get; set; }
        bool IsNewCCV { get; set; }
        string SupplierNumber { get; set; }
        DialogResult ShowDialog();
    }

    public interface ICaptureSupplierInvoiceForm
    {
        bool IsNew { get; set; }
        bool IsFromAccounting { get; set; }
        DateTime SuppInvoiceDate { get; set; }
        double ExclusiveAmount { get; set; }
        string SupplierNumber { get; set; }
        string SupplierInvoiceNumber { get; set; }
        int SuppInvoiceID { get; set; }
        DialogResult ShowDialog();
    }

    public class frmCreditNoteN : DocumentView, ICreditNoteForm
    {
        public frmCreditNoteN() : base("Credit Note", "CreditNoteLine", "CreditNoteNumber") { }
        public bool IsFromInvoice { get; set; }
        public bool IsNew { get; set; }
        public string CreditNoteNumber { get; set; }
        protected override object DocumentKey { get { return CreditNoteNumber; } }
    }

    public class frmGRVN : DocumentView, IGRVForm
    {
        public frmGRVN() : base("GRV", "GRVLine", "GRVNumber") { }
        public bool IsNewGRV { get; set; }
        public string GRVNum { get; set; }
        public GRVType GType { get; set; }
        protected override object DocumentKey { get { return GRVNum; } }
    }

    public class frmCCVN : DocumentView, ICCVForm
    {
        public frmCCVN() : base("CCV", "CCVLine", "CCVNumber") { }
        public string CCVNum { get; set; }
        public bool IsFromSupplier { get; set; }
        public bool IsNewCCV { get; set; }
        public string SupplierNumber { get; set; }
        protected override object DocumentKey { get { return CCVNum; } }
    }

    /// <summary>Opened by supplier invoice number, or by SuppInvoiceID when the number is "NA".</summary>
    public class frmCaptureSupplierInvoice : DocumentView, ICaptureSupplierInvoiceForm
    {
        public frmCaptureSupplierInvoice() : base("Supplier Invoice", "SupplierInvoiceLines", "SupplierInvoiceNumber") { }
        public bool IsNew { get; set; }
        public bool IsFromAccounting { get; set; }
        public DateTime SuppInvoiceDate { get; set; }
        public double ExclusiveAmount { get; set; }
        public string SupplierNumber { get; set; }
        public string SupplierInvoiceNumber { get; set; }
        public int SuppInvoiceID { get; set; }
        protected override string KeyColumn { get { return SupplierInvoiceNumber == "NA" ? "InvoiceID" : base.KeyColumn; } }
        protected override object DocumentKey { get { return SupplierInvoiceNumber == "NA" ? (object)SuppInvoiceID : SupplierInvoiceNumber; } }
    }

    /// <summary>Opens the sibling's views of an invoice, a customer or a supplier.</summary>
    public static class clsFormView
    {
        public static void ViewInvoice(string InvoiceNumber)
        {
            new Viewer("Invoice", "InvoiceLine", "InvoiceNumber", InvoiceNumber).Show();
        }

        public static void ViewCustomer(string CustomerNumber)
        {
            new Viewer("Customer", "Customer", "CustomerNumber", CustomerNumber).Show();
        }

        public static void ViewSupplier(string SupplierNumber)
        {
            new Viewer("Supplier", "Supplier", "SupplierNumber", SupplierNumber).Show();
        }

        private class Viewer : DocumentView
        {
            private readonly string key;
            public Viewer(string Title, string Table, string KeyColumn, string Key) : base(Title, Table, KeyColumn) { key = Key; }
            protected override object DocumentKey { get { return key; } }
        }
    }

    /// <summary>Creates the sibling's document editors behind their interfaces.</summary>
    public static class AppNavigation
    {
        public static ICreditNoteForm CreateCreditNote() { return new frmCreditNoteN(); }
        public static IGRVForm CreateGRV() { return new frmGRVN(); }
        public static ICCVForm CreateCCV() { return new frmCCVN(); }
        public static ICaptureSupplierInvoiceForm CreateCaptureSupplierInvoice() { return new frmCaptureSupplierInvoice(); }
    }
}
