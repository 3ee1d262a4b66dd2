/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): MelvinixDataContext,
 * its LINQ to SQL context over the point-of-sale tables, with only the tables and columns the
 * program and this stand-in use, over the program's own SQL database (Db.cs).
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    public class MelvinixDataContext : DataContext
    {
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        public MelvinixDataContext() : base(Db.CreateConnection(), mappingSource)
        {
        }

        public Table<Inventory> Inventories { get { return GetTable<Inventory>(); } }
        public Table<InvoiceHeader> InvoiceHeaders { get { return GetTable<InvoiceHeader>(); } }
        public Table<InvoiceLine> InvoiceLines { get { return GetTable<InvoiceLine>(); } }
        public Table<CreditNoteHeader> CreditNoteHeaders { get { return GetTable<CreditNoteHeader>(); } }
        public Table<CreditNoteLine> CreditNoteLines { get { return GetTable<CreditNoteLine>(); } }
        public Table<Customer> Customers { get { return GetTable<Customer>(); } }
        public Table<Supplier> Suppliers { get { return GetTable<Supplier>(); } }
        public Table<SupplierInvoiceHeader> SupplierInvoiceHeaders { get { return GetTable<SupplierInvoiceHeader>(); } }
        public Table<GRVHeader> GRVHeaders { get { return GetTable<GRVHeader>(); } }
        public Table<CCVHeader> CCVHeaders { get { return GetTable<CCVHeader>(); } }
        public Table<Journal> Journals { get { return GetTable<Journal>(); } }
        public Table<SupplierJournal> SupplierJournals { get { return GetTable<SupplierJournal>(); } }
        public Table<StatsInvSuppCust> StatsInvSuppCusts { get { return GetTable<StatsInvSuppCust>(); } }
    }

    [Table(Name = "dbo.Inventory")]
    public class Inventory
    {
        [Column(IsPrimaryKey = true)] public string PartNumber { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? OnHandQty { get; set; }
        [Column] public bool? NonStockItem { get; set; }
        [Column] public double? LastReceivedCost { get; set; }
        [Column] public DateTime? LastReceivedDate { get; set; }
    }

    [Table(Name = "dbo.InvoiceHeader")]
    public class InvoiceHeader
    {
        [Column(IsPrimaryKey = true)] public string InvoiceNumber { get; set; }
        [Column] public DateTime? ClosedDate { get; set; }
        [Column] public bool? TransactionClosed { get; set; }
        [Column] public bool? Cancelled { get; set; }
        [Column] public bool? IsWholesale { get; set; }
    }

    [Table(Name = "dbo.InvoiceLine")]
    public class InvoiceLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ILineID { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public double? Discounted_Total { get; set; }
        [Column] public double? TAX { get; set; }
        [Column] public double? LastReceivedCost { get; set; }
    }

    [Table(Name = "dbo.CreditNoteHeader")]
    public class CreditNoteHeader
    {
        [Column(IsPrimaryKey = true)] public string CreditNoteNumber { get; set; }
        [Column] public DateTime CreditNoteDate { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public bool? IsWholeSale { get; set; }
    }

    [Table(Name = "dbo.CreditNoteLine")]
    public class CreditNoteLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CNLineID { get; set; }
        [Column] public string CreditNoteNumber { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public decimal? CreditQty { get; set; }
        [Column] public double? TAX { get; set; }
        [Column] public double? Total { get; set; }
    }

    [Table(Name = "dbo.Customer")]
    public class Customer
    {
        [Column(IsPrimaryKey = true)] public string CustomerNumber { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomertFirstName { get; set; }
    }

    [Table(Name = "dbo.Supplier")]
    public class Supplier
    {
        [Column(IsPrimaryKey = true)] public string SupplierNumber { get; set; }
        [Column] public string SupplierName { get; set; }
    }

    [Table(Name = "dbo.SupplierInvoiceHeader")]
    public class SupplierInvoiceHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string SupplierInvoiceNumber { get; set; }
    }

    [Table(Name = "dbo.GRVHeader")]
    public class GRVHeader
    {
        [Column(IsPrimaryKey = true)] public string GRVNumber { get; set; }
    }

    [Table(Name = "dbo.CCVHeader")]
    public class CCVHeader
    {
        [Column(IsPrimaryKey = true)] public string CCVNumber { get; set; }
    }

    [Table(Name = "dbo.JOURNAL")]
    public class Journal
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int JournalKey { get; set; }
        [Column] public string Client { get; set; }
        [Column] public DateTime? JournalDate { get; set; }
        [Column] public string JournalDesc { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public double? Amount { get; set; }
    }

    [Table(Name = "dbo.SupplierJournal")]
    public class SupplierJournal
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int JournalKey { get; set; }
        [Column] public string Supplier { get; set; }
        [Column] public DateTime? JournalDate { get; set; }
        [Column] public DateTime? InvDate { get; set; }
        [Column] public string JournalDesc { get; set; }
        [Column] public string Reference { get; set; }
        [Column] public double? Amount { get; set; }
    }

    [Table(Name = "dbo.StatsInvSuppCust")]
    public class StatsInvSuppCust
    {
        [Column(IsPrimaryKey = true)] public DateTime TransDate { get; set; }
        [Column] public double InvStockVal { get; set; }
        [Column] public double CustAgeing { get; set; }
        [Column] public double SuppAgeing { get; set; }
    }
}
