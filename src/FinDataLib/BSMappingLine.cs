/*
 * Maps one line of a BSMapping rule to dbo.BSMappingLines, holding a description and the MappingID
 * of its rule. Setting BSMapping moves the line from the old rule's BSMappingLines to the new one
 * and copies the rule's ID into MappingID. Writing MappingID directly is refused once that
 * reference has been loaded or assigned.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;


namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BSMappingLines")]
	public class BSMappingLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _MappingID;
		
		private string _Description;

        private EntityRef<BSMapping> _BSMapping;
		
		public BSMappingLine()
		{
			this._BSMapping = default(EntityRef<BSMapping>);
		}
		
		/// <summary>
		/// Identity key filled in by the database on insert and read back through
		/// AutoSync.OnInsert.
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
					// Throws when BSMapping has already been loaded or assigned; change the rule
					// through that property instead.
					if (this._BSMapping.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BSMapping_BSMappingLine", Storage="_BSMapping", ThisKey="MappingID", OtherKey="ID", IsForeignKey=true)]
		public BSMapping BSMapping
		{
			get
			{
				return this._BSMapping.Entity;
			}
			set
			{
				BSMapping previousValue = this._BSMapping.Entity;
				if (((previousValue != value) 
							|| (this._BSMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference before Remove stops the old rule's detach
						// callback, which sets this property to null, from recursing. The later
						// Add likewise finds the reference already set.
						this._BSMapping.Entity = null;
						previousValue.BSMappingLines.Remove(this);
					}
					this._BSMapping.Entity = value;
					if ((value != null))
					{
						value.BSMappingLines.Add(this);
						this._MappingID = value.ID;
					}
					else
					{
						// Without a rule the line holds MappingID 0; a line moved from rule 5 to
						// null ends with 0, not 5.
						this._MappingID = default(int);
					}
					this.SendPropertyChanged("BSMapping");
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
