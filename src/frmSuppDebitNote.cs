/*
 * Supplier data access and the program's entry point. Supp reads the supplier list through LINQ to
 * SQL and rolls one supplier's yearly balance and sales figures forward. The two table classes map
 * debit note headers and lines to SQL Server tables; each raises PropertyChanging before a field
 * is written and PropertyChanged after it, so the data context's change tracker and any bound
 * controls see every edit. Program sets up Windows Forms and DevExpress skinning, then runs the
 * main accounting form until it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Npgsql;
using NpgsqlTypes;

namespace NorlaNo
{
    /// <summary>
    /// Stateless helpers. Each call opens its own data context and disposes it before returning, so
    /// objects returned here are detached from any live context.
    /// </summary>
    public static class Supp
    {
        /// <summary>
        /// Returns every row of dc.SupplierLists sorted by SupplierNumber. ToList runs the query
        /// while the context is still open, so the caller gets a filled list rather than a deferred
        /// query over a disposed context. An empty table gives an empty list, not null.
        /// </summary>
        public static List<SupplierList> GetSuppList()
        {
            try
            {
                // The using block disposes the context on both the return path and the exception
                // path.
                using (var dc = new LINQYearEndDataContext())
                {
                    var ListData = new List<SupplierList>();
                    // SupplierNumber is a string, so the sort is by text, not by number: "S10"
                    // sorts before "S9".
                    ListData = (from Suppliers in dc.SupplierLists
                        orderby Suppliers.SupplierNumber
                        select Suppliers).ToList();
                    return ListData;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged, so
                // callers see the data-layer failure exactly as it happened.
                throw;
            }
        }

        /// <summary>
        /// Year-end roll for one supplier: every This figure is copied into the matching Last
        /// figure, every This figure is then set to zero, and the row is saved. Running it twice in
        /// a row copies the zeros into Last as well, so it must run once per roll.
        /// </summary>
        public static void UpdateSupplier(string _SuppNumber)
        {
            using (var dc = new LINQYearEndDataContext())
            {
                // Matches on an exact SupplierNumber; no other filter is applied.
                var queryMod = from x in dc.Suppliers
                    where x.SupplierNumber == _SuppNumber
                    select x;

                // A supplier with this number must exist. With no match FirstOrDefault gives null,
                // the next line throws NullReferenceException, and nothing is submitted. With
                // several matches, only the first is rolled.
                var dtLine = queryMod.FirstOrDefault();
                // Copy before clearing: each Last slot has to take the This value before that This
                // slot is zeroed, or it would receive 0. Example: BalanceThis05 = 1200.50 becomes
                // BalanceLast05 = 1200.50 and BalanceThis05 = 0.00. Thirteen slots, 01 to 13, are
                // handled.
                dtLine.BalanceLast01 = dtLine.BalanceThis01;
                dtLine.BalanceLast02 = dtLine.BalanceThis02;
                dtLine.BalanceLast03 = dtLine.BalanceThis03;
                dtLine.BalanceLast04 = dtLine.BalanceThis04;
                dtLine.BalanceLast05 = dtLine.BalanceThis05;
                dtLine.BalanceLast06 = dtLine.BalanceThis06;
                dtLine.BalanceLast07 = dtLine.BalanceThis07;
                dtLine.BalanceLast08 = dtLine.BalanceThis08;
                dtLine.BalanceLast09 = dtLine.BalanceThis09;
                dtLine.BalanceLast10 = dtLine.BalanceThis10;
                dtLine.BalanceLast11 = dtLine.BalanceThis11;
                dtLine.BalanceLast12 = dtLine.BalanceThis12;
                dtLine.BalanceLast13 = dtLine.BalanceThis13;
                // Clearing starts only after all thirteen Balance copies are done.
                dtLine.BalanceThis01 = 0.00;
                dtLine.BalanceThis02 = 0.00;
                dtLine.BalanceThis03 = 0.00;
                dtLine.BalanceThis04 = 0.00;
                dtLine.BalanceThis05 = 0.00;
                dtLine.BalanceThis06 = 0.00;
                dtLine.BalanceThis07 = 0.00;
                dtLine.BalanceThis08 = 0.00;
                dtLine.BalanceThis09 = 0.00;
                dtLine.BalanceThis10 = 0.00;
                dtLine.BalanceThis11 = 0.00;
                dtLine.BalanceThis12 = 0.00;
                dtLine.BalanceThis13 = 0.00;

                // The Sales figures follow the same copy-then-clear order as the Balance figures,
                // with the same thirteen slots.
                dtLine.SalesLast01 = dtLine.SalesThis01;
                dtLine.SalesLast02 = dtLine.SalesThis02;
                dtLine.SalesLast03 = dtLine.SalesThis03;
                dtLine.SalesLast04 = dtLine.SalesThis04;
                dtLine.SalesLast05 = dtLine.SalesThis05;
                dtLine.SalesLast06 = dtLine.SalesThis06;
                dtLine.SalesLast07 = dtLine.SalesThis07;
                dtLine.SalesLast08 = dtLine.SalesThis08;
                dtLine.SalesLast09 = dtLine.SalesThis09;
                dtLine.SalesLast10 = dtLine.SalesThis10;
                dtLine.SalesLast11 = dtLine.SalesThis11;
                dtLine.SalesLast12 = dtLine.SalesThis12;
                dtLine.SalesLast13 = dtLine.SalesThis13;
                dtLine.SalesThis01 = 0.00;
                dtLine.SalesThis02 = 0.00;
                dtLine.SalesThis03 = 0.00;
                dtLine.SalesThis04 = 0.00;
                dtLine.SalesThis05 = 0.00;
                dtLine.SalesThis06 = 0.00;
                dtLine.SalesThis07 = 0.00;
                dtLine.SalesThis08 = 0.00;
                dtLine.SalesThis09 = 0.00;
                dtLine.SalesThis10 = 0.00;
                dtLine.SalesThis11 = 0.00;
                dtLine.SalesThis12 = 0.00;
                dtLine.SalesThis13 = 0.00;

                // Sends all the changed columns of this one row in a single update. Without this
                // call the edits are thrown away when the context is disposed.
                dc.SubmitChanges();
            }
        }
    }

    /// <summary>
    /// LINQ to SQL mapping for one debit note header row. Each property writes to the field named
    /// in its Storage setting, and each setter raises PropertyChanging before the write and
    /// PropertyChanged after it, but only when the value really changes.
    /// </summary>
    [Table(Name = "dbo.SupplierDebitNoteHeader")]
    public class SupplierDebitNoteHeader : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name, reused for every PropertyChanging
        /// event, so no new object is created for each change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Backing fields are what LINQ to SQL fills directly when it loads a row (the Storage
        /// settings), so loading a row raises no change events.
        /// </summary>
        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _ByUser;

        private bool _Closed;

        private string _Currency;

        private DateTime _DebitNoteDate;

        private string _DebitNoteNumber;

        private string _DefaultExpenseAccount;

        private double _ExchangeRate;

        private double _Exclusive;

        private double _Inclusive;

        private int _ID;

        private bool _IsInternational;

        private string _Notes;

        private bool _Paid;

        private bool _Posted;

        private int _SupplierInvoiceID;

        private string _SupplierInvoiceNumber;

        private string _SupplierName;

        private string _SupplierNumber;

        private double _VAT;

        private bool _Vatable;

        /// <summary>
        /// Mapped as NOT NULL, so a value must be assigned before the row is inserted.
        /// </summary>
        [Column(Storage = "_Address1", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Address1
        {
            get => _Address1;
            set
            {
                // String != is an ordinal, case-sensitive comparison, so changing "Main St" to
                // "main st" counts as a change and raises both events.
                if (_Address1 != value)
                {
                    // Raised before the field changes, so a listener can still read the old value.
                    SendPropertyChanging();
                    _Address1 = value;
                    // The property name passed here must match the property exactly, or bound
                    // controls will not refresh.
                    SendPropertyChanged("Address1");
                }
            }
        }

        [Column(Storage = "_Address2", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Address2
        {
            get => _Address2;
            set
            {
                if (_Address2 != value)
                {
                    SendPropertyChanging();
                    _Address2 = value;
                    SendPropertyChanged("Address2");
                }
            }
        }

        [Column(Storage = "_Address3", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Address3
        {
            get => _Address3;
            set
            {
                if (_Address3 != value)
                {
                    SendPropertyChanging();
                    _Address3 = value;
                    SendPropertyChanged("Address3");
                }
            }
        }

        [Column(Storage = "_Address4", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Address4
        {
            get => _Address4;
            set
            {
                if (_Address4 != value)
                {
                    SendPropertyChanging();
                    _Address4 = value;
                    SendPropertyChanged("Address4");
                }
            }
        }

        [Column(Storage = "_AddressCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string AddressCode
        {
            get => _AddressCode;
            set
            {
                if (_AddressCode != value)
                {
                    SendPropertyChanging();
                    _AddressCode = value;
                    SendPropertyChanged("AddressCode");
                }
            }
        }

        [Column(Storage = "_ByUser", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string ByUser
        {
            get => _ByUser;
            set
            {
                if (_ByUser != value)
                {
                    SendPropertyChanging();
                    _ByUser = value;
                    SendPropertyChanged("ByUser");
                }
            }
        }

        /// <summary>
        /// The Closed, Paid and Posted flags are plain columns; nothing in this class links them to
        /// each other or to the amounts.
        /// </summary>
        [Column(Storage = "_Closed", DbType = "Bit NOT NULL")]
        public bool Closed
        {
            get => _Closed;
            set
            {
                if (_Closed != value)
                {
                    SendPropertyChanging();
                    _Closed = value;
                    SendPropertyChanged("Closed");
                }
            }
        }

        [Column(Storage = "_Currency", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
        public string Currency
        {
            get => _Currency;
            set
            {
                if (_Currency != value)
                {
                    SendPropertyChanging();
                    _Currency = value;
                    SendPropertyChanged("Currency");
                }
            }
        }

        /// <summary>
        /// DateTime != compares the full value, time part included, so the same date with a
        /// different time still counts as a change.
        /// </summary>
        [Column(Storage = "_DebitNoteDate", DbType = "DateTime NOT NULL")]
        public DateTime DebitNoteDate
        {
            get => _DebitNoteDate;
            set
            {
                if (_DebitNoteDate != value)
                {
                    SendPropertyChanging();
                    _DebitNoteDate = value;
                    SendPropertyChanged("DebitNoteDate");
                }
            }
        }

        [Column(Storage = "_DebitNoteNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DebitNoteNumber
        {
            get => _DebitNoteNumber;
            set
            {
                if (_DebitNoteNumber != value)
                {
                    SendPropertyChanging();
                    _DebitNoteNumber = value;
                    SendPropertyChanged("DebitNoteNumber");
                }
            }
        }

        [Column(Storage = "_DefaultExpenseAccount", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DefaultExpenseAccount
        {
            get => _DefaultExpenseAccount;
            set
            {
                if (_DefaultExpenseAccount != value)
                {
                    SendPropertyChanging();
                    _DefaultExpenseAccount = value;
                    SendPropertyChanged("DefaultExpenseAccount");
                }
            }
        }

        /// <summary>
        /// Stored as a double (SQL Float). Like the other amount columns, it is held exactly as
        /// assigned.
        /// </summary>
        [Column(Storage = "_ExchangeRate", DbType = "Float NOT NULL")]
        public double ExchangeRate
        {
            get => _ExchangeRate;
            set
            {
                if (_ExchangeRate != value)
                {
                    SendPropertyChanging();
                    _ExchangeRate = value;
                    SendPropertyChanged("ExchangeRate");
                }
            }
        }

        /// <summary>
        /// Exclusive, Inclusive and VAT are separate columns that are stored as given; nothing in
        /// this class works one out from the others.
        /// </summary>
        [Column(Storage = "_Exclusive", DbType = "Float NOT NULL")]
        public double Exclusive
        {
            get => _Exclusive;
            set
            {
                if (_Exclusive != value)
                {
                    SendPropertyChanging();
                    _Exclusive = value;
                    SendPropertyChanged("Exclusive");
                }
            }
        }

        [Column(Storage = "_Inclusive", DbType = "Float NOT NULL")]
        public double Inclusive
        {
            get => _Inclusive;
            set
            {
                if (_Inclusive != value)
                {
                    SendPropertyChanging();
                    _Inclusive = value;
                    SendPropertyChanged("Inclusive");
                }
            }
        }

        /// <summary>
        /// The database makes the identity value on insert. AutoSync.OnInsert reads it back into ID
        /// after SubmitChanges, so before the insert ID holds 0 and must not be used as a
        /// reference.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY",
            IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get => _ID;
            set
            {
                if (_ID != value)
                {
                    SendPropertyChanging();
                    _ID = value;
                    SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage = "_IsInternational", DbType = "Bit NOT NULL")]
        public bool IsInternational
        {
            get => _IsInternational;
            set
            {
                if (_IsInternational != value)
                {
                    SendPropertyChanging();
                    _IsInternational = value;
                    SendPropertyChanged("IsInternational");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this NText column out of the optimistic concurrency check. SQL
        /// Server cannot compare ntext values in a WHERE clause, so a concurrent edit to Notes
        /// alone is not detected.
        /// </summary>
        [Column(Storage = "_Notes", DbType = "NText NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Notes
        {
            get => _Notes;
            set
            {
                if (_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                }
            }
        }

        [Column(Storage = "_Paid", DbType = "Bit NOT NULL")]
        public bool Paid
        {
            get => _Paid;
            set
            {
                if (_Paid != value)
                {
                    SendPropertyChanging();
                    _Paid = value;
                    SendPropertyChanged("Paid");
                }
            }
        }

        [Column(Storage = "_Posted", DbType = "Bit NOT NULL")]
        public bool Posted
        {
            get => _Posted;
            set
            {
                if (_Posted != value)
                {
                    SendPropertyChanging();
                    _Posted = value;
                    SendPropertyChanged("Posted");
                }
            }
        }

        /// <summary>
        /// A plain int column with no association mapped here, so nothing in this class loads or
        /// checks the invoice row it names.
        /// </summary>
        [Column(Storage = "_SupplierInvoiceID", DbType = "Int NOT NULL")]
        public int SupplierInvoiceID
        {
            get => _SupplierInvoiceID;
            set
            {
                if (_SupplierInvoiceID != value)
                {
                    SendPropertyChanging();
                    _SupplierInvoiceID = value;
                    SendPropertyChanged("SupplierInvoiceID");
                }
            }
        }

        [Column(Storage = "_SupplierInvoiceNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string SupplierInvoiceNumber
        {
            get => _SupplierInvoiceNumber;
            set
            {
                if (_SupplierInvoiceNumber != value)
                {
                    SendPropertyChanging();
                    _SupplierInvoiceNumber = value;
                    SendPropertyChanged("SupplierInvoiceNumber");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX), unlike the 50-character limit on most other text columns here; longer
        /// values for those columns are rejected when the row is saved, not when the property is
        /// set.
        /// </summary>
        [Column(Storage = "_SupplierName", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string SupplierName
        {
            get => _SupplierName;
            set
            {
                if (_SupplierName != value)
                {
                    SendPropertyChanging();
                    _SupplierName = value;
                    SendPropertyChanged("SupplierName");
                }
            }
        }

        [Column(Storage = "_SupplierNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string SupplierNumber
        {
            get => _SupplierNumber;
            set
            {
                if (_SupplierNumber != value)
                {
                    SendPropertyChanging();
                    _SupplierNumber = value;
                    SendPropertyChanged("SupplierNumber");
                }
            }
        }

        [Column(Storage = "_VAT", DbType = "Float NOT NULL")]
        public double VAT
        {
            get => _VAT;
            set
            {
                if (_VAT != value)
                {
                    SendPropertyChanging();
                    _VAT = value;
                    SendPropertyChanged("VAT");
                }
            }
        }

        [Column(Storage = "_Vatable", DbType = "Bit NOT NULL")]
        public bool Vatable
        {
            get => _Vatable;
            set
            {
                if (_Vatable != value)
                {
                    SendPropertyChanging();
                    _Vatable = value;
                    SendPropertyChanged("Vatable");
                }
            }
        }

        /// <summary>
        /// The LINQ to SQL data context subscribes to this event to learn which entities have been
        /// changed.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work around each notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Checked for null because no one may be subscribed, for example when the object was
            // made with new and never attached to a context.
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            // A new event args object is made for each change because, unlike the changing event,
            // it carries the property name.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Mapping for one debit note line. It uses the same notify-on-real-change pattern as the
    /// header class.
    /// </summary>
    [Table(Name = "dbo.SupplierDebitNoteLines")]
    public class SupplierDebitNoteLine : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This static is separate from the header's, since each class keeps its own.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Both DebitNoteNumber and DebitNoteID are stored on each line; nothing in this class
        /// keeps them in step with a header row.
        /// </summary>
        private string _DebitNoteNumber;

        private int _DebitNoteID;

        private string _DefaultExpenseAccount;

        private string _Description;

        /// <summary>
        /// DebitQuantity and InvoiceQuantity are independent columns; this class applies no rule
        /// between them, such as a limit.
        /// </summary>
        private double _DebitQuantity;

        private double _InvoiceQuantity;

        private int _ID;

        private bool _Posted;

        private string _PartNumber;

        private double _TAX;

        private double _Total;

        /// <summary>
        /// UnitPrice, TAX and Total are stored as assigned; Total is not worked out here from the
        /// quantity and price.
        /// </summary>
        private double _UnitPrice;

        private string _Warehouse;

        [Column(Storage = "_DebitNoteNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DebitNoteNumber
        {
            get => _DebitNoteNumber;
            set
            {
                if (_DebitNoteNumber != value)
                {
                    SendPropertyChanging();
                    _DebitNoteNumber = value;
                    SendPropertyChanged("DebitNoteNumber");
                }
            }
        }

        [Column(Storage = "_DebitNoteID", DbType = "Int NOT NULL")]
        public int DebitNoteID
        {
            get => _DebitNoteID;
            set
            {
                if (_DebitNoteID != value)
                {
                    SendPropertyChanging();
                    _DebitNoteID = value;
                    SendPropertyChanged("DebitNoteID");
                }
            }
        }

        [Column(Storage = "_DefaultExpenseAccount", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string DefaultExpenseAccount
        {
            get => _DefaultExpenseAccount;
            set
            {
                if (_DefaultExpenseAccount != value)
                {
                    SendPropertyChanging();
                    _DefaultExpenseAccount = value;
                    SendPropertyChanged("DefaultExpenseAccount");
                }
            }
        }

        [Column(Storage = "_Description", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string Description
        {
            get => _Description;
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                }
            }
        }

        [Column(Storage = "_DebitQuantity", DbType = "Float NOT NULL")]
        public double DebitQuantity
        {
            get => _DebitQuantity;
            set
            {
                if (_DebitQuantity != value)
                {
                    SendPropertyChanging();
                    _DebitQuantity = value;
                    SendPropertyChanged("DebitQuantity");
                }
            }
        }

        [Column(Storage = "_InvoiceQuantity", DbType = "Float NOT NULL")]
        public double InvoiceQuantity
        {
            get => _InvoiceQuantity;
            set
            {
                if (_InvoiceQuantity != value)
                {
                    SendPropertyChanging();
                    _InvoiceQuantity = value;
                    SendPropertyChanged("InvoiceQuantity");
                }
            }
        }

        /// <summary>
        /// The line's own identity key, made by the database and read back on insert just like the
        /// header's ID.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY",
            IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get => _ID;
            set
            {
                if (_ID != value)
                {
                    SendPropertyChanging();
                    _ID = value;
                    SendPropertyChanged("ID");
                }
            }
        }

        [Column(Storage = "_Posted", DbType = "Bit NOT NULL")]
        public bool Posted
        {
            get => _Posted;
            set
            {
                if (_Posted != value)
                {
                    SendPropertyChanging();
                    _Posted = value;
                    SendPropertyChanged("Posted");
                }
            }
        }

        [Column(Storage = "_PartNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string PartNumber
        {
            get => _PartNumber;
            set
            {
                if (_PartNumber != value)
                {
                    SendPropertyChanging();
                    _PartNumber = value;
                    SendPropertyChanged("PartNumber");
                }
            }
        }

        [Column(Storage = "_TAX", DbType = "Float NOT NULL")]
        public double TAX
        {
            get => _TAX;
            set
            {
                if (_TAX != value)
                {
                    SendPropertyChanging();
                    _TAX = value;
                    SendPropertyChanged("TAX");
                }
            }
        }

        [Column(Storage = "_Total", DbType = "Float NOT NULL")]
        public double Total
        {
            get => _Total;
            set
            {
                if (_Total != value)
                {
                    SendPropertyChanging();
                    _Total = value;
                    SendPropertyChanged("Total");
                }
            }
        }

        [Column(Storage = "_UnitPrice", DbType = "Float NOT NULL")]
        public double UnitPrice
        {
            get => _UnitPrice;
            set
            {
                if (_UnitPrice != value)
                {
                    SendPropertyChanging();
                    _UnitPrice = value;
                    SendPropertyChanged("UnitPrice");
                }
            }
        }

        [Column(Storage = "_Warehouse", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Warehouse
        {
            get => _Warehouse;
            set
            {
                if (_Warehouse != value)
                {
                    SendPropertyChanging();
                    _Warehouse = value;
                    SendPropertyChanged("Warehouse");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same contract as the header: this fires before the field is written, and only when the
        /// value differs.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Application entry point.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both this call and the next must run before any window is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            // Passing false makes controls use GDI-based TextRenderer by default instead of GDI+
            // text drawing.
            Application.SetCompatibleTextRenderingDefault(false);
            // Turns on DevExpress skinning for form borders and title bars, not only for the
            // controls inside them.
            SkinManager.EnableFormSkins();
            // Registers the DevExpress bonus skin library; this must happen before the next line,
            // which picks a skin by name from it.
            BonusSkins.Register();
            // The skin name must match a registered skin exactly.
            UserLookAndFeel.Default.SetSkinStyle("London Liquid Sky");
            // UserName is set from melvinix.PubClass.PUserName in the object initializer, so it is
            // assigned before the form is shown. Run blocks until that form closes, and then Main
            // returns.
            Application.Run(new frmMainAccounting { UserName = melvinix.PubClass.PUserName });
        }
    }
}
