/*
 * Both classes are LINQ to SQL entities: each column property keeps its value in the private field
 * named by its Storage setting and reports every real change to listeners. A setter runs in a
 * fixed order: it compares the old and new values, calls the partial Changing hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged with the property name, then calls
 * the partial Changed hook. Each class also holds a lazily filled reference to its parent. The key
 * column is locked once that reference is loaded or assigned. Setting the reference updates the
 * parent's child collection at both ends and copies the parent's key into the key field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DealerJournal")]
	public partial class DealerJournal : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners learn only that this object is about to change, not which column; one
		/// allocation serves all calls.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Filled by the database on insert; see the mapping on ID.
		/// </summary>
		private int _ID;
		
		private int _DealerID;
		
		private int _LayByID;
		
		private System.DateTime _JournalDate;
		
		private string _Reference;
		
		private double _Debit;
		
		private double _Credit;

		private double _AccBalance;

	    private string _JournalType;

        private bool _Paid;

        private string _PaymentRef;

        private bool _Posted;

        private string _ByUser;

        private int _BankStatementID;

        private int _BonusPostID;

        private bool _BonusPosted;

        private bool _ReconPosted;

        private int _ReconID;

        private bool _ReconProcessed;

        private bool _ReconBranchProcessed;

        /// <summary>
        /// Holds the parent DealerInfo. Its default state counts as neither loaded nor assigned,
        /// and the DealerID guard and the DealerInfo setter both test that state.
        /// </summary>
        private EntityRef<DealerInfo> _DealerInfo;

        public DealerJournal()
		{
			// The reference is reset before OnCreated runs, so a hook implementation sees an
			// empty, unassigned parent reference.
			this._DealerInfo = default(EntityRef<DealerInfo>);
			// Optional hook; if no implementing declaration exists the call has no effect.
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps ID out of the INSERT, and AutoSync.OnInsert reads the identity value
		/// back into _ID after the row is inserted, so a new object holds 0 until then.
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
				// Assigning the current value does nothing: no hooks run and no events fire, so
				// the change tracker does not mark the row as changed.
				if ((this._ID != value))
				{
					// The hook runs before anything changes, so it can still read the old value
					// through the field.
					this.OnIDChanging(value);
					// This must come before the write, because a listener such as the DataContext
					// tracker may snapshot the original values at this point.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
					// Once DealerInfo has been loaded or set, changing the key directly throws.
					// The key must then change through the DealerInfo property, which keeps the
					// reference and the key in step. Setting DealerID to its current value never
					// reaches this check.
					if (this._DealerInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDealerIDChanging(value);
					this.SendPropertyChanging();
					this._DealerID = value;
					this.SendPropertyChanged("DealerID");
					this.OnDealerIDChanged();
				}
			}
		}

        /// <summary>
        /// A plain key with no association in this class, so unlike DealerID it can change at any
        /// time.
        /// </summary>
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
					this.OnLayByIDChanging(value);
					this.SendPropertyChanging();
					this._LayByID = value;
					this.SendPropertyChanged("LayByID");
					this.OnLayByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDate", DbType="DateTime NOT NULL")]
		public System.DateTime JournalDate
		{
			get
			{
				return this._JournalDate;
			}
			set
			{
				if ((this._JournalDate != value))
				{
					this.OnJournalDateChanging(value);
					this.SendPropertyChanging();
					this._JournalDate = value;
					this.SendPropertyChanged("JournalDate");
					this.OnJournalDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The string compare uses value equality, so assigning equal text raises no events.
		/// </summary>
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
					this.OnReferenceChanging(value);
					this.SendPropertyChanging();
					this._Reference = value;
					this.SendPropertyChanged("Reference");
					this.OnReferenceChanged();
				}
			}
		}
		
		/// <summary>
		/// Debit, Credit and AccBalance are stored independently. No code here derives AccBalance
		/// from the other two, so callers must keep them consistent themselves.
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
					this.OnDebitChanging(value);
					this.SendPropertyChanging();
					this._Debit = value;
					this.SendPropertyChanged("Debit");
					this.OnDebitChanged();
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
					this.OnCreditChanging(value);
					this.SendPropertyChanging();
					this._Credit = value;
					this.SendPropertyChanged("Credit");
					this.OnCreditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccBalance", DbType="Float NOT NULL")]
		public double AccBalance
		{
			get
			{
				return this._AccBalance;
			}
			set
			{
				if ((this._AccBalance != value))
				{
					this.OnAccBalanceChanging(value);
					this.SendPropertyChanging();
					this._AccBalance = value;
					this.SendPropertyChanged("AccBalance");
					this.OnAccBalanceChanged();
				}
			}
		}

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string JournalType
		{
			get
			{
				return this._JournalType;
			}
			set
			{
				if ((this._JournalType != value))
				{
					this.OnJournalTypeChanging(value);
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
					this.OnJournalTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Paid and the other Bit flags below are NOT NULL booleans. A new object starts them as
		/// false until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paid", DbType="Bit NOT NULL")]
		public bool Paid
		{
			get
			{
				return this._Paid;
			}
			set
			{
				if ((this._Paid != value))
				{
					this.OnPaidChanging(value);
					this.SendPropertyChanging();
					this._Paid = value;
					this.SendPropertyChanged("Paid");
					this.OnPaidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PaymentRef
		{
			get
			{
				return this._PaymentRef;
			}
			set
			{
				if ((this._PaymentRef != value))
				{
					this.OnPaymentRefChanging(value);
					this.SendPropertyChanging();
					this._PaymentRef = value;
					this.SendPropertyChanged("PaymentRef");
					this.OnPaymentRefChanged();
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
				if ((this._Posted != value))
				{
					this.OnPostedChanging(value);
					this.SendPropertyChanging();
					this._Posted = value;
					this.SendPropertyChanged("Posted");
					this.OnPostedChanged();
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
					this.OnByUserChanging(value);
					this.SendPropertyChanging();
					this._ByUser = value;
					this.SendPropertyChanged("ByUser");
					this.OnByUserChanged();
				}
			}
		}
		
		/// <summary>
		/// BankStatementID, BonusPostID and ReconID are plain integers with no association here, so
		/// none of them is guarded the way DealerID is.
		/// </summary>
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
					this.OnBankStatementIDChanging(value);
					this.SendPropertyChanging();
					this._BankStatementID = value;
					this.SendPropertyChanged("BankStatementID");
					this.OnBankStatementIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusPostID", DbType="Int NOT NULL")]
		public int BonusPostID
		{
			get
			{
				return this._BonusPostID;
			}
			set
			{
				if ((this._BonusPostID != value))
				{
					this.OnBonusPostIDChanging(value);
					this.SendPropertyChanging();
					this._BonusPostID = value;
					this.SendPropertyChanged("BonusPostID");
					this.OnBonusPostIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusPosted", DbType="Bit NOT NULL")]
		public bool BonusPosted
		{
			get
			{
				return this._BonusPosted;
			}
			set
			{
				if ((this._BonusPosted != value))
				{
					this.OnBonusPostedChanging(value);
					this.SendPropertyChanging();
					this._BonusPosted = value;
					this.SendPropertyChanged("BonusPosted");
					this.OnBonusPostedChanged();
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
					this.OnReconPostedChanging(value);
					this.SendPropertyChanging();
					this._ReconPosted = value;
					this.SendPropertyChanged("ReconPosted");
					this.OnReconPostedChanged();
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
					this.OnReconIDChanging(value);
					this.SendPropertyChanging();
					this._ReconID = value;
					this.SendPropertyChanged("ReconID");
					this.OnReconIDChanged();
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
					this.OnReconProcessedChanging(value);
					this.SendPropertyChanging();
					this._ReconProcessed = value;
					this.SendPropertyChanged("ReconProcessed");
					this.OnReconProcessedChanged();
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
					this.OnReconBranchProcessedChanging(value);
					this.SendPropertyChanging();
					this._ReconBranchProcessed = value;
					this.SendPropertyChanged("ReconBranchProcessed");
					this.OnReconBranchProcessedChanged();
				}
			}
		}
		
		/// <summary>
		/// Links this row's DealerID to DealerInfo.DealerId. IsForeignKey marks this class as the
		/// child side, so the reference is loaded on first access unless loading is disabled.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerJournal", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
		public DealerInfo DealerInfo
		{
			get
			{
				return this._DealerInfo.Entity;
			}
			set
			{
				DealerInfo previousValue = this._DealerInfo.Entity;
				// The setter also proceeds when the reference has never been loaded or assigned.
				// Assigning null to a fresh reference therefore still marks it assigned and raises
				// the events.
				if (((previousValue != value) 
							|| (this._DealerInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If removal sets DealerInfo to
						// null again, that call finds previousValue and value both null and the
						// reference already assigned, so it returns without re-entering.
						this._DealerInfo.Entity = null;
						previousValue.DealerJournals.Remove(this);
					}
					this._DealerInfo.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's DealerJournals keeps the parent's collection
						// matching this reference.
						value.DealerJournals.Add(this);
						// The key is written straight to the field, bypassing the DealerID setter.
						// This avoids its guard exception, its hooks and its change event. For
						// example, assigning a DealerInfo whose DealerId is 42 leaves DealerID at
						// 42.
						this._DealerID = value.DealerId;
					}
					else
					{
						// Detaching the parent sets the key to 0.
						this._DealerID = default(int);
					}
					// Only DealerInfo is announced, even though DealerID also changed here.
					this.SendPropertyChanged("DealerInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name args to all subscribers. Nothing is raised when no one
		/// subscribes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the changing event, this creates new args on each call so subscribers receive the
		/// exact property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	    #region Partial Methods

        /// <summary>
        /// Optional extension points for another part of this partial class. The Changing hooks
        /// receive the proposed value while the field still holds the old one, and the Changed
        /// hooks run after both events.
        /// </summary>
        partial void OnCreated();

        partial void OnIDChanging(int value);

        partial void OnIDChanged();

        partial void OnDealerIDChanging(int value);

        partial void OnDealerIDChanged();

        partial void OnLayByIDChanging(int value);
		partial void OnLayByIDChanged();
		
		partial void OnJournalDateChanging(System.DateTime value);
		partial void OnJournalDateChanged();
		
		partial void OnReferenceChanging(string value);
		partial void OnReferenceChanged();
		
		partial void OnDebitChanging(double value);
		partial void OnDebitChanged();
		
		partial void OnCreditChanging(double value);
		partial void OnCreditChanged();

		partial void OnAccBalanceChanging(double value);
		partial void OnAccBalanceChanged();

        partial void OnJournalTypeChanging(string value);
		partial void OnJournalTypeChanged();
		
		partial void OnPaidChanging(bool value);
		partial void OnPaidChanged();
		
		partial void OnPaymentRefChanging(string value);
        partial void OnPaymentRefChanged();

        partial void OnPostedChanging(bool value);

        partial void OnPostedChanged();

        partial void OnByUserChanging(string value);

        partial void OnByUserChanged();

        partial void OnBankStatementIDChanging(int value);

        partial void OnBankStatementIDChanged();

        partial void OnBonusPostIDChanging(int value);

        partial void OnBonusPostIDChanged();

        partial void OnBonusPostedChanging(bool value);

        partial void OnBonusPostedChanged();

        partial void OnReconPostedChanging(bool value);

        partial void OnReconPostedChanged();

        partial void OnReconIDChanging(int value);

        partial void OnReconIDChanged();

        partial void OnReconProcessedChanging(bool value);

        partial void OnReconProcessedChanged();

        partial void OnReconBranchProcessedChanging(bool value);

        partial void OnReconBranchProcessedChanged();

        #endregion
    }

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ClientLBAsset")]
	public partial class ClientLBAsset : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, used exactly as in DealerJournal: listeners to PropertyChanging
		/// are not told which column changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Filled by the database on insert; see the mapping on AssetId.
		/// </summary>
		private int _AssetId;
		
		private int _LayById;
		
		private int _AssetType;
		
		private string _AssetItemCode;
		
		private string _AssetDescription;
		
		private double _LineQty;
		
		private double _SellingPrice;
		
		private double _SellingTotal;
		
		private bool _IsSerialItem;
		
		private string _AssetSerialNumber;
		
		/// <summary>
		/// Parent agreement reference. It starts neither loaded nor assigned, and the LayById guard
		/// depends on that state.
		/// </summary>
		private EntityRef<LayByAgreement> _LayByAgreement;
		
		public ClientLBAsset()
		{
			// Reset before OnCreated so a hook sees an empty parent reference.
			this._LayByAgreement = default(EntityRef<LayByAgreement>);
			OnCreated();
		}
		
		/// <summary>
		/// The identity key is left out of the INSERT and read back after it, so it is 0 on a new,
		/// unsaved asset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AssetId
		{
			get
			{
				return this._AssetId;
			}
			set
			{
				// An unchanged value causes no hooks and no events.
				if ((this._AssetId != value))
				{
					this.OnAssetIdChanging(value);
					this.SendPropertyChanging();
					this._AssetId = value;
					this.SendPropertyChanged("AssetId");
					this.OnAssetIdChanged();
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
					// Once LayByAgreement is loaded or set, a direct change of LayById throws
					// ForeignKeyReferenceAlreadyHasValueException. To move the asset to another
					// agreement, assign LayByAgreement instead.
					if (this._LayByAgreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLayByIdChanging(value);
					this.SendPropertyChanging();
					this._LayById = value;
					this.SendPropertyChanged("LayById");
					this.OnLayByIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a raw integer; no mapping of its values appears here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetType", DbType="Int NOT NULL")]
		public int AssetType
		{
			get
			{
				return this._AssetType;
			}
			set
			{
				if ((this._AssetType != value))
				{
					this.OnAssetTypeChanging(value);
					this.SendPropertyChanging();
					this._AssetType = value;
					this.SendPropertyChanged("AssetType");
					this.OnAssetTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AssetItemCode
		{
			get
			{
				return this._AssetItemCode;
			}
			set
			{
				if ((this._AssetItemCode != value))
				{
					this.OnAssetItemCodeChanging(value);
					this.SendPropertyChanging();
					this._AssetItemCode = value;
					this.SendPropertyChanged("AssetItemCode");
					this.OnAssetItemCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX), so the description has no length cap, unlike the 50-character text
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetDescription", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string AssetDescription
		{
			get
			{
				return this._AssetDescription;
			}
			set
			{
				if ((this._AssetDescription != value))
				{
					this.OnAssetDescriptionChanging(value);
					this.SendPropertyChanging();
					this._AssetDescription = value;
					this.SendPropertyChanged("AssetDescription");
					this.OnAssetDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// LineQty is a double, so fractional quantities are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineQty", DbType="Float NOT NULL")]
		public double LineQty
		{
			get
			{
				return this._LineQty;
			}
			set
			{
				if ((this._LineQty != value))
				{
					this.OnLineQtyChanging(value);
					this.SendPropertyChanging();
					this._LineQty = value;
					this.SendPropertyChanged("LineQty");
					this.OnLineQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingPrice", DbType="Float NOT NULL")]
		public double SellingPrice
		{
			get
			{
				return this._SellingPrice;
			}
			set
			{
				if ((this._SellingPrice != value))
				{
					this.OnSellingPriceChanging(value);
					this.SendPropertyChanging();
					this._SellingPrice = value;
					this.SendPropertyChanged("SellingPrice");
					this.OnSellingPriceChanged();
				}
			}
		}
		
		/// <summary>
		/// SellingTotal is stored as given. No code here derives it from LineQty and SellingPrice
		/// (for example 2 × 15.5 = 31), so callers keep it consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingTotal", DbType="Float NOT NULL")]
		public double SellingTotal
		{
			get
			{
				return this._SellingTotal;
			}
			set
			{
				if ((this._SellingTotal != value))
				{
					this.OnSellingTotalChanging(value);
					this.SendPropertyChanging();
					this._SellingTotal = value;
					this.SendPropertyChanged("SellingTotal");
					this.OnSellingTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSerialItem", DbType="Bit NOT NULL")]
		public bool IsSerialItem
		{
			get
			{
				return this._IsSerialItem;
			}
			set
			{
				if ((this._IsSerialItem != value))
				{
					this.OnIsSerialItemChanging(value);
					this.SendPropertyChanging();
					this._IsSerialItem = value;
					this.SendPropertyChanged("IsSerialItem");
					this.OnIsSerialItemChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL even when IsSerialItem is false, and nothing here ties the two
		/// values together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetSerialNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AssetSerialNumber
		{
			get
			{
				return this._AssetSerialNumber;
			}
			set
			{
				if ((this._AssetSerialNumber != value))
				{
					this.OnAssetSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._AssetSerialNumber = value;
					this.SendPropertyChanged("AssetSerialNumber");
					this.OnAssetSerialNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Joins this row's LayById to LayByAgreement.LayById, with this class on the child side of
		/// the link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_ClientLBAsset", Storage="_LayByAgreement", ThisKey="LayById", OtherKey="LayById", IsForeignKey=true)]
		public LayByAgreement LayByAgreement
		{
			get
			{
				return this._LayByAgreement.Entity;
			}
			set
			{
				// Captured before any change so the old agreement can drop this asset from its
				// ClientLBAssets.
				LayByAgreement previousValue = this._LayByAgreement.Entity;
				if (((previousValue != value) 
							|| (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that a nested set to null during removal finds
						// nothing left to do and does not recurse.
						this._LayByAgreement.Entity = null;
						previousValue.ClientLBAssets.Remove(this);
					}
					this._LayByAgreement.Entity = value;
					if ((value != null))
					{
						// Adding here keeps the agreement's ClientLBAssets matching this
						// reference.
						value.ClientLBAssets.Add(this);
						// Written to the field directly, so the LayById guard, hooks and event are
						// skipped. An agreement with LayById 7 gives this asset LayById 7.
						this._LayById = value.LayById;
					}
					else
					{
						// With no agreement, the key falls back to 0.
						this._LayById = default(int);
					}
					// Only LayByAgreement is announced, although LayById may have changed as well.
					this.SendPropertyChanged("LayByAgreement");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each write with the shared empty-name args, and skipped when nothing is
		/// subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args carry the changed property's name to each subscriber.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	    #region Partial Methods

        /// <summary>
        /// Hooks another part of this partial class may implement. The Changing hooks see the
        /// proposed value before the field is written, and the Changed hooks run after
        /// PropertyChanged.
        /// </summary>
        partial void OnCreated();

        partial void OnAssetIdChanging(int value);
        partial void OnAssetIdChanged();

        partial void OnLayByIdChanging(int value);
        partial void OnLayByIdChanged();

        partial void OnAssetTypeChanging(int value);
        partial void OnAssetTypeChanged();

        partial void OnAssetItemCodeChanging(string value);
        partial void OnAssetItemCodeChanged();

        partial void OnAssetDescriptionChanging(string value);
        partial void OnAssetDescriptionChanged();

        partial void OnLineQtyChanging(double value);
        partial void OnLineQtyChanged();

        partial void OnSellingPriceChanging(double value);
        partial void OnSellingPriceChanged();

        partial void OnSellingTotalChanging(double value);
        partial void OnSellingTotalChanged();

        partial void OnIsSerialItemChanging(bool value);
        partial void OnIsSerialItemChanged();

        partial void OnAssetSerialNumberChanging(string value);
        partial void OnAssetSerialNumberChanged();

        #endregion
	}
}
#pragma warning restore 1591
