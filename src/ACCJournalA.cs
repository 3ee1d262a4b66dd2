/*
 * Maps one row of dbo.ACCJournals to an entity that LINQ to SQL can track, and keeps both of its
 * links consistent from either side. ID is the primary key. It is the key that AccJournalAccounts
 * point at through JournalID, and it is also matched against an AccBSMapping's JournalsID. Every
 * scalar setter does nothing when the value is unchanged; otherwise it raises PropertyChanging
 * before writing and PropertyChanged after. The set callbacks and the reference setters on both
 * classes call each other, so adding to a collection and assigning a reference end in the same
 * state.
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
	/// A journal. It owns its AccJournalAccounts through their JournalID and holds an AccBSMapping
	/// reference keyed from its own ID to the mapping's JournalsID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ACCJournals")]
	public class ACCJournal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is used for every changing notification,
		/// so listeners cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _JournalType;
		
		private string _JournalDescription;
		
		private string _JournalCD;
		
		private bool _CanRemove;
		
		private EntitySet<AccJournalAccount> _AccJournalAccounts;
		
		private EntityRef<AccBSMapping> _AccBSMapping;
		
		public ACCJournal()
		{
			// The set is built with the attach and detach callbacks below, so adding an account to
			// it or removing one also updates that account's own ACCJournal reference.
			this._AccJournalAccounts = new EntitySet<AccJournalAccount>(new Action<AccJournalAccount>(this.attach_AccJournalAccounts), new Action<AccJournalAccount>(this.detach_AccJournalAccounts));
			this._AccBSMapping = default(EntityRef<AccBSMapping>);
		}
		
		/// <summary>
		/// The database generates this value, and AutoSync.OnInsert copies it back into the entity
		/// after an insert.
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
				// Assigning the current value again raises no events and never throws.
				if ((this._ID != value))
				{
					// ID is also ThisKey of the AccBSMapping link, so once that reference is
					// loaded or assigned, a different ID is refused here; it can then only change
					// through the AccBSMapping setter.
					if (this._AccBSMapping.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// Raising changing before the write lets change tracking record the value the
					// field held before.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string JournalType
		{
			get
			{
				return this._JournalType;
			}
			set
			{
				if ((this._JournalType != value))
				{
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDescription", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string JournalDescription
		{
			get
			{
				return this._JournalDescription;
			}
			set
			{
				if ((this._JournalDescription != value))
				{
					this.SendPropertyChanging();
					this._JournalDescription = value;
					this.SendPropertyChanged("JournalDescription");
				}
			}
		}
		
		/// <summary>
		/// The column holds exactly one character and cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalCD", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string JournalCD
		{
			get
			{
				return this._JournalCD;
			}
			set
			{
				if ((this._JournalCD != value))
				{
					this.SendPropertyChanging();
					this._JournalCD = value;
					this.SendPropertyChanged("JournalCD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanRemove", DbType="Bit NOT NULL")]
		public bool CanRemove
		{
			get
			{
				return this._CanRemove;
			}
			set
			{
				if ((this._CanRemove != value))
				{
					this.SendPropertyChanging();
					this._CanRemove = value;
					this.SendPropertyChanged("CanRemove");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ACCJournal_AccJournalAccount", Storage="_AccJournalAccounts", ThisKey="ID", OtherKey="JournalID")]
		public EntitySet<AccJournalAccount> AccJournalAccounts
		{
			get
			{
				return this._AccJournalAccounts;
			}
			set
			{
				// Assign replaces the set's contents with the given accounts.
				this._AccJournalAccounts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_ACCJournal", Storage="_AccBSMapping", ThisKey="ID", OtherKey="JournalsID", IsForeignKey=true)]
		public AccBSMapping AccBSMapping
		{
			get
			{
				return this._AccBSMapping.Entity;
			}
			set
			{
				AccBSMapping previousValue = this._AccBSMapping.Entity;
				// The second test makes the first assignment count even when it is null or equals
				// the current entity, so the reference becomes marked as assigned and the ID is
				// written.
				if (((previousValue != value) 
							|| (this._AccBSMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove, so that when the old mapping's
						// detach callback sets this property to null, the old and new values are
						// both null and the setter returns at once.
						this._AccBSMapping.Entity = null;
						previousValue.ACCJournals.Remove(this);
					}
					this._AccBSMapping.Entity = value;
					if ((value != null))
					{
						// Add runs the mapping's attach callback, which assigns this mapping here
						// again; the entity already matches, so that nested call does nothing.
						value.ACCJournals.Add(this);
						// The field is written directly, so no ID events are raised and the ID
						// setter's check is skipped. For example, a mapping with JournalsID 7
						// gives this journal the ID 7.
						this._ID = value.JournalsID;
					}
					else
					{
						// Clearing the mapping resets the ID to 0.
						this._ID = default(int);
					}
					this.SendPropertyChanged("AccBSMapping");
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
				// A new argument object is made for each call so that it can carry the property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_AccJournalAccounts(AccJournalAccount entity)
		{
			// The journal is marked as changing first. Setting the account's ACCJournal then
			// copies this journal's ID into the account's JournalID.
			this.SendPropertyChanging();
			entity.ACCJournal = this;
		}
		
		private void detach_AccJournalAccounts(AccJournalAccount entity)
		{
			// Setting the account's ACCJournal to null also sets its JournalID back to null.
			this.SendPropertyChanging();
			entity.ACCJournal = null;
		}
	}
	
	#pragma warning restore 1591
}
