/*
 * Reconciles a point-of-sale database, read through MelvinixDataContext with LINQ to SQL, against
 * an accounting ledger held in PostgreSQL and read with Npgsql, and writes corrections back to
 * either side. Readers on each side fill plain row classes. GetInvoiceLineList then pairs each
 * sold line with its ledger sales and cost rows, works out the variances and keeps the ledger row
 * ids, which a caller can pass to UpdateGLDebit, UpdateGLCredit, UpdateInvoiceRounding or
 * UpdateReceiptAmount. Each ledger method opens its own connection from
 * clsDBDirect.GetConnectionString and closes it before returning, so no state is shared between
 * calls. Ledger rows are read by column position, so the table layouts must keep the column order
 * these readers expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using DevExpress.XtraEditors;
using Npgsql;
using NorlaNo.Classes;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace NorlaNo
{
    /// <summary>
    /// All members are static and hold no state. Each reader returns a fresh list that the caller
    /// owns. Each write takes effect when its method returns, and no transaction spans several
    /// calls.
    /// </summary>
    public static class clsIntegrity
    {
        #region Inventory
        /// <summary>
        /// One row of the ledger table stock_items, filled by GetCurrentStock from columns 0 to 4.
        /// ID is the key that SetCurrentStock needs.
        /// </summary>
        public class AccInventoryStock
        {
            public int ID { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double PurchasePrice { get; set; }
            public DateTime PurchaseDate { get; set; }
        }
        /// <summary>
        /// Stock on hand from the point-of-sale Inventory table. GetMelvinixStockOH turns a null
        /// quantity or cost into 0 and a null date into the current time, so these fields are never
        /// null, but a zero may mean the value was missing.
        /// </summary>
        public class MelvinixInventoryStock
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
            public double LRCost { get; set; }
            public DateTime LRDate { get; set; }
            public bool IsService { get; set; }
        }

        /// <summary>
        /// Reads every stock_items row with no filter. Each column is converted through its string
        /// form, so a null quantity, price or date makes Convert throw a FormatException, which the
        /// NpgsqlException handler does not catch. On a database error the message appears in a
        /// warning box and the rows read so far are returned, which may be an empty list.
        /// </summary>
        public static List<AccInventoryStock> GetCurrentStock()
        {
            List<AccInventoryStock> AccInvItems = new List<AccInventoryStock>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM stock_items", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccInventoryStock i = new AccInventoryStock();
                        // Columns are taken by index: 0 is the id, 1 the item code, 2 the
                        // quantity, 3 the purchase price and 4 the purchase date. Reordering the
                        // table's columns changes what lands in each field.
                        i.ID = Convert.ToInt32(dr[0].ToString());
                        i.ItemCode = dr[1].ToString();
                        i.Qty = Convert.ToDouble(dr[2].ToString());
                        i.PurchasePrice = Convert.ToDouble(dr[3].ToString());
                        i.PurchaseDate = Convert.ToDateTime(dr[4].ToString());
                        AccInvItems.Add(i);
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return AccInvItems;
            }
        }
           
        /// <summary>
        /// Overwrites the quantity of the stock_items row with the given id, and an unknown id
        /// changes nothing. The connection opens outside the try, so a connection failure reaches
        /// the caller. An NpgsqlException from the update itself is caught and dropped, so the
        /// caller gets no sign whether a row changed.
        /// </summary>
        public static void SetCurrentStock(int ID, double quantity)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE stock_items set quantity = :quantity " +
                                                        " where id = " + ID.ToString(), conn);
                try
                {
                    // The quantity goes in as a typed numeric parameter, so its value does not
                    // depend on culture formatting; only the integer id is written into the SQL
                    // text.
                    Cmd.Parameters.Add(new NpgsqlParameter("quantity", NpgsqlTypes.NpgsqlDbType.Numeric));
                    Cmd.Parameters[0].Value = quantity;
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException )
                {
  
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Removes the transactions row with this id. Other rows that share its trace number are
        /// left as they are. Errors behave as in SetCurrentStock.
        /// </summary>
        public static void DeleteGL(int ID)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("Delete from transactions where id = " + ID.ToString(), conn);
                try
                {
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException)
                {

                }

                conn.Close();
            }
        }

        /// <summary>
        /// Sets the debit of one transactions row by id and leaves its credit untouched.
        /// UpdateReceiptAmount and UpdateInvoiceRounding use it to adjust the counter line of an
        /// entry. An NpgsqlException from the update reaches the caller.
        /// </summary>
        public static void UpdateGLDebit(int ID, double debit)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE transactions set debit = :debit " +
                                                        " where id = " + ID.ToString(), conn);
                try
                {
                    Cmd.Parameters.Add(new NpgsqlParameter("debit", NpgsqlTypes.NpgsqlDbType.Numeric));
                    Cmd.Parameters[0].Value = debit;
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException)
                {
                    throw;
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Sets the debit on every transactions row with this document number, exact description
        /// and account, dated on or after FromDate. Several rows may change at once, and each gets
        /// the full amount. A null text argument becomes an empty string and then matches only rows
        /// whose field is empty.
        /// </summary>
        public static void UpdateGLDebit(DateTime FromDate, string GLAccount, string DocNumber, string description, double debit)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE transactions set debit = :debit " +
                                                        " where user_reference = :user_reference and " +
                                                        " description = :description and " +
                                                        " account_number = :account_number and " +
                                                        " date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'", conn);
                try
                {
                    Cmd.Parameters.Add(new NpgsqlParameter("debit", NpgsqlTypes.NpgsqlDbType.Numeric));
                    Cmd.Parameters[0].Value = debit;
                    Cmd.Parameters.AddWithValue("user_reference", DocNumber ?? "");
                    Cmd.Parameters.AddWithValue("description", description ?? "");
                    Cmd.Parameters.AddWithValue("account_number", GLAccount ?? "");
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException)
                {

                }

                conn.Close();
            }
        }

        /// <summary>
        /// Credit counterpart of the id-based UpdateGLDebit. UpdateReceiptAmount and
        /// UpdateInvoiceRounding both end by calling it on the row the caller picked.
        /// </summary>
        public static void UpdateGLCredit(int ID, double credit)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE transactions set credit = :credit " +
                                                        " where id = " + ID.ToString(), conn);
                try
                {
                    Cmd.Parameters.Add(new NpgsqlParameter("credit", NpgsqlTypes.NpgsqlDbType.Numeric));
                    Cmd.Parameters[0].Value = credit;
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException)
                {
                    throw;
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Credit counterpart of the criteria-based UpdateGLDebit, with the same matching: every
        /// row for the document, description and account from FromDate on gets the full credit.
        /// </summary>
        public static void UpdateGLCredit(DateTime FromDate, string GLAccount, string DocNumber, string description, double credit)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE transactions set credit = :credit " +
                                                        " where user_reference = :user_reference and " +
                                                        " description = :description and " +
                                                        " account_number = :account_number and " +
                                                        " date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'", conn);
                try
                {
                    Cmd.Parameters.Add(new NpgsqlParameter("credit", NpgsqlTypes.NpgsqlDbType.Numeric));
                    Cmd.Parameters[0].Value = credit;
                    Cmd.Parameters.AddWithValue("user_reference", DocNumber ?? "");
                    Cmd.Parameters.AddWithValue("description", description ?? "");
                    Cmd.Parameters.AddWithValue("account_number", GLAccount ?? "");
                    Cmd.ExecuteNonQuery();
                }
                catch (NpgsqlException)
                {

                }

                conn.Close();
            }
        }

        /// <summary>
        /// Finds ledger rows by exact account, document reference and description, across all
        /// dates, ordered by id so the earliest posting comes first. Each result keeps the default
        /// date because column 8 is not read here. Errors show a warning box and return what was
        /// read.
        /// </summary>
        public static List<AccGLItem> GetTransactionsForCE(string account_number, string user_reference, string description)
        {
            List<AccGLItem> GLTrans = new List<AccGLItem>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                            " and account_number = :account_number" +
                                                            " and description = :description order by id", conn);
                    Cmd.Parameters.AddWithValue("user_reference", user_reference ?? "");
                    Cmd.Parameters.AddWithValue("account_number", account_number ?? "");
                    Cmd.Parameters.AddWithValue("description", description ?? "");
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccGLItem a = new AccGLItem();
                        // Every transactions reader in this class uses the same positions: 0 id, 1
                        // trace number, 2 account, 5 document type, 7 reference, 12 description,
                        // 14 debit and 15 credit. If the table changes, all of these readers must
                        // change together.
                        a.ID = Convert.ToInt32(dr[0].ToString());
                        a.tracenumber = Convert.ToInt32(dr[1].ToString());
                        a.account_number = dr[2].ToString();
                        a.document_type = dr[5].ToString();
                        a.user_reference = dr[7].ToString();
                        a.description = dr[12].ToString();
                        a.debit = Convert.ToDouble(dr[14].ToString());
                        a.credit = Convert.ToDouble(dr[15].ToString());
                        GLTrans.Add(a);
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return GLTrans;
            }
        }
        #endregion

        #region Invoice
        /// <summary>
        /// One closed invoice line from the point-of-sale side. The query leaves ActualCost and
        /// TotalCost at 0, and GetMelvinixInvoiceLineList fills them afterwards. DiscountedTotal,
        /// TAX and IsWS feed the sales figure in GetInvoiceLineList.
        /// </summary>
        public class MelvinixInvoice
        {
            public int ID { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime ClosedDate { get; set; }         
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
            public double LRCost { get; set; }
            public double ActualCost { get; set; }
            public double TotalCost { get; set; }
            public double DiscountedTotal { get; set; }
            public double TAX { get; set; }
            public bool IsWS { get; set; }
        }
        /// <summary>
        /// Loads every Inventory item, sorted by part number. NonStockItem is cast straight to
        /// bool, so every row needs it set for the load to succeed.
        /// </summary>
        public static List<MelvinixInventoryStock> GetMelvinixStockOH()
        {
            List<MelvinixInventoryStock> fiL = new List<MelvinixInventoryStock>();

            using(MelvinixDataContext db = new MelvinixDataContext())
            {
                fiL = (from I in db.Inventories
                       select new MelvinixInventoryStock
                       {
                           ItemCode = I.PartNumber,
                           Description = I.Description,
                           Qty = I.OnHandQty == null ? 0 : (double)I.OnHandQty,
                           IsService = (bool)I.NonStockItem,
                           LRCost = I.LastReceivedCost == null ? 0 : (double)I.LastReceivedCost,
                           LRDate = I.LastReceivedDate == null ? DateTime.Now : (DateTime)I.LastReceivedDate
                       }).OrderBy(x => x.ItemCode).ToList();
            }

            return fiL;
        }

        /// <summary>
        /// Loads the lines of invoices closed between FromDate and ToDate inclusive that are marked
        /// closed and not cancelled, sorted by close date and then invoice number.
        /// Discounted_Total, TAX and IsWholesale are cast without null checks, so they must be
        /// present. After the data context is disposed, each line gets its unit cost from
        /// InventoryDLLINQ.GetItemActualCostInvQty, one call per line.
        /// </summary>
        public static List<MelvinixInvoice> GetMelvinixInvoiceLineList(DateTime FromDate, DateTime ToDate)
        {
            // Get completed sales invoices within dates
            List<MelvinixInvoice> feSI = new List<MelvinixInvoice>();
           
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                feSI = (from IL in db.InvoiceLines
                        join IH in db.InvoiceHeaders
                       on IL.InvoiceNumber equals IH.InvoiceNumber
                       where IH.ClosedDate >= FromDate && IH.ClosedDate <= ToDate && IH.TransactionClosed == true
                       && IH.Cancelled == false
                        select new MelvinixInvoice
                        {
                            // ID is the invoice line key ILineID, which is the key
                            // UpdateInvoiceLineCost expects.
                            ID = IL.ILineID,
                            InvoiceNumber = IH.InvoiceNumber,
                            ClosedDate = (DateTime)IH.ClosedDate,                            
                            ItemCode = IL.PartNumber,
                            Description = IL.Description,
                            Qty = IL.Quantity == null ? 0 : (double)IL.Quantity,
                            LRCost = IL.LastReceivedCost == null ? 0 : (double)IL.LastReceivedCost,
                            ActualCost = 0,
                            DiscountedTotal = (double)IL.Discounted_Total,
                            TAX = (double)IL.TAX,
                            IsWS = (bool)IH.IsWholesale,
                            TotalCost = 0
                        }).OrderBy(x => x.ClosedDate).ThenBy(x => x.InvoiceNumber).ToList();

            }
            // Calc actualcost

            foreach (MelvinixInvoice i in feSI)
            {
                // The lookup receives the item, quantity and close date. Its result is treated as
                // a unit cost and multiplied by Qty below.
                i.ActualCost = InventoryDLLINQ.GetItemActualCostInvQty(i.ItemCode, i.Qty, i.ClosedDate);
                // A NaN or zero cost falls back to the last received cost stored on the line.
                // Example: cost NaN, LRCost 12.50 and Qty 2 give TotalCost 25.00 and ActualCost
                // 12.50. A cost of 11.00 with Qty 2 gives TotalCost 22.00, and LRCost plays no
                // part.
                if (!double.IsNaN(i.ActualCost) && i.ActualCost != 0)
                {
                    i.TotalCost = i.ActualCost * i.Qty;
                } else
                {
                    i.TotalCost = i.LRCost * i.Qty;
                    i.ActualCost = i.LRCost;
                }
            }

            return feSI;
        }

        /// <summary>
        /// Writes LRC into both CostPrice and LastReceivedCost of one point-of-sale invoice line.
        /// The value enters the SQL text through double.ToString with the invariant culture, so the
        /// decimal separator is always a point.
        /// </summary>
        public static void UpdateInvoiceLineCost(int ID, double LRC)
        { 
            using(MelvinixDataContext f = new MelvinixDataContext())
            {
                f.ExecuteCommand("Update InvoiceLine set CostPrice = " + LRC.ToString(CultureInfo.InvariantCulture) + ", LastReceivedCost = " + LRC.ToString(CultureInfo.InvariantCulture)
                    + " where ILineID = " + ID.ToString());
            }
        }
        #endregion

        #region Accounts
        /// <summary>
        /// Ledger client invoice header built by GetAccInvoices. It holds its item lines and every
        /// transactions row that shares its user_reference. The constructor starts both lists
        /// empty, so callers never see null lists.
        /// </summary>
        public class AccInvoice
        {
            public int ID { get; set; }
            public string reference { get; set; }
            public string user_reference { get; set; }
            public DateTime Date { get; set; }
            public double total_exclusive { get; set; }
            public List<AccInvoiceItem> AccInvoiceItems { get; set; }
            public List<AccGLItem> AccGLItems { get; set; }
            public AccInvoice()
            {
                AccInvoiceItems = new List<AccInvoiceItem>();
                AccGLItems = new List<AccGLItem>();
            }
        }
        /// <summary>
        /// One invoice_items row. position comes from column 10 and total_exclusive from column 11.
        /// </summary>
        public class AccInvoiceItem
        {
            public int ID { get; set; }
            public int InvoiceID { get; set; }
            public string reference { get; set; }
            public string description { get; set; }
            public double quantity { get; set; }
            public double price { get; set; }
            public double total_exclusive { get; set; }
            public int position { get; set; }
        }
        /// <summary>
        /// One ledger transactions row. Only the debtor and creditor readers fill date; the other
        /// readers leave it at DateTime.MinValue.
        /// </summary>
        public class AccGLItem
        {
            public int ID { get; set; }
            public int tracenumber { get; set; }
            public string account_number { get; set; }
            public string document_type { get; set; }
            public string user_reference { get; set; }
            public DateTime date { get; set; }
            public string description { get; set; }
            public double debit { get; set; }
            public double credit { get; set; }
        }
        /// <summary>
        /// A ledger document summed per user_reference for one account holder. id is the lowest row
        /// id in the group, date is the latest row date, and debit and credit are sums.
        /// </summary>
        public class AccGLItemSum
        {
            public int id { get; set; }
            public DateTime date { get; set; }
            public string document_type { get; set; }
            public string user_reference { get; set; }
            public double debit { get; set; }
            public double credit { get; set; }
        }
        public class TransAnalysis
        {
            public int id { get; set; }
            public DateTime date { get; set; }
            public string document_type { get; set; }
            public string Reference { get; set; }
            public double MelvinixAmount { get; set; }
            public double AccAmount { get; set; }
            public double Variance { get; set; }
        }
        
        /// <summary>
        /// Account holder with its ledger movements for a period. GetAccDebtors and GetAccCreditors
        /// both use it, but they compute balance with opposite signs.
        /// </summary>
        public class AccDebtors
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double total_credit { get; set; }
            public double total_debit { get; set; }
            public double balance { get; set; }
            public List<AccGLItemSum> AccGLItems { get; set; }
            public  AccDebtors()
            {
                AccGLItems = new List<AccGLItemSum>();
            }
        }
        /// <summary>
        /// Point-of-sale counterpart of AccDebtors, filled from Journals or SupplierJournals. Each
        /// journal amount is split into debit or credit by its sign.
        /// </summary>
        public class MelvinixDebtors
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double total_credit { get; set; }
            public double total_debit { get; set; }
            public double balance { get; set; }
            public List<MelvinixItemSum> MelvinixItems { get; set; }
            public MelvinixDebtors()
            {
                MelvinixItems = new List<MelvinixItemSum>();
            }
        }
        public class MelvinixItemSum
        {
            public int id { get; set; }
            public DateTime date { get; set; }
            public string document_type { get; set; }
            public string user_reference { get; set; }
            public double debit { get; set; }
            public double credit { get; set; }
        }
        public class InvoiceNotPosted
        {
            public string InvoiceNumber { get; set; }
        }
        public class CreditNotPosted
        {
            public string CreditNumber { get; set; }
        }
        public class ItemNotPosted
        {
            public string ItemCode { get; set; }
        }
        /// <summary>
        /// A credited line from the point-of-sale side. IsExchange is false for a credit note line.
        /// It is true for a negative invoice line listed as a credit, whose CreditNumber is the
        /// invoice number with C in front.
        /// </summary>
        public class MelvinixCreditNote
        {
            public int ID { get; set; }
            public string CreditNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime ClosedDate { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
            public double LRCost { get; set; }
            public double ActualCost { get; set; }
            public double TotalCost { get; set; }
            public bool IsExchange { get; set; }
        }
        /// <summary>
        /// Ledger client credit note with its item lines and transactions rows, built by
        /// GetAccCredit. The constructor starts both lists empty.
        /// </summary>
        public class AccCNote
        {
            public int ID { get; set; }
            public string reference { get; set; }
            public string user_reference { get; set; }
            public DateTime Date { get; set; }
            public double total_exclusive { get; set; }
            public List<AccCNItem> AccCreditItems { get; set; }
            public List<AccGLItem> AccGLItems { get; set; }
            public AccCNote()
            {
                AccCreditItems = new List<AccCNItem>();
                AccGLItems = new List<AccGLItem>();
            }
        }
        /// <summary>
        /// One credit_note_items row. GetAccCredit always sets position to 0.
        /// </summary>
        public class AccCNItem
        {
            public int ID { get; set; }
            public int CreditID { get; set; }
            public string reference { get; set; }
            public string description { get; set; }
            public double quantity { get; set; }
            public double price { get; set; }
            public double total_exclusive { get; set; }
            public int position { get; set; }
        }
        /// <summary>
        /// One compared invoice line from GetInvoiceLineList. The Pos values come from the
        /// point-of-sale side and the Acc values from the ledger, and each variance is Pos minus
        /// Acc. PosID and COSID hold the ledger row ids of the matched sales and cost lines, 0 when
        /// nothing matched, and suit the id-based update methods.
        /// </summary>
        public class SalesInvoice
        {
            public DateTime TransDate { get; set; } 
            public string InvoiceNumber { get; set; }
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double PosSales { get; set; }
            public double AccSales { get; set; }
            public double PosCOS { get; set; }
            public double AccCOS { get; set; }
            public double SalesVar { get; set; }
            public double COSVar { get; set; }
            public int PosID { get; set; }
            public int COSID { get; set; }
        }
        public enum AnalysisType { Invoice, Receipt, Credit, DOther, GRV, Payment, CCV, COther }

        /// <summary>
        /// Loads ledger invoices of type CLNT dated within the range. On the same open connection
        /// it then loads each invoice's item lines and every transactions row with the same
        /// user_reference, whatever its date or account. Two queries run per invoice, so the time
        /// taken grows with the number of invoices. An NpgsqlException stops loading and returns
        /// what was gathered, after showing a warning box.
        /// </summary>
        public static List<AccInvoice> GetAccInvoices(DateTime FromDate, DateTime ToDate)
        {
            List<AccInvoice> AccInvoices = new List<AccInvoice>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM invoices where type = 'CLNT' and date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + 
                                                            "' and date <= '" + ToDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccInvoice i = new AccInvoice();
                        i.ID = Convert.ToInt32(dr[0].ToString());
                        i.reference = dr[3].ToString();
                        i.user_reference = dr[4].ToString();
                        i.Date = Convert.ToDateTime(dr[5].ToString());
                        // total_exclusive comes from column 22 of the header and is not summed
                        // from the items, unlike GetAccCredit.
                        i.total_exclusive = Convert.ToDouble(dr[22].ToString());
                        AccInvoices.Add(i);
                    }
                    dr.Close();

                    List<AccInvoiceItem> AccInvoiceItems = new List<AccInvoiceItem>();
                    List<AccGLItem> AccGLItems = new List<AccGLItem>();

                    foreach (AccInvoice ai in AccInvoices)
                    {
                        AccInvoiceItems = new List<AccInvoiceItem>();
                        // The invoice id is the integer key read above, written into the SQL text
                        // directly.
                        NpgsqlDataReader dr1 = new NpgsqlCommand("SELECT * FROM invoice_items where invoice_id = " + ai.ID.ToString(), conn).ExecuteReader();
                        while (dr1.Read())
                        {
                            AccInvoiceItem ii = new AccInvoiceItem();
                            ii.ID = Convert.ToInt32(dr1[0].ToString());
                            ii.InvoiceID = Convert.ToInt32(dr1[1].ToString());
                            ii.reference = dr1[3].ToString();
                            ii.description = dr1[4].ToString();
                            ii.quantity = Convert.ToDouble(dr1[5].ToString());
                            ii.price = Convert.ToDouble(dr1[6].ToString());
                            ii.total_exclusive = Convert.ToDouble(dr1[11].ToString());
                            ii.position = Convert.ToInt32(dr1[10].ToString());
                            AccInvoiceItems.Add(ii);
                        }
                        dr1.Close();
                        ai.AccInvoiceItems = AccInvoiceItems;

                        AccGLItems = new List<AccGLItem>();
                        NpgsqlCommand Cmd2 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                                " order by id", conn);
                        // A null user_reference becomes an empty string, which then collects only
                        // transactions with an empty reference.
                        Cmd2.Parameters.AddWithValue("user_reference", ai.user_reference ?? "");
                        NpgsqlDataReader dr2 = Cmd2.ExecuteReader();
                        while (dr2.Read())
                        {
                            AccGLItem a = new AccGLItem();
                            a.ID = Convert.ToInt32(dr2[0].ToString());
                            a.tracenumber = Convert.ToInt32(dr2[1].ToString());
                            a.account_number = dr2[2].ToString();
                            a.document_type = dr2[5].ToString();
                            a.user_reference = dr2[7].ToString();
                            a.description = dr2[12].ToString();
                            a.debit = Convert.ToDouble(dr2[14].ToString());
                            a.credit = Convert.ToDouble(dr2[15].ToString());
                            AccGLItems.Add(a);
                        }
                        dr2.Close();
                        ai.AccGLItems = AccGLItems;
                   }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return AccInvoices;
            }
        }

        /// <summary>
        /// Lists every ledger client with period totals from transactions on account 8000/000 whose
        /// entity_reference is the client code. Rows are also grouped per document reference, to
        /// compare with GetMelvinixDebtors. balance is debit minus credit, so debits of 500 and
        /// credits of 200 give 300.
        /// </summary>
        public static List<AccDebtors> GetAccDebtors(DateTime FromDate, DateTime ToDate)
        {
            List<AccDebtors> AccDebtors = new List<AccDebtors>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM clients order by code", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccDebtors d = new AccDebtors();
                        d.Code = dr[0].ToString();
                        d.Name = dr[1].ToString();
                        d.total_debit = 0;
                        d.total_credit = 0;
                        AccDebtors.Add(d);
                    }
                    dr.Close();

                    List<AccGLItem> AccGLItems = new List<AccGLItem>();
                    List<AccGLItemSum> AccGLItemsSum = new List<AccGLItemSum>();

                    foreach (AccDebtors ad in AccDebtors)
                    {
                        AccGLItems = new List<AccGLItem>();
                        AccGLItemsSum = new List<AccGLItemSum>();
                        // Only movements on account 8000/000 within the range count. The dates are
                        // written in ISO form, as in GetAccInvoices.
                        NpgsqlCommand Cmd1 = new NpgsqlCommand("SELECT * FROM transactions where entity_reference = :code" +
                                                                " and account_number = '8000/000" + "' and date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                                                                "' and date <= '" + ToDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' " +
                                                                "order by id", conn);
                        Cmd1.Parameters.AddWithValue("code", ad.Code ?? "");
                        NpgsqlDataReader dr1 = Cmd1.ExecuteReader();
                        while (dr1.Read())
                        {
                            AccGLItem a = new AccGLItem();
                            a.ID = Convert.ToInt32(dr1[0].ToString());
                            a.tracenumber = Convert.ToInt32(dr1[1].ToString());
                            a.account_number = dr1[2].ToString();
                            a.document_type = dr1[5].ToString();
                            a.user_reference = dr1[7].ToString();
                            a.date = Convert.ToDateTime(dr1[8].ToString());
                            a.description = dr1[12].ToString();
                            a.debit = Convert.ToDouble(dr1[14].ToString());
                            a.credit = Convert.ToDouble(dr1[15].ToString());
                            AccGLItems.Add(a);
                        }
                        dr1.Close();

                        // Grouping by user_reference merges all rows of one document.
                        // document_type is the alphabetically largest in the group, and date is
                        // the latest. Example: rows 41 and 43 with reference INV9 and debits of
                        // 100 and 15 give one summary with id 41 and debit 115.
                        AccGLItemsSum = AccGLItems.GroupBy(i => i.user_reference)
                        .Select(x => new AccGLItemSum
                        {
                            id = x.Min(y => y.ID),
                            document_type = x.Max(y => y.document_type),
                            user_reference = x.Key,
                            date = x.Max(y => y.date),
                            debit = x.Sum(y => y.debit),
                            credit = x.Sum(y => y.credit),
                        })
                        .ToList();

                        ad.AccGLItems = AccGLItemsSum.OrderBy(x => x.date).ToList();
                        // The totals come from the raw rows rather than the summaries; both give
                        // the same sums.
                        ad.total_credit = AccGLItems.Sum(x => x.credit);
                        ad.total_debit = AccGLItems.Sum(x => x.debit);
                        ad.balance = ad.total_debit - ad.total_credit;
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return AccDebtors;
            }
        }

        /// <summary>
        /// Builds every point-of-sale customer, sorted by code, with journal movements in the range
        /// matched on the trimmed customer code. Name joins the surname and first name with a
        /// space. One journal query runs per customer inside the same data context.
        /// </summary>
        public static List<MelvinixDebtors> GetMelvinixDebtors(DateTime FromDate, DateTime ToDate)
        {
            List<MelvinixDebtors> MelvinixDeb = new List<MelvinixDebtors>();

            using(MelvinixDataContext db = new MelvinixDataContext())
            {
                MelvinixDeb = (from C in db.Customers
                            select new MelvinixDebtors()
                            {
                                Code = C.CustomerNumber,
                                Name = C.CustomerName + " " + C.CustomertFirstName,
                                total_debit = 0,
                                total_credit = 0
                            }).OrderBy(x => x.Code).ToList();

                foreach (MelvinixDebtors item in MelvinixDeb)
                {
                    List<MelvinixItemSum> FItems = new List<MelvinixItemSum>();

                    FItems = (from J in db.Journals
                              where J.Client.Trim() == item.Code.Trim() && J.JournalDate >= FromDate && J.JournalDate <= ToDate
                              select new MelvinixItemSum
                              {
                                  id = J.JournalKey,
                                  date = (DateTime)J.JournalDate,
                                  document_type = J.JournalDesc,
                                  user_reference = J.Reference,
                                  credit = ((double)J.Amount < 0 ? (double)J.Amount * -1 : 0),
                                  debit = ((double)J.Amount > 0 ? (double)J.Amount : 0)
                              }).ToList();

                    item.MelvinixItems = FItems.OrderBy(x => x.date).ToList();
                    item.total_credit = FItems.Sum(x => x.credit);
                    item.total_debit = FItems.Sum(x => x.debit);
                    item.balance = item.total_debit - item.total_credit;
                }
            }

            return MelvinixDeb;
        }

        /// <summary>
        /// Creditor counterpart of GetAccDebtors. It reads suppliers and their transactions on
        /// account 9000/000 in the range and groups them the same way. Here balance is credit minus
        /// debit, so credits of 800 and debits of 300 give 500.
        /// </summary>
        public static List<AccDebtors> GetAccCreditors(DateTime FromDate, DateTime ToDate)
        {
            List<AccDebtors> AccDebtors = new List<AccDebtors>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM suppliers order by code", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccDebtors d = new AccDebtors();
                        d.Code = dr[0].ToString();
                        d.Name = dr[1].ToString();
                        d.total_debit = 0;
                        d.total_credit = 0;
                        AccDebtors.Add(d);
                    }
                    dr.Close();

                    List<AccGLItem> AccGLItems = new List<AccGLItem>();
                    List<AccGLItemSum> AccGLItemsSum = new List<AccGLItemSum>();

                    foreach (AccDebtors ad in AccDebtors)
                    {
                        AccGLItems = new List<AccGLItem>();
                        AccGLItemsSum = new List<AccGLItemSum>();
                        NpgsqlCommand Cmd1 = new NpgsqlCommand("SELECT * FROM transactions where entity_reference = :code" +
                                                                " and account_number = '9000/000" + "' and date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                                                                "' and date <= '" + ToDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' " +
                                                                "order by id", conn);
                        Cmd1.Parameters.AddWithValue("code", ad.Code ?? "");
                        NpgsqlDataReader dr1 = Cmd1.ExecuteReader();
                        while (dr1.Read())
                        {
                            AccGLItem a = new AccGLItem();
                            a.ID = Convert.ToInt32(dr1[0].ToString());
                            a.tracenumber = Convert.ToInt32(dr1[1].ToString());
                            a.account_number = dr1[2].ToString();
                            a.document_type = dr1[5].ToString();
                            a.user_reference = dr1[7].ToString();
                            a.date = Convert.ToDateTime(dr1[8].ToString());
                            a.description = dr1[12].ToString();
                            a.debit = Convert.ToDouble(dr1[14].ToString());
                            a.credit = Convert.ToDouble(dr1[15].ToString());
                            AccGLItems.Add(a);
                        }
                        dr1.Close();

                        AccGLItemsSum = AccGLItems.GroupBy(i => i.user_reference)
                        .Select(x => new AccGLItemSum
                        {
                            id = x.Min(y => y.ID),
                            document_type = x.Max(y => y.document_type),
                            user_reference = x.Key,
                            date = x.Max(y => y.date),
                            debit = x.Sum(y => y.debit),
                            credit = x.Sum(y => y.credit),
                        })
                        .ToList();

                        ad.AccGLItems = AccGLItemsSum.OrderBy(x => x.date).ToList();
                        ad.total_credit = AccGLItems.Sum(x => x.credit);
                        ad.total_debit = AccGLItems.Sum(x => x.debit);
                        ad.balance = ad.total_credit - ad.total_debit;
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return AccDebtors;
            }
        }

        /// <summary>
        /// Creditor counterpart of GetMelvinixDebtors, using SupplierJournals filtered on InvDate.
        /// balance is credit minus debit to match GetAccCreditors, so a journal amount of -250 adds
        /// 250 to credit and raises the balance by 250.
        /// </summary>
        public static List<MelvinixDebtors> GetMelvinixCreditors(DateTime FromDate, DateTime ToDate)
        {
            List<MelvinixDebtors> MelvinixDeb = new List<MelvinixDebtors>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                MelvinixDeb = (from C in db.Suppliers
                            select new MelvinixDebtors()
                            {
                                Code = C.SupplierNumber,
                                Name = C.SupplierName,
                                total_debit = 0,
                                total_credit = 0
                            }).OrderBy(x => x.Code).ToList();

                foreach (MelvinixDebtors item in MelvinixDeb)
                {
                    List<MelvinixItemSum> FItems = new List<MelvinixItemSum>();

                    FItems = (from J in db.SupplierJournals
                              where J.Supplier.Trim() == item.Code.Trim() && J.InvDate >= FromDate && J.InvDate <= ToDate
                              select new MelvinixItemSum
                              {
                                  id = J.JournalKey,
                                  date = (DateTime)J.InvDate,
                                  document_type = J.JournalDesc,
                                  user_reference = J.Reference,
                                  credit = ((double)J.Amount < 0 ? (double)J.Amount * -1 : 0),
                                  debit = ((double)J.Amount > 0 ? (double)J.Amount : 0)
                              }).ToList();

                    item.MelvinixItems = FItems.OrderBy(x => x.date).ToList();
                    item.total_credit = FItems.Sum(x => x.credit);
                    item.total_debit = FItems.Sum(x => x.debit);
                    item.balance = item.total_credit - item.total_debit;
                }
            }

            return MelvinixDeb;
        }

        /// <summary>
        /// Sets a receipt row's ledger credit to Amount. If the first row of the same trace is on
        /// one of the four listed accounts, that row's debit is also set to Amount. The trace needs
        /// at least one row, or indexing [0] throws. An unknown ID yields trace number 0.
        /// </summary>
        public static void UpdateReceiptAmount(int ID, double Amount, string Ref)
        {
            // Get transaction record with id
            int TraceNumber = GetTraceNumberbyID(ID);
            List<AccGLItem> AccGLI = new List<AccGLItem>();
            AccGLI = GetGLTransactionsbyTrace(TraceNumber);
            // The first row by id in the trace is taken as the member line. Example: with row 70
            // on 8300/000 and row 71 as the receipt, row 70's debit is changed.
            string memberAcc = AccGLI[0].account_number;
            int memberID = AccGLI[0].ID;

            // If the first row is on any other account, it keeps its value and only the receipt
            // row is updated.
            if (memberAcc == "8101/000" || memberAcc == "8301/000" || memberAcc == "8300/000" || memberAcc == "8420/000")
            {
                UpdateGLDebit(memberID, Amount);
            }

            // update receipt GL amount
            UpdateGLCredit(ID, Amount);
        }

        /// <summary>
        /// Applies a rounding correction to an invoice entry. It finds the 8000/000 and 1000/000
        /// rows in the trace of ID and shifts the first's debit and the second's credit by Amount
        /// rounded to cents. It then sets the credit of row ID to the unrounded Amount. If either
        /// account row is missing from the trace, a message is shown and nothing is changed.
        /// </summary>
        public static void UpdateInvoiceRounding(int ID, double Amount, string Ref)
        {
            // Get transaction record with id
            int TraceNumber = GetTraceNumberbyID(ID);
            List<AccGLItem> AccGLI = new List<AccGLItem>();
            AccGLI = GetGLTransactionsbyTrace(TraceNumber);

            // Only the account-row adjustments use this rounded value; the final credit on row ID
            // uses Amount exactly as given.
            double capprox = System.Math.Round(Amount, 2);

            AccGLItem a1 = new AccGLItem();
            AccGLItem a2 = new AccGLItem();
            a1 = AccGLI.Where(x => x.account_number == "8000/000").FirstOrDefault();
            a2 = AccGLI.Where(x => x.account_number == "1000/000").FirstOrDefault();
            if (a1 == null || a2 == null)
            {
                XtraMessageBox.Show("No matching rows were found for this posting.", "Rounding", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double deb = a1.debit;
            double deb2 = a2.credit;

            // Both branches subtract capprox from the current values. Example: debit 100.00,
            // credit 100.00 and Amount -0.02 give 100.02 on both, while Amount 0.03 gives 99.97 on
            // both. The results are rounded again to two places.
            if (capprox < 0)
            {
                deb += capprox * -1;
                deb2 += capprox * -1;

                UpdateGLDebit(a1.ID, System.Math.Round(deb, 2));
                UpdateGLCredit(a2.ID, System.Math.Round(deb2, 2));

            } else
            {
                deb -= capprox;
                deb2 -= capprox;

                UpdateGLDebit(a1.ID, System.Math.Round(deb, 2));
                UpdateGLCredit(a2.ID, System.Math.Round(deb2, 2));

            }
            // update Invoice GL amount
            UpdateGLCredit(ID, Amount);
        }

        /// <summary>
        /// Returns the trace_number of the transactions row with this id. It returns 0 when no row
        /// has the id, or on a database error, which also shows a warning box. The loop keeps the
        /// last value read.
        /// </summary>
        public static int GetTraceNumberbyID(int id)
        {
            int tracenumber = 0;

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM transactions where id = " + id.ToString() +
                                                            "  order by id", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        tracenumber = Convert.ToInt32(dr[1].ToString());
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return tracenumber;
            }
        }

        /// <summary>
        /// Returns every transactions row that shares a trace number, ordered by id. The update
        /// methods treat this set as one entry. A trace number of 0 returns whichever rows carry 0,
        /// possibly none.
        /// </summary>
        public static List<AccGLItem> GetGLTransactionsbyTrace(int TraceNumber)
        {
            List<AccGLItem> GLTrans = new List<AccGLItem>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM transactions where trace_number = " + TraceNumber.ToString() +
                                                            "  order by id", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccGLItem a = new AccGLItem();
                        a.ID = Convert.ToInt32(dr[0].ToString());
                        a.tracenumber = Convert.ToInt32(dr[1].ToString());
                        a.account_number = dr[2].ToString();
                        a.document_type = dr[5].ToString();
                        a.user_reference = dr[7].ToString();
                        a.description = dr[12].ToString();
                        a.debit = Convert.ToDouble(dr[14].ToString());
                        a.credit = Convert.ToDouble(dr[15].ToString());
                        GLTrans.Add(a);
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return GLTrans;
            }
        }

        /// <summary>
        /// Returns every transactions row with this document reference, across all accounts and
        /// dates, ordered by id. A null reference becomes an empty string.
        /// </summary>
        public static List<AccGLItem> GetGLTransactionsbyRefe(string RefNumber)
        {
            List<AccGLItem> GLTrans = new List<AccGLItem>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                            "  order by id", conn);
                    Cmd.Parameters.AddWithValue("user_reference", RefNumber ?? "");
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccGLItem a = new AccGLItem();
                        a.ID = Convert.ToInt32(dr[0].ToString());
                        a.tracenumber = Convert.ToInt32(dr[1].ToString());
                        a.account_number = dr[2].ToString();
                        a.document_type = dr[5].ToString();
                        a.user_reference = dr[7].ToString();
                        a.description = dr[12].ToString();
                        a.debit = Convert.ToDouble(dr[14].ToString());
                        a.credit = Convert.ToDouble(dr[15].ToString());
                        GLTrans.Add(a);
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return GLTrans;
            }
        }

        /// <summary>
        /// Builds the credited lines of the period from two sources and merges them by date. The
        /// first source is credit note lines with a positive quantity, costed at the last received
        /// cost of the same item on the credited invoice. The second is negative lines on closed,
        /// uncancelled invoices, turned into positive quantities and costed like sales.
        /// </summary>
        public static List<MelvinixCreditNote> GetMelvinixCreditLineList(DateTime FromDate, DateTime ToDate)
        {
            // Get completed sales Credits within dates
            List<MelvinixCreditNote> feSI = new List<MelvinixCreditNote>();
            List<MelvinixCreditNote> exSI = new List<MelvinixCreditNote>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                feSI = (from IL in db.CreditNoteLines
                        where IL.Quantity > 0
                        join IH in db.CreditNoteHeaders
                       on IL.CreditNoteNumber equals IH.CreditNoteNumber
                       where IH.CreditNoteDate >= FromDate && IH.CreditNoteDate <= ToDate
                        select new MelvinixCreditNote
                        {
                            // ID is the credit note line key. The loop below fills LRCost,
                            // ActualCost and TotalCost.
                            ID = IL.CNLineID,
                            CreditNumber = IH.CreditNoteNumber,
                            InvoiceNumber = IH.InvoiceNumber,
                            ClosedDate = (DateTime)IH.CreditNoteDate,
                            ItemCode = IL.PartNumber,
                            Description = IL.Description,
                            Qty = IL.Quantity == null ? 0 : (double)IL.Quantity,
                            LRCost = 0,
                            ActualCost = 0,
                            IsExchange = false
                        }).OrderBy(x => x.ClosedDate).ThenBy(x => x.InvoiceNumber).ToList();
                // Get last received cost of Items as of the invoice date of the line

                foreach (MelvinixCreditNote Iitem in feSI)
                {
                    // The first invoice line with the same invoice number and part number supplies
                    // the cost. There is no ordering, so if the invoice lists the item twice, the
                    // database decides which line comes first.
                    System.Nullable<double> LRC = (from InvL in db.InvoiceLines
                                                   where InvL.InvoiceNumber == Iitem.InvoiceNumber && InvL.PartNumber == Iitem.ItemCode
                                                   select InvL.LastReceivedCost).FirstOrDefault();

                    Iitem.LRCost = Convert.ToDouble(LRC);
                    Iitem.ActualCost = Convert.ToDouble(LRC);
                    Iitem.TotalCost = Iitem.Qty * Convert.ToDouble(LRC);
                }

                // A negative invoice line is listed as a credit. Example: a line on invoice 1050
                // with quantity -2 becomes CreditNumber C1050 with Qty 2.
                exSI = (from IL in db.InvoiceLines
                        where IL.Quantity < 0
                        join IH in db.InvoiceHeaders
                       on IL.InvoiceNumber equals IH.InvoiceNumber
                       where IH.ClosedDate >= FromDate && IH.ClosedDate <= ToDate && IH.TransactionClosed == true
                       && IH.Cancelled == false
                        select new MelvinixCreditNote
                        {
                            // ID here is the invoice line key, so ids from the two sources can
                            // coincide; IsExchange tells them apart.
                            ID = IL.ILineID,
                            CreditNumber = "C" + IH.InvoiceNumber,
                            InvoiceNumber = IH.InvoiceNumber,
                            ClosedDate = (DateTime)IH.ClosedDate,
                            ItemCode = IL.PartNumber,
                            Description = IL.Description,
                            Qty = IL.Quantity == null ? 0 : (double)IL.Quantity * -1,
                            LRCost = IL.LastReceivedCost == null ? 0 : (double)IL.LastReceivedCost,
                            ActualCost = 0,
                            IsExchange = true
                        }).OrderBy(x => x.ClosedDate).ThenBy(x => x.InvoiceNumber).ToList();

                foreach (MelvinixCreditNote i in exSI)
                {
                    // The cost comes from the same lookup used for sales, called with the quantity
                    // already made positive.
                    i.ActualCost = InventoryDLLINQ.GetItemActualCostInvQty(i.ItemCode, i.Qty, i.ClosedDate);
                    // Unlike the sales version, the fallback only replaces TotalCost. A zero,
                    // negative or NaN cost uses LRCost, and ActualCost keeps the lookup's value.
                    // Example: cost 0, Qty 2 and LRCost 6.00 give TotalCost 12.00.
                    if (i.ActualCost > 0)
                    {
                        i.TotalCost = i.Qty * i.ActualCost;
                    }
                    else
                    {
                        i.TotalCost = i.Qty * i.LRCost;    
                    }
                
                }
                feSI.AddRange(exSI);
            }
            // OrderBy is stable, so among equal ClosedDate values the credit note lines stay ahead
            // of the exchange lines, and each group keeps its earlier order.
            return feSI.OrderBy(x => x.ClosedDate).ToList();
        }

        /// <summary>
        /// Loads ledger client credit notes in the date range, with their items and every
        /// transactions row that shares the user_reference. The sum of the item totals replaces the
        /// header's total_exclusive. The transactions are sorted by description rather than id.
        /// </summary>
        public static List<AccCNote> GetAccCredit(DateTime FromDate, DateTime ToDate)
        {
            List<AccCNote> AccCredit = new List<AccCNote>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();

                    NpgsqlCommand Cmd = new NpgsqlCommand("SELECT * FROM credit_notes where type = 'CLNT' and date >= '" + FromDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                                                            "' and date <= '" + ToDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'", conn);
                    NpgsqlDataReader dr = Cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        AccCNote i = new AccCNote();
                        i.ID = Convert.ToInt32(dr[0].ToString());
                        i.reference = dr[3].ToString();
                        i.user_reference = dr[4].ToString();
                        i.Date = Convert.ToDateTime(dr[5].ToString());
                        i.total_exclusive = Convert.ToDouble(dr[22].ToString());
                        AccCredit.Add(i);
                    }
                    dr.Close();

                    List<AccCNItem> AccCreditItems = new List<AccCNItem>();
                    List<AccGLItem> AccGLItems = new List<AccGLItem>();

                    foreach (AccCNote cn in AccCredit)
                    {
                        AccCreditItems = new List<AccCNItem>();
                        // The credit note id is the integer key read above, written into the SQL
                        // directly.
                        NpgsqlDataReader dr1 = new NpgsqlCommand("SELECT * FROM credit_note_items where credit_note_id = " + cn.ID.ToString(), conn).ExecuteReader();
                        while (dr1.Read())
                        {
                            AccCNItem d1 = new AccCNItem();
                            d1.ID = Convert.ToInt32(dr1[0].ToString());
                            // The columns differ from invoice_items: the parent id is column 9,
                            // reference 2, description 3, quantity 4, price 5 and total 10.
                            d1.CreditID = Convert.ToInt32(dr1[9].ToString());
                            d1.reference = dr1[2].ToString();
                            d1.description = dr1[3].ToString();
                            d1.quantity = Convert.ToDouble(dr1[4].ToString());
                            d1.price = Convert.ToDouble(dr1[5].ToString());
                            d1.total_exclusive = Convert.ToDouble(dr1[10].ToString());
                            d1.position = 0;
                            AccCreditItems.Add(d1);
                        }
                        dr1.Close();
                        cn.AccCreditItems = AccCreditItems;
                        // Example: items of 40.00 and 15.50 make total_exclusive 55.50, whatever
                        // the header held. A note with no items gets 0.
                        cn.total_exclusive = AccCreditItems.Sum(x => x.total_exclusive);

                        AccGLItems = new List<AccGLItem>();
                        NpgsqlCommand Cmd2 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                                " order by id", conn);
                        Cmd2.Parameters.AddWithValue("user_reference", cn.user_reference ?? "");
                        NpgsqlDataReader dr2 = Cmd2.ExecuteReader();
                        while (dr2.Read())
                        {
                            AccGLItem d = new AccGLItem();
                            d.ID = Convert.ToInt32(dr2[0].ToString());
                            d.tracenumber = Convert.ToInt32(dr2[1].ToString());
                            d.account_number = dr2[2].ToString();
                            d.document_type = dr2[5].ToString();
                            d.user_reference = dr2[7].ToString();
                            d.description = dr2[12].ToString();
                            d.debit = Convert.ToDouble(dr2[14].ToString());
                            d.credit = Convert.ToDouble(dr2[15].ToString());
                            AccGLItems.Add(d);
                        }
                        dr2.Close();

                        // Sorting by description puts rows for the same item next to each other.
                        // Ties keep id order because OrderBy is stable.
                        cn.AccGLItems = AccGLItems.OrderBy(x => x.description).ToList();
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return AccCredit;
            }
        }

        #endregion

        #region Reports
        /// <summary>
        /// Compares every sold line of the period with its ledger postings. Each point-of-sale line
        /// with a positive quantity yields one SalesInvoice. The sales figure is net of tax unless
        /// the sale is wholesale, the cost is actual cost times quantity, and the ledger amounts
        /// come from GetAccTransactionByDocNumberItemcode. Variances are point-of-sale minus
        /// ledger, rounded to two places.
        /// </summary>
        public static List<SalesInvoice> GetInvoiceLineList(DateTime FromDate, DateTime ToDate)
        {
            List<SalesInvoice> feSI = new List<SalesInvoice>();

            List<MelvinixInvoice> MelvinixInv = new List<MelvinixInvoice>();

            // One day is added because the line query compares full timestamps with <=. Example:
            // with ToDate at midnight on the 31st, a sale closed at 14:30 that day still falls in
            // range.
            MelvinixInv = GetMelvinixInvoiceLineList(FromDate, ToDate.AddDays(1));

            foreach (MelvinixInvoice fi in MelvinixInv)
            {
                // Skip commission / loyalty rebate lines with negative inv qty
                if (fi.Qty > 0)
                {
                    SalesInvoice si = new SalesInvoice();
                    si.ItemCode = fi.ItemCode;
                    si.Description = fi.Description;
                    si.InvoiceNumber = fi.InvoiceNumber;
                    si.TransDate = fi.ClosedDate;
                    // Wholesale totals are used as they stand. Other totals have tax taken out:
                    // 115.00 at TAX 15 gives 115 / 1.15 = 100.00. The quotient is rounded to two
                    // places.
                    si.PosSales = fi.IsWS == true ? fi.DiscountedTotal : Math.Round(fi.DiscountedTotal / ((Convert.ToDouble(fi.TAX) / 100) + 1), 2);
                    // ActualCost already holds LRCost when the cost lookup gave NaN or 0. Example:
                    // ActualCost 4.10 and Qty 3 give 12.30.
                    si.PosCOS = Math.Round(fi.ActualCost * fi.Qty, 2);

                    List<AccGLItem> alist = new List<AccGLItem>();
                    alist = GetAccTransactionByDocNumberItemcode(fi.InvoiceNumber, fi.ItemCode, fi.Description);
                    // The lookup returns the sales-account rows first and the cost rows after
                    // them. The first row on 1000/000 is therefore taken as the sales posting and
                    // the first row on any other account as cost of sales. Debit and credit are
                    // added, so 0 and 250.00 give 250.00 whichever side holds the amount.
                    AccGLItem saleRow = alist.FirstOrDefault(x => x.account_number == "1000/000");
                    AccGLItem cosRow = alist.FirstOrDefault(x => x.account_number != "1000/000");
                    if (alist.Count > 0)
                    {
                        si.AccSales = saleRow == null ? 0 : Math.Round(saleRow.credit + saleRow.debit, 2);
                        si.PosID = saleRow == null ? 0 : saleRow.ID;
                        if (cosRow != null)
                        {
                            si.AccCOS = Math.Round(cosRow.credit + cosRow.debit, 2);
                            si.COSID = cosRow.ID;
                        }
                        else
                        {
                            si.AccCOS = 0;
                            si.COSID = 0;
                        }
                    }
                    else
                    {
                        // With no ledger rows at all, both ledger amounts and both ids are 0, so
                        // the variances equal the point-of-sale figures.
                        si.AccSales = 0;
                        si.PosID = 0;
                        si.AccCOS = 0;
                        si.COSID = 0;
                    }
                    // Example: PosSales 100.00 and AccSales 99.98 give SalesVar 0.02.
                    si.SalesVar = Math.Round(si.PosSales - si.AccSales, 2);
                    si.COSVar = Math.Round(si.PosCOS - si.AccCOS, 2);
                    feSI.Add(si);
                }
            }

            return feSI;
        }

        /// <summary>
        /// Finds the ledger rows for one invoice line by document number and description. It looks
        /// first for the sales row on account 1000/000, then for the cost row on 2000/000 or
        /// 2010/000. Each search tries an exact match on the cleaned description and, only if that
        /// finds nothing, a LIKE match on its first five characters. Rows come back sales first,
        /// then cost, each in id order. A database error returns what was found so far.
        /// </summary>
        public static List<AccGLItem> GetAccTransactionByDocNumberItemcode(string InvNo,string Itemcode, string Desc)
        {
            List<AccGLItem> GLTrans = new List<AccGLItem>();

            using (NpgsqlConnection conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    // These flags record whether each exact search found anything, which decides
                    // whether its LIKE fallback runs.
                    bool salemade = false;
                    bool cosmade = false;
                    string newDesc = "";

                    conn.Open();
                    // The description passes through MelvinixPostings.RemoveSpecialChars and is
                    // then upper-cased and trimmed. The result is compared exactly with the ledger
                    // description.
                    newDesc = MelvinixPostings.RemoveSpecialChars(Desc).ToUpper().Trim();
                    // Takes at most five characters: 'WIDGET LARGE' gives 'WIDGE', and 'CAP' stays
                    // 'CAP'. An empty description gives an empty part and the pattern '%%', which
                    // matches every row on the account for that invoice.
                    string descPart = newDesc.Substring(0, Math.Min(5, newDesc.Length));
                    GLTrans = new List<AccGLItem>();

                    // Acc Sales amount
                    NpgsqlCommand Cmd1 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                            " and description = :description" +
                                                            " and account_number = '1000/000' order by id", conn);
                    Cmd1.Parameters.AddWithValue("user_reference", InvNo ?? "");
                    Cmd1.Parameters.AddWithValue("description", newDesc);
                    NpgsqlDataReader dr1 = Cmd1.ExecuteReader();
                    while (dr1.Read())
                    {
                        AccGLItem a = new AccGLItem();
                        a.ID = Convert.ToInt32(dr1[0].ToString());
                        a.tracenumber = Convert.ToInt32(dr1[1].ToString());
                        a.account_number = dr1[2].ToString();
                        a.document_type = dr1[5].ToString();
                        a.user_reference = dr1[7].ToString();
                        a.description = dr1[12].ToString();
                        a.debit = Convert.ToDouble(dr1[14].ToString());
                        a.credit = Convert.ToDouble(dr1[15].ToString());
                        GLTrans.Add(a);
                        salemade = true;
                    }
                    dr1.Close();

                    // if no item matched by description amount
                    if (!salemade)
                    { 
                        NpgsqlCommand Cmd4 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                                " and description LIKE :description" +
                                                                " and account_number = '1000/000' order by id", conn);
                        Cmd4.Parameters.AddWithValue("user_reference", InvNo ?? "");
                        Cmd4.Parameters.AddWithValue("description", "%" + descPart + "%");
                        NpgsqlDataReader dr4 = Cmd4.ExecuteReader();
                        while (dr4.Read())
                        {
                            AccGLItem a = new AccGLItem();
                            a.ID = Convert.ToInt32(dr4[0].ToString());
                            a.tracenumber = Convert.ToInt32(dr4[1].ToString());
                            a.account_number = dr4[2].ToString();
                            a.document_type = dr4[5].ToString();
                            a.user_reference = dr4[7].ToString();
                            a.description = dr4[12].ToString();
                            a.debit = Convert.ToDouble(dr4[14].ToString());
                            a.credit = Convert.ToDouble(dr4[15].ToString());
                            GLTrans.Add(a);
                        }
                        dr4.Close();
                    }

                    // Acc COS amount
                    NpgsqlCommand Cmd2 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                            " and description = :description" +
                                                            " and (account_number = '2000/000' or account_number = '2010/000') order by id", conn);
                    Cmd2.Parameters.AddWithValue("user_reference", InvNo ?? "");
                    Cmd2.Parameters.AddWithValue("description", newDesc);
                    NpgsqlDataReader dr2 = Cmd2.ExecuteReader();
                    while (dr2.Read())
                    {
                        AccGLItem a = new AccGLItem();
                        a.ID = Convert.ToInt32(dr2[0].ToString());
                        a.tracenumber = Convert.ToInt32(dr2[1].ToString());
                        a.account_number = dr2[2].ToString();
                        a.document_type = dr2[5].ToString();
                        a.user_reference = dr2[7].ToString();
                        a.description = dr2[12].ToString();
                        a.debit = Convert.ToDouble(dr2[14].ToString());
                        a.credit = Convert.ToDouble(dr2[15].ToString());
                        GLTrans.Add(a);
                        cosmade = true;
                    }
                    dr2.Close();

                    // if no desc matched cos
                    if (!cosmade)
                    {
                        NpgsqlCommand Cmd5 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                                                                " and description LIKE :description" +
                                                                " and (account_number = '2000/000' or account_number = '2010/000') order by id", conn);
                        Cmd5.Parameters.AddWithValue("user_reference", InvNo ?? "");
                        Cmd5.Parameters.AddWithValue("description", "%" + descPart + "%");
                        NpgsqlDataReader dr5 = Cmd5.ExecuteReader();
                        while (dr5.Read())
                        {
                            AccGLItem a = new AccGLItem();
                            a.ID = Convert.ToInt32(dr5[0].ToString());
                            a.tracenumber = Convert.ToInt32(dr5[1].ToString());
                            a.account_number = dr5[2].ToString();
                            a.document_type = dr5[5].ToString();
                            a.user_reference = dr5[7].ToString();
                            a.description = dr5[12].ToString();
                            a.debit = Convert.ToDouble(dr5[14].ToString());
                            a.credit = Convert.ToDouble(dr5[15].ToString());
                            GLTrans.Add(a);
                        }
                        dr5.Close();
                    }

                    conn.Close();

                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return GLTrans;
            }
        }


        #endregion

    }
}
