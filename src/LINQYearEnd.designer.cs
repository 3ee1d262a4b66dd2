#pragma warning disable 1591

namespace NorlaNo
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// The year-end side of the same database: customers, suppliers, stock, journals and journal
	/// templates, financial periods and the processing lock. ACCJournal and AccJournalAccount stand in
	/// their own files, the supplier debit notes in frmSuppDebitNote.cs (their tables in
	/// LINQYearEndDebitNotes.cs).
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public partial class LINQYearEndDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public LINQYearEndDataContext() : 
				base(AccoutingLINQDataContext.Connect(nameof(global::NorlaNo.Properties.Settings.NewDataSQLConnectionString)), mappingSource)
		{
		}
		
		public System.Data.Linq.Table<ACCJournal> ACCJournals
		{
			get
			{
				return this.GetTable<ACCJournal>();
			}
		}
		
		public System.Data.Linq.Table<AccJournalAccount> AccJournalAccounts
		{
			get
			{
				return this.GetTable<AccJournalAccount>();
			}
		}
		
		public System.Data.Linq.Table<Code> Codes
		{
			get
			{
				return this.GetTable<Code>();
			}
		}
		
		public System.Data.Linq.Table<CustomerList> CustomerLists
		{
			get
			{
				return this.GetTable<CustomerList>();
			}
		}
		
		public System.Data.Linq.Table<Customer> Customers
		{
			get
			{
				return this.GetTable<Customer>();
			}
		}
		
		public System.Data.Linq.Table<Division> Divisions
		{
			get
			{
				return this.GetTable<Division>();
			}
		}
		
		public System.Data.Linq.Table<FinPeriods> FinPeriods
		{
			get
			{
				return this.GetTable<FinPeriods>();
			}
		}
		
		public System.Data.Linq.Table<Inventory> Inventories
		{
			get
			{
				return this.GetTable<Inventory>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWarehouseList> InventoryWarehouseLists
		{
			get
			{
				return this.GetTable<InventoryWarehouseList>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWarehouse> InventoryWarehouses
		{
			get
			{
				return this.GetTable<InventoryWarehouse>();
			}
		}
		
		public System.Data.Linq.Table<Journal> Journals
		{
			get
			{
				return this.GetTable<Journal>();
			}
		}
		
		public System.Data.Linq.Table<ProcessingLock> ProcessingLocks
		{
			get
			{
				return this.GetTable<ProcessingLock>();
			}
		}
		
		public System.Data.Linq.Table<SupplierInvoiceHeader> SupplierInvoiceHeaders
		{
			get
			{
				return this.GetTable<SupplierInvoiceHeader>();
			}
		}
		
		public System.Data.Linq.Table<SupplierInvoiceLine> SupplierInvoiceLines
		{
			get
			{
				return this.GetTable<SupplierInvoiceLine>();
			}
		}
		
		public System.Data.Linq.Table<SupplierJournal> SupplierJournals
		{
			get
			{
				return this.GetTable<SupplierJournal>();
			}
		}
		
		public System.Data.Linq.Table<SupplierList> SupplierLists
		{
			get
			{
				return this.GetTable<SupplierList>();
			}
		}
		
		public System.Data.Linq.Table<Supplier> Suppliers
		{
			get
			{
				return this.GetTable<Supplier>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Codes")]
	public partial class Code
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CodeType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Code", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Code1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CodeNo1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CodeNo2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CodeNo3 { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Customer")]
	public partial class Customer
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CustomerNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string CustomerName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Initial { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string IdCoNo { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> IsWholesale { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> PrintProformaSerials { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast13 { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerList")]
	public partial class CustomerList
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CustomerNumber { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Supplier")]
	public partial class Supplier
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string SupplierNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string SupplierName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string AccountNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PaymentMethod { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool NonStockSupplier { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> OpenItem { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> BalanceLast13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast13 { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierList")]
	public partial class SupplierList
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierNumber { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Divisions")]
	public partial class Division
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> IsActive { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FinPeriods")]
	public partial class FinPeriods
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> LastYearEnd { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Inventory")]
	public partial class Inventory
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(255)")]
		public string Description { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Barcode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string InventoryGroup { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string TaxType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Supplier { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> UnitPrice { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> LastReceivedCost { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> OnHandQty { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Active { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Deleted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> LabourItem { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> NonStockItem { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWarehouse")]
	public partial class InventoryWarehouse
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string WareHouse { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> CostThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> AmtSellThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyAdjustThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtyBuyLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellThis13 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> QtySellLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> ReceivedLast12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesThis12 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast01 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast02 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast03 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast04 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast05 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast06 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast07 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast08 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast09 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast10 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast11 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> SalesLast12 { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWarehouseList")]
	public partial class InventoryWarehouseList
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WareHouse { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JOURNAL")]
	public partial class Journal
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JournalKey { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Client { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> JournalDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string JournalDesc { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Reference { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string RefInv { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Amount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierJournal")]
	public partial class SupplierJournal
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JournalKey { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Supplier { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> JournalDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> InvDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string JournalDesc { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string JournalType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Reference { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Amount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierInvoiceHeader")]
	public partial class SupplierInvoiceHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierInvoiceNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SupplierName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime NOT NULL")]
		public System.DateTime InvoiceDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DefaultExpenseAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool Posted { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierInvoiceLines")]
	public partial class SupplierInvoiceLine
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL")]
		public int InvoiceID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SupplierInvoiceNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Description { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DefaultExpenseAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float NOT NULL")]
		public double TAX { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float NOT NULL")]
		public double Total { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool Posted { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProcessingLock")]
	public partial class ProcessingLock
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> AccountingUpdate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string AccountingUpdateUser { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> LastAccountingUpdate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> CustomerRefresh { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CustomerRefreshUser { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> LastCustomerRefresh { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> SupplierRefresh { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string SupplierRefreshUser { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> LastSupplierRefreshDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> StatementRun { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string StatementRunUser { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> LastStatementRun { get; set; }
	}
}
#pragma warning restore 1591
