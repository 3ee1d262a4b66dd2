/*
 * Reconciles two stores of the same trading data and corrects figures in either of them. One store
 * is the PostgreSQL ledger, read and written through Npgsql, and the other is the POS store,
 * reached through FeroxDataContext. Loader methods turn rows from each side into the nested plain
 * classes, often filling child lists per header row. GetInvoiceLineList pairs POS invoice lines
 * with ledger rows found by invoice number and description, and it rounds the variances between
 * them. Update methods rewrite debit, credit, quantity or cost, either by row id or by matching
 * keys; UpdateReceiptAmount and UpdateInvoiceRounding first find a row's trace number and read the
 * rows that share it. Every method opens and disposes its own connection or context, so nothing is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using FeroxDataLib;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo.Classes;

namespace NorlaNo
{
    /// <summary>
    /// The class has no fields, so its methods can be called in any order and hold no state between
    /// calls. The nested classes only carry rows from the loaders to the comparison code and to
    /// callers.
    /// </summary>
    public static class clsIntegrity
    {
        /// <summary>
        /// Holds one stock_items row as GetCurrentStock reads it, taking columns 0 to 4 by
        /// position.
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
        /// Holds one POS inventory record from GetFeroxStockOH. A null quantity or a null
        /// last-received cost arrives as 0, and a null last-received date arrives as the time of
        /// loading.
        /// </summary>
        public class FeroxInventoryStock
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public double Qty { get; set; }
            public double LRCost { get; set; }
            public DateTime LRDate { get; set; }
            public Boolean IsService { get; set; }
        }

        /// <summary>
        /// Holds one line of a closed, uncancelled POS invoice. ActualCost and TotalCost are 0 in
        /// the query and are filled by GetFeroxInvoiceLineList after the rows are materialised.
        /// </summary>
        public class FeroxInvoice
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
            public Boolean IsWS { get; set; }
        }
        /// <summary>
        /// Holds a ledger invoice header, its item lines and every transactions row that shares its
        /// user_reference. The constructor starts both lists empty rather than null, so a header
        /// whose child queries never ran can still be iterated.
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
        /// Holds one invoice_items row. Position comes from column 10 and total_exclusive from
        /// column 11, which is the reverse of their declaration order.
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
        /// Holds one transactions row, filled by column position: 0 id, 1 trace number, 2 account,
        /// 5 document type, 7 user reference, 8 date, 12 description, 14 debit, 15 credit. Only the
        /// debtor and creditor loaders read the date, so elsewhere it stays DateTime.MinValue.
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
        /// Holds the transactions rows of one user_reference collapsed into one line by
        /// GetAccDebtors or GetAccCreditors. It keeps the lowest id and the latest date, and it
        /// sums debit and credit.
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
            public double FeroxAmount { get; set; }
            public double AccAmount { get; set; }
            public double Variance { get; set; }
        }
        /// <summary>
        /// Holds a ledger party with its totals over a date range. Both clients and suppliers use
        /// it, and the two loaders compute balance with opposite signs.
        /// </summary>
        public class AccDebtors
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double total_credit { get; set; }
            public double total_debit { get; set; }
            public double balance { get; set; }
            public List<AccGLItemSum> AccGLItems { get; set; }

            public AccDebtors()
            {
                AccGLItems = new List<AccGLItemSum>();
            }
        }
        /// <summary>
        /// Holds a POS party with its journal entries over a date range. The customer loader and
        /// the supplier loader share it, and each entry is kept separately rather than summed per
        /// reference.
        /// </summary>
        public class FeroxDebtors
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public double total_credit { get; set; }
            public double total_debit { get; set; }
            public double balance { get; set; }
            public List<FeroxItemSum> FeroxItems { get; set; }

            public FeroxDebtors()
            {
                FeroxItems = new List<FeroxItemSum>();
            }
        }
        /// <summary>
        /// Holds one POS journal entry, split into a debit or a credit by the sign of its amount.
        /// </summary>
        public class FeroxItemSum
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
        /// Holds one POS credit line. IsExchange is false for lines taken from the credit-note
        /// tables and true for negative-quantity invoice lines; those lines carry their invoice
        /// number with "C" appended as CreditNumber.
        /// </summary>
        public class FeroxCreditNote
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
            public Boolean IsExchange { get; set; }

        }
        /// <summary>
        /// Holds a ledger credit note with its item lines and the transactions rows that share its
        /// user_reference. The constructor starts both lists empty.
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
        /// Holds one credit_note_items row. CreditID is read from column 9, and GetAccCredit always
        /// sets position to 0.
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
        /// Holds one POS sales line next to the ledger amounts found for it. Each variance is the
        /// POS figure minus the ledger figure, rounded to 2 places. PosID and COSID keep the ids of
        /// the transactions rows the ledger amounts came from, or 0 when no row was found.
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

        /// <summary>
        /// Each member has an explicit integer value, so a stored or cast number maps to the same
        /// member whatever the order of declaration.
        /// </summary>
        public enum AnalysisType : int
        {
            Invoice = 0,
            Receipt = 1,
            Credit = 2,
            DOther = 3,
            GRV = 4,
            Payment = 5,
            CCV = 6,
            COther = 7,
        }

        /// <summary>
        /// Reads every stock_items row in table order, with no ORDER BY. An NpgsqlException shows a
        /// warning box and returns the rows read so far, so an empty list can mean either an empty
        /// table or a failed connection. A NULL column turns into an empty string through ToString,
        /// and Convert then throws a FormatException that this catch does not handle.
        /// </summary>
        public static List<AccInventoryStock> GetCurrentStock()
        {
            List<AccInventoryStock> items = new List<AccInventoryStock>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM stock_items", conn);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccInventoryStock line = new AccInventoryStock();

                        // Columns are read by position from SELECT *, so a change to the column
                        // order of the table shifts every field.
                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.ItemCode = dr[1].ToString();
                        line.Qty = Convert.ToDouble(dr[2].ToString());
                        line.PurchasePrice = Convert.ToDouble(dr[3].ToString());
                        line.PurchaseDate = Convert.ToDateTime(dr[4].ToString());

                        items.Add(line);
                    }

                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
        /// <summary>
        /// Overwrites the quantity of the one stock_items row with the given id. The quantity is
        /// sent as a Numeric parameter and the id is placed in the SQL text. An id with no row
        /// updates nothing.
        /// </summary>
        public static void SetCurrentStock(int ID,double quantity)
        {
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("UPDATE stock_items set quantity = :quantity  where id = " + ID, conn);

                try
                {
                    command.Parameters.Add(new NpgsqlParameter("quantity", NpgsqlDbType.Numeric));
                    command.Parameters[0].Value = quantity;                  

                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Removes the one transactions row with the given id; an id with no row deletes nothing.
        /// Other rows on the same trace number are not touched by this call.
        /// </summary>
        public static void DeleteGL(int ID)
        {
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("Delete from transactions where id = " + ID, conn);

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Sets the debit of the one transactions row with the given id. Unlike the key-based
        /// overload, it passes an NpgsqlException on to the caller, so a failed write stops
        /// UpdateReceiptAmount or UpdateInvoiceRounding at that point.
        /// </summary>
        public static void UpdateGLDebit(int ID, double debit)
        {           
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("UPDATE transactions set debit = :debit  where id = " + ID, conn);

                try
                {
                    command.Parameters.Add(new NpgsqlParameter("debit", NpgsqlDbType.Numeric));
                    command.Parameters[0].Value = debit;

                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    // Rethrowing skips the conn.Close below, but the end of the using block still
                    // disposes and closes the connection.
                    throw;
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Sets the debit on every transactions row that has the given user_reference, description
        /// and account_number and is dated on or after the date part of FromDate, so one call can
        /// change several rows. Null strings are sent as empty strings; in SQL these match only
        /// rows that hold an empty string, never rows that hold NULL.
        /// </summary>
        public static void UpdateGLDebit(DateTime FromDate,string GLAccount,string DocNumber,string description,double debit)
        {
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("UPDATE transactions set debit = :debit  where user_reference = :user_reference and " +
                    " description = :description and account_number = :account_number and date >= :from_date" , conn);

                try
                {
                    command.Parameters.Add(new NpgsqlParameter("debit", NpgsqlDbType.Numeric));
                    command.Parameters[0].Value = debit;
                    command.Parameters.AddWithValue("user_reference", DocNumber ?? "");
                    command.Parameters.AddWithValue("description", description ?? "");
                    command.Parameters.AddWithValue("account_number", GLAccount ?? "");
                    // Dropping the time of day means a FromDate of 14:30 on a day still matches
                    // rows dated at midnight on that day.
                    command.Parameters.AddWithValue("from_date", FromDate.Date);

                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Sets the credit of the one transactions row with the given id and passes an
        /// NpgsqlException on to the caller. UpdateReceiptAmount and UpdateInvoiceRounding both end
        /// by calling this overload for the row they were given.
        /// </summary>
        public static void UpdateGLCredit(int ID, double credit)
        {
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("UPDATE transactions set credit = :credit  where id = " + ID, conn);

                try
                {  
                    command.Parameters.Add(new NpgsqlParameter("credit", NpgsqlDbType.Numeric));
                    command.Parameters[0].Value = credit;


                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                    throw;
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Credit counterpart of the key-based debit update. It follows the same matching rules:
        /// the reference, description and account must be equal, the row must be dated from the
        /// date part of FromDate onward, and null strings are sent as empty strings.
        /// </summary>
        public static void UpdateGLCredit(DateTime FromDate, string GLAccount, string DocNumber, string description, double credit)
        {
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                conn.Open();
                var command = new NpgsqlCommand("UPDATE transactions set credit = :credit  where user_reference = :user_reference and " +
                    "description = :description and account_number = :account_number and date >= :from_date", conn);

                try
                {
                    command.Parameters.Add(new NpgsqlParameter("credit", NpgsqlDbType.Numeric));
                    command.Parameters[0].Value = credit;
                    command.Parameters.AddWithValue("user_reference", DocNumber ?? "");
                    command.Parameters.AddWithValue("description", description ?? "");
                    command.Parameters.AddWithValue("account_number", GLAccount ?? "");
                    command.Parameters.AddWithValue("from_date", FromDate.Date);


                    command.ExecuteNonQuery();
                }
                catch (NpgsqlException ex)
                {
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Returns the transactions rows whose account, user_reference and description all equal
        /// the given values, in id order. The date column is not read. On an NpgsqlException a
        /// warning is shown and the rows read so far are returned.
        /// </summary>
        public static List<AccGLItem> GetTransactionsForCE(string account_number,string user_reference,string description)
        {
            List<AccGLItem> items = new List<AccGLItem>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                        " and account_number = :account_number and description = :description order by id", conn);
                    command.Parameters.AddWithValue("user_reference", user_reference ?? "");
                    command.Parameters.AddWithValue("account_number", account_number ?? "");
                    command.Parameters.AddWithValue("description", description ?? "");

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccGLItem line = new AccGLItem();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.tracenumber = Convert.ToInt32(dr[1].ToString());
                        line.account_number = dr[2].ToString();
                        line.document_type = dr[5].ToString();
                        line.user_reference = dr[7].ToString();
                        line.description = dr[12].ToString();
                        line.debit = Convert.ToDouble(dr[14].ToString());
                        line.credit = Convert.ToDouble(dr[15].ToString());

                        items.Add(line);
                    }

                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
        /// <summary>
        /// Projects every POS inventory record and sorts the result by item code. A null quantity
        /// or last-received cost becomes 0, and a null last-received date becomes DateTime.Now at
        /// the moment of loading.
        /// </summary>
        public static List<FeroxInventoryStock> GetFeroxStockOH()
        {
            List<FeroxInventoryStock> update = new List<FeroxInventoryStock>();
           
            using (var ctx = new FeroxDataContext())
            {
                update = (from I in ctx.Inventories
                                 select new FeroxInventoryStock()
                                 {
                                     ItemCode = I.PartNumber,
                                     Description = I.Description,
                                     Qty = I.OnHandQty == null ? 0 : (double)I.OnHandQty,
                                     IsService = (Boolean)I.NonStockItem,
                                     LRCost = I.LastReceivedCost == null ? 0 : (double)I.LastReceivedCost,
                                     LRDate = I.LastReceivedDate == null ? DateTime.Now : (DateTime)I.LastReceivedDate
                                 }).OrderBy(x => x.ItemCode).ToList();
            }
                // ToList above runs the query inside the using block, which it must do because the
                // context is disposed when the block ends; a deferred query would fail on a
                // disposed context.
                return update;
        }
        /// <summary>
        /// Joins invoice lines to their headers by invoice number. It keeps lines of closed,
        /// uncancelled invoices whose ClosedDate lies between FromDate and ToDate inclusive,
        /// compared with the time of day. It then gives each line a unit cost and a total. A caller
        /// that wants the whole of the last day has to pass a later ToDate, as GetInvoiceLineList
        /// does with ToDate plus one day.
        /// </summary>
        public static List<FeroxInvoice> GetFeroxInvoiceLineList(DateTime FromDate,DateTime ToDate)
        {
            List<FeroxInvoice> update = new List<FeroxInvoice>();

            using (var ctx = new FeroxDataContext())
            {
                        update = (from IL in ctx.InvoiceLines
                                  join IH in ctx.InvoiceHeaders on IL.InvoiceNumber equals IH.InvoiceNumber
                                  where IH.ClosedDate >= FromDate && IH.ClosedDate <= ToDate && IH.TransactionClosed == true && IH.Cancelled == false
                                  select new FeroxInvoice()
                                  {
                                      ID = IL.ILineID,
                                      InvoiceNumber = IH.InvoiceNumber,
                                      ClosedDate = (DateTime)IH.ClosedDate,
                                      ItemCode = IL.PartNumber,
                                      Description = IL.Description,
                                      Qty = IL.Quantity == null ? 0 : (double)IL.Quantity,
                                      LRCost = IL.LastReceivedCost == null ? 0:(double)IL.LastReceivedCost,
                                      ActualCost = 0,
                                      IsWS = (Boolean)IH.IsWholesale,
                                      DiscountedTotal = IL.Discounted_Total == null ? 0 : (double)IL.Discounted_Total,
                                      TAX = IL.TAX == null ? 0 : (double)IL.TAX,
                                      TotalCost = 0
                                  }).OrderBy(x => x.ClosedDate).OrderBy(x => x.InvoiceNumber).ToList();

                // Runs after the query is materialised and makes one
                // InventoryDLLINQ.GetItemActualCostInvQty lookup per line, using the item code,
                // quantity and close date.
                foreach (FeroxInvoice Iitem in update)
                {
                    Iitem.ActualCost = InventoryDLLINQ.GetItemActualCostInvQty(Iitem.ItemCode, Iitem.Qty, Iitem.ClosedDate);
                    // A lookup result of NaN or 0 falls back to the last received cost, and
                    // ActualCost is overwritten with that cost so later code reads a single value.
                    // Example: Qty 3 with a result of 18 gives TotalCost 54; Qty 3 with NaN and
                    // LRCost 20 gives ActualCost 20 and TotalCost 60. A negative result is neither
                    // NaN nor 0, so it is kept.
                    if (!double.IsNaN(Iitem.ActualCost) && Iitem.ActualCost!=0)
                    {
                        Iitem.TotalCost = Iitem.ActualCost * Iitem.Qty;
                    }
                    else
                    {
                        Iitem.TotalCost = Iitem.LRCost * Iitem.Qty;
                        Iitem.ActualCost = Iitem.LRCost;
                    }
                }
            }
            return update;
        }
    
        /// <summary>
        /// Writes LRC into both CostPrice and LastReceivedCost of the one POS invoice line with
        /// that ILineID. ExecuteCommand turns {0} to {2} into command parameters and runs the
        /// statement at once, without SubmitChanges.
        /// </summary>
        public static void UpdateInvoiceLineCost(int ID,double LRC)
        {
            using (var ctx = new FeroxDataContext())
            {
                ctx.ExecuteCommand("Update InvoiceLine set CostPrice = {0}, LastReceivedCost = {1} where ILineID = {2}", LRC, LRC, ID);
            }
        }
        /// <summary>
        /// Loads ledger invoices of type CLNT dated between the date parts of the two dates,
        /// inclusive. For each invoice it then loads the item lines and every transactions row that
        /// shares the invoice's user_reference. On an NpgsqlException a warning is shown, and
        /// invoices loaded before the failure may come back with empty child lists.
        /// </summary>
        public static List<AccInvoice> GetAccInvoices(DateTime FromDate,DateTime ToDate)
        {
            List<AccInvoice> items = new List<AccInvoice>();
            
            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM invoices where type = 'CLNT' and date >= :from_date"
                        + " and date <= :to_date", conn);
                    command.Parameters.AddWithValue("from_date", FromDate.Date);
                    command.Parameters.AddWithValue("to_date", ToDate.Date);
                     
                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccInvoice line = new AccInvoice();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.reference= dr[3].ToString();
                        line.user_reference = dr[4].ToString();
                        line.Date = Convert.ToDateTime(dr[5].ToString());
                        // The header total is taken from column 22 exactly as stored. GetAccCredit
                        // instead recomputes its header total from the items.
                        line.total_exclusive = Convert.ToDouble(dr[22].ToString());
                        
                        items.Add(line);
                    }
                    // This reader must be closed before the per-invoice commands below run,
                    // because one Npgsql connection can have only one open reader at a time.
                    dr.Close();

                    List<AccInvoiceItem> invoice = new List<AccInvoiceItem>();
                    List<AccGLItem> transactions = new List<AccGLItem>();
                    foreach (AccInvoice item in items)
                    {
                        invoice = new List<AccInvoiceItem>();

                        // Items are matched by invoice_id and come back in table order, because
                        // the query has no ORDER BY.
                        var command2 = new NpgsqlCommand("SELECT * FROM invoice_items where invoice_id = " + item.ID + "", conn);
                        NpgsqlDataReader dr2 = command2.ExecuteReader();
                        while (dr2.Read())
                        {
                            AccInvoiceItem line = new AccInvoiceItem();

                            line.ID = Convert.ToInt32(dr2[0].ToString());
                            line.InvoiceID = Convert.ToInt32(dr2[1].ToString());
                            line.reference = dr2[3].ToString();
                            line.description = dr2[4].ToString();
                            line.quantity = Convert.ToDouble(dr2[5].ToString());
                            line.price = Convert.ToDouble(dr2[6].ToString());
                            line.total_exclusive= Convert.ToDouble(dr2[11].ToString());
                            line.position = Convert.ToInt32(dr2[10].ToString());

                            invoice.Add(line);
                        }
                        dr2.Close();
                        item.AccInvoiceItems = invoice;

                        transactions = new List<AccGLItem>();

                        // Transactions rows are matched only by user_reference, across every
                        // account and date, so rows from other documents with the same reference
                        // are included.
                        var command3 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference order by id", conn);
                        command3.Parameters.AddWithValue("user_reference", item.user_reference ?? "");
                        NpgsqlDataReader dr3 = command3.ExecuteReader();
                        while (dr3.Read())
                        {
                            AccGLItem line = new AccGLItem();

                            line.ID = Convert.ToInt32(dr3[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr3[1].ToString());
                            line.account_number = dr3[2].ToString();
                            line.document_type = dr3[5].ToString();
                            line.user_reference = dr3[7].ToString();
                            line.description = dr3[12].ToString();
                            line.debit = Convert.ToDouble(dr3[14].ToString());
                            line.credit = Convert.ToDouble(dr3[15].ToString());

                            transactions.Add(line);
                        }
                        dr3.Close();
                        item.AccGLItems = transactions;
                    }
                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
        /// <summary>
        /// Lists every client by code. For each client it reads the transactions rows on account
        /// 8000/000 whose entity_reference equals the code and whose date lies between the date
        /// parts of the range. The displayed list is summarised per reference, while the totals
        /// come from the raw rows. Example: debits of 500 and credits of 320 give a balance of 180.
        /// A client with no rows keeps an empty list and totals and balance of 0.
        /// </summary>
        public static List<AccDebtors> GetAccDebtors(DateTime FromDate, DateTime ToDate)
        {
            List<AccDebtors> items = new List<AccDebtors>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM clients order by code", conn);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccDebtors line = new AccDebtors();

                        // Only column 0 (code) and column 1 (name) of clients are read.
                        line.Code = dr[0].ToString();
                        line.Name = dr[1].ToString();
                        line.total_debit = 0.00;
                        line.total_credit = 0.00;
             
                        items.Add(line);
                    }
                    dr.Close();

                    List<AccGLItem> transactions = new List<AccGLItem>();
                    List<AccGLItemSum> trans = new List<AccGLItemSum>();
                    foreach (AccDebtors item in items)
                    {
                        transactions = new List<AccGLItem>();
                        trans = new List<AccGLItemSum>();

                        // All per-client queries reuse the one open connection, which is possible
                        // because the clients reader was closed just above.
                        var command3 = new NpgsqlCommand("SELECT * FROM transactions where entity_reference = :entity_reference and account_number = '8000/000' and date >= :from_date and date <= :to_date"
                            + " order by id", conn);
                        command3.Parameters.AddWithValue("entity_reference", item.Code ?? "");
                        command3.Parameters.AddWithValue("from_date", FromDate.Date);
                        command3.Parameters.AddWithValue("to_date", ToDate.Date);
                        NpgsqlDataReader dr3 = command3.ExecuteReader();
                        while (dr3.Read())
                        {
                            AccGLItem line = new AccGLItem();

                            line.ID = Convert.ToInt32(dr3[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr3[1].ToString());
                            line.account_number = dr3[2].ToString();
                            line.document_type = dr3[5].ToString();
                            line.user_reference = dr3[7].ToString();
                            line.date = Convert.ToDateTime(dr3[8].ToString());
                            line.description = dr3[12].ToString();
                            line.debit = Convert.ToDouble(dr3[14].ToString());
                            line.credit = Convert.ToDouble(dr3[15].ToString());

                            transactions.Add(line);
                        }
                        dr3.Close();

                        // Rows are grouped by reference. Example: a reference with id 40 debit 115
                        // and id 41 credit 15 becomes one line with id 40, debit 115, credit 15
                        // and the later of the two dates. document_type is the greatest value
                        // under the default string comparison.
                        trans = transactions.GroupBy(i => i.user_reference)
                      .Select(x => new AccGLItemSum()
                      {
                          id = x.Min(y => y.ID),
                          document_type = x.Max(y => y.document_type),
                          user_reference = x.Key,
                          date = x.Max(y => y.date),
                          debit = x.Sum(y => y.debit),
                          credit = x.Sum(y => y.credit)
                      }).ToList();

                        // The summary lines are sorted by their latest date. A single reference
                        // that spans several days appears once, at its last day.
                        item.AccGLItems = trans.OrderBy(x => x.date).ToList();
                        item.total_credit = transactions.Sum(x => x.credit);
                        item.total_debit = transactions.Sum(x => x.debit);
                        item.balance = item.total_debit - item.total_credit;
                    }
                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
        /// <summary>
        /// Lists every POS customer, named as CustomerName, a space, then CustomertFirstName. For
        /// each customer it reads the journals whose Client equals the code once both are trimmed
        /// and whose JournalDate lies between FromDate and ToDate, compared with the time of day.
        /// Balance is debit minus credit, as in GetAccDebtors, so the two lists can be set side by
        /// side. One journal query runs per customer while the context is open.
        /// </summary>
        public static List<FeroxDebtors> GetFeroxDebtors(DateTime FromDate,DateTime ToDate)
        {
            List<FeroxDebtors> update = new List<FeroxDebtors>();
            List<FeroxItemSum> trans = new List<FeroxItemSum>();

            using (var ctx = new FeroxDataContext())
            {
                        update = (from C in ctx.Customers
                                  select new FeroxDebtors()
                                  {
                                     Code = C.CustomerNumber,
                                     Name = C.CustomerName + " " + C.CustomertFirstName,
                                     total_credit = 0,
                                     total_debit = 0
                                  }).OrderBy(x=> x.Code).ToList();


            foreach (FeroxDebtors item in update)
            {
                trans = new List<FeroxItemSum>();
                        // The sign of the amount chooses the column: −50 gives credit 50 and debit
                        // 0, 80 gives debit 80, and 0 gives 0 on both sides.
                        trans = (from J in ctx.Journals
                                 where J.Client.Trim() == item.Code.Trim() && J.JournalDate >= FromDate && J.JournalDate <= ToDate                                    
                                 select new FeroxItemSum()
                                 {
                                     id = J.JournalKey,
                                     date = (DateTime)J.JournalDate,
                                     document_type =  J.JournalDesc,
                                     user_reference = J.Reference,
                                     credit = (double)J.Amount < 0 ? (double)J.Amount * -1 : 0,
                                     debit =  (double)J.Amount > 0 ? (double)J.Amount : 0
                                 }).ToList();

    

                        // Each journal entry stays a separate line, unlike the ledger side, which
                        // sums its rows per reference.
                        item.FeroxItems = trans.OrderBy(x => x.date).ToList();
                        item.total_credit = trans.Sum(x => x.credit);
                        item.total_debit = trans.Sum(x => x.debit);
                        item.balance = item.total_debit - item.total_credit;
                    }
                }

                return update;
            }
       
        /// <summary>
        /// Follows the same flow as GetAccDebtors, but over suppliers and account 9000/000. Balance
        /// is credit minus debit here: credits of 900 and debits of 250 give 650.
        /// </summary>
        public static List<AccDebtors> GetAccCreditors(DateTime FromDate, DateTime ToDate)
        {
            List<AccDebtors> items = new List<AccDebtors>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM suppliers order by code", conn);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccDebtors line = new AccDebtors();

                        line.Code = dr[0].ToString();
                        line.Name = dr[1].ToString();
                        line.total_debit = 0.00;
                        line.total_credit = 0.00;

                        items.Add(line);
                    }
                    dr.Close();

                    List<AccGLItem> transactions = new List<AccGLItem>();
                    List<AccGLItemSum> trans = new List<AccGLItemSum>();
                    foreach (AccDebtors item in items)
                    {
                        transactions = new List<AccGLItem>();
                        trans = new List<AccGLItemSum>();

                        var command3 = new NpgsqlCommand("SELECT * FROM transactions where entity_reference = :entity_reference and account_number = '9000/000' and date >= :from_date and date <= :to_date"
                            + " order by id", conn);
                        command3.Parameters.AddWithValue("entity_reference", item.Code ?? "");
                        command3.Parameters.AddWithValue("from_date", FromDate.Date);
                        command3.Parameters.AddWithValue("to_date", ToDate.Date);
                        NpgsqlDataReader dr3 = command3.ExecuteReader();
                        while (dr3.Read())
                        {
                            AccGLItem line = new AccGLItem();

                            line.ID = Convert.ToInt32(dr3[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr3[1].ToString());
                            line.account_number = dr3[2].ToString();
                            line.document_type = dr3[5].ToString();
                            line.user_reference = dr3[7].ToString();
                            line.date = Convert.ToDateTime(dr3[8].ToString());
                            line.description = dr3[12].ToString();
                            line.debit = Convert.ToDouble(dr3[14].ToString());
                            line.credit = Convert.ToDouble(dr3[15].ToString());

                            transactions.Add(line);
                        }
                        dr3.Close();

                        trans = transactions.GroupBy(i => i.user_reference)
                      .Select(x => new AccGLItemSum()
                      {
                          id = x.Min(y => y.ID),
                          document_type = x.Max(y => y.document_type),
                          user_reference = x.Key,
                          date = x.Max(y => y.date),
                          debit = x.Sum(y => y.debit),
                          credit = x.Sum(y => y.credit)
                      }).ToList();

                        item.AccGLItems = trans.OrderBy(x => x.date).ToList();
                        item.total_credit = transactions.Sum(x => x.credit);
                        item.total_debit = transactions.Sum(x => x.debit);
                        item.balance = item.total_credit - item.total_debit;
                    }
                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
        /// <summary>
        /// Follows the same flow as GetFeroxDebtors, but over suppliers and supplier journals,
        /// filtered by InvDate. Balance is credit minus debit, matching GetAccCreditors.
        /// </summary>
        public static List<FeroxDebtors> GetFeroxCreditors(DateTime FromDate, DateTime ToDate)
        {
            List<FeroxDebtors> update = new List<FeroxDebtors>();
            List<FeroxItemSum> trans = new List<FeroxItemSum>();

            using (var ctx = new FeroxDataContext())
            {
                update = (from C in ctx.Suppliers
                          select new FeroxDebtors()
                          {
                              Code = C.SupplierNumber,
                              Name = C.SupplierName,
                              total_credit = 0,
                              total_debit = 0
                          }).OrderBy(x => x.Code).ToList();


                foreach (FeroxDebtors item in update)
                {
                    trans = new List<FeroxItemSum>();
                    trans = (from J in ctx.SupplierJournals
                             where J.Supplier.Trim() == item.Code.Trim() && J.InvDate >= FromDate && J.InvDate <= ToDate
                             select new FeroxItemSum()
                             {
                                 id = J.JournalKey,
                                 date = (DateTime)J.InvDate,
                                 document_type = J.JournalDesc,
                                 user_reference = J.Reference,
                                 credit = (double)J.Amount < 0 ? (double)J.Amount*-1 : 0,
                                 debit = (double)J.Amount > 0 ? (double)J.Amount : 0
                             }).ToList();



                    item.FeroxItems = trans.OrderBy(x => x.date).ToList();
                    item.total_credit = trans.Sum(x => x.credit);
                    item.total_debit = trans.Sum(x => x.debit);
                    item.balance = item.total_credit - item.total_debit;
                }
            }

            return update;
        }
        /// <summary>
        /// Writes Amount as the credit of transactions row ID. It first reads that row's trace
        /// number and all rows on the trace in id order. If the lowest-id row is on one of the four
        /// listed accounts, that row's debit is set to Amount as well. When the trace returns no
        /// rows, the read of transactions[0] throws ArgumentOutOfRangeException before anything is
        /// written.
        /// </summary>
        public static void UpdateReceiptAmount(int ID,double Amount,string Ref)
        {
            int tracenumber = GetTraceNumberbyID(ID);
            List<AccGLItem> transactions = new List<AccGLItem>();
            transactions = GetGLTransactionsbyTrace(tracenumber);
            string account_no = transactions[0].account_number;
            int new_id = transactions[0].ID;

            // The debit write runs before the credit write, on a separate connection and with no
            // shared transaction, so a failing credit write leaves the debit change in place.
            if (account_no == "8101/000" || account_no == "8301/000" || account_no == "8300/000" || account_no == "8420/000")
            {
                UpdateGLDebit(new_id, Amount);
            }

            UpdateGLCredit(ID, Amount);
        }
        /// <summary>
        /// Returns the trace number (column 1) of the row with that id. The result is 0 when no row
        /// matches, and also 0 after an NpgsqlException, once the warning has been shown. The loop
        /// keeps the last row it reads, which for a unique id is the only one.
        /// </summary>
        public static int GetTraceNumberbyID(int id)
        {
            int TraceNumber = 0;

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM transactions where id = " + id + "  order by id", conn);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        TraceNumber = Convert.ToInt32(dr[1].ToString());
                    }

                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return TraceNumber;
            }
        }
    
        /// <summary>
        /// Returns every row on a trace number in id order. UpdateReceiptAmount and
        /// UpdateInvoiceRounding depend on this order: index 0, or the first match per account, is
        /// the lowest id. The date column is not read.
        /// </summary>
        public static List<AccGLItem> GetGLTransactionsbyTrace(int TraceNumber)
        {
            List<AccGLItem> transactions = new List<AccGLItem>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM transactions where trace_number = " + TraceNumber + "  order by id", conn);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccGLItem line = new AccGLItem();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.tracenumber= Convert.ToInt32(dr[1].ToString());
                        line.account_number= dr[2].ToString();
                        line.document_type= dr[5].ToString();
                        line.user_reference = dr[7].ToString();
                        line.description= dr[12].ToString();
                        line.debit = Convert.ToDouble(dr[14].ToString());
                        line.credit = Convert.ToDouble(dr[15].ToString());

                        transactions.Add(line);
                    }

                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return transactions;
            }
        }
        /// <summary>
        /// Returns every row with the given user_reference, across all accounts, in id order; a
        /// null reference is sent as an empty string.
        /// </summary>
        public static List<AccGLItem> GetGLTransactionsbyRefe(string RefNumber)
        {
            List<AccGLItem> transactions = new List<AccGLItem>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference  order by id", conn);
                    command.Parameters.AddWithValue("user_reference", RefNumber ?? "");

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccGLItem line = new AccGLItem();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.tracenumber = Convert.ToInt32(dr[1].ToString());
                        line.account_number = dr[2].ToString();
                        line.document_type = dr[5].ToString();
                        line.user_reference = dr[7].ToString();
                        line.description = dr[12].ToString();
                        line.debit = Convert.ToDouble(dr[14].ToString());
                        line.credit = Convert.ToDouble(dr[15].ToString());

                        transactions.Add(line);
                    }

                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return transactions;
            }
        }
        /// <summary>
        /// Applies a rounding correction to the trace that holds row ID. The debit of the first
        /// 8000/000 row and the credit of the first 1000/000 row both move by the rounded Amount,
        /// in the opposite direction to its sign. Row ID's credit is then set to Amount. Example: a
        /// debit and a credit of 100.00 with Amount 0.03 become 99.97 each, and with Amount −0.02
        /// they become 100.02 each.
        /// </summary>
        public static void UpdateInvoiceRounding(int ID, double Amount, string Ref)
        {
            int tracenumber = GetTraceNumberbyID(ID);
            List<AccGLItem> transactions = new List<AccGLItem>();
            transactions = GetGLTransactionsbyTrace(tracenumber);
            // Only the adjustment uses the value rounded to 2 places, so 0.034 moves both rows by
            // 0.03; the final write to row ID uses Amount exactly as passed.
            double debitcredit = Math.Round(Amount,2);
            AccGLItem cost = new AccGLItem();
            AccGLItem stock = new AccGLItem();

            // FirstOrDefault returns null when the trace has no row on that account. The
            // correction is then skipped and a message is shown.
            cost = transactions.Where(x => x.account_number == "8000/000").FirstOrDefault();
            stock = transactions.Where(x => x.account_number == "1000/000").FirstOrDefault();
            if (cost == null || stock == null)
            {
                XtraMessageBox.Show("No matching rows were found for this posting.", "Rounding", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            double debit_new = cost.debit;
            double credit_new = stock.credit;

            // Both branches work out the old value minus debitcredit, because adding (−x)·−1 is
            // the same as subtracting x. A change to one branch has to be made to the other as
            // well.
            if (debitcredit < 0)
            {
                debit_new = debit_new +(debitcredit * -1);
                credit_new = credit_new + (debitcredit * -1);
                // Each new value is rounded again to 2 places, because adding binary fractions can
                // leave trailing digits that the numeric column would otherwise store.
                UpdateGLDebit(cost.ID, Math.Round(debit_new,2));
                UpdateGLCredit(stock.ID, Math.Round(credit_new, 2));
            }
            else
            {
                debit_new = debit_new - debitcredit;
                credit_new = credit_new - debitcredit;
                UpdateGLDebit(cost.ID, Math.Round(debit_new, 2));
                UpdateGLCredit(stock.ID, Math.Round(credit_new, 2));
            }
            // This write comes last, so an exception from either update above leaves row ID
            // unchanged.
            UpdateGLCredit(ID, Amount);            
        }

        /// <summary>
        /// Builds one list of POS credits from two sources. The first source is credit-note lines
        /// with a positive quantity dated in the range; each is costed at the last received cost of
        /// the first line on its original invoice with the same part number. The second source is
        /// negative-quantity lines on closed, uncancelled invoices in the range, which are turned
        /// into exchanges. The merged list is sorted by date.
        /// </summary>
        public static List<FeroxCreditNote> GetFeroxCreditLineList(DateTime FromDate, DateTime ToDate)
        {
            List<FeroxCreditNote> update = new List<FeroxCreditNote>();
            List<FeroxCreditNote> exchanges = new List<FeroxCreditNote>();

            using (var ctx = new FeroxDataContext())
            {
                update = (from C in ctx.CreditNoteLines
                              where C.Quantity > 0
                              join CH in ctx.CreditNoteHeaders on C.CreditNoteNumber equals CH.CreditNoteNumber
                              where CH.CreditNoteDate >= FromDate && CH.CreditNoteDate <= ToDate
                              select new FeroxCreditNote()
                              {
                                  ID = C.CNLineID,
                                  CreditNumber = CH.CreditNoteNumber,
                                  InvoiceNumber = CH.InvoiceNumber,
                                  ClosedDate = (DateTime)CH.CreditNoteDate,
                                  ItemCode = C.PartNumber,
                                  Description = C.Description,
                                  Qty = C.Quantity == null ? 0 : (double)C.Quantity,
                                  LRCost = 0,
                                  ActualCost = 0,
                                  IsExchange = false,
                                  TotalCost = 0
                              }).OrderBy(x => x.ClosedDate).OrderBy(x => x.InvoiceNumber).ToList();

                foreach (FeroxCreditNote Iitem in update)
                {
                    double? costprice = (from InvL in ctx.InvoiceLines
                                        where InvL.InvoiceNumber == Iitem.InvoiceNumber && InvL.PartNumber == Iitem.ItemCode
                                        select InvL.LastReceivedCost).FirstOrDefault();

                    // For credit-note lines ActualCost is simply the invoice's last received cost;
                    // no actual-cost lookup is made.
                    Iitem.LRCost = Convert.ToDouble(costprice);
                    Iitem.ActualCost = Convert.ToDouble(costprice);
                    Iitem.TotalCost = Iitem.Qty * Convert.ToDouble(costprice);
                }


                // Exchange lines have their quantity negated, so −2 becomes 2, and their
                // CreditNumber is the invoice number with "C" appended. ID is the invoice line's
                // ILineID rather than a credit-note line id.
                exchanges = (from C in ctx.InvoiceLines
                              where C.Quantity < 0 
                              join CH in ctx.InvoiceHeaders on C.InvoiceNumber equals CH.InvoiceNumber
                              where CH.ClosedDate >= FromDate && CH.ClosedDate <= ToDate && CH.TransactionClosed == true && CH.Cancelled == false
                              select new FeroxCreditNote()
                              {
                                  ID = C.ILineID,
                                  CreditNumber = CH.InvoiceNumber + "C",
                                  InvoiceNumber = CH.InvoiceNumber,
                                  ClosedDate = CH.ClosedDate == null ? DateTime.Now : (DateTime)CH.ClosedDate,
                                  ItemCode = C.PartNumber,
                                  Description = C.Description,
                                  Qty = C.Quantity == null ? 0 : (double)C.Quantity *-1,
                                  LRCost = C.LastReceivedCost == null ? 0 : (double)C.LastReceivedCost,
                                  ActualCost = 0,
                                  IsExchange = true,
                                  TotalCost = 0
                              }).OrderBy(x => x.ClosedDate).OrderBy(x => x.InvoiceNumber).ToList();

                // Only a positive actual cost is used. Zero, a negative value or NaN falls back to
                // LRCost, since NaN > 0 is false. ActualCost keeps the looked-up value even when
                // the fallback is used. Example: Qty 2, a result of 0 and LRCost 15 give TotalCost
                // 30 and ActualCost 0.
                foreach (FeroxCreditNote item in exchanges)
                {
                    item.ActualCost = InventoryDLLINQ.GetItemActualCostInvQty(item.ItemCode, item.Qty, item.ClosedDate);
                    if (item.ActualCost > 0)
                    {
                        item.TotalCost = item.Qty * item.ActualCost;
                    }
                    else
                    {
                        item.TotalCost = item.Qty * item.LRCost;
                    }
                }

                
                // The exchanges are appended after the credit-note lines. The final OrderBy is
                // stable, so on the same date the credit-note lines stay ahead of the exchanges.
                update.AddRange(exchanges);
            }
            return update.OrderBy(x=> x.ClosedDate).ToList();
        }

        /// <summary>
        /// Follows the same flow as GetAccInvoices, but over credit_notes of type CLNT and their
        /// credit_note_items. The header total is recomputed from the items, and the transactions
        /// rows are ordered by description. On an NpgsqlException a warning is shown and the notes
        /// loaded so far are returned.
        /// </summary>
        public static List<AccCNote> GetAccCredit(DateTime FromDate, DateTime ToDate)
        {
            List<AccCNote> items = new List<AccCNote>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    conn.Open();
                    var command = new NpgsqlCommand("SELECT * FROM credit_notes where type = 'CLNT' and date >= :from_date"
                        + " and date <= :to_date", conn);
                    command.Parameters.AddWithValue("from_date", FromDate.Date);
                    command.Parameters.AddWithValue("to_date", ToDate.Date);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccCNote line = new AccCNote();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.reference = dr[3].ToString();
                        line.user_reference = dr[4].ToString();
                        line.Date = Convert.ToDateTime(dr[5].ToString());
                        line.total_exclusive = Convert.ToDouble(dr[22].ToString());

                        items.Add(line);
                    }
                    dr.Close();

                    List<AccCNItem> invoice = new List<AccCNItem>();
                    List<AccGLItem> transactions = new List<AccGLItem>();
                    foreach (AccCNote item in items)
                    {
                        invoice = new List<AccCNItem>();

                        var command2 = new NpgsqlCommand("SELECT * FROM credit_note_items where credit_note_id = " + item.ID + "", conn);
                        NpgsqlDataReader dr2 = command2.ExecuteReader();
                        while (dr2.Read())
                        {
                            AccCNItem line = new AccCNItem();

                            line.ID = Convert.ToInt32(dr2[0].ToString());
                            // The credit_note_items layout differs from invoice_items: reference
                            // is column 2, description 3, quantity 4, price 5, the note id 9 and
                            // the total 10.
                            line.CreditID= Convert.ToInt32(dr2[9].ToString());
                            line.reference = dr2[2].ToString();
                            line.description = dr2[3].ToString();
                            line.quantity = Convert.ToDouble(dr2[4].ToString());
                            line.price = Convert.ToDouble(dr2[5].ToString());
                            line.total_exclusive = Convert.ToDouble(dr2[10].ToString());
                            line.position = 0;

                            invoice.Add(line);
                        }
                        dr2.Close();
                        item.AccCreditItems = invoice;
                        // The sum of the item totals replaces the column 22 value read above, so a
                        // note with no items ends with a total of 0.
                        item.total_exclusive = invoice.Sum(x => x.total_exclusive);

                        transactions = new List<AccGLItem>();

                        var command3 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference order by id", conn);
                        command3.Parameters.AddWithValue("user_reference", item.user_reference ?? "");
                        NpgsqlDataReader dr3 = command3.ExecuteReader();
                        while (dr3.Read())
                        {
                            AccGLItem line = new AccGLItem();

                            line.ID = Convert.ToInt32(dr3[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr3[1].ToString());
                            line.account_number = dr3[2].ToString();
                            line.document_type = dr3[5].ToString();
                            line.user_reference = dr3[7].ToString();
                            line.description = dr3[12].ToString();
                            line.debit = Convert.ToDouble(dr3[14].ToString());
                            line.credit = Convert.ToDouble(dr3[15].ToString());

                            transactions.Add(line);
                        }
                        dr3.Close();
                        // Rows are ordered by description rather than by id, which groups the rows
                        // of each item description together.
                        item.AccGLItems = transactions.OrderBy(x=> x.description).ToList();
                    }
                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }

        }

        /// <summary>
        /// Produces one comparison line for each POS invoice line with a positive quantity. The
        /// ledger amounts come from GetAccTransactionByDocNumberItemcode, and the variances are POS
        /// minus ledger. Lines keep the order returned by GetFeroxInvoiceLineList.
        /// </summary>
        public static List<SalesInvoice> GetInvoiceLineList(DateTime FromDate, DateTime ToDate)
        {
            List<SalesInvoice> items = new List<SalesInvoice>();
            List<FeroxInvoice> feroxinvoices = new List<FeroxInvoice>();
            // Adding one day makes lines closed during ToDate's own day count when ToDate is at
            // midnight. Because the upper bound is inclusive, a line closed exactly at the
            // following midnight is counted too.
            feroxinvoices = GetFeroxInvoiceLineList(FromDate, ToDate.AddDays(1));
            foreach (FeroxInvoice item in feroxinvoices)
            {
                // Zero and negative quantities are skipped here; GetFeroxCreditLineList picks up
                // the negative-quantity lines as exchanges.
                if (item.Qty > 0)
                {
                    SalesInvoice line = new SalesInvoice();
                    line.ItemCode = item.ItemCode;
                    line.Description = item.Description;
                    line.InvoiceNumber = item.InvoiceNumber;
                    line.TransDate = item.ClosedDate;

                    // Wholesale lines use the discounted total as it stands, with no tax taken
                    // out.
                    if (item.IsWS == true)
                    {
                        line.PosSales = item.DiscountedTotal; 
                    }
                    else
                    {
                        // Retail POS totals include tax, so the tax is divided out to compare with
                        // the ledger's exclusive amount; wholesale totals are used as they stand.
                        // Example: a total of 115 with TAX 15 gives 115 / 1.15 = 100.00.
                        line.PosSales = Math.Round(item.DiscountedTotal / (((Double)item.TAX / 100) + 1),2);
                    }
                    // ActualCost has already been replaced by LRCost when the cost lookup gave NaN
                    // or 0. Example: ActualCost 12.345 with Qty 2 gives 24.69.
                    line.PosCOS = Math.Round((item.ActualCost * item.Qty),2);

                    List<AccGLItem> trans = new List<AccGLItem>();
                    // The ledger rows are found by invoice number and by the line's description
                    // after normalisation.
                    trans = GetAccTransactionByDocNumberItemcode(item.InvoiceNumber, item.ItemCode,item.Description);

                    if (trans.Count > 0)
                    {
                        // The first stock-account row (1000/000) and the first sales-account row
                        // (2000/000 or 2010/000) are picked by account. Each amount is credit plus debit because only
                        // one side of a row is expected to hold a value.
                        AccGLItem stockRow = trans.FirstOrDefault(x => x.account_number == "1000/000");
                        AccGLItem salesRow = trans.FirstOrDefault(x => x.account_number == "2000/000" || x.account_number == "2010/000");
                        line.AccSales = stockRow == null ? 0 : Math.Round(stockRow.credit + stockRow.debit,2);
                        line.PosID = stockRow == null ? 0 : stockRow.ID;
                        // Without a sales-account row there is no second amount, so AccCOS and COSID stay 0 and
                        // the whole PosCOS shows as variance.
                        if (salesRow != null)
                        {
                            line.AccCOS = Math.Round(salesRow.credit+ salesRow.debit,2);
                            line.COSID = salesRow.ID;
                        }
                        else
                        {
                            line.AccCOS = 0;
                            line.COSID = 0;
                        }
                    }
                    else
                    {
                        line.AccSales = 0;
                        line.PosID = 0;
                        line.AccCOS = 0;
                        line.COSID = 0;
                    }

                    // Example: PosSales 100.00 and AccSales 98.50 give a SalesVar of 1.50. When no
                    // ledger row is found, the ledger side is 0 and the whole POS amount shows as
                    // variance.
                    line.SalesVar = Math.Round(line.PosSales - line.AccSales,2);
                    line.COSVar = Math.Round(line.PosCOS - line.AccCOS,2);
                    
                    items.Add(line);
                  
                }
            }
            return items;

        }
        /// <summary>
        /// Finds the ledger rows for one invoice line in two groups, both matched by user_reference
        /// and description. The first group is rows on 1000/000; the second is rows on 2000/000 or
        /// 2010/000. The description is normalised with FeroxPostings.RemoveSpecialChars, then
        /// upper-cased and trimmed. Each group first tries an exact description match and, only
        /// when that finds nothing, a LIKE on the first five characters at most. Both groups append
        /// to one list in that order, and the caller picks rows by account.
        /// </summary>
        public static List<AccGLItem> GetAccTransactionByDocNumberItemcode(string InvNo, string Itemcode, string Desc)
        {
            List<AccGLItem> items = new List<AccGLItem>();
            List<AccGLItem> its = new List<AccGLItem>();

            using (var conn = new NpgsqlConnection(clsDBDirect.GetConnectionString()))
            {
                try
                {
                    // found tracks whether the exact query for the first group returned rows, and
                    // first does the same for the second group. Each flag decides that group's
                    // fallback on its own.
                    Boolean found = false;
                    Boolean first = false;
                    string description = "";

                    conn.Open();
                    description = FeroxPostings.RemoveSpecialChars(Desc).ToUpper().Trim();
                    // Example: a normalised "BRAKE PAD" gives "%BRAKE%", and "NUT" gives "%NUT%";
                    // Math.Min keeps Substring in range for text shorter than five characters.
                    // LIKE in PostgreSQL is case-sensitive, so this upper-case pattern matches
                    // only upper-case descriptions.
                    string descriptionLike = "%" + description.Substring(0, Math.Min(5, description.Length)) + "%";

                    items = new List<AccGLItem>();
                    var command = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                        " and description = :description and account_number = '1000/000' order by id", conn);
                    command.Parameters.AddWithValue("user_reference", InvNo ?? "");
                    command.Parameters.AddWithValue("description", description);

                    NpgsqlDataReader dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        AccGLItem line = new AccGLItem();

                        line.ID = Convert.ToInt32(dr[0].ToString());
                        line.tracenumber = Convert.ToInt32(dr[1].ToString());
                        line.account_number = dr[2].ToString();
                        line.document_type = dr[5].ToString();
                        line.user_reference = dr[7].ToString();
                        line.description = dr[12].ToString();
                        line.debit = Convert.ToDouble(dr[14].ToString());
                        line.credit = Convert.ToDouble(dr[15].ToString());

                        items.Add(line);
                        found = true;
                    }
                    dr.Close();

                    if (!found)
                    {
                        // The fallback can match other lines on the same invoice whose
                        // descriptions contain the same characters; "%BRAKE%" matches both "BRAKE
                        // PAD" and "BRAKE DISC". The caller then uses the lowest id among them.
                        var command8 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                        " and description LIKE :description_like and account_number = '1000/000' order by id", conn);
                        command8.Parameters.AddWithValue("user_reference", InvNo ?? "");
                        command8.Parameters.AddWithValue("description_like", descriptionLike);

                        NpgsqlDataReader dr8 = command8.ExecuteReader();
                        while (dr8.Read())
                        {
                            AccGLItem line = new AccGLItem();

                            line.ID = Convert.ToInt32(dr8[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr8[1].ToString());
                            line.account_number = dr8[2].ToString();
                            line.document_type = dr8[5].ToString();
                            line.user_reference = dr8[7].ToString();
                            line.description = dr8[12].ToString();
                            line.debit = Convert.ToDouble(dr8[14].ToString());
                            line.credit = Convert.ToDouble(dr8[15].ToString());

                            items.Add(line);
                           
                        }  
                        dr8.Close();
                    }


                    //second part
                    var command2 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                       " and description = :description and (account_number = '2000/000' or account_number = '2010/000') order by id", conn);
                    command2.Parameters.AddWithValue("user_reference", InvNo ?? "");
                    command2.Parameters.AddWithValue("description", description);

                    NpgsqlDataReader dr2 = command2.ExecuteReader();
                    while (dr2.Read())
                    {
                        AccGLItem line = new AccGLItem();
                        line.ID = Convert.ToInt32(dr2[0].ToString());
                        line.tracenumber = Convert.ToInt32(dr2[1].ToString());
                        line.account_number = dr2[2].ToString();
                        line.document_type = dr2[5].ToString();
                        line.user_reference = dr2[7].ToString();
                        line.description = dr2[12].ToString();
                        line.debit = Convert.ToDouble(dr2[14].ToString());
                        line.credit = Convert.ToDouble(dr2[15].ToString());

                        items.Add(line);
                        first = true;
                    }
                    dr2.Close();

                    // This fallback depends only on the second group's exact query, so the two
                    // groups can each use a different way of matching.
                    if (!first)
                    {
                        var command9 = new NpgsqlCommand("SELECT * FROM transactions where user_reference = :user_reference" +
                       " and description LIKE :description_like and (account_number = '2000/000' or account_number = '2010/000') order by id", conn);
                        command9.Parameters.AddWithValue("user_reference", InvNo ?? "");
                        command9.Parameters.AddWithValue("description_like", descriptionLike);

                        NpgsqlDataReader dr9 = command9.ExecuteReader();
                        while (dr9.Read())
                        {
                            AccGLItem line = new AccGLItem();
                            line.ID = Convert.ToInt32(dr9[0].ToString());
                            line.tracenumber = Convert.ToInt32(dr9[1].ToString());
                            line.account_number = dr9[2].ToString();
                            line.document_type = dr9[5].ToString();
                            line.user_reference = dr9[7].ToString();
                            line.description = dr9[12].ToString();
                            line.debit = Convert.ToDouble(dr9[14].ToString());
                            line.credit = Convert.ToDouble(dr9[15].ToString());

                            items.Add(line);
                        }
                        dr9.Close();
                    }
                    conn.Close();
                }
                catch (NpgsqlException ex)
                {
                    // On an NpgsqlException a warning is shown and whatever rows were already
                    // collected are returned, so the caller may see the first group without the
                    // second.
                    XtraMessageBox.Show(ex.ToString(), "Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return items;
            }
        }
    }
}
