/*
 * Maps one row of dbo.AccBSMappingLines to a tracked entity that belongs to one AccBSMapping
 * through MappingID. The AccBSMapping reference and MappingID are kept in step. Assigning the
 * reference writes the key, and once the reference is loaded or assigned the key cannot be set
 * directly. All setters notify only when the value actually changes.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccBSMappingLines")]
	public class AccBSMappingLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, with an empty property name, by every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _MappingID;
		
		private string _Description;
		
		private EntityRef<AccBSMapping> _AccBSMapping;
		
		public AccBSMappingLine()
		{
			// The reference starts with nothing loaded or assigned, so MappingID can be set freely
			// until the link is used.
			this._AccBSMapping = default(EntityRef<AccBSMapping>);
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert reads it back after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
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
					// Once the reference is loaded or assigned, a different MappingID throws; the
					// link must then be changed through the AccBSMapping property.
					if (this._AccBSMapping.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MappingID = value;
					this.SendPropertyChanged("MappingID");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccBSMapping_AccBSMappingLine", Storage="_AccBSMapping", ThisKey="MappingID", OtherKey="ID", IsForeignKey=true)]
		public AccBSMapping AccBSMapping
		{
			get
			{
				return this._AccBSMapping.Entity;
			}
			set
			{
				AccBSMapping previousValue = this._AccBSMapping.Entity;
				// The setter still runs when the reference was never loaded or assigned, so even a
				// first assignment of null marks it assigned.
				if (((previousValue != value) 
							|| (this._AccBSMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove, so the old mapping's detach
						// callback finds nothing left to change and its nested call returns at
						// once.
						this._AccBSMapping.Entity = null;
						previousValue.AccBSMappingLines.Remove(this);
					}
					this._AccBSMapping.Entity = value;
					if ((value != null))
					{
						// Add runs the mapping's attach callback, which assigns the same mapping
						// back here; that nested call does nothing because the entity already
						// matches.
						value.AccBSMappingLines.Add(this);
						// The key is copied straight into the field, bypassing the guarded setter.
						// For example, a mapping with ID 4 sets MappingID to 4.
						this._MappingID = value.ID;
					}
					else
					{
						// With no mapping, MappingID falls back to 0.
						this._MappingID = default(int);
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	#pragma warning restore 1591
}
