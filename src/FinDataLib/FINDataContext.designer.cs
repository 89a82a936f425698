#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountsPayable")]
	public class AccountsPayable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SupplierNumber;
		
		private string _PONumber;
		
		private System.Nullable<System.DateTime> _PODate;
		
		private string _GRVNumber;
		
		private System.Nullable<System.DateTime> _GRVDate;
		
		private string _SupInvNo;
		
		private System.DateTime _SupInvDate;
		
		private decimal _SupInvExl;
		
		private decimal _SupInvVAT;
		
		private decimal _SupInvTotal;

        private System.Nullable<System.DateTime> _InvDueDate;

        private System.Nullable<System.DateTime> _DiscountDueDate;

        private System.Nullable<System.DateTime> _DatePaid;
		
		private string _PaymentRef;
		
		private bool _Cheque;
		
		private bool _EFT;
		
		private bool _Cash;
		
		private System.Nullable<double> _AmountPaid;
		
		private System.Nullable<decimal> _Balance;
		
		private bool _PaidInFull;
		
		private System.Nullable<decimal> _OtherDebit;
		
		private System.Nullable<decimal> _OtherCredit;
		
		private bool _IsInternational;
		
		private System.Nullable<double> _IntTotal;
		
		private System.Nullable<double> _ExchRate;
		
		private System.Nullable<double> _IntAmountPaid;
		
		private System.Nullable<double> _IntBalance;
		
		private bool _IsImportCost;
		public AccountsPayable()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
		public string SupplierNumber
		{
			get
			{
				return this._SupplierNumber;
			}
			set
			{
				if ((this._SupplierNumber != value))
				{
					this.SendPropertyChanging();
					this._SupplierNumber = value;
					this.SendPropertyChanged("SupplierNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="NVarChar(50)")]
		public string PONumber
		{
			get
			{
				return this._PONumber;
			}
			set
			{
				if ((this._PONumber != value))
				{
					this.SendPropertyChanging();
					this._PONumber = value;
					this.SendPropertyChanged("PONumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PODate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PODate
		{
			get
			{
				return this._PODate;
			}
			set
			{
				if ((this._PODate != value))
				{
					this.SendPropertyChanging();
					this._PODate = value;
					this.SendPropertyChanged("PODate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(255)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GRVDate
		{
			get
			{
				return this._GRVDate;
			}
			set
			{
				if ((this._GRVDate != value))
				{
					this.SendPropertyChanging();
					this._GRVDate = value;
					this.SendPropertyChanged("GRVDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvNo", DbType="NVarChar(50)")]
		public string SupInvNo
		{
			get
			{
				return this._SupInvNo;
			}
			set
			{
				if ((this._SupInvNo != value))
				{
					this.SendPropertyChanging();
					this._SupInvNo = value;
					this.SendPropertyChanged("SupInvNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvDate", DbType="DateTime NOT NULL")]
		public System.DateTime SupInvDate
		{
			get
			{
				return this._SupInvDate;
			}
			set
			{
				if ((this._SupInvDate != value))
				{
					this.SendPropertyChanging();
					this._SupInvDate = value;
					this.SendPropertyChanged("SupInvDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvExl", DbType="Money NOT NULL")]
		public decimal SupInvExl
		{
			get
			{
				return this._SupInvExl;
			}
			set
			{
				if ((this._SupInvExl != value))
				{
					this.SendPropertyChanging();
					this._SupInvExl = value;
					this.SendPropertyChanged("SupInvExl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvVAT", DbType="Money NOT NULL")]
		public decimal SupInvVAT
		{
			get
			{
				return this._SupInvVAT;
			}
			set
			{
				if ((this._SupInvVAT != value))
				{
					this.SendPropertyChanging();
					this._SupInvVAT = value;
					this.SendPropertyChanged("SupInvVAT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvTotal", DbType="Money NOT NULL")]
		public decimal SupInvTotal
		{
			get
			{
				return this._SupInvTotal;
			}
			set
			{
				if ((this._SupInvTotal != value))
				{
					this.SendPropertyChanging();
					this._SupInvTotal = value;
					this.SendPropertyChanged("SupInvTotal");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvDueDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> InvDueDate
        {
            get
            {
                return this._InvDueDate;
            }
            set
            {
                if ((this._InvDueDate != value))
                {
                    this.SendPropertyChanging();
                    this._InvDueDate = value;
                    this.SendPropertyChanged("InvDueDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountDueDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DiscountDueDate
        {
            get
            {
                return this._DiscountDueDate;
            }
            set
            {
                if ((this._DiscountDueDate != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountDueDate = value;
                    this.SendPropertyChanged("DiscountDueDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DatePaid", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DatePaid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentRef", DbType="NVarChar(50)")]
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
					this.SendPropertyChanging();
					this._PaymentRef = value;
					this.SendPropertyChanged("PaymentRef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque", DbType="Bit NOT NULL")]
		public bool Cheque
		{
			get
			{
				return this._Cheque;
			}
			set
			{
				if ((this._Cheque != value))
				{
					this.SendPropertyChanging();
					this._Cheque = value;
					this.SendPropertyChanged("Cheque");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFT", DbType="Bit NOT NULL")]
		public bool EFT
		{
			get
			{
				return this._EFT;
			}
			set
			{
				if ((this._EFT != value))
				{
					this.SendPropertyChanging();
					this._EFT = value;
					this.SendPropertyChanged("EFT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash", DbType="Bit NOT NULL")]
		public bool Cash
		{
			get
			{
				return this._Cash;
			}
			set
			{
				if ((this._Cash != value))
				{
					this.SendPropertyChanging();
					this._Cash = value;
					this.SendPropertyChanged("Cash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountPaid", DbType="Float")]
		public System.Nullable<double> AmountPaid
		{
			get
			{
				return this._AmountPaid;
			}
			set
			{
				if ((this._AmountPaid != value))
				{
					this.SendPropertyChanging();
					this._AmountPaid = value;
					this.SendPropertyChanged("AmountPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaidInFull", DbType="Bit NOT NULL")]
		public bool PaidInFull
		{
			get
			{
				return this._PaidInFull;
			}
			set
			{
				if ((this._PaidInFull != value))
				{
					this.SendPropertyChanging();
					this._PaidInFull = value;
					this.SendPropertyChanged("PaidInFull");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherDebit", DbType="Money")]
		public System.Nullable<decimal> OtherDebit
		{
			get
			{
				return this._OtherDebit;
			}
			set
			{
				if ((this._OtherDebit != value))
				{
					this.SendPropertyChanging();
					this._OtherDebit = value;
					this.SendPropertyChanged("OtherDebit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherCredit", DbType="Money")]
		public System.Nullable<decimal> OtherCredit
		{
			get
			{
				return this._OtherCredit;
			}
			set
			{
				if ((this._OtherCredit != value))
				{
					this.SendPropertyChanging();
					this._OtherCredit = value;
					this.SendPropertyChanged("OtherCredit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternational", DbType="Bit NOT NULL")]
		public bool IsInternational
		{
			get
			{
				return this._IsInternational;
			}
			set
			{
				if ((this._IsInternational != value))
				{
					this.SendPropertyChanging();
					this._IsInternational = value;
					this.SendPropertyChanged("IsInternational");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntTotal", DbType="Float")]
		public System.Nullable<double> IntTotal
		{
			get
			{
				return this._IntTotal;
			}
			set
			{
				if ((this._IntTotal != value))
				{
					this.SendPropertyChanging();
					this._IntTotal = value;
					this.SendPropertyChanged("IntTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchRate", DbType="Float")]
		public System.Nullable<double> ExchRate
		{
			get
			{
				return this._ExchRate;
			}
			set
			{
				if ((this._ExchRate != value))
				{
					this.SendPropertyChanging();
					this._ExchRate = value;
					this.SendPropertyChanged("ExchRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntAmountPaid", DbType="Float")]
		public System.Nullable<double> IntAmountPaid
		{
			get
			{
				return this._IntAmountPaid;
			}
			set
			{
				if ((this._IntAmountPaid != value))
				{
					this.SendPropertyChanging();
					this._IntAmountPaid = value;
					this.SendPropertyChanged("IntAmountPaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntBalance", DbType="Float")]
		public System.Nullable<double> IntBalance
		{
			get
			{
				return this._IntBalance;
			}
			set
			{
				if ((this._IntBalance != value))
				{
					this.SendPropertyChanging();
					this._IntBalance = value;
					this.SendPropertyChanged("IntBalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsImportCost", DbType="Bit NOT NULL")]
		public bool IsImportCost
		{
			get
			{
				return this._IsImportCost;
			}
			set
			{
				if ((this._IsImportCost != value))
				{
					this.SendPropertyChanging();
					this._IsImportCost = value;
					this.SendPropertyChanged("IsImportCost");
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
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="EllaZo")]
	public class FINDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public FINDataContext() : 
				base(global::FinDataLib.DbConnections.PFLayBy, mappingSource)
		{
		}
		
		public FINDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public FINDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public FINDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public FINDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<CompanyGroup> CompanyGroups
		{
			get
			{
				return this.GetTable<CompanyGroup>();
			}
		}

		public System.Data.Linq.Table<DealerInfo> DealerInfos
		{
			get
			{
				return this.GetTable<DealerInfo>();
			}
		}

		public System.Data.Linq.Table<ClientUser> ClientUsers
		{
			get
			{
				return this.GetTable<ClientUser>();
			}
		}

		public System.Data.Linq.Table<BankAccount> BankAccounts
		{
			get
			{
				return this.GetTable<BankAccount>();
			}
		}

		public System.Data.Linq.Table<BankInfo> BankInfos
		{
			get
			{
				return this.GetTable<BankInfo>();
			}
		}

		public System.Data.Linq.Table<IntConfig> IntConfigs
		{
			get
			{
				return this.GetTable<IntConfig>();
			}
		}

		public System.Data.Linq.Table<DealerJournal> DealerJournals
		{
			get
			{
				return this.GetTable<DealerJournal>();
			}
		}

		public System.Data.Linq.Table<ClientLBAsset> ClientLBAssets
		{
			get
			{
				return this.GetTable<ClientLBAsset>();
			}
		}

		public System.Data.Linq.Table<NextReply> NextReplies
		{
			get
			{
				return this.GetTable<NextReply>();
			}
		}

		public System.Data.Linq.Table<LayByStatus> LayByStatus
		{
			get
			{
				return this.GetTable<LayByStatus>();
			}
		}

		public System.Data.Linq.Table<Notification> Notifications
		{
			get
			{
				return this.GetTable<Notification>();
			}
		}

		public System.Data.Linq.Table<BralatroInstallment> BralatroInstallments
		{
			get
			{
				return this.GetTable<BralatroInstallment>();
			}
		}

		public System.Data.Linq.Table<LayByPayment> LayByPayments
		{
			get
			{
				return this.GetTable<LayByPayment>();
			}
		}

		public System.Data.Linq.Table<BankStatement> BankStatements
		{
			get
			{
				return this.GetTable<BankStatement>();
			}
		}

		public System.Data.Linq.Table<BSMapping> BSMappings
		{
			get
			{
				return this.GetTable<BSMapping>();
			}
		}

		public System.Data.Linq.Table<BSMappingLine> BSMappingLines
		{
			get
			{
				return this.GetTable<BSMappingLine>();
			}
		}

		public System.Data.Linq.Table<BankAccountsFF> BankAccountsFFs
		{
			get
			{
				return this.GetTable<BankAccountsFF>();
			}
		}

		public System.Data.Linq.Table<BralatroHistory> BralatroHistories
		{
			get
			{
				return this.GetTable<BralatroHistory>();
			}
		}

		public System.Data.Linq.Table<LBConfig> LBConfigs
		{
			get
			{
				return this.GetTable<LBConfig>();
			}
		}

		public System.Data.Linq.Table<RSApplication> RSApplications
		{
			get
			{
				return this.GetTable<RSApplication>();
			}
		}

		public System.Data.Linq.Table<RSConfig> RSConfigs
		{
			get
			{
				return this.GetTable<RSConfig>();
			}
		}

		public System.Data.Linq.Table<RSInsuredItem> RSInsuredItems
		{
			get
			{
				return this.GetTable<RSInsuredItem>();
			}
		}

		public System.Data.Linq.Table<LayByAgreement> LayByAgreements
		{
			get
			{
				return this.GetTable<LayByAgreement>();
			}
		}

		public System.Data.Linq.Table<BralatroContract> BralatroContracts
		{
			get
			{
				return this.GetTable<BralatroContract>();
			}
		}

		public System.Data.Linq.Table<AgreementPromissory> AgreementPromissories
		{
			get
			{
				return this.GetTable<AgreementPromissory>();
			}
		}

		public System.Data.Linq.Table<LBStatement> LBStatements
		{
			get
			{
				return this.GetTable<LBStatement>();
			}
		}

		public System.Data.Linq.Table<DealerPayment> DealerPayments
		{
			get
			{
				return this.GetTable<DealerPayment>();
			}
		}

		public System.Data.Linq.Table<SystemValue> SystemValues
		{
			get
			{
				return this.GetTable<SystemValue>();
			}
		}

		public System.Data.Linq.Table<UserSignature> UserSignatures
		{
			get
			{
				return this.GetTable<UserSignature>();
			}
		}

		public System.Data.Linq.Table<DealerBonusPayment> DealerBonusPayments
		{
			get
			{
				return this.GetTable<DealerBonusPayment>();
			}
		}

		public System.Data.Linq.Table<ClientSMSSent> ClientSMSSents
		{
			get
			{
				return this.GetTable<ClientSMSSent>();
			}
		}

		public System.Data.Linq.Table<MessageConfig> MessageConfigs
		{
			get
			{
				return this.GetTable<MessageConfig>();
			}
		}

		public System.Data.Linq.Table<SMSConfig> SMSConfigs
		{
			get
			{
				return this.GetTable<SMSConfig>();
			}
		}

		public System.Data.Linq.Table<LayByAgreementsOnly> LayByAgreementsOnlies
		{
			get
			{
				return this.GetTable<LayByAgreementsOnly>();
			}
		}

		public System.Data.Linq.Table<DealerPaymentsRecon> DealerPaymentsRecons
		{
			get
			{
				return this.GetTable<DealerPaymentsRecon>();
			}
		}

		public System.Data.Linq.Table<PaymentPenalty> PaymentPenalties
		{
			get
			{
				return this.GetTable<PaymentPenalty>();
			}
		}

		public System.Data.Linq.Table<CashDepositFee> CashDepositFees
		{
			get
			{
				return this.GetTable<CashDepositFee>();
			}
		}

		public System.Data.Linq.Table<Bonusreduction1> Bonusreduction1s
		{
			get
			{
				return this.GetTable<Bonusreduction1>();
			}
		}

		public System.Data.Linq.Table<Bonusreduction2> Bonusreduction2s
		{
			get
			{
				return this.GetTable<Bonusreduction2>();
			}
		}

		public System.Data.Linq.Table<SystemAdministrator> SystemAdministrators
		{
			get
			{
				return this.GetTable<SystemAdministrator>();
			}
		}

		public System.Data.Linq.Table<UserTask> UserTasks
		{
			get
			{
				return this.GetTable<UserTask>();
			}
		}

		public System.Data.Linq.Table<UserTasksUser> UserTasksUsers
		{
			get
			{
				return this.GetTable<UserTasksUser>();
			}
		}

		public System.Data.Linq.Table<UserTaskReply> UserTaskReplies
		{
			get
			{
				return this.GetTable<UserTaskReply>();
			}
		}

		public System.Data.Linq.Table<VATInvNumber> VATInvNumbers
		{
			get
			{
				return this.GetTable<VATInvNumber>();
			}
		}

		public System.Data.Linq.Table<VATPayment> VATPayments
		{
			get
			{
				return this.GetTable<VATPayment>();
			}
		}

		public System.Data.Linq.Table<DealerNonPaymentsRecon> DealerNonPaymentsRecons
		{
			get
			{
				return this.GetTable<DealerNonPaymentsRecon>();
			}
		}

		public System.Data.Linq.Table<LayByNonPayment> LayByNonPayments
		{
			get
			{
				return this.GetTable<LayByNonPayment>();
			}
		}

		public System.Data.Linq.Table<ContractPaymentImport> ContractPaymentImports
		{
			get
			{
				return this.GetTable<ContractPaymentImport>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CompanyGroups")]
	public class CompanyGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GroupId;
		
		private string _GroupName;
		
		private string _SoftwarePackage;
		
		private string _PrefixClient;
		
		private string _PrefixContract;
		
		private string _PrefixDealer;
		public CompanyGroup()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int GroupId
		{
			get
			{
				return this._GroupId;
			}
			set
			{
				if ((this._GroupId != value))
				{
					this.SendPropertyChanging();
					this._GroupId = value;
					this.SendPropertyChanged("GroupId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string GroupName
		{
			get
			{
				return this._GroupName;
			}
			set
			{
				if ((this._GroupName != value))
				{
					this.SendPropertyChanging();
					this._GroupName = value;
					this.SendPropertyChanged("GroupName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoftwarePackage", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SoftwarePackage
		{
			get
			{
				return this._SoftwarePackage;
			}
			set
			{
				if ((this._SoftwarePackage != value))
				{
					this.SendPropertyChanging();
					this._SoftwarePackage = value;
					this.SendPropertyChanged("SoftwarePackage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixClient", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string PrefixClient
		{
			get
			{
				return this._PrefixClient;
			}
			set
			{
				if ((this._PrefixClient != value))
				{
					this.SendPropertyChanging();
					this._PrefixClient = value;
					this.SendPropertyChanged("PrefixClient");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixContract", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string PrefixContract
		{
			get
			{
				return this._PrefixContract;
			}
			set
			{
				if ((this._PrefixContract != value))
				{
					this.SendPropertyChanging();
					this._PrefixContract = value;
					this.SendPropertyChanged("PrefixContract");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixDealer", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string PrefixDealer
		{
			get
			{
				return this._PrefixDealer;
			}
			set
			{
				if ((this._PrefixDealer != value))
				{
					this.SendPropertyChanging();
					this._PrefixDealer = value;
					this.SendPropertyChanged("PrefixDealer");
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
