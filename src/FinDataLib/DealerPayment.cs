/*
 * Maps one row of dbo.DealerPayments, a payment made to a dealer. Only the identity key and the
 * DealerID link are mapped, since no code reads any other column. The DealerID column and the
 * DealerInfo association describe the same link: setting the association rewrites DealerID and
 * keeps the dealer's DealerPayments collection in step, while DealerID on its own is locked once a
 * dealer is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DealerPayments")]
	public class DealerPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DealerID;
		
		/// <summary>
		/// Each EntityRef starts empty; once LINQ to SQL loads it or code assigns it,
		/// HasLoadedOrAssignedValue turns true and the setter of its key column starts refusing
		/// direct changes.
		/// </summary>
		private EntityRef<DealerInfo> _DealerInfo;

		public DealerPayment()
		{
			this._DealerInfo = default(EntityRef<DealerInfo>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerID", DbType="Int NOT NULL")]
		public int DealerID
		{
			get
			{
				return this._DealerID;
			}
			set
			{
				if ((this._DealerID != value))
				{
					// With the DealerInfo row already loaded or assigned, a bare key change would
					// disagree with it, so this throws; assign DealerInfo instead.
					if (this._DealerInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DealerID = value;
					this.SendPropertyChanged("DealerID");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's DealerID to DealerInfo.DealerId; IsForeignKey marks this side as the
		/// one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerPayment", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
		public DealerInfo DealerInfo
		{
			get
			{
				return this._DealerInfo.Entity;
			}
			set
			{
				DealerInfo previousValue = this._DealerInfo.Entity;
				if (((previousValue != value) 
							|| (this._DealerInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row, so a re-entrant call from its detach callback finds nothing to do.
						this._DealerInfo.Entity = null;
						previousValue.DealerPayments.Remove(this);
					}
					this._DealerInfo.Entity = value;
					if ((value != null))
					{
						value.DealerPayments.Add(this);
						// Written to the field directly: the key setter would throw now that the
						// reference has a value.
						this._DealerID = value.DealerId;
					}
					else
					{
						this._DealerID = default(int);
					}
					this.SendPropertyChanged("DealerInfo");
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
