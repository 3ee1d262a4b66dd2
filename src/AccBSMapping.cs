/*
 * Maps one row of dbo.AccBSMappings to a tracked entity that owns three collections: bank
 * statements and mapping lines keyed from its ID to their MappingID, and journals keyed from its
 * JournalsID to the journal ID. The setters for ID, Description, CDG, EntityNumber, JournalsID,
 * AccRecordsOnly, EnableAutoFind and AutoFindString follow one pattern: when the value differs,
 * they raise PropertyChanging, write the field, then raise PropertyChanged. Each collection gets
 * attach and detach callbacks in the constructor. Those callbacks keep the child's reference to
 * this mapping in step with membership in the set.
 */
namespace NorlaNo
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccBSMappings")]
	public class AccBSMapping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every changing notification. Its empty property name says nothing about which
		/// member is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Description;
		
		private string _CDG;
		
		private string _EntityNumber;
		
		private int _JournalsID;
		
		private bool _AccRecordsOnly;

		private bool _EnableAutoFind;

		private string _AutoFindString;

		private EntitySet<AccBankStatement> _AccBankStatements;
		
		private EntitySet<AccBSMappingLine> _AccBSMappingLines;
		
		private EntitySet<ACCJournal> _ACCJournals;
		
		public AccBSMapping()
		{
			// Each set receives a pair of callbacks, so Add and Remove on it reach the matching
			// attach or detach method below.
			this._AccBankStatements = new EntitySet<AccBankStatement>(new Action<AccBankStatement>(this.attach_AccBankStatements), new Action<AccBankStatement>(this.detach_AccBankStatements));
			this._AccBSMappingLines = new EntitySet<AccBSMappingLine>(new Action<AccBSMappingLine>(this.attach_AccBSMappingLines), new Action<AccBSMappingLine>(this.detach_AccBSMappingLines));
			this._ACCJournals = new EntitySet<ACCJournal>(new Action<ACCJournal>(this.attach_ACCJournals), new Action<ACCJournal>(this.detach_ACCJournals));
		}
		
		/// <summary>
		/// The database generates the ID, and AutoSync.OnInsert copies it back after an insert.
		/// This setter does not check any loaded collections.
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
		/// Description may be of any length but cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// CDG holds exactly one character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CDG", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string CDG
		{
			get
			{
				return this._CDG;
			}
			set
			{
				if ((this._CDG != value))
				{
					this.SendPropertyChanging();
					this._CDG = value;
					this.SendPropertyChanged("CDG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string EntityNumber
		{
			get
			{
				return this._EntityNumber;
			}
			set
			{
				if ((this._EntityNumber != value))
				{
					this.SendPropertyChanging();
					this._EntityNumber = value;
					this.SendPropertyChanged("EntityNumber");
				}
			}
		}
		
		/// <summary>
		/// This key is matched against ACCJournal.ID for ACCJournals. The setter only stores the
		/// number and does not touch the loaded ACCJournals set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalsID", DbType="Int NOT NULL")]
		public int JournalsID
		{
			get
			{
				return this._JournalsID;
			}
			set
			{
				if ((this._JournalsID != value))
				{
					this.SendPropertyChanging();
					this._JournalsID = value;
					this.SendPropertyChanged("JournalsID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccRecordsOnly", DbType="Bit NOT NULL")]
		public bool AccRecordsOnly
		{
			get
			{
				return this._AccRecordsOnly;
			}
			set
			{
				if ((this._AccRecordsOnly != value))
				{
					this.SendPropertyChanging();
					this._AccRecordsOnly = value;
					this.SendPropertyChanged("AccRecordsOnly");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableAutoFind", DbType="Bit NOT NULL")]
		public bool EnableAutoFind
		{
			get
			{
				return this._EnableAutoFind;
			}
			set
			{
				if ((this._EnableAutoFind != value))
				{
					this.SendPropertyChanging();
					this._EnableAutoFind = value;
					this.SendPropertyChanged("EnableAutoFind");
				}
			}
		}

		/// <summary>
		/// AutoFindString is stored together with EnableAutoFind and cannot be null, even when auto
		/// find is turned off.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoFindString", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AutoFindString
		{
			get
			{
				return this._AutoFindString;
			}
			set
			{
				if ((this._AutoFindString != value))
				{
					this.SendPropertyChanging();
					this._AutoFindString = value;
					this.SendPropertyChanged("AutoFindString");
				}
			}
		}

		/// <summary>
		/// Bank statements belong to this mapping by their MappingID matching this ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_AccBankStatement", Storage="_AccBankStatements", ThisKey="ID", OtherKey="MappingID")]
		public EntitySet<AccBankStatement> AccBankStatements
		{
			get
			{
				return this._AccBankStatements;
			}
			set
			{
				this._AccBankStatements.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_AccBSMappingLine", Storage="_AccBSMappingLines", ThisKey="ID", OtherKey="MappingID")]
		public EntitySet<AccBSMappingLine> AccBSMappingLines
		{
			get
			{
				return this._AccBSMappingLines;
			}
			set
			{
				this._AccBSMappingLines.Assign(value);
			}
		}
		
		/// <summary>
		/// Unlike the two sets above, this link starts from JournalsID rather than ID, so the
		/// journals in it are those whose ID equals JournalsID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_ACCJournal", Storage="_ACCJournals", ThisKey="JournalsID", OtherKey="ID")]
		public EntitySet<ACCJournal> ACCJournals
		{
			get
			{
				return this._ACCJournals;
			}
			set
			{
				// Assign replaces the whole set, and the callbacks run for the journals it removes
				// and adds.
				this._ACCJournals.Assign(value);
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
		
		private void attach_AccBankStatements(AccBankStatement entity)
		{
			// Raises changing on this mapping before handing the statement a reference to it
			// through the statement's own AccBSMapping property.
			this.SendPropertyChanging();
			entity.AccBSMapping = this;
		}
		
		private void detach_AccBankStatements(AccBankStatement entity)
		{
			this.SendPropertyChanging();
			// Removing a statement from the set clears its reference to this mapping.
			entity.AccBSMapping = null;
		}
		
		private void attach_AccBSMappingLines(AccBSMappingLine entity)
		{
			this.SendPropertyChanging();
			// The line's setter then copies this mapping's ID into the line's MappingID.
			entity.AccBSMapping = this;
		}
		
		private void detach_AccBSMappingLines(AccBSMappingLine entity)
		{
			this.SendPropertyChanging();
			// The line's setter then resets its MappingID to 0.
			entity.AccBSMapping = null;
		}
		
		private void attach_ACCJournals(ACCJournal entity)
		{
			this.SendPropertyChanging();
			// The journal's setter then overwrites the journal's ID with this JournalsID. For
			// example, a JournalsID of 7 gives the attached journal the ID 7.
			entity.AccBSMapping = this;
		}
		
		private void detach_ACCJournals(ACCJournal entity)
		{
			this.SendPropertyChanging();
			// Detaching a journal through the set resets that journal's ID to 0.
			entity.AccBSMapping = null;
		}
	}
	
	#pragma warning restore 1591
}
