/*
 * Maps one row of dbo.LayByNonPayments, a debtor non-payment line posted to a dealer non-payment
 * reconciliation. Its figures are those of the debtors non-payment report line
 * (FinAdmin.RestClasses.DebtorNonPaymentReport) that clsDealerPayments.GetNonPaymentsPosted
 * rebuilds from it; the agreement's own dates, terms, value and method are read from the agreement
 * instead. Three keys link the row to its parents: LayByID to LayByAgreement, DealerID to
 * DealerInfo and NonPaymentReconID to DealerNonPaymentsRecon. Each association setter rewrites its
 * key and keeps the parent's LayByNonPayments collection in step, while a key on its own is locked
 * once its parent is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LayByNonPayments")]
	public class LayByNonPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _NonPaymentReconID;
		
		private int _DealerID;
		
		private int _LayByID;
		
		private string _CustomerNumber;
		
		private double _DealerAmount;
		
		private double _TotalDO;
		
		private double _TotalBS;
		
		private double _TotalBranch;
		
		private double _TermsPaid;
		
		private double _TermsOuts;
		
		private double _TotalPaid;
		
		private double _Balance;
		
		private System.DateTime _LastPaymentDate;
		
		private int _DaysSinceLastPayment;
		
		private double _ReconBalance;
		
		/// <summary>
		/// Each EntityRef starts empty; once LINQ to SQL loads it or code assigns it,
		/// HasLoadedOrAssignedValue turns true and the setter of its key column starts refusing
		/// direct changes.
		/// </summary>
		private EntityRef<DealerNonPaymentsRecon> _DealerNonPaymentsRecon;
		
		private EntityRef<DealerInfo> _DealerInfo;
		
		private EntityRef<LayByAgreement> _LayByAgreement;

		public LayByNonPayment()
		{
			this._DealerNonPaymentsRecon = default(EntityRef<DealerNonPaymentsRecon>);
			this._DealerInfo = default(EntityRef<DealerInfo>);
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
		
		/// <summary>
		/// The reconciliation this line was posted to; GetNonPaymentsPosted selects lines by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonPaymentReconID", DbType="Int NOT NULL")]
		public int NonPaymentReconID
		{
			get
			{
				return this._NonPaymentReconID;
			}
			set
			{
				if ((this._NonPaymentReconID != value))
				{
					// With the DealerNonPaymentsRecon row already loaded or assigned, a bare key
					// change would disagree with it, so this throws; assign DealerNonPaymentsRecon
					// instead.
					if (this._DealerNonPaymentsRecon.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NonPaymentReconID = value;
					this.SendPropertyChanged("NonPaymentReconID");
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
					// With the LayByAgreement row already loaded or assigned, a bare key change
					// would disagree with it, so this throws; assign LayByAgreement instead.
					if (this._LayByAgreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayByID = value;
					this.SendPropertyChanged("LayByID");
				}
			}
		}
		
		/// <summary>
		/// Same size as LayByAgreement.CustomerNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					this.SendPropertyChanging();
					this._CustomerNumber = value;
					this.SendPropertyChanged("CustomerNumber");
				}
			}
		}
		
		/// <summary>
		/// The money figures are double in Float columns, as on the report line they are copied to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerAmount", DbType="Float NOT NULL")]
		public double DealerAmount
		{
			get
			{
				return this._DealerAmount;
			}
			set
			{
				if ((this._DealerAmount != value))
				{
					this.SendPropertyChanging();
					this._DealerAmount = value;
					this.SendPropertyChanged("DealerAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDO", DbType="Float NOT NULL")]
		public double TotalDO
		{
			get
			{
				return this._TotalDO;
			}
			set
			{
				if ((this._TotalDO != value))
				{
					this.SendPropertyChanging();
					this._TotalDO = value;
					this.SendPropertyChanged("TotalDO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalBS", DbType="Float NOT NULL")]
		public double TotalBS
		{
			get
			{
				return this._TotalBS;
			}
			set
			{
				if ((this._TotalBS != value))
				{
					this.SendPropertyChanging();
					this._TotalBS = value;
					this.SendPropertyChanged("TotalBS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalBranch", DbType="Float NOT NULL")]
		public double TotalBranch
		{
			get
			{
				return this._TotalBranch;
			}
			set
			{
				if ((this._TotalBranch != value))
				{
					this.SendPropertyChanging();
					this._TotalBranch = value;
					this.SendPropertyChanged("TotalBranch");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsPaid", DbType="Float NOT NULL")]
		public double TermsPaid
		{
			get
			{
				return this._TermsPaid;
			}
			set
			{
				if ((this._TermsPaid != value))
				{
					this.SendPropertyChanging();
					this._TermsPaid = value;
					this.SendPropertyChanged("TermsPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsOuts", DbType="Float NOT NULL")]
		public double TermsOuts
		{
			get
			{
				return this._TermsOuts;
			}
			set
			{
				if ((this._TermsOuts != value))
				{
					this.SendPropertyChanging();
					this._TermsOuts = value;
					this.SendPropertyChanged("TermsOuts");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPaid", DbType="Float NOT NULL")]
		public double TotalPaid
		{
			get
			{
				return this._TotalPaid;
			}
			set
			{
				if ((this._TotalPaid != value))
				{
					this.SendPropertyChanging();
					this._TotalPaid = value;
					this.SendPropertyChanged("TotalPaid");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPaymentDate", DbType="DateTime NOT NULL")]
		public System.DateTime LastPaymentDate
		{
			get
			{
				return this._LastPaymentDate;
			}
			set
			{
				if ((this._LastPaymentDate != value))
				{
					this.SendPropertyChanging();
					this._LastPaymentDate = value;
					this.SendPropertyChanged("LastPaymentDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaysSinceLastPayment", DbType="Int NOT NULL")]
		public int DaysSinceLastPayment
		{
			get
			{
				return this._DaysSinceLastPayment;
			}
			set
			{
				if ((this._DaysSinceLastPayment != value))
				{
					this.SendPropertyChanging();
					this._DaysSinceLastPayment = value;
					this.SendPropertyChanged("DaysSinceLastPayment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconBalance", DbType="Float NOT NULL")]
		public double ReconBalance
		{
			get
			{
				return this._ReconBalance;
			}
			set
			{
				if ((this._ReconBalance != value))
				{
					this.SendPropertyChanging();
					this._ReconBalance = value;
					this.SendPropertyChanged("ReconBalance");
				}
			}
		}
		
		/// <summary>
		/// Joins NonPaymentReconID to DealerNonPaymentsRecon.ID; IsForeignKey marks this side as
		/// the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerNonPaymentsRecon_LayByNonPayment", Storage="_DealerNonPaymentsRecon", ThisKey="NonPaymentReconID", OtherKey="ID", IsForeignKey=true)]
		public DealerNonPaymentsRecon DealerNonPaymentsRecon
		{
			get
			{
				return this._DealerNonPaymentsRecon.Entity;
			}
			set
			{
				DealerNonPaymentsRecon previousValue = this._DealerNonPaymentsRecon.Entity;
				if (((previousValue != value) 
							|| (this._DealerNonPaymentsRecon.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection drops this
						// row, so a re-entrant call from its detach callback finds nothing to do.
						this._DealerNonPaymentsRecon.Entity = null;
						previousValue.LayByNonPayments.Remove(this);
					}
					this._DealerNonPaymentsRecon.Entity = value;
					if ((value != null))
					{
						value.LayByNonPayments.Add(this);
						// Written to the field directly: the key setter would throw now that the
						// reference has a value.
						this._NonPaymentReconID = value.ID;
					}
					else
					{
						this._NonPaymentReconID = default(int);
					}
					this.SendPropertyChanged("DealerNonPaymentsRecon");
				}
			}
		}
		
		/// <summary>
		/// Joins DealerID to DealerInfo.DealerId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_LayByNonPayment", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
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
						this._DealerInfo.Entity = null;
						previousValue.LayByNonPayments.Remove(this);
					}
					this._DealerInfo.Entity = value;
					if ((value != null))
					{
						value.LayByNonPayments.Add(this);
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
		
		/// <summary>
		/// Joins this row's LayByID to LayByAgreement.LayById; IsForeignKey marks this side as the
		/// one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LayByNonPayment", Storage="_LayByAgreement", ThisKey="LayByID", OtherKey="LayById", IsForeignKey=true)]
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
						this._LayByAgreement.Entity = null;
						previousValue.LayByNonPayments.Remove(this);
					}
					this._LayByAgreement.Entity = value;
					if ((value != null))
					{
						value.LayByNonPayments.Add(this);
						this._LayByID = value.LayById;
					}
					else
					{
						this._LayByID = default(int);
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
