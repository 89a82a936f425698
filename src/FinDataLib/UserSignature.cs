/*
 * Maps one row of dbo.UserSignatures, a signature kept for a system administrator (user). Only the
 * identity key and the UserID link are mapped, since no code reads any other column. The UserID
 * column and the SystemAdministrator association describe the same link: setting the association
 * rewrites UserID and keeps the administrator's UserSignatures collection in step, while UserID on
 * its own is locked once an administrator is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserSignatures")]
	public class UserSignature : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _UserID;
		
		/// <summary>
		/// Each EntityRef starts empty; once LINQ to SQL loads it or code assigns it,
		/// HasLoadedOrAssignedValue turns true and the setter of its key column starts refusing
		/// direct changes.
		/// </summary>
		private EntityRef<SystemAdministrator> _SystemAdministrator;

		public UserSignature()
		{
			this._SystemAdministrator = default(EntityRef<SystemAdministrator>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					// With the SystemAdministrator row already loaded or assigned, a bare key
					// change would disagree with it, so this throws; assign SystemAdministrator
					// instead.
					if (this._SystemAdministrator.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's UserID to SystemAdministrator.AdminId; IsForeignKey marks this side as
		/// the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SystemAdministrator_UserSignature", Storage="_SystemAdministrator", ThisKey="UserID", OtherKey="AdminId", IsForeignKey=true)]
		public SystemAdministrator SystemAdministrator
		{
			get
			{
				return this._SystemAdministrator.Entity;
			}
			set
			{
				SystemAdministrator previousValue = this._SystemAdministrator.Entity;
				if (((previousValue != value) 
							|| (this._SystemAdministrator.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row, so a re-entrant call from its detach callback finds nothing to do.
						this._SystemAdministrator.Entity = null;
						previousValue.UserSignatures.Remove(this);
					}
					this._SystemAdministrator.Entity = value;
					if ((value != null))
					{
						value.UserSignatures.Add(this);
						// Written to the field directly: the key setter would throw now that the
						// reference has a value.
						this._UserID = value.AdminId;
					}
					else
					{
						this._UserID = default(int);
					}
					this.SendPropertyChanged("SystemAdministrator");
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
