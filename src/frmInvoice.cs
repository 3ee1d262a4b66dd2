/*
 * Shows one stored sales or supplier document read-only. DType picks which of four header and line
 * types to fetch and which binding sources the editors use. The caller sets DType and InvoiceID
 * before the form loads. frmInvoice_Load then binds each header editor to a binding source,
 * fetches the document by InvoiceID, assigns it as that source's data and fills the line grid from
 * the document's Lines. Sales documents share bsGetInvoiceHeaderClass and bsGetInvoiceLineClass,
 * and supplier documents share the supplier sources. The header object kept in a field is later
 * read by btnViewInvoice_Click, whose reference opens the document in its own editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static NorlaNo.Classes.DocumentProcessing;
using MelvinixCore;
using static NorlaNo.Classes.General;
using Melvinix_SpecialLibrary;

namespace NorlaNo
{
    public partial class frmInvoice : XtraForm
    {

        public bool IsClient = true;

        /// <summary>
        /// Key of the document to fetch. It is read only in frmInvoice_Load, so it must be set
        /// before the form is shown.
        /// </summary>
        public int InvoiceID;
        /// <summary>
        /// Chooses the fetch routine and binding sources in Load and the viewer in
        /// btnViewInvoice_Click; it stays Invoice when the caller doesn't set it.
        /// </summary>
        public DocType DType = DocType.Invoice;
        /// <summary>
        /// Placeholder until Load replaces it with the fetched sales invoice; the view button reads
        /// its reference.
        /// </summary>
        GetInvoiceHeaderClass ClientInvoice = new GetInvoiceHeaderClass();
        /// <summary>
        /// After Load this holds the same list object as the fetched header's Lines, which the line
        /// grid shows through bsGetInvoiceLineClass.
        /// </summary>
        List<GetInvoiceLineClass> InvoiceLines = new List<GetInvoiceLineClass>();

        /// <summary>
        /// Sales credit note, shown through the sales invoice binding sources rather than sources
        /// of its own.
        /// </summary>
        GetCreditNoteHeaderClass ClientCreditNote = new GetCreditNoteHeaderClass();
        List<GetCreditNoteLineClass> CreditNoteLines = new List<GetCreditNoteLineClass>();

        /// <summary>
        /// Supplier documents, GRV here and CCV below, go through the supplier header and line
        /// binding sources instead of the sales ones.
        /// </summary>
        GetSupplierInvoiceHeaderClass GRVInvoice = new GetSupplierInvoiceHeaderClass();
        List<GetSupplierInvoiceLineClass> GRVLines = new List<GetSupplierInvoiceLineClass>();

        GetSupplierCreditNoteHeaderClass CCVInvoice = new GetSupplierCreditNoteHeaderClass();
        List<GetSupplierCreditNoteLineClass> CCVLines = new List<GetSupplierCreditNoteLineClass>();

        public frmInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the form also disposes the designer's components container, which owns the
        /// binding sources.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        /// <summary>
        /// Runs when the form is first shown. Each case adds Text bindings to a header binding
        /// source before giving it data. Because the bindings point at the source rather than at an
        /// object, they pick up the fetched header once DataSource is assigned. A DType outside the
        /// four cases leaves every editor unbound and the captions as the designer set them.
        /// </summary>
        private void frmInvoice_Load(object sender, EventArgs e)
        {
            switch (DType)
            {
                case DocType.Invoice:
                    {
                        //Invoice Headers
                        txtCustomerSupplierNumber.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "clientcode", true));
                        memoEdit1.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "note", true));
                        // Formatted binding: a null value shows as "0" and a number shows with N2,
                        // so 1234.5 appears as 1,234.50 under a comma-grouping culture.
                        txtTotalTax.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totaltax", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalAmount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totalamount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalDiscount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totaldiscount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        // The grid is pointed at the line source that matches this case's header
                        // source; the supplier cases switch it to the supplier line source.
                        grdLines.DataSource = bsGetInvoiceLineClass;
                        txtDiscount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "discount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));

                        txtDate.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "date", true));
                        txtReference.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "reference", true));
                        txtInvGRVNumber.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "number", true));


                        groupControl2.Text = "Invoice Details";

                        //Get Sales Invoice
                        ClientInvoice = NorlaNo.Classes.DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), InvoiceID);
                        // Assigning the data refreshes every binding added above in this case.
                        bsGetInvoiceHeaderClass.DataSource = ClientInvoice;
                        // The grand total is computed once rather than bound: exclusive amount
                        // plus tax, rounded to two places, so 100 + 15 shows as "115.00". It does
                        // not follow later changes to the header.
                        txtTotal.Text = Math.Round((double)(ClientInvoice.totalamount + ClientInvoice.totaltax), 2).ToString("0.00");
                        InvoiceLines = ClientInvoice.Lines;
                        bsGetInvoiceLineClass.DataSource = InvoiceLines;

                        // Captions are set per case. The window title keeps the designer's
                        // "Invoice" here, while the other cases overwrite it.
                        lblCustSuppNumber.Text = "Customer Number:";
                        lblCustSuppName.Text = "Customer Name:";
                        lblInvGRVNumber.Text = "Invoice Number:";
                        break;
                    }
                case DocType.CreditNote:
                    {
                        //Credit Note Headers
                        txtCustomerSupplierNumber.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "clientcode", true));
                        memoEdit1.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "note", true));
                        txtTotalTax.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totaltax", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalAmount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totalamount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalDiscount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "totaldiscount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        grdLines.DataSource = bsGetInvoiceLineClass;
                        txtDiscount.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "discount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));

                        txtDate.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "date", true));
                        txtReference.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "reference", true));
                        txtInvGRVNumber.DataBindings.Add(new Binding("Text", bsGetInvoiceHeaderClass, "number", true));


                        groupControl2.Text = "Credit Note Details";

                        //Get Sales Credit Note
                        ClientCreditNote = NorlaNo.Classes.DocumentProcessing.GetClientCreditNote(LLConnection.GetConnection(), InvoiceID);
                        // A credit note object goes into the source declared for invoice headers.
                        // Bindings look up properties by name, so clientcode, note, totaltax and
                        // the other bound names must exist on the credit note type.
                        bsGetInvoiceHeaderClass.DataSource = ClientCreditNote;
                        txtTotal.Text = Math.Round((double)(ClientCreditNote.totalamount + ClientCreditNote.totaltax), 2).ToString("0.00");
                        CreditNoteLines = ClientCreditNote.Lines;
                        // Grid columns also bind by field name, so credit note lines need the same
                        // field names as invoice lines.
                        bsGetInvoiceLineClass.DataSource = CreditNoteLines;

                        lblCustSuppNumber.Text = "Customer Number:";
                        lblCustSuppName.Text = "Customer Name:";
                        lblInvGRVNumber.Text = "Credit Note Number:";

                        this.Text = "Credit Note";

                        break;
                    }
                case DocType.GRV:
                    {
                        //GRV Headers
                        txtCustomerSupplierNumber.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "suppliercode", true));
                        memoEdit1.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "note", true));
                        txtTotalTax.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totaltax", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalAmount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totalamount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalDiscount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totaldiscount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        // From here on the supplier sources carry the data and the sales sources
                        // stay unfilled.
                        grdLines.DataSource = bsGetSupplierInvoiceLineClass;
                        txtDiscount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "discount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));

                        txtDate.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "date", true));
                        txtReference.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "reference", true));
                        txtInvGRVNumber.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "number", true));


                        groupControl2.Text = "GRV Details";
                        // Only the supplier cases retitle this group, since the designer caption
                        // already names customers.
                        gcDetail.Text = "Supplier Details";
                        //Get Supplier Invoice
                        GRVInvoice = NorlaNo.Classes.DocumentProcessing.GetSupplierInvoice(LLConnection.GetConnection(), InvoiceID);
                        bsGetSupplierInvoiceHeaderClass.DataSource = GRVInvoice;
                        txtTotal.Text = Math.Round((double)(GRVInvoice.totalamount + GRVInvoice.totaltax), 2).ToString("0.00");
                        GRVLines = GRVInvoice.Lines;
                        bsGetSupplierInvoiceLineClass.DataSource = GRVLines;


                        lblCustSuppNumber.Text = "Supplier Number:";
                        lblCustSuppName.Text = "Supplier Name:";
                        lblInvGRVNumber.Text = "GRV Number:";

                        this.Text = "GRV";
                        break;
                    }
                case DocType.CCV:
                    {
                        //CCV Headers
                        txtCustomerSupplierNumber.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "suppliercode", true));
                        memoEdit1.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "note", true));
                        txtTotalTax.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totaltax", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalAmount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totalamount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        txtTotalDiscount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "totaldiscount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));
                        grdLines.DataSource = bsGetSupplierInvoiceLineClass;
                        txtDiscount.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "discount", true, DataSourceUpdateMode.OnValidation, "0", "N2"));

                        txtDate.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "date", true));
                        txtReference.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "reference", true));
                        txtInvGRVNumber.DataBindings.Add(new Binding("Text", bsGetSupplierInvoiceHeaderClass, "number", true));


                        groupControl2.Text = "CCV Details";
                        gcDetail.Text = "Supplier Details";
                        //Get Supplier Credit Note
                        CCVInvoice = NorlaNo.Classes.DocumentProcessing.GetSupplierCreditNote(LLConnection.GetConnection(), InvoiceID);
                        // The supplier credit note goes into the source declared for supplier
                        // invoice headers, relying on matching property names in the same way.
                        bsGetSupplierInvoiceHeaderClass.DataSource = CCVInvoice;
                        txtTotal.Text = Math.Round((double)(CCVInvoice.totalamount + CCVInvoice.totaltax), 2).ToString("0.00");
                        CCVLines = CCVInvoice.Lines;
                        // The CCV lines list is shown by the supplier invoice line grid columns,
                        // which bind by field name.
                        bsGetSupplierInvoiceLineClass.DataSource = CCVLines;


                        lblCustSuppNumber.Text = "Supplier Number:";
                        lblCustSuppName.Text = "Supplier Name:";
                        lblInvGRVNumber.Text = "CCV Number:";

                        this.Text = "CCV";
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the full document behind this view, using the trimmed reference of the header that
        /// Load fetched. It therefore depends on Load having run for the same DType.
        /// </summary>
        private void btnViewInvoice_Click(object sender, EventArgs e)
        {
            switch (DType)
            {
                case DocType.Invoice:
                    {
                        //View Invoice
                        string inv = ClientInvoice.reference.Trim();
                        // Sales invoices go through a shared viewer helper rather than a form
                        // opened here.
                        clsFormView.ViewInvoice(inv.ToString());
                        break;
                    }
                case DocType.CreditNote:
                    {
                        //View Creditnote

                        string inv = ClientCreditNote.reference.Trim();
                        // Opens the existing credit note modeless, not as a new one, with the
                        // reference as its number.
                        frmCreditNoteN f = new frmCreditNoteN();
                        f.IsFromInvoice = false;
                        f.IsNew = false;
                        f.CreditNoteNumber = inv.ToString();
                        f.Show();

                        break;
                    }
                case DocType.GRV:
                    {
                        //View GRV

                        string inv = GRVInvoice.reference.Trim();
                        // Opens the existing GRV modeless as a normal GRV, with the reference as
                        // its number.
                        frmGRVN f = new frmGRVN();
                        f.IsNewGRV = false;
                        f.GRVNum = inv.ToString();
                        f.GType = MelvinixCore.Classes.eNums.GRVType.Normal;
                        f.Show();

                        break;
                    }
                case DocType.CCV:
                    {
                        //View CCV

                        string inv = CCVInvoice.reference.Trim();
                        frmCCVN f = new frmCCVN();
                        f.CCVNum = inv.ToString();
                        f.IsFromSupplier = false;
                        f.IsNewCCV = false;
                        f.SupplierNumber = "";
                        // Unlike the other cases, this one opens modally and blocks until the CCV
                        // window closes.
                        f.ShowDialog();

                        break;
                    }
                default:
                    break;
            }
        }



    }
}
