/*
 * Maps one row of a branch's dbo.SupplierJournal, a journal entry on a supplier (creditor) account
 * in the branch database reached through MELVINIXDataContext. It has the shape of the branch's
 * customer Journal table, with Supplier in place of Client: date, description, reference, amount,
 * invoice reference, reason, interest amount, balance, posted flag and user.
 * clsBranchTransactions.GetCreditorsJournals reads the rows of one supplier in date order.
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

	/// <summary>
	/// A LINQ to SQL entity whose columns are bound to private fields through each Storage
	/// attribute, so rows read from the database are written into those fields directly and raise
	/// no events. Every property setter follows the same order: compare with the stored value,
	/// raise PropertyChanging, store, then raise PropertyChanged with the property's name. The data
	/// context listens to PropertyChanging to note an entity before its first edit, which is how
	/// SubmitChanges later knows what to update. Assigning a value equal to the stored one raises
	/// nothing and leaves the row unchanged.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SupplierJournal")]
	public class SupplierJournal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JournalKey;
		
		private string _Supplier;
		
		/// <summary>
		/// A NULL date column reads as null here, not as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _JournalDate;
		
		private string _JournalDesc;
		
		private string _Reference;
		
		/// <summary>
		/// SQL Float maps to double; null means the column is NULL, which is not the same as 0.
		/// </summary>
		private System.Nullable<double> _Amount;
		
		private string _RefInv;
		
		private string _Reason;
		
		private System.Nullable<double> _IntAmount;
		
		private System.Nullable<double> _Balance;
		
		/// <summary>
		/// A Bit NOT NULL column maps to a plain bool, so a new object starts as false.
		/// </summary>
		private bool _Posted;
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is non-nullable, yet a new object still
		/// holds null here until ByUser is assigned.
		/// </summary>
		private string _ByUser;
		
		private bool _CreatedByUser;

		/// <summary>
		/// All fields keep their defaults: JournalKey 0, nullable columns null, strings null, flags
		/// false.
		/// </summary>
		public SupplierJournal()
		{
		}
		
		/// <summary>
		/// The database generates this identity on insert and AutoSync.OnInsert reads it back, so a
		/// new object holds 0 until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JournalKey
		{
			get
			{
				return this._JournalKey;
			}
			set
			{
				// The key is generated by the database, so code normally leaves it alone; when
				// assigned, the same compare and notify steps apply.
				if ((this._JournalKey != value))
				{
					// Raising PropertyChanging before the write lets listeners see the old value
					// while it is still stored.
					this.SendPropertyChanging();
					this._JournalKey = value;
					this.SendPropertyChanged("JournalKey");
				}
			}
		}
		
		/// <summary>
		/// The supplier (creditor) code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Supplier", DbType="NVarChar(50)")]
		public string Supplier
		{
			get
			{
				return this._Supplier;
			}
			set
			{
				// String != compares contents, so assigning a different string instance with the
				// same text is not counted as a change.
				if ((this._Supplier != value))
				{
					this.SendPropertyChanging();
					this._Supplier = value;
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> JournalDate
		{
			get
			{
				return this._JournalDate;
			}
			set
			{
				// Lifted comparison on Nullable: null to a date counts as a change, while null to
				// null does not.
				if ((this._JournalDate != value))
				{
					this.SendPropertyChanging();
					this._JournalDate = value;
					this.SendPropertyChanged("JournalDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDesc", DbType="NVarChar(MAX)")]
		public string JournalDesc
		{
			get
			{
				return this._JournalDesc;
			}
			set
			{
				if ((this._JournalDesc != value))
				{
					this.SendPropertyChanging();
					this._JournalDesc = value;
					this.SendPropertyChanged("JournalDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float")]
		public System.Nullable<double> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// For example, with 12.5 stored, assigning 12.5 again raises no events, and
				// assigning null raises both.
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefInv", DbType="NVarChar(MAX)")]
		public string RefInv
		{
			get
			{
				return this._RefInv;
			}
			set
			{
				if ((this._RefInv != value))
				{
					this.SendPropertyChanging();
					this._RefInv = value;
					this.SendPropertyChanged("RefInv");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(MAX)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this.SendPropertyChanging();
					this._Reason = value;
					this.SendPropertyChanged("Reason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntAmount", DbType="Float")]
		public System.Nullable<double> IntAmount
		{
			get
			{
				return this._IntAmount;
			}
			set
			{
				if ((this._IntAmount != value))
				{
					this.SendPropertyChanging();
					this._IntAmount = value;
					this.SendPropertyChanged("IntAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float")]
		public System.Nullable<double> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Posted", DbType="Bit NOT NULL")]
		public bool Posted
		{
			get
			{
				return this._Posted;
			}
			set
			{
				// Only a real flip of the flag raises the events; setting false on a new object
				// does nothing.
				if ((this._Posted != value))
				{
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ByUser", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ByUser
		{
			get
			{
				return this._ByUser;
			}
			set
			{
				if ((this._ByUser != value))
				{
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedByUser", DbType="Bit NOT NULL")]
		public bool CreatedByUser
		{
			get
			{
				return this._CreatedByUser;
			}
			set
			{
				if ((this._CreatedByUser != value))
				{
					this.SendPropertyChanging();
					this._CreatedByUser = value;
					this.SendPropertyChanged("CreatedByUser");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so that a derived class can add work around notification; the null check skips
		/// raising when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Unlike the changing event, each changed event gets its own args object carrying the
			// property's name.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
