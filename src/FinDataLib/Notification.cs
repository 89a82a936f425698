/*
 * Holds one row of the dbo.Notifications table as an object that reports its own changes. Each
 * column has a private field and a property whose setter acts only when the new value differs: it
 * raises PropertyChanging, writes the field, then raises PropertyChanged with the property's name.
 * The dealer, record and lay-by are plain integer columns with no linked objects, so nothing here
 * checks that they exist. A LINQ to SQL DataContext fills the fields directly from query results
 * and uses the events to learn which rows to update.
 */
#pragma warning disable 1591

namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Notifications")]
	public class Notification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty name is reused for every PropertyChanging event of every
		/// Notification, so a change allocates nothing for it. Listeners learn only that the object
		/// is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private int _DealerID;
		
		private int _RecordID;
		
		private int _LayByID;
		
		private System.DateTime _DateCreate;
		
		private string _CreatedBy;
		
		private double _Amount;
		
		private int _NotificationType;
		
		private bool _Attended;
		
		private string _AttendedBy;
		
		private System.DateTime _DateFinalized;

		public Notification()
		{
		}
		
		/// <summary>
		/// The database assigns this identity on insert, and AutoSync.OnInsert copies it back
		/// afterwards. A value set before insert does not choose the key, and a new object reads 0
		/// until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// An equal value raises no events, so reassigning the current value never marks
				// the row as changed.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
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
					this.SendPropertyChanging();
					this._DealerID = value;
					this.SendPropertyChanged("DealerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", DbType="Int NOT NULL")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayByID", DbType="Int NOT NULL")]
		public int LayByID
		{
			get
			{
				return this._LayByID;
			}
			set
			{
				if ((this._LayByID != value))
				{
					this.SendPropertyChanging();
					this._LayByID = value;
					this.SendPropertyChanged("LayByID");
				}
			}
		}
		
		/// <summary>
		/// A new object holds DateTime.MinValue here, which is earlier than a SQL Server DateTime
		/// column can store. A real value must be set before the row is submitted, and the same
		/// holds for DateFinalized.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreate", DbType="DateTime NOT NULL")]
		public System.DateTime DateCreate
		{
			get
			{
				return this._DateCreate;
			}
			set
			{
				if ((this._DateCreate != value))
				{
					this.SendPropertyChanging();
					this._DateCreate = value;
					this.SendPropertyChanged("DateCreate");
				}
			}
		}
		
		/// <summary>
		/// The setter checks neither null nor length. A new object holds null here, so this and
		/// AttendedBy need non-null values of at most 20 characters before submit, as both columns
		/// are NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float NOT NULL")]
		public double Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationType", DbType="Int NOT NULL")]
		public int NotificationType
		{
			get
			{
				return this._NotificationType;
			}
			set
			{
				if ((this._NotificationType != value))
				{
					this.SendPropertyChanging();
					this._NotificationType = value;
					this.SendPropertyChanged("NotificationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attended", DbType="Bit NOT NULL")]
		public bool Attended
		{
			get
			{
				return this._Attended;
			}
			set
			{
				if ((this._Attended != value))
				{
					this.SendPropertyChanging();
					this._Attended = value;
					this.SendPropertyChanged("Attended");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendedBy", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string AttendedBy
		{
			get
			{
				return this._AttendedBy;
			}
			set
			{
				if ((this._AttendedBy != value))
				{
					this.SendPropertyChanging();
					this._AttendedBy = value;
					this.SendPropertyChanged("AttendedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateFinalized", DbType="DateTime NOT NULL")]
		public System.DateTime DateFinalized
		{
			get
			{
				return this._DateFinalized;
			}
			set
			{
				if ((this._DateFinalized != value))
				{
					this.SendPropertyChanging();
					this._DateFinalized = value;
					this.SendPropertyChanged("DateFinalized");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before each field write, so a change tracker can record the object as modified
		/// before the new value lands; the shared nameless args are passed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write, with a fresh args object naming the property.
		/// </summary>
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
