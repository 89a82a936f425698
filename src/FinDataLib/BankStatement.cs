/*
 * Maps one imported bank-statement row to the dbo.BankStatement table for LINQ to SQL. It keeps
 * the row in step with the two rows it refers to: a BSMapping through MappingID and a
 * BankAccountsFF through AccountID. Every column setter that sees a new value raises
 * PropertyChanging before the write and PropertyChanged after it. Each foreign key can be set
 * either as the raw number or through its association property. Once the association has been
 * loaded or assigned, only the association may change the key, and doing so rewrites the number
 * and moves the row between the parents' BankStatements collections.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;


namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankStatement")]
	public class BankStatement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging raise in this class, so listeners learn that some
		/// property is about to change but never which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _AccountID;
		
		private string _TransactionID;
		
		private System.DateTime _TransactionDate;
		
		private string _TransactionReference;
		
		private string _TransactionDescription;
		
		private double _Debit;
		
		private double _Credit;
		
		private double _Balance;
		
		private bool _Reconciled;
		
		private string _ReconReference;
		
		private bool _Mapped;
		
		private int _MappingID;
		
		private bool _Split;
		
		private int _SplitID;
		
		private int _BranchSettlementID;
		
		private int _ImportID;

        /// <summary>
        /// Both references start empty; while a reference has neither a loaded nor an assigned
        /// value, HasLoadedOrAssignedValue is false and the matching key column still accepts
        /// direct writes.
        /// </summary>
        private EntityRef<BSMapping> _BSMapping;

        private EntityRef<BankAccountsFF> _BankAccountsFF;
		
		public BankStatement()
		{
			this._BSMapping = default(EntityRef<BSMapping>);
			this._BankAccountsFF = default(EntityRef<BankAccountsFF>);
		}
		
		/// <summary>
		/// The database generates this identity on insert, and AutoSync.OnInsert reads it back into
		/// the entity; a newly constructed row holds 0 until then.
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
				// The equality test makes assigning the current value a no-op, so no events fire.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountID", DbType="Int NOT NULL")]
		public int AccountID
		{
			get
			{
				return this._AccountID;
			}
			set
			{
				if ((this._AccountID != value))
				{
					// Once BankAccountsFF has been loaded or assigned, the key must change through
					// that property so the object reference and the number cannot disagree; a
					// direct write of a different number throws.
					if (this._BankAccountsFF.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountID = value;
					this.SendPropertyChanged("AccountID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TransactionID
		{
			get
			{
				return this._TransactionID;
			}
			set
			{
				if ((this._TransactionID != value))
				{
					this.SendPropertyChanging();
					this._TransactionID = value;
					this.SendPropertyChanged("TransactionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL")]
		public System.DateTime TransactionDate
		{
			get
			{
				return this._TransactionDate;
			}
			set
			{
				// DateTime inequality compares ticks only, so a value that differs just in Kind
				// counts as equal and is not stored.
				if ((this._TransactionDate != value))
				{
					this.SendPropertyChanging();
					this._TransactionDate = value;
					this.SendPropertyChanged("TransactionDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionReference", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string TransactionReference
		{
			get
			{
				return this._TransactionReference;
			}
			set
			{
				if ((this._TransactionReference != value))
				{
					this.SendPropertyChanging();
					this._TransactionReference = value;
					this.SendPropertyChanged("TransactionReference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDescription", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string TransactionDescription
		{
			get
			{
				return this._TransactionDescription;
			}
			set
			{
				if ((this._TransactionDescription != value))
				{
					this.SendPropertyChanging();
					this._TransactionDescription = value;
					this.SendPropertyChanged("TransactionDescription");
				}
			}
		}
		
		/// <summary>
		/// Because NaN never equals itself, assigning NaN to Debit, Credit or Balance passes this
		/// test and raises both events on every call.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="Float NOT NULL")]
		public double Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				if ((this._Debit != value))
				{
					this.SendPropertyChanging();
					this._Debit = value;
					this.SendPropertyChanged("Debit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Float NOT NULL")]
		public double Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this.SendPropertyChanging();
					this._Credit = value;
					this.SendPropertyChanged("Credit");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class derives Balance from Debit and Credit; each of the three is set on
		/// its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float NOT NULL")]
		public double Balance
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reconciled", DbType="Bit NOT NULL")]
		public bool Reconciled
		{
			get
			{
				return this._Reconciled;
			}
			set
			{
				if ((this._Reconciled != value))
				{
					this.SendPropertyChanging();
					this._Reconciled = value;
					this.SendPropertyChanged("Reconciled");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconReference", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ReconReference
		{
			get
			{
				return this._ReconReference;
			}
			set
			{
				if ((this._ReconReference != value))
				{
					this.SendPropertyChanging();
					this._ReconReference = value;
					this.SendPropertyChanged("ReconReference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mapped", DbType="Bit NOT NULL")]
		public bool Mapped
		{
			get
			{
				return this._Mapped;
			}
			set
			{
				if ((this._Mapped != value))
				{
					this.SendPropertyChanging();
					this._Mapped = value;
					this.SendPropertyChanged("Mapped");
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
					// Same rule as AccountID: after BSMapping has been loaded or assigned,
					// MappingID can only change by assigning BSMapping.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Split", DbType="Bit NOT NULL")]
		public bool Split
		{
			get
			{
				return this._Split;
			}
			set
			{
				if ((this._Split != value))
				{
					this.SendPropertyChanging();
					this._Split = value;
					this.SendPropertyChanged("Split");
				}
			}
		}
		
		/// <summary>
		/// SplitID, BranchSettlementID and ImportID have no association here, so any int is
		/// accepted without a check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SplitID", DbType="Int NOT NULL")]
		public int SplitID
		{
			get
			{
				return this._SplitID;
			}
			set
			{
				if ((this._SplitID != value))
				{
					this.SendPropertyChanging();
					this._SplitID = value;
					this.SendPropertyChanged("SplitID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchSettlementID", DbType="Int NOT NULL")]
		public int BranchSettlementID
		{
			get
			{
				return this._BranchSettlementID;
			}
			set
			{
				if ((this._BranchSettlementID != value))
				{
					this.SendPropertyChanging();
					this._BranchSettlementID = value;
					this.SendPropertyChanged("BranchSettlementID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportID", DbType="Int NOT NULL")]
		public int ImportID
		{
			get
			{
				return this._ImportID;
			}
			set
			{
				if ((this._ImportID != value))
				{
					this.SendPropertyChanging();
					this._ImportID = value;
					this.SendPropertyChanged("ImportID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BSMapping_BankStatement", Storage="_BSMapping", ThisKey="MappingID", OtherKey="ID", IsForeignKey=true)]
		public BSMapping BSMapping
		{
			get
			{
				return this._BSMapping.Entity;
			}
			set
			{
				BSMapping previousValue = this._BSMapping.Entity;
				// The second test lets the first assignment through even when it equals the
				// current value; for example, assigning null to a never-loaded reference still
				// marks it assigned and sets MappingID to 0.
				if (((previousValue != value) 
							|| (this._BSMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove runs the old
						// parent's detach callback, which sets this property to null again; with
						// the reference already null and assigned, that nested call does nothing
						// instead of recursing.
						this._BSMapping.Entity = null;
						previousValue.BankStatements.Remove(this);
					}
					this._BSMapping.Entity = value;
					if ((value != null))
					{
						// Add runs the new parent's attach callback, which assigns this property
						// back; the reference already holds value, so that nested call is a no-op.
						// The key is then copied from the parent, so a BSMapping with ID 12 leaves
						// MappingID at 12.
						value.BankStatements.Add(this);
						this._MappingID = value.ID;
					}
					else
					{
						// Clearing the mapping writes the field directly, skipping the MappingID
						// setter's check, and falls back to 0.
						this._MappingID = default(int);
					}
					this.SendPropertyChanged("BSMapping");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankAccountsFF_BankStatement", Storage="_BankAccountsFF", ThisKey="AccountID", OtherKey="AccountID", IsForeignKey=true)]
		public BankAccountsFF BankAccountsFF
		{
			get
			{
				return this._BankAccountsFF.Entity;
			}
			set
			{
				BankAccountsFF previousValue = this._BankAccountsFF.Entity;
				if (((previousValue != value) 
							|| (this._BankAccountsFF.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankAccountsFF.Entity = null;
						previousValue.BankStatements.Remove(this);
					}
					this._BankAccountsFF.Entity = value;
					if ((value != null))
					{
						value.BankStatements.Add(this);
						// Takes the account's own AccountID, the OtherKey of the association; for
						// example, account 3 gives AccountID 3, and null gives 0.
						this._AccountID = value.AccountID;
					}
					else
					{
						this._AccountID = default(int);
					}
					this.SendPropertyChanged("BankAccountsFF");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written, so a listener can still read the old value.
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
			if ((this.PropertyChanged != null))
			{
				// The event names the association property, not the key column the association
				// setter also changes.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
