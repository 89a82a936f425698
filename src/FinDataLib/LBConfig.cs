/*
 * Maps the single kind of row in dbo.LBConfig, the settings used with the external collection
 * service, to a change-tracked LINQ to SQL object. It has no associations and no logic beyond its
 * setters. Each setter acts only when the value actually changes: it raises PropertyChanging,
 * writes the field, then raises PropertyChanged with the property's name.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBConfig")]
	public class LBConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		private string _APIKey;
		
		private string _LBSupplierAccount;
		
		private string _LBSupplierName;
		
		private string _LBCustomerAccount;
		
		private double _MinDep;

		private double _MelvinixFee;

		public LBConfig()
		{
		}
		
		/// <summary>
		/// Assigned by the database on insert and copied back by AutoSync.OnInsert. It reads 0 on a
		/// new object before that.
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
		/// Required and unbounded in length. It starts as null on a new object, so an insert fails
		/// unless this is set first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APIKey", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string APIKey
		{
			get
			{
				return this._APIKey;
			}
			set
			{
				if ((this._APIKey != value))
				{
					this.SendPropertyChanging();
					this._APIKey = value;
					this.SendPropertyChanged("APIKey");
				}
			}
		}
		
		/// <summary>
		/// Unlike the key, the supplier and customer account columns allow null; they are capped at
		/// 50 characters, while the supplier name has no cap.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LBSupplierAccount", DbType="NVarChar(50)")]
		public string LBSupplierAccount
		{
			get
			{
				return this._LBSupplierAccount;
			}
			set
			{
				if ((this._LBSupplierAccount != value))
				{
					this.SendPropertyChanging();
					this._LBSupplierAccount = value;
					this.SendPropertyChanged("LBSupplierAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LBSupplierName", DbType="NVarChar(MAX)")]
		public string LBSupplierName
		{
			get
			{
				return this._LBSupplierName;
			}
			set
			{
				if ((this._LBSupplierName != value))
				{
					this.SendPropertyChanging();
					this._LBSupplierName = value;
					this.SendPropertyChanged("LBSupplierName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LBCustomerAccount", DbType="NVarChar(50)")]
		public string LBCustomerAccount
		{
			get
			{
				return this._LBCustomerAccount;
			}
			set
			{
				if ((this._LBCustomerAccount != value))
				{
					this.SendPropertyChanging();
					this._LBCustomerAccount = value;
					this.SendPropertyChanged("LBCustomerAccount");
				}
			}
		}
		
		/// <summary>
		/// MinDep and MelvinixFee are required Float columns. A new object starts them at 0, and
		/// nothing here checks their range or sign.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinDep", DbType="Float NOT NULL")]
		public double MinDep
		{
			get
			{
				return this._MinDep;
			}
			set
			{
				if ((this._MinDep != value))
				{
					this.SendPropertyChanging();
					this._MinDep = value;
					this.SendPropertyChanged("MinDep");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MelvinixFee", DbType="Float NOT NULL")]
		public double MelvinixFee
		{
			get
			{
				return this._MelvinixFee;
			}
			set
			{
				if ((this._MelvinixFee != value))
				{
					this.SendPropertyChanging();
					this._MelvinixFee = value;
					this.SendPropertyChanged("MelvinixFee");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Uses the one static argument with an empty name, so listeners learn that a change is
		/// coming but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the field has been written, once per actual change, never when a setter
		/// receives the value it already holds.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
