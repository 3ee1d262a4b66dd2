#pragma warning disable 1591

namespace NorlaNo
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccUserRights")]
	public partial class AccUserRight : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _UserName;
		
		private string _Password;
		
		private bool _IsActive;
		
		private bool _IsMaster;
		
		private bool _EditGL;
		
		private bool _EditBankAccounts;
		
		private bool _EditInventoryGroupAccounts;
		
		private bool _ProcCashBookTransactions;
		
		private bool _ProcListPayments;
		
		private bool _ProcListReceipts;
		
		private bool _ProcReconCashBook;
		
		private bool _ProcAllocateReceipts;
		
		private bool _ProcAllocatePayments;
		
		private bool _ProcJournals;
		
		private bool _ProcYEJournals;
		
		private bool _ProcImportBankStatements;
		
		private bool _GLAdd;
		
		private bool _GLEdit;
		
		private bool _GLDelete;
		
		private bool _GLView;
		
		private bool _RepBalanceSheet;
		
		private bool _RepGL;
		
		private bool _RepIncomeStatement;
		
		private bool _RepTaxReport;
		
		private bool _RepTrialBalance;
		
		private bool _RepCSV;
		
		private bool _OptionsSysConfig;
		
		private bool _OptionsAccounts;
		
		private bool _OptionsCompanyInfo;
		
		private bool _OptionsUsers;
		
		private bool _AllowProcessing;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnPasswordChanging(string value);
    partial void OnPasswordChanged();
    partial void OnIsActiveChanging(bool value);
    partial void OnIsActiveChanged();
    partial void OnIsMasterChanging(bool value);
    partial void OnIsMasterChanged();
    partial void OnEditGLChanging(bool value);
    partial void OnEditGLChanged();
    partial void OnEditBankAccountsChanging(bool value);
    partial void OnEditBankAccountsChanged();
    partial void OnEditInventoryGroupAccountsChanging(bool value);
    partial void OnEditInventoryGroupAccountsChanged();
    partial void OnProcCashBookTransactionsChanging(bool value);
    partial void OnProcCashBookTransactionsChanged();
    partial void OnProcListPaymentsChanging(bool value);
    partial void OnProcListPaymentsChanged();
    partial void OnProcListReceiptsChanging(bool value);
    partial void OnProcListReceiptsChanged();
    partial void OnProcReconCashBookChanging(bool value);
    partial void OnProcReconCashBookChanged();
    partial void OnProcAllocateReceiptsChanging(bool value);
    partial void OnProcAllocateReceiptsChanged();
    partial void OnProcAllocatePaymentsChanging(bool value);
    partial void OnProcAllocatePaymentsChanged();
    partial void OnProcJournalsChanging(bool value);
    partial void OnProcJournalsChanged();
    partial void OnProcYEJournalsChanging(bool value);
    partial void OnProcYEJournalsChanged();
    partial void OnProcImportBankStatementsChanging(bool value);
    partial void OnProcImportBankStatementsChanged();
    partial void OnGLAddChanging(bool value);
    partial void OnGLAddChanged();
    partial void OnGLEditChanging(bool value);
    partial void OnGLEditChanged();
    partial void OnGLDeleteChanging(bool value);
    partial void OnGLDeleteChanged();
    partial void OnGLViewChanging(bool value);
    partial void OnGLViewChanged();
    partial void OnRepBalanceSheetChanging(bool value);
    partial void OnRepBalanceSheetChanged();
    partial void OnRepGLChanging(bool value);
    partial void OnRepGLChanged();
    partial void OnRepIncomeStatementChanging(bool value);
    partial void OnRepIncomeStatementChanged();
    partial void OnRepTaxReportChanging(bool value);
    partial void OnRepTaxReportChanged();
    partial void OnRepTrialBalanceChanging(bool value);
    partial void OnRepTrialBalanceChanged();
    partial void OnRepCSVChanging(bool value);
    partial void OnRepCSVChanged();
    partial void OnOptionsSysConfigChanging(bool value);
    partial void OnOptionsSysConfigChanged();
    partial void OnOptionsAccountsChanging(bool value);
    partial void OnOptionsAccountsChanged();
    partial void OnOptionsCompanyInfoChanging(bool value);
    partial void OnOptionsCompanyInfoChanged();
    partial void OnOptionsUsersChanging(bool value);
    partial void OnOptionsUsersChanged();
    partial void OnAllowProcessingChanging(bool value);
    partial void OnAllowProcessingChanged();
    #endregion
		
    public AccUserRight()
		{
			OnCreated();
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
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.OnPasswordChanging(value);
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
					this.OnPasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMaster", DbType="Bit NOT NULL")]
		public bool IsMaster
		{
			get
			{
				return this._IsMaster;
			}
			set
			{
				if ((this._IsMaster != value))
				{
					this.OnIsMasterChanging(value);
					this.SendPropertyChanging();
					this._IsMaster = value;
					this.SendPropertyChanged("IsMaster");
					this.OnIsMasterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditGL", DbType="Bit NOT NULL")]
		public bool EditGL
		{
			get
			{
				return this._EditGL;
			}
			set
			{
				if ((this._EditGL != value))
				{
					this.OnEditGLChanging(value);
					this.SendPropertyChanging();
					this._EditGL = value;
					this.SendPropertyChanged("EditGL");
					this.OnEditGLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditBankAccounts", DbType="Bit NOT NULL")]
		public bool EditBankAccounts
		{
			get
			{
				return this._EditBankAccounts;
			}
			set
			{
				if ((this._EditBankAccounts != value))
				{
					this.OnEditBankAccountsChanging(value);
					this.SendPropertyChanging();
					this._EditBankAccounts = value;
					this.SendPropertyChanged("EditBankAccounts");
					this.OnEditBankAccountsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditInventoryGroupAccounts", DbType="Bit NOT NULL")]
		public bool EditInventoryGroupAccounts
		{
			get
			{
				return this._EditInventoryGroupAccounts;
			}
			set
			{
				if ((this._EditInventoryGroupAccounts != value))
				{
					this.OnEditInventoryGroupAccountsChanging(value);
					this.SendPropertyChanging();
					this._EditInventoryGroupAccounts = value;
					this.SendPropertyChanged("EditInventoryGroupAccounts");
					this.OnEditInventoryGroupAccountsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcCashBookTransactions", DbType="Bit NOT NULL")]
		public bool ProcCashBookTransactions
		{
			get
			{
				return this._ProcCashBookTransactions;
			}
			set
			{
				if ((this._ProcCashBookTransactions != value))
				{
					this.OnProcCashBookTransactionsChanging(value);
					this.SendPropertyChanging();
					this._ProcCashBookTransactions = value;
					this.SendPropertyChanged("ProcCashBookTransactions");
					this.OnProcCashBookTransactionsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcListPayments", DbType="Bit NOT NULL")]
		public bool ProcListPayments
		{
			get
			{
				return this._ProcListPayments;
			}
			set
			{
				if ((this._ProcListPayments != value))
				{
					this.OnProcListPaymentsChanging(value);
					this.SendPropertyChanging();
					this._ProcListPayments = value;
					this.SendPropertyChanged("ProcListPayments");
					this.OnProcListPaymentsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcListReceipts", DbType="Bit NOT NULL")]
		public bool ProcListReceipts
		{
			get
			{
				return this._ProcListReceipts;
			}
			set
			{
				if ((this._ProcListReceipts != value))
				{
					this.OnProcListReceiptsChanging(value);
					this.SendPropertyChanging();
					this._ProcListReceipts = value;
					this.SendPropertyChanged("ProcListReceipts");
					this.OnProcListReceiptsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcReconCashBook", DbType="Bit NOT NULL")]
		public bool ProcReconCashBook
		{
			get
			{
				return this._ProcReconCashBook;
			}
			set
			{
				if ((this._ProcReconCashBook != value))
				{
					this.OnProcReconCashBookChanging(value);
					this.SendPropertyChanging();
					this._ProcReconCashBook = value;
					this.SendPropertyChanged("ProcReconCashBook");
					this.OnProcReconCashBookChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcAllocateReceipts", DbType="Bit NOT NULL")]
		public bool ProcAllocateReceipts
		{
			get
			{
				return this._ProcAllocateReceipts;
			}
			set
			{
				if ((this._ProcAllocateReceipts != value))
				{
					this.OnProcAllocateReceiptsChanging(value);
					this.SendPropertyChanging();
					this._ProcAllocateReceipts = value;
					this.SendPropertyChanged("ProcAllocateReceipts");
					this.OnProcAllocateReceiptsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcAllocatePayments", DbType="Bit NOT NULL")]
		public bool ProcAllocatePayments
		{
			get
			{
				return this._ProcAllocatePayments;
			}
			set
			{
				if ((this._ProcAllocatePayments != value))
				{
					this.OnProcAllocatePaymentsChanging(value);
					this.SendPropertyChanging();
					this._ProcAllocatePayments = value;
					this.SendPropertyChanged("ProcAllocatePayments");
					this.OnProcAllocatePaymentsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcJournals", DbType="Bit NOT NULL")]
		public bool ProcJournals
		{
			get
			{
				return this._ProcJournals;
			}
			set
			{
				if ((this._ProcJournals != value))
				{
					this.OnProcJournalsChanging(value);
					this.SendPropertyChanging();
					this._ProcJournals = value;
					this.SendPropertyChanged("ProcJournals");
					this.OnProcJournalsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcYEJournals", DbType="Bit NOT NULL")]
		public bool ProcYEJournals
		{
			get
			{
				return this._ProcYEJournals;
			}
			set
			{
				if ((this._ProcYEJournals != value))
				{
					this.OnProcYEJournalsChanging(value);
					this.SendPropertyChanging();
					this._ProcYEJournals = value;
					this.SendPropertyChanged("ProcYEJournals");
					this.OnProcYEJournalsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcImportBankStatements", DbType="Bit NOT NULL")]
		public bool ProcImportBankStatements
		{
			get
			{
				return this._ProcImportBankStatements;
			}
			set
			{
				if ((this._ProcImportBankStatements != value))
				{
					this.OnProcImportBankStatementsChanging(value);
					this.SendPropertyChanging();
					this._ProcImportBankStatements = value;
					this.SendPropertyChanged("ProcImportBankStatements");
					this.OnProcImportBankStatementsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAdd", DbType="Bit NOT NULL")]
		public bool GLAdd
		{
			get
			{
				return this._GLAdd;
			}
			set
			{
				if ((this._GLAdd != value))
				{
					this.OnGLAddChanging(value);
					this.SendPropertyChanging();
					this._GLAdd = value;
					this.SendPropertyChanged("GLAdd");
					this.OnGLAddChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLEdit", DbType="Bit NOT NULL")]
		public bool GLEdit
		{
			get
			{
				return this._GLEdit;
			}
			set
			{
				if ((this._GLEdit != value))
				{
					this.OnGLEditChanging(value);
					this.SendPropertyChanging();
					this._GLEdit = value;
					this.SendPropertyChanged("GLEdit");
					this.OnGLEditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLDelete", DbType="Bit NOT NULL")]
		public bool GLDelete
		{
			get
			{
				return this._GLDelete;
			}
			set
			{
				if ((this._GLDelete != value))
				{
					this.OnGLDeleteChanging(value);
					this.SendPropertyChanging();
					this._GLDelete = value;
					this.SendPropertyChanged("GLDelete");
					this.OnGLDeleteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLView", DbType="Bit NOT NULL")]
		public bool GLView
		{
			get
			{
				return this._GLView;
			}
			set
			{
				if ((this._GLView != value))
				{
					this.OnGLViewChanging(value);
					this.SendPropertyChanging();
					this._GLView = value;
					this.SendPropertyChanged("GLView");
					this.OnGLViewChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepBalanceSheet", DbType="Bit NOT NULL")]
		public bool RepBalanceSheet
		{
			get
			{
				return this._RepBalanceSheet;
			}
			set
			{
				if ((this._RepBalanceSheet != value))
				{
					this.OnRepBalanceSheetChanging(value);
					this.SendPropertyChanging();
					this._RepBalanceSheet = value;
					this.SendPropertyChanged("RepBalanceSheet");
					this.OnRepBalanceSheetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepGL", DbType="Bit NOT NULL")]
		public bool RepGL
		{
			get
			{
				return this._RepGL;
			}
			set
			{
				if ((this._RepGL != value))
				{
					this.OnRepGLChanging(value);
					this.SendPropertyChanging();
					this._RepGL = value;
					this.SendPropertyChanged("RepGL");
					this.OnRepGLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepIncomeStatement", DbType="Bit NOT NULL")]
		public bool RepIncomeStatement
		{
			get
			{
				return this._RepIncomeStatement;
			}
			set
			{
				if ((this._RepIncomeStatement != value))
				{
					this.OnRepIncomeStatementChanging(value);
					this.SendPropertyChanging();
					this._RepIncomeStatement = value;
					this.SendPropertyChanged("RepIncomeStatement");
					this.OnRepIncomeStatementChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepTaxReport", DbType="Bit NOT NULL")]
		public bool RepTaxReport
		{
			get
			{
				return this._RepTaxReport;
			}
			set
			{
				if ((this._RepTaxReport != value))
				{
					this.OnRepTaxReportChanging(value);
					this.SendPropertyChanging();
					this._RepTaxReport = value;
					this.SendPropertyChanged("RepTaxReport");
					this.OnRepTaxReportChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepTrialBalance", DbType="Bit NOT NULL")]
		public bool RepTrialBalance
		{
			get
			{
				return this._RepTrialBalance;
			}
			set
			{
				if ((this._RepTrialBalance != value))
				{
					this.OnRepTrialBalanceChanging(value);
					this.SendPropertyChanging();
					this._RepTrialBalance = value;
					this.SendPropertyChanged("RepTrialBalance");
					this.OnRepTrialBalanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepCSV", DbType="Bit NOT NULL")]
		public bool RepCSV
		{
			get
			{
				return this._RepCSV;
			}
			set
			{
				if ((this._RepCSV != value))
				{
					this.OnRepCSVChanging(value);
					this.SendPropertyChanging();
					this._RepCSV = value;
					this.SendPropertyChanged("RepCSV");
					this.OnRepCSVChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionsSysConfig", DbType="Bit NOT NULL")]
		public bool OptionsSysConfig
		{
			get
			{
				return this._OptionsSysConfig;
			}
			set
			{
				if ((this._OptionsSysConfig != value))
				{
					this.OnOptionsSysConfigChanging(value);
					this.SendPropertyChanging();
					this._OptionsSysConfig = value;
					this.SendPropertyChanged("OptionsSysConfig");
					this.OnOptionsSysConfigChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionsAccounts", DbType="Bit NOT NULL")]
		public bool OptionsAccounts
		{
			get
			{
				return this._OptionsAccounts;
			}
			set
			{
				if ((this._OptionsAccounts != value))
				{
					this.OnOptionsAccountsChanging(value);
					this.SendPropertyChanging();
					this._OptionsAccounts = value;
					this.SendPropertyChanged("OptionsAccounts");
					this.OnOptionsAccountsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionsCompanyInfo", DbType="Bit NOT NULL")]
		public bool OptionsCompanyInfo
		{
			get
			{
				return this._OptionsCompanyInfo;
			}
			set
			{
				if ((this._OptionsCompanyInfo != value))
				{
					this.OnOptionsCompanyInfoChanging(value);
					this.SendPropertyChanging();
					this._OptionsCompanyInfo = value;
					this.SendPropertyChanged("OptionsCompanyInfo");
					this.OnOptionsCompanyInfoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionsUsers", DbType="Bit NOT NULL")]
		public bool OptionsUsers
		{
			get
			{
				return this._OptionsUsers;
			}
			set
			{
				if ((this._OptionsUsers != value))
				{
					this.OnOptionsUsersChanging(value);
					this.SendPropertyChanging();
					this._OptionsUsers = value;
					this.SendPropertyChanged("OptionsUsers");
					this.OnOptionsUsersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowProcessing", DbType="Bit NOT NULL")]
		public bool AllowProcessing
		{
			get
			{
				return this._AllowProcessing;
			}
			set
			{
				if ((this._AllowProcessing != value))
				{
					this.OnAllowProcessingChanging(value);
					this.SendPropertyChanging();
					this._AllowProcessing = value;
					this.SendPropertyChanged("AllowProcessing");
					this.OnAllowProcessingChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CreditNoteLine")]
	public partial class CreditNoteLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CNLineID;
		
		private string _CreditNoteNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<double> _InvoiceQty;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _Unit_Price;
		
		private System.Nullable<double> _Total;
		
		private System.Nullable<decimal> _CreditQty;
		
		private string _Warehouse;
		
		private string _Serialnumber;
		
		private double _TAX;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCNLineIDChanging(int value);
    partial void OnCNLineIDChanged();
    partial void OnCreditNoteNumberChanging(string value);
    partial void OnCreditNoteNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnInvoiceQtyChanging(System.Nullable<double> value);
    partial void OnInvoiceQtyChanged();
    partial void OnQuantityChanging(System.Nullable<double> value);
    partial void OnQuantityChanged();
    partial void OnUnit_PriceChanging(System.Nullable<double> value);
    partial void OnUnit_PriceChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnCreditQtyChanging(System.Nullable<decimal> value);
    partial void OnCreditQtyChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnSerialnumberChanging(string value);
    partial void OnSerialnumberChanged();
    partial void OnTAXChanging(double value);
    partial void OnTAXChanged();
    #endregion
		
    public CreditNoteLine()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CNLineID
		{
			get
			{
				return this._CNLineID;
			}
			set
			{
				if ((this._CNLineID != value))
				{
					this.OnCNLineIDChanging(value);
					this.SendPropertyChanging();
					this._CNLineID = value;
					this.SendPropertyChanged("CNLineID");
					this.OnCNLineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteNumber", DbType="NVarChar(50)")]
		public string CreditNoteNumber
		{
			get
			{
				return this._CreditNoteNumber;
			}
			set
			{
				if ((this._CreditNoteNumber != value))
				{
					this.OnCreditNoteNumberChanging(value);
					this.SendPropertyChanging();
					this._CreditNoteNumber = value;
					this.SendPropertyChanged("CreditNoteNumber");
					this.OnCreditNoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(50)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Float")]
		public System.Nullable<double> InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				if ((this._InvoiceQty != value))
				{
					this.OnInvoiceQtyChanging(value);
					this.SendPropertyChanging();
					this._InvoiceQty = value;
					this.SendPropertyChanged("InvoiceQty");
					this.OnInvoiceQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Unit Price]", Storage="_Unit_Price", DbType="Float")]
		public System.Nullable<double> Unit_Price
		{
			get
			{
				return this._Unit_Price;
			}
			set
			{
				if ((this._Unit_Price != value))
				{
					this.OnUnit_PriceChanging(value);
					this.SendPropertyChanging();
					this._Unit_Price = value;
					this.SendPropertyChanged("Unit_Price");
					this.OnUnit_PriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditQty", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> CreditQty
		{
			get
			{
				return this._CreditQty;
			}
			set
			{
				if ((this._CreditQty != value))
				{
					this.OnCreditQtyChanging(value);
					this.SendPropertyChanging();
					this._CreditQty = value;
					this.SendPropertyChanged("CreditQty");
					this.OnCreditQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serialnumber", DbType="NVarChar(50)")]
		public string Serialnumber
		{
			get
			{
				return this._Serialnumber;
			}
			set
			{
				if ((this._Serialnumber != value))
				{
					this.OnSerialnumberChanging(value);
					this.SendPropertyChanging();
					this._Serialnumber = value;
					this.SendPropertyChanged("Serialnumber");
					this.OnSerialnumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
		public double TAX
		{
			get
			{
				return this._TAX;
			}
			set
			{
				if ((this._TAX != value))
				{
					this.OnTAXChanging(value);
					this.SendPropertyChanging();
					this._TAX = value;
					this.SendPropertyChanged("TAX");
					this.OnTAXChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVLine")]
	public partial class CCVLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CCVLineID;
		
		private string _CCVNumber;
		
		private string _PartNumber;
		
		private string _Description;
		
		private System.Nullable<int> _GRVQty;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<double> _UnitPrice;
		
		private System.Nullable<double> _Total;
		
		private string _WareHouse;
		
		private string _GINNumber;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<bool> _Received;
		
		private string _InventoryType;
		
		private System.Nullable<int> _POQty;
		
		private string _SerialNumber;
		
		private double _TAX;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCCVLineIDChanging(int value);
    partial void OnCCVLineIDChanged();
    partial void OnCCVNumberChanging(string value);
    partial void OnCCVNumberChanged();
    partial void OnPartNumberChanging(string value);
    partial void OnPartNumberChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnGRVQtyChanging(System.Nullable<int> value);
    partial void OnGRVQtyChanged();
    partial void OnQuantityChanging(System.Nullable<double> value);
    partial void OnQuantityChanged();
    partial void OnUnitPriceChanging(System.Nullable<double> value);
    partial void OnUnitPriceChanged();
    partial void OnTotalChanging(System.Nullable<double> value);
    partial void OnTotalChanged();
    partial void OnWareHouseChanging(string value);
    partial void OnWareHouseChanged();
    partial void OnGINNumberChanging(string value);
    partial void OnGINNumberChanged();
    partial void OnDispatchedChanging(System.Nullable<bool> value);
    partial void OnDispatchedChanged();
    partial void OnReceivedChanging(System.Nullable<bool> value);
    partial void OnReceivedChanged();
    partial void OnInventoryTypeChanging(string value);
    partial void OnInventoryTypeChanged();
    partial void OnPOQtyChanging(System.Nullable<int> value);
    partial void OnPOQtyChanged();
    partial void OnSerialNumberChanging(string value);
    partial void OnSerialNumberChanged();
    partial void OnTAXChanging(double value);
    partial void OnTAXChanged();
    #endregion
		
    public CCVLine()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CCVLineID
		{
			get
			{
				return this._CCVLineID;
			}
			set
			{
				if ((this._CCVLineID != value))
				{
					this.OnCCVLineIDChanging(value);
					this.SendPropertyChanging();
					this._CCVLineID = value;
					this.SendPropertyChanged("CCVLineID");
					this.OnCCVLineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CCVNumber
		{
			get
			{
				return this._CCVNumber;
			}
			set
			{
				if ((this._CCVNumber != value))
				{
					this.OnCCVNumberChanging(value);
					this.SendPropertyChanging();
					this._CCVNumber = value;
					this.SendPropertyChanged("CCVNumber");
					this.OnCCVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(50)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVQty", DbType="Int")]
		public System.Nullable<int> GRVQty
		{
			get
			{
				return this._GRVQty;
			}
			set
			{
				if ((this._GRVQty != value))
				{
					this.OnGRVQtyChanging(value);
					this.SendPropertyChanging();
					this._GRVQty = value;
					this.SendPropertyChanged("GRVQty");
					this.OnGRVQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Float")]
		public System.Nullable<double> UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				if ((this._UnitPrice != value))
				{
					this.OnUnitPriceChanging(value);
					this.SendPropertyChanging();
					this._UnitPrice = value;
					this.SendPropertyChanged("UnitPrice");
					this.OnUnitPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
		public System.Nullable<double> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WareHouse", DbType="NVarChar(255)")]
		public string WareHouse
		{
			get
			{
				return this._WareHouse;
			}
			set
			{
				if ((this._WareHouse != value))
				{
					this.OnWareHouseChanging(value);
					this.SendPropertyChanging();
					this._WareHouse = value;
					this.SendPropertyChanged("WareHouse");
					this.OnWareHouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GINNumber", DbType="NVarChar(50)")]
		public string GINNumber
		{
			get
			{
				return this._GINNumber;
			}
			set
			{
				if ((this._GINNumber != value))
				{
					this.OnGINNumberChanging(value);
					this.SendPropertyChanging();
					this._GINNumber = value;
					this.SendPropertyChanged("GINNumber");
					this.OnGINNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispatched", DbType="Bit")]
		public System.Nullable<bool> Dispatched
		{
			get
			{
				return this._Dispatched;
			}
			set
			{
				if ((this._Dispatched != value))
				{
					this.OnDispatchedChanging(value);
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
					this.OnDispatchedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Bit")]
		public System.Nullable<bool> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this.OnReceivedChanging(value);
					this.SendPropertyChanging();
					this._Received = value;
					this.SendPropertyChanged("Received");
					this.OnReceivedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(MAX)")]
		public string InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this.OnInventoryTypeChanging(value);
					this.SendPropertyChanging();
					this._InventoryType = value;
					this.SendPropertyChanged("InventoryType");
					this.OnInventoryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POQty", DbType="Int")]
		public System.Nullable<int> POQty
		{
			get
			{
				return this._POQty;
			}
			set
			{
				if ((this._POQty != value))
				{
					this.OnPOQtyChanging(value);
					this.SendPropertyChanging();
					this._POQty = value;
					this.SendPropertyChanged("POQty");
					this.OnPOQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TAX", DbType="Float NOT NULL")]
		public double TAX
		{
			get
			{
				return this._TAX;
			}
			set
			{
				if ((this._TAX != value))
				{
					this.OnTAXChanging(value);
					this.SendPropertyChanging();
					this._TAX = value;
					this.SendPropertyChanged("TAX");
					this.OnTAXChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
