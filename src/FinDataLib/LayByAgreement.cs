/*
 * Maps one row of the dbo.LayByAgreement table to an object that LINQ to SQL can load, track and
 * save. The row holds the agreement's money figures, instalment dates, payment and settlement
 * flags, document flags and file ids. Every column property uses the same setter sequence: skip if
 * the value is unchanged, raise PropertyChanging with a shared empty-name argument, store the
 * field, then raise PropertyChanged with the property name. The change tracker relies on that
 * first event to record original values before an edit. Child collections are EntitySets wired in
 * the constructor to attach and detach callbacks, which keep each child's back-reference pointing
 * here. The single parent link, ClientUser, is an EntityRef whose setter keeps ClientUserID and
 * the client's LayByAgreements collection in step, which is why ClientUserID cannot be changed
 * directly once the client is loaded or assigned.
 */
namespace FinDataLib
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	/// <summary>
	/// LINQ to SQL reads and writes the Storage fields named on each column directly when it
	/// materializes rows, so loading an agreement from a query raises none of the change events
	/// below; only assignments through the public setters do.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LayByAgreement")]
	public class LayByAgreement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every PropertyChanging call, so subscribers always receive an
		/// empty PropertyName and cannot tell which member is about to change; listeners that need
		/// the name must use PropertyChanged instead. Reusing one static instance avoids an
		/// allocation per edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// On a fresh instance the value-type fields start at 0, false or default(DateTime) and the
		/// string fields start null, so every NOT NULL string column needs a value before the row
		/// is submitted.
		/// </summary>
		private int _LayById;

		private int _DealerId;

		private int _ClientUserID;

		private string _AgreementNumber;

		private System.DateTime _CreateDate;

		private int _LayByStatusId;

		private string _InvoiceNumber;

		private string _CustomerNumber;

		private System.DateTime _InvoiceDate;

		private decimal _InvoiceAmount;

		private decimal _Deposit;

		private int _Terms;

		private decimal _VariableMarkupPerc;

		private decimal _VariableMarkup;

		private decimal _TotalCostInclMarkup;

		private decimal _DiscountOnMarkup;

		private decimal _OptionalAdditionalDiscount;

		private decimal _WMMoolahPayable;

		private bool _WMMoolahPaid;

		private System.DateTime _WMMoolahPaymentDate;

		private string _WMMoolahPaymentRef;

		private string _WMMoolahPaymentMethod;

		private decimal _AmountRepayable;

		private decimal _InstalmentAmount;

		private int _InstalmentMethod;

		private System.DateTime _FirstInstallmentDate;

		private System.DateTime _FinalInstallmentDate;

		private decimal _DealerAmountPayable;

		private bool _DealerAmountPaid;

		private System.DateTime _DealerPaymentDate;

		private string _DealerPaymentRef;

		private string _Comments;

		private bool _BralatroClientAdded;

		private System.DateTime _BralatroCreateDate;

		private bool _BralatroContractLoaded;

		private string _BralatroContractStatus;

		private string _DebiCheckAuthStatus;

		private string _BralatroContractReference;

		private string _PromissoryID;

		private decimal _BonusAmount;

		private bool _BonusCreditToClient;

		private decimal _DiscountAmount;

		private decimal _SettlementAmount;

		private bool _TransSettled;

		private System.DateTime _TransSettleDate;

		private bool _TransCancelled;

		private System.DateTime _TransCancelDate;

		private bool _TransItemReleased;

		private System.DateTime _TransItemReleaseDate;

		private bool _Deleted;

		private string _DeleteReason;

		private bool _AllowSpecialDisc;

		private bool _NoDORequest;

		private bool _IDDocUploaded;

		private bool _ProofOfAddressUploaded;

		private bool _SignedContractUploaded;

		private bool _SignedInvoiceUploaded;

		private bool _PFInfoLetter;

		private System.Guid _PFInfoLetterFileID;

		private System.Guid _InvoiceFileID;

		private System.Guid _ContractFileID;

		private System.Guid _IDFileID;

		private System.Guid _PORFileID;

		private string _ClientNumber;

		private string _Reference;

		private double _Value;

		private double _InstAmt;

		private decimal _XFeePayable;

		private bool _XFeePaid;

		private System.DateTime _XFeePaymentDate;

		private string _XFeePaymentRef;

		private System.Data.Linq.Binary _RepSignature;

		private System.Data.Linq.Binary _ClientSignature;

		private bool _InsuranceRequired;

		private bool _InsuranceDone;

		private string _InsuranceReference;

		private bool _AllowPreRelease;

		private double _TaxableAmount;

		private double _TaxRate;

		private double _VAT;

		private bool _VATPaid;

		private string _VATPaymentRef;

		/// <summary>
		/// The constructor creates each child EntitySet once and never replaces it, because the
		/// public collection setters only Assign into the existing instance.
		/// </summary>
		private EntitySet<ClientLBAsset> _ClientLBAssets;

		private EntitySet<LayByPayment> _LayByPayments;

		private EntitySet<BSMapping> _BSMappings;

		private EntitySet<AgreementPromissory> _AgreementPromissories;

		private EntitySet<LBStatement> _LBStatements;

		private EntitySet<ClientSMSSent> _ClientSMSSents;

		private EntitySet<PaymentPenalty> _PaymentPenalties;

		private EntitySet<CashDepositFee> _CashDepositFees;

		private EntitySet<VATInvNumber> _VATInvNumbers;

		private EntitySet<LayByNonPayment> _LayByNonPayments;

		private EntitySet<ContractPaymentImport> _ContractPaymentImports;

		/// <summary>
		/// HasLoadedOrAssignedValue on this reference is what the ClientUserID setter checks before
		/// allowing a key change.
		/// </summary>
		private EntityRef<ClientUser> _ClientUser;

		/// <summary>
		/// Each EntitySet gets a pair of callbacks that it invokes whenever an item is added or
		/// removed, whether through Add, Remove or Assign, so each child's LayByAgreement reference
		/// follows collection membership without callers setting it.
		/// </summary>
		public LayByAgreement()
		{
			this._ClientLBAssets = new EntitySet<ClientLBAsset>(new Action<ClientLBAsset>(this.attach_ClientLBAssets), new Action<ClientLBAsset>(this.detach_ClientLBAssets));
			this._LayByPayments = new EntitySet<LayByPayment>(new Action<LayByPayment>(this.attach_LayByPayments), new Action<LayByPayment>(this.detach_LayByPayments));
			this._BSMappings = new EntitySet<BSMapping>(new Action<BSMapping>(this.attach_BSMappings), new Action<BSMapping>(this.detach_BSMappings));
			this._AgreementPromissories = new EntitySet<AgreementPromissory>(new Action<AgreementPromissory>(this.attach_AgreementPromissories), new Action<AgreementPromissory>(this.detach_AgreementPromissories));
			this._LBStatements = new EntitySet<LBStatement>(new Action<LBStatement>(this.attach_LBStatements), new Action<LBStatement>(this.detach_LBStatements));
			this._ClientSMSSents = new EntitySet<ClientSMSSent>(new Action<ClientSMSSent>(this.attach_ClientSMSSents), new Action<ClientSMSSent>(this.detach_ClientSMSSents));
			this._PaymentPenalties = new EntitySet<PaymentPenalty>(new Action<PaymentPenalty>(this.attach_PaymentPenalties), new Action<PaymentPenalty>(this.detach_PaymentPenalties));
			this._CashDepositFees = new EntitySet<CashDepositFee>(new Action<CashDepositFee>(this.attach_CashDepositFees), new Action<CashDepositFee>(this.detach_CashDepositFees));
			this._VATInvNumbers = new EntitySet<VATInvNumber>(new Action<VATInvNumber>(this.attach_VATInvNumbers), new Action<VATInvNumber>(this.detach_VATInvNumbers));
			this._LayByNonPayments = new EntitySet<LayByNonPayment>(new Action<LayByNonPayment>(this.attach_LayByNonPayments), new Action<LayByNonPayment>(this.detach_LayByNonPayments));
			this._ContractPaymentImports = new EntitySet<ContractPaymentImport>(new Action<ContractPaymentImport>(this.attach_ContractPaymentImports), new Action<ContractPaymentImport>(this.detach_ContractPaymentImports));
			// The default EntityRef has no loaded or assigned value, which leaves ClientUserID
			// freely settable until the reference is loaded or ClientUser is assigned.
			this._ClientUser = default(EntityRef<ClientUser>);
		}

		/// <summary>
		/// This is the identity primary key. The database assigns it on insert, and
		/// AutoSync.OnInsert copies the new value back into this field after SubmitChanges, so it
		/// is 0 on an unsaved agreement. Because it is database-generated, a value assigned before
		/// insert is not sent and is replaced by the generated one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayById", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LayById
		{
			get
			{
				return this._LayById;
			}
			set
			{
				// This comparison, shared by every column setter, means that assigning the current
				// value raises no events and does not mark the row as changed. PropertyChanging
				// must come before the store so the tracker can capture the original value, and
				// PropertyChanged follows with the property name for bindings.
				if ((this._LayById != value))
				{
					this.SendPropertyChanging();
					this._LayById = value;
					this.SendPropertyChanged("LayById");
				}
			}
		}

		/// <summary>
		/// This is a plain integer column with no association in this class, so no navigation
		/// property keeps it consistent with another row; the value is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerId", DbType="Int NOT NULL")]
		public int DealerId
		{
			get
			{
				return this._DealerId;
			}
			set
			{
				if ((this._DealerId != value))
				{
					this.SendPropertyChanging();
					this._DealerId = value;
					this.SendPropertyChanged("DealerId");
				}
			}
		}

		/// <summary>
		/// This is the foreign key column behind the ClientUser association further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientUserID", DbType="Int NOT NULL")]
		public int ClientUserID
		{
			get
			{
				return this._ClientUserID;
			}
			set
			{
				if ((this._ClientUserID != value))
				{
					// Once the ClientUser reference has been loaded or assigned, the key can
					// change only through the ClientUser setter, so an attempt here throws
					// ForeignKeyReferenceAlreadyHasValueException. Assigning the same value
					// returns earlier and never throws.
					if (this._ClientUser.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ClientUserID = value;
					this.SendPropertyChanged("ClientUserID");
				}
			}
		}

		/// <summary>
		/// This value is also the ThisKey of the BSMappings association, matched against
		/// BSMapping.EntityNumber, so changing it changes which mapping rows that collection
		/// matches. String != is an ordinal comparison, so a change of letter case alone counts as
		/// a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgreementNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AgreementNumber
		{
			get
			{
				return this._AgreementNumber;
			}
			set
			{
				if ((this._AgreementNumber != value))
				{
					this.SendPropertyChanging();
					this._AgreementNumber = value;
					this.SendPropertyChanged("AgreementNumber");
				}
			}
		}

		/// <summary>
		/// This column is mapped to SQL DateTime, whose range starts in the year 1753. A new
		/// instance holds default(DateTime), year 1, which that column cannot store, so the value
		/// must be set before the row is inserted. The same holds for InvoiceDate and
		/// BralatroCreateDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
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

		/// <summary>
		/// The status is stored as a bare integer; no enumeration or association in this class
		/// restricts which values are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayByStatusId", DbType="Int NOT NULL")]
		public int LayByStatusId
		{
			get
			{
				return this._LayByStatusId;
			}
			set
			{
				if ((this._LayByStatusId != value))
				{
					this.SendPropertyChanging();
					this._LayByStatusId = value;
					this.SendPropertyChanged("LayByStatusId");
				}
			}
		}

		/// <summary>
		/// NVarChar(20): the setter does not check length, so a longer string is rejected only by
		/// the database when changes are submitted. CustomerNumber has the same limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime NOT NULL")]
		public System.DateTime InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				if ((this._InvoiceDate != value))
				{
					this.SendPropertyChanging();
					this._InvoiceDate = value;
					this.SendPropertyChanged("InvoiceDate");
				}
			}
		}

		/// <summary>
		/// SQL money keeps four decimal places, while decimal can carry more, so any extra places
		/// are lost on save; an amount reloaded from the database can differ from what was assigned
		/// from the fifth place onward. The same applies to every Money column here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceAmount", DbType="Money NOT NULL")]
		public decimal InvoiceAmount
		{
			get
			{
				return this._InvoiceAmount;
			}
			set
			{
				if ((this._InvoiceAmount != value))
				{
					this.SendPropertyChanging();
					this._InvoiceAmount = value;
					this.SendPropertyChanged("InvoiceAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deposit", DbType="Money NOT NULL")]
		public decimal Deposit
		{
			get
			{
				return this._Deposit;
			}
			set
			{
				if ((this._Deposit != value))
				{
					this.SendPropertyChanging();
					this._Deposit = value;
					this.SendPropertyChanged("Deposit");
				}
			}
		}

		/// <summary>
		/// This is an integer count with no range check; zero or negative values are stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Terms", DbType="Int NOT NULL")]
		public int Terms
		{
			get
			{
				return this._Terms;
			}
			set
			{
				if ((this._Terms != value))
				{
					this.SendPropertyChanging();
					this._Terms = value;
					this.SendPropertyChanged("Terms");
				}
			}
		}

		/// <summary>
		/// Decimal(18,2) keeps two decimal places, so a percentage such as 12.345 cannot be stored
		/// exactly. This column and VariableMarkup, TotalCostInclMarkup and DiscountOnMarkup are
		/// independent, and nothing in this class recalculates one from another when an input
		/// changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VariableMarkupPerc", DbType="Decimal(18,2) NOT NULL")]
		public decimal VariableMarkupPerc
		{
			get
			{
				return this._VariableMarkupPerc;
			}
			set
			{
				if ((this._VariableMarkupPerc != value))
				{
					this.SendPropertyChanging();
					this._VariableMarkupPerc = value;
					this.SendPropertyChanged("VariableMarkupPerc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VariableMarkup", DbType="Decimal(18,2) NOT NULL")]
		public decimal VariableMarkup
		{
			get
			{
				return this._VariableMarkup;
			}
			set
			{
				if ((this._VariableMarkup != value))
				{
					this.SendPropertyChanging();
					this._VariableMarkup = value;
					this.SendPropertyChanged("VariableMarkup");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCostInclMarkup", DbType="Money NOT NULL")]
		public decimal TotalCostInclMarkup
		{
			get
			{
				return this._TotalCostInclMarkup;
			}
			set
			{
				if ((this._TotalCostInclMarkup != value))
				{
					this.SendPropertyChanging();
					this._TotalCostInclMarkup = value;
					this.SendPropertyChanged("TotalCostInclMarkup");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnMarkup", DbType="Decimal(18,2) NOT NULL")]
		public decimal DiscountOnMarkup
		{
			get
			{
				return this._DiscountOnMarkup;
			}
			set
			{
				if ((this._DiscountOnMarkup != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnMarkup = value;
					this.SendPropertyChanged("DiscountOnMarkup");
				}
			}
		}

		/// <summary>
		/// Like the other discount and markup amounts, this is stored only as assigned; no setter
		/// adjusts a total when it changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionalAdditionalDiscount", DbType="Money NOT NULL")]
		public decimal OptionalAdditionalDiscount
		{
			get
			{
				return this._OptionalAdditionalDiscount;
			}
			set
			{
				if ((this._OptionalAdditionalDiscount != value))
				{
					this.SendPropertyChanging();
					this._OptionalAdditionalDiscount = value;
					this.SendPropertyChanged("OptionalAdditionalDiscount");
				}
			}
		}

		/// <summary>
		/// Payable amount, paid flag, date, reference and method form one group, but each setter is
		/// independent: setting WMMoolahPaid fills in neither the date nor the reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMMoolahPayable", DbType="Money NOT NULL")]
		public decimal WMMoolahPayable
		{
			get
			{
				return this._WMMoolahPayable;
			}
			set
			{
				if ((this._WMMoolahPayable != value))
				{
					this.SendPropertyChanging();
					this._WMMoolahPayable = value;
					this.SendPropertyChanged("WMMoolahPayable");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMMoolahPaid", DbType="Bit NOT NULL")]
		public bool WMMoolahPaid
		{
			get
			{
				return this._WMMoolahPaid;
			}
			set
			{
				if ((this._WMMoolahPaid != value))
				{
					this.SendPropertyChanging();
					this._WMMoolahPaid = value;
					this.SendPropertyChanged("WMMoolahPaid");
				}
			}
		}

		/// <summary>
		/// Date NOT NULL keeps only the calendar day, so any time of day on the assigned DateTime
		/// is absent after a reload. The setter compares the full DateTime, so assigning the same
		/// day with a different time still raises both events and marks the row changed, although
		/// the stored value does not differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMMoolahPaymentDate", DbType="Date NOT NULL")]
		public System.DateTime WMMoolahPaymentDate
		{
			get
			{
				return this._WMMoolahPaymentDate;
			}
			set
			{
				if ((this._WMMoolahPaymentDate != value))
				{
					this.SendPropertyChanging();
					this._WMMoolahPaymentDate = value;
					this.SendPropertyChanged("WMMoolahPaymentDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMMoolahPaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WMMoolahPaymentRef
		{
			get
			{
				return this._WMMoolahPaymentRef;
			}
			set
			{
				if ((this._WMMoolahPaymentRef != value))
				{
					this.SendPropertyChanging();
					this._WMMoolahPaymentRef = value;
					this.SendPropertyChanged("WMMoolahPaymentRef");
				}
			}
		}

		/// <summary>
		/// Like the other 50-character reference columns, the length is enforced only by the
		/// database on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WMMoolahPaymentMethod", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WMMoolahPaymentMethod
		{
			get
			{
				return this._WMMoolahPaymentMethod;
			}
			set
			{
				if ((this._WMMoolahPaymentMethod != value))
				{
					this.SendPropertyChanging();
					this._WMMoolahPaymentMethod = value;
					this.SendPropertyChanged("WMMoolahPaymentMethod");
				}
			}
		}

		/// <summary>
		/// Repayable and instalment amounts are stored independently of Terms; for example, nothing
		/// here checks that InstalmentAmount times Terms equals AmountRepayable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountRepayable", DbType="Money NOT NULL")]
		public decimal AmountRepayable
		{
			get
			{
				return this._AmountRepayable;
			}
			set
			{
				if ((this._AmountRepayable != value))
				{
					this.SendPropertyChanging();
					this._AmountRepayable = value;
					this.SendPropertyChanged("AmountRepayable");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstalmentAmount", DbType="Money NOT NULL")]
		public decimal InstalmentAmount
		{
			get
			{
				return this._InstalmentAmount;
			}
			set
			{
				if ((this._InstalmentAmount != value))
				{
					this.SendPropertyChanging();
					this._InstalmentAmount = value;
					this.SendPropertyChanged("InstalmentAmount");
				}
			}
		}

		/// <summary>
		/// This is an integer code whose allowed values are not defined in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstalmentMethod", DbType="Int NOT NULL")]
		public int InstalmentMethod
		{
			get
			{
				return this._InstalmentMethod;
			}
			set
			{
				if ((this._InstalmentMethod != value))
				{
					this.SendPropertyChanging();
					this._InstalmentMethod = value;
					this.SendPropertyChanged("InstalmentMethod");
				}
			}
		}

		/// <summary>
		/// No ordering between the first and final instalment dates is enforced; either setter
		/// accepts any date, including one earlier than the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstInstallmentDate", DbType="Date NOT NULL")]
		public System.DateTime FirstInstallmentDate
		{
			get
			{
				return this._FirstInstallmentDate;
			}
			set
			{
				if ((this._FirstInstallmentDate != value))
				{
					this.SendPropertyChanging();
					this._FirstInstallmentDate = value;
					this.SendPropertyChanged("FirstInstallmentDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalInstallmentDate", DbType="Date NOT NULL")]
		public System.DateTime FinalInstallmentDate
		{
			get
			{
				return this._FinalInstallmentDate;
			}
			set
			{
				if ((this._FinalInstallmentDate != value))
				{
					this.SendPropertyChanging();
					this._FinalInstallmentDate = value;
					this.SendPropertyChanged("FinalInstallmentDate");
				}
			}
		}

		/// <summary>
		/// This is the same payable, paid flag, date and reference grouping as the WMMoolah
		/// columns, with the same independence between setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerAmountPayable", DbType="Money NOT NULL")]
		public decimal DealerAmountPayable
		{
			get
			{
				return this._DealerAmountPayable;
			}
			set
			{
				if ((this._DealerAmountPayable != value))
				{
					this.SendPropertyChanging();
					this._DealerAmountPayable = value;
					this.SendPropertyChanged("DealerAmountPayable");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerAmountPaid", DbType="Bit NOT NULL")]
		public bool DealerAmountPaid
		{
			get
			{
				return this._DealerAmountPaid;
			}
			set
			{
				if ((this._DealerAmountPaid != value))
				{
					this.SendPropertyChanging();
					this._DealerAmountPaid = value;
					this.SendPropertyChanged("DealerAmountPaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerPaymentDate", DbType="Date NOT NULL")]
		public System.DateTime DealerPaymentDate
		{
			get
			{
				return this._DealerPaymentDate;
			}
			set
			{
				if ((this._DealerPaymentDate != value))
				{
					this.SendPropertyChanging();
					this._DealerPaymentDate = value;
					this.SendPropertyChanged("DealerPaymentDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerPaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DealerPaymentRef
		{
			get
			{
				return this._DealerPaymentRef;
			}
			set
			{
				if ((this._DealerPaymentRef != value))
				{
					this.SendPropertyChanging();
					this._DealerPaymentRef = value;
					this.SendPropertyChanged("DealerPaymentRef");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) lifts the length limit that the 20- and 50-character columns have, but the
		/// column still rejects null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comments", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Comments
		{
			get
			{
				return this._Comments;
			}
			set
			{
				if ((this._Comments != value))
				{
					this.SendPropertyChanging();
					this._Comments = value;
					this.SendPropertyChanged("Comments");
				}
			}
		}

		/// <summary>
		/// The Bralatro flags, date and status strings below are independent columns; setting
		/// BralatroContractLoaded does not change BralatroContractStatus or BralatroContractReference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroClientAdded", DbType="Bit NOT NULL")]
		public bool BralatroClientAdded
		{
			get
			{
				return this._BralatroClientAdded;
			}
			set
			{
				if ((this._BralatroClientAdded != value))
				{
					this.SendPropertyChanging();
					this._BralatroClientAdded = value;
					this.SendPropertyChanged("BralatroClientAdded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroCreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime BralatroCreateDate
		{
			get
			{
				return this._BralatroCreateDate;
			}
			set
			{
				if ((this._BralatroCreateDate != value))
				{
					this.SendPropertyChanging();
					this._BralatroCreateDate = value;
					this.SendPropertyChanged("BralatroCreateDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroContractLoaded", DbType="Bit NOT NULL")]
		public bool BralatroContractLoaded
		{
			get
			{
				return this._BralatroContractLoaded;
			}
			set
			{
				if ((this._BralatroContractLoaded != value))
				{
					this.SendPropertyChanging();
					this._BralatroContractLoaded = value;
					this.SendPropertyChanged("BralatroContractLoaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroContractStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BralatroContractStatus
		{
			get
			{
				return this._BralatroContractStatus;
			}
			set
			{
				if ((this._BralatroContractStatus != value))
				{
					this.SendPropertyChanging();
					this._BralatroContractStatus = value;
					this.SendPropertyChanged("BralatroContractStatus");
				}
			}
		}

		/// <summary>
		/// This is free text of up to 50 characters; this class enforces no list of allowed
		/// statuses.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebiCheckAuthStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DebiCheckAuthStatus
		{
			get
			{
				return this._DebiCheckAuthStatus;
			}
			set
			{
				if ((this._DebiCheckAuthStatus != value))
				{
					this.SendPropertyChanging();
					this._DebiCheckAuthStatus = value;
					this.SendPropertyChanged("DebiCheckAuthStatus");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroContractReference", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BralatroContractReference
		{
			get
			{
				return this._BralatroContractReference;
			}
			set
			{
				if ((this._BralatroContractReference != value))
				{
					this.SendPropertyChanging();
					this._BralatroContractReference = value;
					this.SendPropertyChanged("BralatroContractReference");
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

		/// <summary>
		/// The bonus amount and the BonusCreditToClient flag are separate columns; setting the flag
		/// moves no money into any other amount here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusAmount", DbType="Money NOT NULL")]
		public decimal BonusAmount
		{
			get
			{
				return this._BonusAmount;
			}
			set
			{
				if ((this._BonusAmount != value))
				{
					this.SendPropertyChanging();
					this._BonusAmount = value;
					this.SendPropertyChanged("BonusAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonusCreditToClient", DbType="Bit NOT NULL")]
		public bool BonusCreditToClient
		{
			get
			{
				return this._BonusCreditToClient;
			}
			set
			{
				if ((this._BonusCreditToClient != value))
				{
					this.SendPropertyChanging();
					this._BonusCreditToClient = value;
					this.SendPropertyChanged("BonusCreditToClient");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountAmount", DbType="Money NOT NULL")]
		public decimal DiscountAmount
		{
			get
			{
				return this._DiscountAmount;
			}
			set
			{
				if ((this._DiscountAmount != value))
				{
					this.SendPropertyChanging();
					this._DiscountAmount = value;
					this.SendPropertyChanged("DiscountAmount");
				}
			}
		}

		/// <summary>
		/// The settlement amount is stored as assigned and is not derived from AmountRepayable or
		/// the payment collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettlementAmount", DbType="Money NOT NULL")]
		public decimal SettlementAmount
		{
			get
			{
				return this._SettlementAmount;
			}
			set
			{
				if ((this._SettlementAmount != value))
				{
					this.SendPropertyChanging();
					this._SettlementAmount = value;
					this.SendPropertyChanged("SettlementAmount");
				}
			}
		}

		/// <summary>
		/// The settled, cancelled and released flags each have their own date column. No setter
		/// here prevents an agreement from being both settled and cancelled, and none clears a date
		/// when its flag goes false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransSettled", DbType="Bit NOT NULL")]
		public bool TransSettled
		{
			get
			{
				return this._TransSettled;
			}
			set
			{
				if ((this._TransSettled != value))
				{
					this.SendPropertyChanging();
					this._TransSettled = value;
					this.SendPropertyChanged("TransSettled");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransSettleDate", DbType="Date NOT NULL")]
		public System.DateTime TransSettleDate
		{
			get
			{
				return this._TransSettleDate;
			}
			set
			{
				if ((this._TransSettleDate != value))
				{
					this.SendPropertyChanging();
					this._TransSettleDate = value;
					this.SendPropertyChanged("TransSettleDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransCancelled", DbType="Bit NOT NULL")]
		public bool TransCancelled
		{
			get
			{
				return this._TransCancelled;
			}
			set
			{
				if ((this._TransCancelled != value))
				{
					this.SendPropertyChanging();
					this._TransCancelled = value;
					this.SendPropertyChanged("TransCancelled");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransCancelDate", DbType="Date NOT NULL")]
		public System.DateTime TransCancelDate
		{
			get
			{
				return this._TransCancelDate;
			}
			set
			{
				if ((this._TransCancelDate != value))
				{
					this.SendPropertyChanging();
					this._TransCancelDate = value;
					this.SendPropertyChanged("TransCancelDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransItemReleased", DbType="Bit NOT NULL")]
		public bool TransItemReleased
		{
			get
			{
				return this._TransItemReleased;
			}
			set
			{
				if ((this._TransItemReleased != value))
				{
					this.SendPropertyChanging();
					this._TransItemReleased = value;
					this.SendPropertyChanged("TransItemReleased");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransItemReleaseDate", DbType="Date NOT NULL")]
		public System.DateTime TransItemReleaseDate
		{
			get
			{
				return this._TransItemReleaseDate;
			}
			set
			{
				if ((this._TransItemReleaseDate != value))
				{
					this.SendPropertyChanging();
					this._TransItemReleaseDate = value;
					this.SendPropertyChanged("TransItemReleaseDate");
				}
			}
		}

		/// <summary>
		/// This is a flag on the row itself: setting it true does not remove the row or its
		/// children from the database, so queries return the agreement unless they filter on this
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}

		/// <summary>
		/// DeleteReason is NOT NULL, so it needs a value even on agreements that were never flagged
		/// as deleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeleteReason", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string DeleteReason
		{
			get
			{
				return this._DeleteReason;
			}
			set
			{
				if ((this._DeleteReason != value))
				{
					this.SendPropertyChanging();
					this._DeleteReason = value;
					this.SendPropertyChanged("DeleteReason");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowSpecialDisc", DbType="Bit NOT NULL")]
		public bool AllowSpecialDisc
		{
			get
			{
				return this._AllowSpecialDisc;
			}
			set
			{
				if ((this._AllowSpecialDisc != value))
				{
					this.SendPropertyChanging();
					this._AllowSpecialDisc = value;
					this.SendPropertyChanged("AllowSpecialDisc");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoDORequest", DbType="Bit NOT NULL")]
		public bool NoDORequest
		{
			get
			{
				return this._NoDORequest;
			}
			set
			{
				if ((this._NoDORequest != value))
				{
					this.SendPropertyChanging();
					this._NoDORequest = value;
					this.SendPropertyChanged("NoDORequest");
				}
			}
		}

		/// <summary>
		/// The upload flags and the file id columns further down are separate columns; setting a
		/// flag supplies no file id, and each is stored as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDDocUploaded", DbType="Bit NOT NULL")]
		public bool IDDocUploaded
		{
			get
			{
				return this._IDDocUploaded;
			}
			set
			{
				if ((this._IDDocUploaded != value))
				{
					this.SendPropertyChanging();
					this._IDDocUploaded = value;
					this.SendPropertyChanged("IDDocUploaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProofOfAddressUploaded", DbType="Bit NOT NULL")]
		public bool ProofOfAddressUploaded
		{
			get
			{
				return this._ProofOfAddressUploaded;
			}
			set
			{
				if ((this._ProofOfAddressUploaded != value))
				{
					this.SendPropertyChanging();
					this._ProofOfAddressUploaded = value;
					this.SendPropertyChanged("ProofOfAddressUploaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignedContractUploaded", DbType="Bit NOT NULL")]
		public bool SignedContractUploaded
		{
			get
			{
				return this._SignedContractUploaded;
			}
			set
			{
				if ((this._SignedContractUploaded != value))
				{
					this.SendPropertyChanging();
					this._SignedContractUploaded = value;
					this.SendPropertyChanged("SignedContractUploaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignedInvoiceUploaded", DbType="Bit NOT NULL")]
		public bool SignedInvoiceUploaded
		{
			get
			{
				return this._SignedInvoiceUploaded;
			}
			set
			{
				if ((this._SignedInvoiceUploaded != value))
				{
					this.SendPropertyChanging();
					this._SignedInvoiceUploaded = value;
					this.SendPropertyChanged("SignedInvoiceUploaded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFInfoLetter", DbType="Bit NOT NULL")]
		public bool PFInfoLetter
		{
			get
			{
				return this._PFInfoLetter;
			}
			set
			{
				if ((this._PFInfoLetter != value))
				{
					this.SendPropertyChanging();
					this._PFInfoLetter = value;
					this.SendPropertyChanged("PFInfoLetter");
				}
			}
		}

		/// <summary>
		/// The file id columns are NOT NULL, so every row stores a Guid in each of them whether or
		/// not a file was recorded. Guid is a value type, so these setters cannot receive null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFInfoLetterFileID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PFInfoLetterFileID
		{
			get
			{
				return this._PFInfoLetterFileID;
			}
			set
			{
				if ((this._PFInfoLetterFileID != value))
				{
					this.SendPropertyChanging();
					this._PFInfoLetterFileID = value;
					this.SendPropertyChanged("PFInfoLetterFileID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceFileID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid InvoiceFileID
		{
			get
			{
				return this._InvoiceFileID;
			}
			set
			{
				if ((this._InvoiceFileID != value))
				{
					this.SendPropertyChanging();
					this._InvoiceFileID = value;
					this.SendPropertyChanged("InvoiceFileID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContractFileID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid ContractFileID
		{
			get
			{
				return this._ContractFileID;
			}
			set
			{
				if ((this._ContractFileID != value))
				{
					this.SendPropertyChanging();
					this._ContractFileID = value;
					this.SendPropertyChanged("ContractFileID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDFileID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid IDFileID
		{
			get
			{
				return this._IDFileID;
			}
			set
			{
				if ((this._IDFileID != value))
				{
					this.SendPropertyChanging();
					this._IDFileID = value;
					this.SendPropertyChanged("IDFileID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PORFileID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PORFileID
		{
			get
			{
				return this._PORFileID;
			}
			set
			{
				if ((this._PORFileID != value))
				{
					this.SendPropertyChanging();
					this._PORFileID = value;
					this.SendPropertyChanged("PORFileID");
				}
			}
		}

		/// <summary>
		/// This is NVarChar(MAX) and separate from CustomerNumber; neither setter copies its value
		/// into the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientNumber", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Float maps to double, unlike the decimal money columns, so values such as 0.1 are held
		/// as binary approximations, and combining them with decimal amounts needs an explicit
		/// conversion. The != test uses floating-point equality, so assigning NaN always counts as
		/// a change because NaN never equals itself.
		/// </summary>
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

		/// <summary>
		/// This is a double kept alongside the decimal InstalmentAmount; the two are separate
		/// columns and neither is derived from the other here.
		/// </summary>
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

		/// <summary>
		/// The XFee columns repeat the payable, paid flag, date and reference grouping, again with
		/// no link between setters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XFeePayable", DbType="Money NOT NULL")]
		public decimal XFeePayable
		{
			get
			{
				return this._XFeePayable;
			}
			set
			{
				if ((this._XFeePayable != value))
				{
					this.SendPropertyChanging();
					this._XFeePayable = value;
					this.SendPropertyChanged("XFeePayable");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XFeePaid", DbType="Bit NOT NULL")]
		public bool XFeePaid
		{
			get
			{
				return this._XFeePaid;
			}
			set
			{
				if ((this._XFeePaid != value))
				{
					this.SendPropertyChanging();
					this._XFeePaid = value;
					this.SendPropertyChanged("XFeePaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XFeePaymentDate", DbType="Date NOT NULL")]
		public System.DateTime XFeePaymentDate
		{
			get
			{
				return this._XFeePaymentDate;
			}
			set
			{
				if ((this._XFeePaymentDate != value))
				{
					this.SendPropertyChanging();
					this._XFeePaymentDate = value;
					this.SendPropertyChanged("XFeePaymentDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XFeePaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XFeePaymentRef
		{
			get
			{
				return this._XFeePaymentRef;
			}
			set
			{
				if ((this._XFeePaymentRef != value))
				{
					this.SendPropertyChanging();
					this._XFeePaymentRef = value;
					this.SendPropertyChanged("XFeePaymentRef");
				}
			}
		}

		/// <summary>
		/// This Image column is nullable, unlike every other column here. UpdateCheck.Never leaves
		/// it out of the optimistic concurrency check. All other columns use the default check, so
		/// an update compares their original values with the database and raises a
		/// ChangeConflictException if another user changed any of them. Binary's equality operator
		/// compares contents, so reassigning identical bytes raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepSignature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary RepSignature
		{
			get
			{
				return this._RepSignature;
			}
			set
			{
				if ((this._RepSignature != value))
				{
					this.SendPropertyChanging();
					this._RepSignature = value;
					this.SendPropertyChanged("RepSignature");
				}
			}
		}

		/// <summary>
		/// The client signature has the same nullable Image mapping and concurrency exclusion as
		/// RepSignature.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientSignature", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ClientSignature
		{
			get
			{
				return this._ClientSignature;
			}
			set
			{
				if ((this._ClientSignature != value))
				{
					this.SendPropertyChanging();
					this._ClientSignature = value;
					this.SendPropertyChanged("ClientSignature");
				}
			}
		}

		/// <summary>
		/// The insurance flags and reference are independent; InsuranceDone can be true while
		/// InsuranceRequired is false, since no setter ties them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InsuranceRequired", DbType="Bit NOT NULL")]
		public bool InsuranceRequired
		{
			get
			{
				return this._InsuranceRequired;
			}
			set
			{
				if ((this._InsuranceRequired != value))
				{
					this.SendPropertyChanging();
					this._InsuranceRequired = value;
					this.SendPropertyChanged("InsuranceRequired");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InsuranceDone", DbType="Bit NOT NULL")]
		public bool InsuranceDone
		{
			get
			{
				return this._InsuranceDone;
			}
			set
			{
				if ((this._InsuranceDone != value))
				{
					this.SendPropertyChanging();
					this._InsuranceDone = value;
					this.SendPropertyChanged("InsuranceDone");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InsuranceReference", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string InsuranceReference
		{
			get
			{
				return this._InsuranceReference;
			}
			set
			{
				if ((this._InsuranceReference != value))
				{
					this.SendPropertyChanging();
					this._InsuranceReference = value;
					this.SendPropertyChanged("InsuranceReference");
				}
			}
		}

		/// <summary>
		/// This flag is stored as assigned; nothing in this class reads it or checks it against
		/// TransItemReleased.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowPreRelease", DbType="Bit NOT NULL")]
		public bool AllowPreRelease
		{
			get
			{
				return this._AllowPreRelease;
			}
			set
			{
				if ((this._AllowPreRelease != value))
				{
					this.SendPropertyChanging();
					this._AllowPreRelease = value;
					this.SendPropertyChanged("AllowPreRelease");
				}
			}
		}

		/// <summary>
		/// TaxableAmount, TaxRate and VAT are three double columns with no derivation in this
		/// class. For example, assigning a TaxableAmount of 1000 and a TaxRate of 0.15 leaves VAT
		/// at whatever was last assigned rather than 150.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxableAmount", DbType="Float NOT NULL")]
		public double TaxableAmount
		{
			get
			{
				return this._TaxableAmount;
			}
			set
			{
				if ((this._TaxableAmount != value))
				{
					this.SendPropertyChanging();
					this._TaxableAmount = value;
					this.SendPropertyChanged("TaxableAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxRate", DbType="Float NOT NULL")]
		public double TaxRate
		{
			get
			{
				return this._TaxRate;
			}
			set
			{
				if ((this._TaxRate != value))
				{
					this.SendPropertyChanging();
					this._TaxRate = value;
					this.SendPropertyChanged("TaxRate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Float NOT NULL")]
		public double VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
				}
			}
		}

		/// <summary>
		/// VATPaid and VATPaymentRef are set separately; marking VAT as paid stores no reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPaid", DbType="Bit NOT NULL")]
		public bool VATPaid
		{
			get
			{
				return this._VATPaid;
			}
			set
			{
				if ((this._VATPaid != value))
				{
					this.SendPropertyChanging();
					this._VATPaid = value;
					this.SendPropertyChanged("VATPaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VATPaymentRef
		{
			get
			{
				return this._VATPaymentRef;
			}
			set
			{
				if ((this._VATPaymentRef != value))
				{
					this.SendPropertyChanging();
					this._VATPaymentRef = value;
					this.SendPropertyChanged("VATPaymentRef");
				}
			}
		}

		/// <summary>
		/// This collection holds children whose LayById equals this agreement's LayById. The setter
		/// calls Assign instead of replacing the EntitySet instance. Assign clears the current
		/// items and adds those from the given sequence, so the detach callback runs for each
		/// removed child and attach for each added one.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_ClientLBAsset", Storage="_ClientLBAssets", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<ClientLBAsset> ClientLBAssets
		{
			get
			{
				return this._ClientLBAssets;
			}
			set
			{
				this._ClientLBAssets.Assign(value);
			}
		}

		/// <summary>
		/// The child key is spelled LayByID here, as for PaymentPenalties and LayByNonPayments,
		/// while the other children use LayById; each OtherKey has to match the child's member name
		/// exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LayByPayment", Storage="_LayByPayments", ThisKey="LayById", OtherKey="LayByID")]
		public EntitySet<LayByPayment> LayByPayments
		{
			get
			{
				return this._LayByPayments;
			}
			set
			{
				this._LayByPayments.Assign(value);
			}
		}

		/// <summary>
		/// This is the only association keyed on AgreementNumber instead of LayById. Rows match
		/// where BSMapping.EntityNumber equals AgreementNumber, so after AgreementNumber changes,
		/// previously linked mappings no longer match unless their EntityNumber changes too.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_BSMapping", Storage="_BSMappings", ThisKey="AgreementNumber", OtherKey="EntityNumber")]
		public EntitySet<BSMapping> BSMappings
		{
			get
			{
				return this._BSMappings;
			}
			set
			{
				this._BSMappings.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_AgreementPromissory", Storage="_AgreementPromissories", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<AgreementPromissory> AgreementPromissories
		{
			get
			{
				return this._AgreementPromissories;
			}
			set
			{
				this._AgreementPromissories.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LBStatement", Storage="_LBStatements", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<LBStatement> LBStatements
		{
			get
			{
				return this._LBStatements;
			}
			set
			{
				this._LBStatements.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_ClientSMSSent", Storage="_ClientSMSSents", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<ClientSMSSent> ClientSMSSents
		{
			get
			{
				return this._ClientSMSSents;
			}
			set
			{
				this._ClientSMSSents.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_PaymentPenalty", Storage="_PaymentPenalties", ThisKey="LayById", OtherKey="LayByID")]
		public EntitySet<PaymentPenalty> PaymentPenalties
		{
			get
			{
				return this._PaymentPenalties;
			}
			set
			{
				this._PaymentPenalties.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_CashDepositFee", Storage="_CashDepositFees", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<CashDepositFee> CashDepositFees
		{
			get
			{
				return this._CashDepositFees;
			}
			set
			{
				this._CashDepositFees.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_VATInvNumber", Storage="_VATInvNumbers", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<VATInvNumber> VATInvNumbers
		{
			get
			{
				return this._VATInvNumbers;
			}
			set
			{
				this._VATInvNumbers.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_LayByNonPayment", Storage="_LayByNonPayments", ThisKey="LayById", OtherKey="LayByID")]
		public EntitySet<LayByNonPayment> LayByNonPayments
		{
			get
			{
				return this._LayByNonPayments;
			}
			set
			{
				this._LayByNonPayments.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_ContractPaymentImport", Storage="_ContractPaymentImports", ThisKey="LayById", OtherKey="LayById")]
		public EntitySet<ContractPaymentImport> ContractPaymentImports
		{
			get
			{
				return this._ContractPaymentImports;
			}
			set
			{
				this._ContractPaymentImports.Assign(value);
			}
		}

		/// <summary>
		/// IsForeignKey marks this side as the holder of the key: this row's ClientUserID refers to
		/// the client's ClientUserID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ClientUser_LayByAgreement", Storage="_ClientUser", ThisKey="ClientUserID", OtherKey="ClientUserID", IsForeignKey=true)]
		public ClientUser ClientUser
		{
			get
			{
				return this._ClientUser.Entity;
			}
			set
			{
				ClientUser previousValue = this._ClientUser.Entity;
				// The body runs when the client differs, or when the reference has never been
				// loaded or assigned. In the second case, even assigning null to a fresh agreement
				// sets ClientUserID to 0 and marks the reference assigned, after which the
				// ClientUserID setter throws on any change.
				if (((previousValue != value) 
							|| (this._ClientUser.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old reference is cleared before this agreement is removed from the old
					// client's collection. If that removal calls back into this setter with null,
					// previousValue is then null and the reference already counts as assigned, so
					// the nested call does nothing.
					if ((previousValue != null))
					{
						this._ClientUser.Entity = null;
						previousValue.LayByAgreements.Remove(this);
					}
					this._ClientUser.Entity = value;
					// The key field is written directly, bypassing the ClientUserID setter and its
					// exception, and only a ClientUser change notification is raised, not one for
					// ClientUserID. For example, assigning a client whose ClientUserID is 42 sets
					// ClientUserID to 42.
					if ((value != null))
					{
						value.LayByAgreements.Add(this);
						this._ClientUserID = value.ClientUserID;
					}
					else
					{
						// Clearing the client sets the key to 0 rather than null, since the column
						// is Int NOT NULL.
						this._ClientUserID = default(int);
					}
					this.SendPropertyChanged("ClientUser");
				}
			}
		}

		/// <summary>
		/// The change tracker subscribes to PropertyChanging, and data bindings use
		/// PropertyChanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This is raised before every field change and by every attach and detach callback. LINQ
		/// to SQL uses it to record original values, so a field written without this call first
		/// would not make the tracker treat the entity as modified.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Each call creates a fresh argument carrying the property name, so bound controls can
		/// refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// ClientLBAssets calls this when a child is added. PropertyChanging is raised first so
		/// this agreement is noted before the child's back-reference is pointed here.
		/// </summary>
		private void attach_ClientLBAssets(ClientLBAsset entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		/// <summary>
		/// This runs when a child leaves the collection, for example through Remove or Assign, and
		/// clears the child's back-reference.
		/// </summary>
		private void detach_ClientLBAssets(ClientLBAsset entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the same attach pattern, for payments added to LayByPayments.
		/// </summary>
		private void attach_LayByPayments(LayByPayment entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_LayByPayments(LayByPayment entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// For BSMappings the link is by AgreementNumber, yet the callback sets the back-reference
		/// the same way as the LayById-keyed children.
		/// </summary>
		private void attach_BSMappings(BSMapping entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_BSMappings(BSMapping entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the attach and detach pair for AgreementPromissories.
		/// </summary>
		private void attach_AgreementPromissories(AgreementPromissory entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_AgreementPromissories(AgreementPromissory entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the attach and detach pair for LBStatements.
		/// </summary>
		private void attach_LBStatements(LBStatement entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_LBStatements(LBStatement entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the attach and detach pair for ClientSMSSents.
		/// </summary>
		private void attach_ClientSMSSents(ClientSMSSent entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_ClientSMSSents(ClientSMSSent entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// PaymentPenalties uses the LayByID-keyed association but the same callback shape.
		/// </summary>
		private void attach_PaymentPenalties(PaymentPenalty entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_PaymentPenalties(PaymentPenalty entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the attach and detach pair for CashDepositFees.
		/// </summary>
		private void attach_CashDepositFees(CashDepositFee entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_CashDepositFees(CashDepositFee entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// This is the attach and detach pair for VATInvNumbers.
		/// </summary>
		private void attach_VATInvNumbers(VATInvNumber entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_VATInvNumbers(VATInvNumber entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		/// <summary>
		/// LayByNonPayments, like LayByPayments, keys on LayByID.
		/// </summary>
		private void attach_LayByNonPayments(LayByNonPayment entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		private void detach_LayByNonPayments(LayByNonPayment entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}

		private void attach_ContractPaymentImports(ContractPaymentImport entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = this;
		}

		/// <summary>
		/// This is the last detach callback; like the others, it raises PropertyChanging before it
		/// clears the child's reference.
		/// </summary>
		private void detach_ContractPaymentImports(ContractPaymentImport entity)
		{
			this.SendPropertyChanging();
			entity.LayByAgreement = null;
		}
	}
}
