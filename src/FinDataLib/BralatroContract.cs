/*
 * Maps one row of dbo.BralatroContracts, a contract as loaded into the Bralatro collection system:
 * client number, initials, surname, employer code, reference, promissory note ID, status, create
 * date, value and instalment amount. clsAgreements.IsInIntContract looks contracts up by client
 * number, reference, promissory ID and status, and InsertIntContract adds them. Column sizes follow
 * the matching BralatroInstallments columns. Each setter skips equal values, raises
 * PropertyChanging, writes the field, then raises PropertyChanged.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BralatroContracts")]
	public class BralatroContract : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _ClientNumber;
		
		private string _Initials;
		
		private string _Surname;
		
		private string _Empl;
		
		private string _Reference;
		
		private string _PromissoryID;
		
		private string _Status;
		
		private System.DateTime _CreateDate;
		
		private double _Value;
		
		private double _InstAmt;

		public BralatroContract()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientNumber", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ClientNumber
		{
			get
			{
				return this._ClientNumber;
			}
			set
			{
				if ((this._ClientNumber != value))
				{
					this.SendPropertyChanging();
					this._ClientNumber = value;
					this.SendPropertyChanged("ClientNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initials", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Initials
		{
			get
			{
				return this._Initials;
			}
			set
			{
				if ((this._Initials != value))
				{
					this.SendPropertyChanging();
					this._Initials = value;
					this.SendPropertyChanged("Initials");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Surname", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string Surname
		{
			get
			{
				return this._Surname;
			}
			set
			{
				if ((this._Surname != value))
				{
					this.SendPropertyChanging();
					this._Surname = value;
					this.SendPropertyChanged("Surname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Empl", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Empl
		{
			get
			{
				return this._Empl;
			}
			set
			{
				if ((this._Empl != value))
				{
					this.SendPropertyChanging();
					this._Empl = value;
					this.SendPropertyChanged("Empl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Reference
		{
			get
			{
				return this._Reference;
			}
			set
			{
				if ((this._Reference != value))
				{
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromissoryID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PromissoryID
		{
			get
			{
				return this._PromissoryID;
			}
			set
			{
				if ((this._PromissoryID != value))
				{
					this.SendPropertyChanging();
					this._PromissoryID = value;
					this.SendPropertyChanged("PromissoryID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// The column is Date, like the Bralatro instalment and history dates, so a time of day is
		/// not kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="Date NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Float NOT NULL")]
		public double Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstAmt", DbType="Float NOT NULL")]
		public double InstAmt
		{
			get
			{
				return this._InstAmt;
			}
			set
			{
				if ((this._InstAmt != value))
				{
					this.SendPropertyChanging();
					this._InstAmt = value;
					this.SendPropertyChanged("InstAmt");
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
