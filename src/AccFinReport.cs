/*
 * Maps one row of dbo.AccFinReport to a flat tracked entity that has no links to other tables.
 * Each row carries GL account details, a report description and index, a first-day date and an
 * amount. Every setter compares the new value with the stored one. Only when they differ does it
 * raise PropertyChanging, write the field, then raise PropertyChanged.
 */
namespace NorlaNo
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccFinReport")]
	public class AccFinReport : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, with an empty property name, by every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _GLAccountType;
		
		private string _GLAccountName;
		
		private string _GLAccountNo;
		
		private string _ReportDesc;
		
		private int _ReportIndex;
		
		private System.DateTime _FirstDayDate;
		
		private double _Amount;
		
		/// <summary>
		/// Nothing is set up here, so the string fields stay null and the date stays
		/// DateTime.MinValue until assigned.
		/// </summary>
		public AccFinReport()
		{
		}
		
		/// <summary>
		/// The database generates the ID, and AutoSync.OnInsert copies it back once the row is
		/// inserted.
		/// </summary>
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// GLAccountType allows at most 15 characters and cannot be null; GLAccountName below
		/// allows 100 and GLAccountNo allows 20.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccountType", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string GLAccountType
		{
			get
			{
				return this._GLAccountType;
			}
			set
			{
				if ((this._GLAccountType != value))
				{
					this.SendPropertyChanging();
					this._GLAccountType = value;
					this.SendPropertyChanged("GLAccountType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccountName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string GLAccountName
		{
			get
			{
				return this._GLAccountName;
			}
			set
			{
				if ((this._GLAccountName != value))
				{
					this.SendPropertyChanging();
					this._GLAccountName = value;
					this.SendPropertyChanged("GLAccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccountNo", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string GLAccountNo
		{
			get
			{
				return this._GLAccountNo;
			}
			set
			{
				if ((this._GLAccountNo != value))
				{
					this.SendPropertyChanging();
					this._GLAccountNo = value;
					this.SendPropertyChanged("GLAccountNo");
				}
			}
		}
		
		/// <summary>
		/// ReportDesc allows up to 50 characters and cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportDesc", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ReportDesc
		{
			get
			{
				return this._ReportDesc;
			}
			set
			{
				if ((this._ReportDesc != value))
				{
					this.SendPropertyChanging();
					this._ReportDesc = value;
					this.SendPropertyChanged("ReportDesc");
				}
			}
		}
		
		/// <summary>
		/// The setter places no range check on the index, so negative values are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportIndex", DbType="Int NOT NULL")]
		public int ReportIndex
		{
			get
			{
				return this._ReportIndex;
			}
			set
			{
				if ((this._ReportIndex != value))
				{
					this.SendPropertyChanging();
					this._ReportIndex = value;
					this.SendPropertyChanged("ReportIndex");
				}
			}
		}
		
		/// <summary>
		/// The column has the SQL Date type, which keeps only the date part, so any time of day on
		/// the value is not stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstDayDate", DbType="Date NOT NULL")]
		public System.DateTime FirstDayDate
		{
			get
			{
				return this._FirstDayDate;
			}
			set
			{
				if ((this._FirstDayDate != value))
				{
					this.SendPropertyChanging();
					this._FirstDayDate = value;
					this.SendPropertyChanged("FirstDayDate");
				}
			}
		}
		
		/// <summary>
		/// The SQL Float column maps to double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float NOT NULL")]
		public double Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// With double, NaN never equals itself, so assigning NaN while NaN is already
				// stored still raises both events.
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Listeners receive the shared empty-name argument rather than the name of the changing
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the property's name, so PropertyChanged listeners can tell which member was
		/// written.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	#pragma warning restore 1591
}
