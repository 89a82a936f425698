/*
 * Holds one row of dbo.LayByPayments as a change-tracked object: a dated payment amount with
 * PaidToFinProvider, Mapped, PaymentVoid, Split and several Recon flags. Every column setter
 * follows the same order: skip if unchanged, raise PropertyChanging, write the field, raise
 * PropertyChanged with the name. LayByID is also the key of a lazily filled link to a
 * LayByAgreement. The LayByAgreement property keeps that reference, the agreement's LayByPayments
 * collection and LayByID consistent. Once the reference is loaded or assigned, the key can change
 * only through it. DealerID, BankStatementID, SplitID and ReconID are plain integers with no
 * linked objects.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LayByPayments")]
	public class LayByPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared nameless args for every PropertyChanging event of this type, so no allocation per
		/// change and no property name for listeners.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DealerID;
		
		private int _RecordID;
		
		private int _LayByID;
		
		private System.DateTime _PaymentDate;
		
		private double _PaymentAmount;
		
		private bool _PaidToFinProvider;
		
		private System.DateTime _DatePaid;
		
		private bool _Mapped;
		
		private int _BankStatementID;
		
		private bool _PaymentVoid;
		
		private string _VoidReason;
		
		private string _VoidBy;
		
		private bool _Split;
		
		private int _SplitID;
		
		private bool _ReconPosted;
		
		private int _ReconID;
		
		private bool _ReconProcessed;
		
		private bool _ReconBranchProcessed;
		
		private double _ReconBalance;
		
		/// <summary>
		/// Parent agreement reference. Once it is loaded or assigned, HasLoadedOrAssignedValue is
		/// true and direct edits of LayByID throw.
		/// </summary>
		private EntityRef<LayByAgreement> _LayByAgreement;

		public LayByPayment()
		{
			// Leaves the reference empty so a new payment can take its LayByID directly.
			this._LayByAgreement = default(EntityRef<LayByAgreement>);
		}
		
		/// <summary>
		/// Database identity, filled in and read back on insert; setting it beforehand does not
		/// choose the key.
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
					// After payment.LayByAgreement = agreement, setting LayByID to any other
					// number throws ForeignKeyReferenceAlreadyHasValueException. Setting it to
					// agreement.LayById passes the equality check above and does nothing. To move
					// the payment, assign a different LayByAgreement.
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
		/// A new object holds DateTime.MinValue here and in DatePaid, earlier than a SQL Server
		/// DateTime column stores. Both columns are NOT NULL, so each needs a real value before
		/// submit, even when PaidToFinProvider is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentDate", DbType="DateTime NOT NULL")]
		public System.DateTime PaymentDate
		{
			get
			{
				return this._PaymentDate;
			}
			set
			{
				if ((this._PaymentDate != value))
				{
					this.SendPropertyChanging();
					this._PaymentDate = value;
					this.SendPropertyChanged("PaymentDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentAmount", DbType="Float NOT NULL")]
		public double PaymentAmount
		{
			get
			{
				return this._PaymentAmount;
			}
			set
			{
				// Doubles are compared with !=, so assigning NaN always counts as a change and
				// raises both events each time; the same holds for ReconBalance.
				if ((this._PaymentAmount != value))
				{
					this.SendPropertyChanging();
					this._PaymentAmount = value;
					this.SendPropertyChanged("PaymentAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidToFinProvider", DbType="Bit NOT NULL")]
		public bool PaidToFinProvider
		{
			get
			{
				return this._PaidToFinProvider;
			}
			set
			{
				if ((this._PaidToFinProvider != value))
				{
					this.SendPropertyChanging();
					this._PaidToFinProvider = value;
					this.SendPropertyChanged("PaidToFinProvider");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatePaid", DbType="DateTime NOT NULL")]
		public System.DateTime DatePaid
		{
			get
			{
				return this._DatePaid;
			}
			set
			{
				if ((this._DatePaid != value))
				{
					this.SendPropertyChanging();
					this._DatePaid = value;
					this.SendPropertyChanged("DatePaid");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankStatementID", DbType="Int NOT NULL")]
		public int BankStatementID
		{
			get
			{
				return this._BankStatementID;
			}
			set
			{
				if ((this._BankStatementID != value))
				{
					this.SendPropertyChanging();
					this._BankStatementID = value;
					this.SendPropertyChanged("BankStatementID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentVoid", DbType="Bit NOT NULL")]
		public bool PaymentVoid
		{
			get
			{
				return this._PaymentVoid;
			}
			set
			{
				if ((this._PaymentVoid != value))
				{
					this.SendPropertyChanging();
					this._PaymentVoid = value;
					this.SendPropertyChanged("PaymentVoid");
				}
			}
		}
		
		/// <summary>
		/// Nothing here ties PaymentVoid to VoidReason or VoidBy; each is set on its own. Both
		/// strings start null on a new object, yet their columns are NOT NULL and 100 and 20
		/// characters wide, so they need fitting values before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoidReason", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string VoidReason
		{
			get
			{
				return this._VoidReason;
			}
			set
			{
				if ((this._VoidReason != value))
				{
					this.SendPropertyChanging();
					this._VoidReason = value;
					this.SendPropertyChanged("VoidReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoidBy", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string VoidBy
		{
			get
			{
				return this._VoidBy;
			}
			set
			{
				if ((this._VoidBy != value))
				{
					this.SendPropertyChanging();
					this._VoidBy = value;
					this.SendPropertyChanged("VoidBy");
				}
			}
		}
		
		/// <summary>
		/// Split and SplitID change independently; the setter does not clear or require SplitID.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconPosted", DbType="Bit NOT NULL")]
		public bool ReconPosted
		{
			get
			{
				return this._ReconPosted;
			}
			set
			{
				if ((this._ReconPosted != value))
				{
					this.SendPropertyChanging();
					this._ReconPosted = value;
					this.SendPropertyChanged("ReconPosted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconID", DbType="Int NOT NULL")]
		public int ReconID
		{
			get
			{
				return this._ReconID;
			}
			set
			{
				if ((this._ReconID != value))
				{
					this.SendPropertyChanging();
					this._ReconID = value;
					this.SendPropertyChanged("ReconID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconProcessed", DbType="Bit NOT NULL")]
		public bool ReconProcessed
		{
			get
			{
				return this._ReconProcessed;
			}
			set
			{
				if ((this._ReconProcessed != value))
				{
					this.SendPropertyChanging();
					this._ReconProcessed = value;
					this.SendPropertyChanged("ReconProcessed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconBranchProcessed", DbType="Bit NOT NULL")]
		public bool ReconBranchProcessed
		{
			get
			{
				return this._ReconBranchProcessed;
			}
			set
			{
				if ((this._ReconBranchProcessed != value))
				{
					this.SendPropertyChanging();
					this._ReconBranchProcessed = value;
					this.SendPropertyChanged("ReconBranchProcessed");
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
		/// Joins this row's LayByID to the agreement's LayById property, and IsForeignKey marks
		/// this side as holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LayByPayment", Storage="_LayByAgreement", ThisKey="LayByID", OtherKey="LayById", IsForeignKey=true)]
		public LayByAgreement LayByAgreement
		{
			get
			{
				return this._LayByAgreement.Entity;
			}
			set
			{
				LayByAgreement previousValue = this._LayByAgreement.Entity;
				// Also runs on the first assignment when nothing was loaded or assigned, even for
				// an equal value. Assigning null to a fresh payment therefore marks the reference
				// assigned and sets LayByID to 0.
				if (((previousValue != value) 
							|| (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference first means that if removal from the old
						// collection sets this property to null, the nested call sees nothing to
						// change and returns.
						this._LayByAgreement.Entity = null;
						previousValue.LayByPayments.Remove(this);
					}
					this._LayByAgreement.Entity = value;
					if ((value != null))
					{
						// The reference is already set, so a nested assignment of the same
						// agreement from the collection is a no-op. The key is written to the
						// field, not the LayByID property, because that setter would throw now
						// that the reference is assigned.
						value.LayByPayments.Add(this);
						this._LayByID = value.LayById;
					}
					else
					{
						// Detaching leaves LayByID at 0, the int default.
						this._LayByID = default(int);
					}
					// Only the association is reported; LayByID changes without its own
					// PropertyChanged.
					this.SendPropertyChanged("LayByAgreement");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write so a tracking DataContext records the change first;
		/// nothing happens without a subscriber.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write with a new args object naming the property.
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
