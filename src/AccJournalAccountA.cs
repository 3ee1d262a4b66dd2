/*
 * Maps one row of dbo.AccJournalAccounts to a tracked entity that belongs to at most one
 * ACCJournal through JournalID. Assigning the ACCJournal reference writes JournalID and updates
 * the old and new journals' AccJournalAccounts sets. Those sets call back into the same setter,
 * and it is built so that the nested calls end at once. Scalar setters notify only on a real
 * change.
 */
namespace NorlaNo
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// A GL account linked to an ACCJournal through the nullable JournalID, with a
	/// single-character CD flag.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccJournalAccounts")]
	public class AccJournalAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, with an empty property name, by every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Null means the account belongs to no journal. Clearing ACCJournal sets it back to null.
		/// </summary>
		private System.Nullable<int> _JournalID;
		
		private string _GLAccountName;
		
		private string _GLAccountNo;
		
		private string _CD;
		
		private EntityRef<ACCJournal> _ACCJournal;
		
		public AccJournalAccount()
		{
			// The reference starts unloaded and unassigned, so JournalID stays directly settable
			// until the link is first used.
			this._ACCJournal = default(EntityRef<ACCJournal>);
		}
		
		/// <summary>
		/// The database generates the ID, and AutoSync.OnInsert reads it back after an insert.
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
		/// The SQL Int column allows null, which is why the property is int?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalID", DbType="Int")]
		public System.Nullable<int> JournalID
		{
			get
			{
				return this._JournalID;
			}
			set
			{
				if ((this._JournalID != value))
				{
					// Once the ACCJournal reference is loaded or assigned, JournalID cannot be
					// set directly and this throws. Change the link through ACCJournal.
					if (this._ACCJournal.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JournalID = value;
					this.SendPropertyChanged("JournalID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccountName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLAccountNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// CD holds exactly one character and cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CD", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string CD
		{
			get
			{
				return this._CD;
			}
			set
			{
				if ((this._CD != value))
				{
					this.SendPropertyChanging();
					this._CD = value;
					this.SendPropertyChanged("CD");
				}
			}
		}
		
		/// <summary>
		/// This is the many side of the ACCJournal_AccJournalAccount link, matching JournalID
		/// against the journal's ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ACCJournal_AccJournalAccount", Storage="_ACCJournal", ThisKey="JournalID", OtherKey="ID", IsForeignKey=true)]
		public ACCJournal ACCJournal
		{
			get
			{
				return this._ACCJournal.Entity;
			}
			set
			{
				ACCJournal previousValue = this._ACCJournal.Entity;
				// The second test makes the first assignment count even when it is null or equals
				// the current value, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._ACCJournal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove, so when the journal's detach
						// callback assigns null back here, the setter finds nothing to change and
						// returns.
						this._ACCJournal.Entity = null;
						previousValue.AccJournalAccounts.Remove(this);
					}
					this._ACCJournal.Entity = value;
					if ((value != null))
					{
						// Add runs the journal's attach callback, which assigns the same journal
						// here again; that nested call does nothing because the entity already
						// matches.
						value.AccJournalAccounts.Add(this);
						// The key is written straight to the field, bypassing the guarded setter.
						// For example, a journal with ID 12 sets JournalID to 12.
						this._JournalID = value.ID;
					}
					else
					{
						// Clearing the journal sets JournalID to null rather than 0.
						this._JournalID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ACCJournal");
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
				// A new argument object carries the property name on every call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	#pragma warning restore 1591
}
