/*
 * Maps one row of dbo.LBStatement, a statement record kept for a lay-by agreement. Only the
 * identity key and the LayById link are mapped, since no code reads any other column. The LayById
 * column and the LayByAgreement association describe the same link: setting the association
 * rewrites LayById and keeps the agreement's LBStatements collection in step, while LayById on its
 * own is locked once an agreement is loaded or assigned.
 */
#pragma warning disable 1591

namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBStatement")]
	public class LBStatement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _LayById;
		
		/// <summary>
		/// Each EntityRef starts empty; once LINQ to SQL loads it or code assigns it,
		/// HasLoadedOrAssignedValue turns true and the setter of its key column starts refusing
		/// direct changes.
		/// </summary>
		private EntityRef<LayByAgreement> _LayByAgreement;

		public LBStatement()
		{
			this._LayByAgreement = default(EntityRef<LayByAgreement>);
		}
		
		/// <summary>
		/// The database generates this identity on insert and AutoSync.OnInsert reads it back, so a
		/// new object holds 0 until it has been submitted.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayById", DbType="Int NOT NULL")]
		public int LayById
		{
			get
			{
				return this._LayById;
			}
			set
			{
				if ((this._LayById != value))
				{
					// With the LayByAgreement row already loaded or assigned, a bare key change
					// would disagree with it, so this throws; assign LayByAgreement instead.
					if (this._LayByAgreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayById = value;
					this.SendPropertyChanged("LayById");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's LayById to LayByAgreement.LayById; IsForeignKey marks this side as the
		/// one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LBStatement", Storage="_LayByAgreement", ThisKey="LayById", OtherKey="LayById", IsForeignKey=true)]
		public LayByAgreement LayByAgreement
		{
			get
			{
				return this._LayByAgreement.Entity;
			}
			set
			{
				LayByAgreement previousValue = this._LayByAgreement.Entity;
				if (((previousValue != value) 
							|| (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row, so a re-entrant call from its detach callback finds nothing to do.
						this._LayByAgreement.Entity = null;
						previousValue.LBStatements.Remove(this);
					}
					this._LayByAgreement.Entity = value;
					if ((value != null))
					{
						value.LBStatements.Add(this);
						// Written to the field directly: the key setter would throw now that the
						// reference has a value.
						this._LayById = value.LayById;
					}
					else
					{
						this._LayById = default(int);
					}
					this.SendPropertyChanged("LayByAgreement");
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
