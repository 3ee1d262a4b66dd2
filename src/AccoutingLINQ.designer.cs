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
	/// The accounting side of the program's SQL database: its settings, users, stored journals, bank
	/// statements and their mappings, report figures, and the point-of-sale documents the posting reads.
	/// Some of its row classes stand in their own files (AccUserRight, CreditNoteLine and CCVLine in
	/// AccountDLLLinqToSQL.designer.cs, AccBSMapping, AccBSMappingLine, AccFinReport).
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public partial class AccoutingLINQDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public AccoutingLINQDataContext() : 
				base(Connect(nameof(global::NorlaNo.Properties.Settings.NewDataSQLConnectionString)), mappingSource)
		{
		}
		
		// Opens the Settings connection string of that name: its connectionStrings entry (which
		// Settings.Default reads on .NET, but not on Mono) through the provider the entry names.
		internal static global::System.Data.Common.DbConnection Connect(string setting)
		{
			global::System.Configuration.ConnectionStringSettings entry = global::System.Configuration.ConfigurationManager.ConnectionStrings["NorlaNo.Properties.Settings." + setting];
			global::System.Data.Common.DbConnection connection = global::System.Data.Common.DbProviderFactories.GetFactory(entry.ProviderName).CreateConnection();
			connection.ConnectionString = entry.ConnectionString;
			return connection;
		}
		
		public System.Data.Linq.Table<AccConfig> AccConfigs
		{
			get
			{
				return this.GetTable<AccConfig>();
			}
		}
		
		public System.Data.Linq.Table<AccBankStatement> AccBankStatements
		{
			get
			{
				return this.GetTable<AccBankStatement>();
			}
		}
		
		public System.Data.Linq.Table<AccBSMapping> AccBSMappings
		{
			get
			{
				return this.GetTable<AccBSMapping>();
			}
		}
		
		public System.Data.Linq.Table<AccBSMappingLine> AccBSMappingLines
		{
			get
			{
				return this.GetTable<AccBSMappingLine>();
			}
		}
		
		public System.Data.Linq.Table<AccFinReport> AccFinReports
		{
			get
			{
				return this.GetTable<AccFinReport>();
			}
		}
		
		public System.Data.Linq.Table<AccUserRight> AccUserRights
		{
			get
			{
				return this.GetTable<AccUserRight>();
			}
		}
		
		public System.Data.Linq.Table<ACCStoredData> ACCStoredDatas
		{
			get
			{
				return this.GetTable<ACCStoredData>();
			}
		}
		
		public System.Data.Linq.Table<CCVHeader> CCVHeaders
		{
			get
			{
				return this.GetTable<CCVHeader>();
			}
		}
		
		public System.Data.Linq.Table<CCVLine> CCVLines
		{
			get
			{
				return this.GetTable<CCVLine>();
			}
		}
		
		public System.Data.Linq.Table<CreditNoteHeader> CreditNoteHeaders
		{
			get
			{
				return this.GetTable<CreditNoteHeader>();
			}
		}
		
		public System.Data.Linq.Table<CreditNoteLine> CreditNoteLines
		{
			get
			{
				return this.GetTable<CreditNoteLine>();
			}
		}
		
		public System.Data.Linq.Table<GRVHeader> GRVHeaders
		{
			get
			{
				return this.GetTable<GRVHeader>();
			}
		}
		
		public System.Data.Linq.Table<GRVLine> GRVLines
		{
			get
			{
				return this.GetTable<GRVLine>();
			}
		}
		
		public System.Data.Linq.Table<InvoiceHeader> InvoiceHeaders
		{
			get
			{
				return this.GetTable<InvoiceHeader>();
			}
		}
		
		public System.Data.Linq.Table<InvoiceLine> InvoiceLines
		{
			get
			{
				return this.GetTable<InvoiceLine>();
			}
		}
		
		public System.Data.Linq.Table<Parameter> Parameters
		{
			get
			{
				return this.GetTable<Parameter>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTHeader> TransfersIBTHeaders
		{
			get
			{
				return this.GetTable<TransfersIBTHeader>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTLine> TransfersIBTLines
		{
			get
			{
				return this.GetTable<TransfersIBTLine>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccConfig")]
	public partial class AccConfig
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool AutoProcess { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool BBFCompleted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string CashBankAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool ConfigCompleted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string CreditEFTBankAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string EFTBankAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool EnableBBF { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool EnableBBFVAT { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool EnableGiftCard { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool EnableJournals { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string GCControlAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string GCInventryType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime NOT NULL")]
		public System.DateTime InitialDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool InitialDateSet { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL")]
		public int PostInterval { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL")]
		public int ProcessInterval { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string ServiceCostAccount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string SuspenseAccount { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccBankStatements")]
	public partial class AccBankStatement
	{
		
		private int _ID;
		
		private string _BankAccount;
		
		private string _GLAccount;
		
		private System.DateTime _TransactionDate;
		
		private string _TransactionID;
		
		private string _TransactionReference;
		
		private string _TransactionDescription;
		
		private double _Debit;
		
		private double _Credit;
		
		private double _Balance;
		
		private bool _Reconciled;
		
		private string _ReconReference;
		
		private bool _Mapped;
		
		private int _MappingID;
		
		private EntityRef<AccBSMapping> _AccBSMapping;
		
		public AccBankStatement()
		{
			this._AccBSMapping = default(EntityRef<AccBSMapping>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccount", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string BankAccount
		{
			get
			{
				return this._BankAccount;
			}
			set
			{
				this._BankAccount = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccount", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GLAccount
		{
			get
			{
				return this._GLAccount;
			}
			set
			{
				this._GLAccount = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL")]
		public System.DateTime TransactionDate
		{
			get
			{
				return this._TransactionDate;
			}
			set
			{
				this._TransactionDate = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionID", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string TransactionID
		{
			get
			{
				return this._TransactionID;
			}
			set
			{
				this._TransactionID = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionReference", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TransactionReference
		{
			get
			{
				return this._TransactionReference;
			}
			set
			{
				this._TransactionReference = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDescription", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TransactionDescription
		{
			get
			{
				return this._TransactionDescription;
			}
			set
			{
				this._TransactionDescription = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="Float NOT NULL")]
		public double Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				this._Debit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Float NOT NULL")]
		public double Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				this._Credit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float NOT NULL")]
		public double Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				this._Balance = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reconciled", DbType="Bit NOT NULL")]
		public bool Reconciled
		{
			get
			{
				return this._Reconciled;
			}
			set
			{
				this._Reconciled = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconReference", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ReconReference
		{
			get
			{
				return this._ReconReference;
			}
			set
			{
				this._ReconReference = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mapped", DbType="Bit NOT NULL")]
		public bool Mapped
		{
			get
			{
				return this._Mapped;
			}
			set
			{
				this._Mapped = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MappingID", DbType="Int NOT NULL")]
		public int MappingID
		{
			get
			{
				return this._MappingID;
			}
			set
			{
				if ((this._MappingID != value))
				{
					if (this._AccBSMapping.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this._MappingID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_AccBankStatement", Storage="_AccBSMapping", ThisKey="MappingID", OtherKey="ID", IsForeignKey=true)]
		public AccBSMapping AccBSMapping
		{
			get
			{
				return this._AccBSMapping.Entity;
			}
			set
			{
				AccBSMapping previousValue = this._AccBSMapping.Entity;
				if (((previousValue != value) 
							|| (this._AccBSMapping.HasLoadedOrAssignedValue == false)))
				{
					if ((previousValue != null))
					{
						this._AccBSMapping.Entity = null;
						previousValue.AccBankStatements.Remove(this);
					}
					this._AccBSMapping.Entity = value;
					if ((value != null))
					{
						value.AccBankStatements.Add(this);
						this._MappingID = value.ID;
					}
					else
					{
						this._MappingID = default(int);
					}
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ACCStoredData")]
	public partial class ACCStoredData
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Reference { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary StoredData { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHeader")]
	public partial class InvoiceHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string InvoiceNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CustomerNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> ClosedDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Cancelled { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL")]
		public bool IsWholesale { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> TransactionClosed { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX)")]
		public string Notes { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceLine")]
	public partial class InvoiceLine
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ILineID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string InvoiceNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(255)")]
		public string Description { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Quantity { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> UnitPrice { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Discount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float NOT NULL")]
		public double TAX { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> LastReceivedCost { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CreditNoteHeader")]
	public partial class CreditNoteHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CreditNoteNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string InvoiceNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CustomerNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> CreditNoteDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IsWholesale", DbType="Bit")]
		public System.Nullable<bool> IsWholeSale { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX)")]
		public string Notes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string AddressCode { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVHeader")]
	public partial class GRVHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string GRVNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string SupplierNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliveryDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> DiscountPerc { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX)")]
		public string Notes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string AddressCode { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVLine")]
	public partial class GRVLine
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GLineID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string GRVNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(255)")]
		public string Description { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Qty { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Price { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> Discount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float NOT NULL")]
		public double TAX { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVHeader")]
	public partial class CCVHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CCVNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string SupplierNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime")]
		public System.Nullable<System.DateTime> CCVDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Posted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit")]
		public System.Nullable<bool> Processed { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX)")]
		public string SNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CAddress1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CAddress2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CAddress3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CAddress4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string CAddressCode { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Parameters")]
	public partial class Parameter
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string TradingName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string RegisteredName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string RegistrationNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string VATNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string Address4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string AddressCode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PostalAddress1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PostalAddress2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PostalAddress3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PostalAddress4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PostalAddressCode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(10)")]
		public string TelWorkCode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string TelWorkNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(10)")]
		public string TelFaxCode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string TelFaxNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string TelCellNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(100)")]
		public string EmailAddress { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTHeader")]
	public partial class TransfersIBTHeader
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string IBTNumber { get; set; }
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TransfersIBTLine")]
	public partial class TransfersIBTLine
	{
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string IBTNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(50)")]
		public string PartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Float")]
		public System.Nullable<double> UnitCost { get; set; }
	}
}
#pragma warning restore 1591
