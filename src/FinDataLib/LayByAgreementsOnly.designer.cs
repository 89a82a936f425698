#pragma warning disable 1591

namespace FinDataLib
{
  	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LayByAgreement")]
	public class LayByAgreementsOnly : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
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
		
		private decimal _WelmeViaPayable;
		
		private bool _WelmeViaPaid;
		
		private System.DateTime _WelmeViaPaymentDate;
		
		private string _WelmeViaPaymentRef;
		
		private string _WelmeViaPaymentMethod;
		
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

		public LayByAgreementsOnly()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayById", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._LayById = value;
					this.SendPropertyChanged("LayById");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._ClientUserID = value;
					this.SendPropertyChanged("ClientUserID");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelmeViaPayable", Name="WMMoolahPayable", DbType="Money NOT NULL")]
		public decimal WelmeViaPayable
		{
			get
			{
				return this._WelmeViaPayable;
			}
			set
			{
				if ((this._WelmeViaPayable != value))
				{
					this.SendPropertyChanging();
					this._WelmeViaPayable = value;
					this.SendPropertyChanged("WelmeViaPayable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelmeViaPaid", Name="WMMoolahPaid", DbType="Bit NOT NULL")]
		public bool WelmeViaPaid
		{
			get
			{
				return this._WelmeViaPaid;
			}
			set
			{
				if ((this._WelmeViaPaid != value))
				{
					this.SendPropertyChanging();
					this._WelmeViaPaid = value;
					this.SendPropertyChanged("WelmeViaPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelmeViaPaymentDate", Name="WMMoolahPaymentDate", DbType="Date NOT NULL")]
		public System.DateTime WelmeViaPaymentDate
		{
			get
			{
				return this._WelmeViaPaymentDate;
			}
			set
			{
				if ((this._WelmeViaPaymentDate != value))
				{
					this.SendPropertyChanging();
					this._WelmeViaPaymentDate = value;
					this.SendPropertyChanged("WelmeViaPaymentDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelmeViaPaymentRef", Name="WMMoolahPaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WelmeViaPaymentRef
		{
			get
			{
				return this._WelmeViaPaymentRef;
			}
			set
			{
				if ((this._WelmeViaPaymentRef != value))
				{
					this.SendPropertyChanging();
					this._WelmeViaPaymentRef = value;
					this.SendPropertyChanged("WelmeViaPaymentRef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WelmeViaPaymentMethod", Name="WMMoolahPaymentMethod", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WelmeViaPaymentMethod
		{
			get
			{
				return this._WelmeViaPaymentMethod;
			}
			set
			{
				if ((this._WelmeViaPaymentMethod != value))
				{
					this.SendPropertyChanging();
					this._WelmeViaPaymentMethod = value;
					this.SendPropertyChanged("WelmeViaPaymentMethod");
				}
			}
		}
		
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
