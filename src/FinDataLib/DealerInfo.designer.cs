#pragma warning disable 1591

namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DealerInfo table which will store information about the dealer usingn it
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DealerInfo")]
	public class DealerInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DealerId;
		
		private string _RegisteredName;

		private string _TradingName;

		private string _CompanyRegistration;

		private string _VATNumber;

		private string _FADealerCode;

		private string _Addressline1;

		private string _Addressline2;

		private string _PostalCode;

		private string _Suburb;

		private string _Town;

		private string _Title;

		private string _FullName;

		private string _LastName;

		private string _IdNumber;

		private string _Cellphone;

		private string _Email;

		private string _ApiKey;

		private string _LicenseKey;

		private int _LicenseTerm;

		private System.DateTime _LicenseExpiryDate;

		private int _DealerStatus;

		private System.DateTime _DateRegistered;

		private string _TelNumber;

		private double _AnnualGrossIncome;

		private bool _ReadTCs;

		private string _Designation;

		private decimal _InvoiceLevyPerc;

		private bool _BralatroLoaded;

		private string _BralatroBranchCode;

		private string _BralatroEmployerCode;

		private int _LocationID;

	private string _SoftwarePackage;

	private int _CompanyGroupID;

	private string _PrefixClient;

	private string _PrefixContract;

	private string _PrefixDealer;

	private string _ConnectionString;

	private string _DNSUrl;

	private bool _AllowDirectConnection;

	private string _DealerPFLBDebtorCode;

	private string _DealerPFLBCreditorCode;
	
	private EntitySet<ClientUser> _ClientUsers;
		
		private EntitySet<DealerJournal> _DealerJournals;
		
		private EntitySet<DealerPayment> _DealerPayments;
		
		private EntitySet<DealerBonusPayment> _DealerBonusPayments;
		
		private EntitySet<DealerPaymentsRecon> _DealerPaymentsRecons;
		
		private EntitySet<DealerNonPaymentsRecon> _DealerNonPaymentsRecons;
		
		private EntitySet<LayByNonPayment> _LayByNonPayments;
    
    public DealerInfo()
		{
			this._ClientUsers = new EntitySet<ClientUser>(new Action<ClientUser>(this.attach_ClientUsers), new Action<ClientUser>(this.detach_ClientUsers));
			this._DealerJournals = new EntitySet<DealerJournal>(new Action<DealerJournal>(this.attach_DealerJournals), new Action<DealerJournal>(this.detach_DealerJournals));
			this._DealerPayments = new EntitySet<DealerPayment>(new Action<DealerPayment>(this.attach_DealerPayments), new Action<DealerPayment>(this.detach_DealerPayments));
			this._DealerBonusPayments = new EntitySet<DealerBonusPayment>(new Action<DealerBonusPayment>(this.attach_DealerBonusPayments), new Action<DealerBonusPayment>(this.detach_DealerBonusPayments));
			this._DealerPaymentsRecons = new EntitySet<DealerPaymentsRecon>(new Action<DealerPaymentsRecon>(this.attach_DealerPaymentsRecons), new Action<DealerPaymentsRecon>(this.detach_DealerPaymentsRecons));
			this._DealerNonPaymentsRecons = new EntitySet<DealerNonPaymentsRecon>(new Action<DealerNonPaymentsRecon>(this.attach_DealerNonPaymentsRecons), new Action<DealerNonPaymentsRecon>(this.detach_DealerNonPaymentsRecons));
			this._LayByNonPayments = new EntitySet<LayByNonPayment>(new Action<LayByNonPayment>(this.attach_LayByNonPayments), new Action<LayByNonPayment>(this.detach_LayByNonPayments));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string RegisteredName
		{
			get
			{
				return this._RegisteredName;
			}
			set
			{
				if ((this._RegisteredName != value))
				{
					this.SendPropertyChanging();
					this._RegisteredName = value;
					this.SendPropertyChanged("RegisteredName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradingName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string TradingName
		{
			get
			{
				return this._TradingName;
			}
			set
			{
				if ((this._TradingName != value))
				{
					this.SendPropertyChanging();
					this._TradingName = value;
					this.SendPropertyChanged("TradingName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyRegistration", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CompanyRegistration
		{
			get
			{
				return this._CompanyRegistration;
			}
			set
			{
				if ((this._CompanyRegistration != value))
				{
					this.SendPropertyChanging();
					this._CompanyRegistration = value;
					this.SendPropertyChanged("CompanyRegistration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VATNumber
		{
			get
			{
				return this._VATNumber;
			}
			set
			{
				if ((this._VATNumber != value))
				{
					this.SendPropertyChanging();
					this._VATNumber = value;
					this.SendPropertyChanged("VATNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FADealerCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FADealerCode
		{
			get
			{
				return this._FADealerCode;
			}
			set
			{
				if ((this._FADealerCode != value))
				{
					this.SendPropertyChanging();
					this._FADealerCode = value;
					this.SendPropertyChanged("FADealerCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addressline1", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Addressline1
		{
			get
			{
				return this._Addressline1;
			}
			set
			{
				if ((this._Addressline1 != value))
				{
					this.SendPropertyChanging();
					this._Addressline1 = value;
					this.SendPropertyChanged("Addressline1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addressline2", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Addressline2
		{
			get
			{
				return this._Addressline2;
			}
			set
			{
				if ((this._Addressline2 != value))
				{
					this.SendPropertyChanging();
					this._Addressline2 = value;
					this.SendPropertyChanged("Addressline2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string PostalCode
		{
			get
			{
				return this._PostalCode;
			}
			set
			{
				if ((this._PostalCode != value))
				{
					this.SendPropertyChanging();
					this._PostalCode = value;
					this.SendPropertyChanged("PostalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Suburb", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Suburb
		{
			get
			{
				return this._Suburb;
			}
			set
			{
				if ((this._Suburb != value))
				{
					this.SendPropertyChanging();
					this._Suburb = value;
					this.SendPropertyChanged("Suburb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Town", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Town
		{
			get
			{
				return this._Town;
			}
			set
			{
				if ((this._Town != value))
				{
					this.SendPropertyChanging();
					this._Town = value;
					this.SendPropertyChanged("Town");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this.SendPropertyChanging();
					this._FullName = value;
					this.SendPropertyChanged("FullName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string LastName
		{
			get
			{
				return this._LastName;
			}
			set
			{
				if ((this._LastName != value))
				{
					this.SendPropertyChanging();
					this._LastName = value;
					this.SendPropertyChanged("LastName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdNumber", DbType="NVarChar(13) NOT NULL", CanBeNull=false)]
		public string IdNumber
		{
			get
			{
				return this._IdNumber;
			}
			set
			{
				if ((this._IdNumber != value))
				{
					this.SendPropertyChanging();
					this._IdNumber = value;
					this.SendPropertyChanged("IdNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cellphone", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string Cellphone
		{
			get
			{
				return this._Cellphone;
			}
			set
			{
				if ((this._Cellphone != value))
				{
					this.SendPropertyChanging();
					this._Cellphone = value;
					this.SendPropertyChanged("Cellphone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApiKey", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ApiKey
		{
			get
			{
				return this._ApiKey;
			}
			set
			{
				if ((this._ApiKey != value))
				{
					this.SendPropertyChanging();
					this._ApiKey = value;
					this.SendPropertyChanged("ApiKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseKey", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string LicenseKey
		{
			get
			{
				return this._LicenseKey;
			}
			set
			{
				if ((this._LicenseKey != value))
				{
					this.SendPropertyChanging();
					this._LicenseKey = value;
					this.SendPropertyChanged("LicenseKey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseTerm", DbType="Int NOT NULL")]
		public int LicenseTerm
		{
			get
			{
				return this._LicenseTerm;
			}
			set
			{
				if ((this._LicenseTerm != value))
				{
					this.SendPropertyChanging();
					this._LicenseTerm = value;
					this.SendPropertyChanged("LicenseTerm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseExpiryDate", DbType="Date NOT NULL")]
		public System.DateTime LicenseExpiryDate
		{
			get
			{
				return this._LicenseExpiryDate;
			}
			set
			{
				if ((this._LicenseExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._LicenseExpiryDate = value;
					this.SendPropertyChanged("LicenseExpiryDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerStatus", DbType="Int NOT NULL")]
		public int DealerStatus
		{
			get
			{
				return this._DealerStatus;
			}
			set
			{
				if ((this._DealerStatus != value))
				{
					this.SendPropertyChanging();
					this._DealerStatus = value;
					this.SendPropertyChanged("DealerStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateRegistered", DbType="Date NOT NULL")]
		public System.DateTime DateRegistered
		{
			get
			{
				return this._DateRegistered;
			}
			set
			{
				if ((this._DateRegistered != value))
				{
					this.SendPropertyChanging();
					this._DateRegistered = value;
					this.SendPropertyChanged("DateRegistered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TelNumber
		{
			get
			{
				return this._TelNumber;
			}
			set
			{
				if ((this._TelNumber != value))
				{
					this.SendPropertyChanging();
					this._TelNumber = value;
					this.SendPropertyChanged("TelNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnnualGrossIncome", DbType="Float NOT NULL")]
		public double AnnualGrossIncome
		{
			get
			{
				return this._AnnualGrossIncome;
			}
			set
			{
				if ((this._AnnualGrossIncome != value))
				{
					this.SendPropertyChanging();
					this._AnnualGrossIncome = value;
					this.SendPropertyChanged("AnnualGrossIncome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReadTCs", DbType="Bit NOT NULL")]
		public bool ReadTCs
		{
			get
			{
				return this._ReadTCs;
			}
			set
			{
				if ((this._ReadTCs != value))
				{
					this.SendPropertyChanging();
					this._ReadTCs = value;
					this.SendPropertyChanged("ReadTCs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Designation", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Designation
		{
			get
			{
				return this._Designation;
			}
			set
			{
				if ((this._Designation != value))
				{
					this.SendPropertyChanging();
					this._Designation = value;
					this.SendPropertyChanged("Designation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceLevyPerc", DbType="Decimal(18,3) NOT NULL")]
		public decimal InvoiceLevyPerc
		{
			get
			{
				return this._InvoiceLevyPerc;
			}
			set
			{
				if ((this._InvoiceLevyPerc != value))
				{
					this.SendPropertyChanging();
					this._InvoiceLevyPerc = value;
					this.SendPropertyChanged("InvoiceLevyPerc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroLoaded", DbType="Bit NOT NULL")]
		public bool BralatroLoaded
		{
			get
			{
				return this._BralatroLoaded;
			}
			set
			{
				if ((this._BralatroLoaded != value))
				{
					this.SendPropertyChanging();
					this._BralatroLoaded = value;
					this.SendPropertyChanged("BralatroLoaded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroBranchCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string BralatroBranchCode
		{
			get
			{
				return this._BralatroBranchCode;
			}
			set
			{
				if ((this._BralatroBranchCode != value))
				{
					this.SendPropertyChanging();
					this._BralatroBranchCode = value;
					this.SendPropertyChanged("BralatroBranchCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroEmployerCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string BralatroEmployerCode
		{
			get
			{
				return this._BralatroEmployerCode;
			}
			set
			{
				if ((this._BralatroEmployerCode != value))
				{
					this.SendPropertyChanging();
					this._BralatroEmployerCode = value;
					this.SendPropertyChanged("BralatroEmployerCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationID", DbType="Int NOT NULL")]
		public int LocationID
		{
			get
			{
				return this._LocationID;
			}
			set
			{
				if ((this._LocationID != value))
				{
					this.SendPropertyChanging();
					this._LocationID = value;
					this.SendPropertyChanged("LocationID");
				}
			}
		}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoftwarePackage", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyGroupID", DbType="Int NOT NULL")]
	public int CompanyGroupID
	{
		get
		{
			return this._CompanyGroupID;
		}
		set
		{
			if ((this._CompanyGroupID != value))
			{
				this.SendPropertyChanging();
				this._CompanyGroupID = value;
				this.SendPropertyChanged("CompanyGroupID");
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

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConnectionString", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
	public string ConnectionString
	{
		get
		{
			return this._ConnectionString;
		}
		set
		{
			if ((this._ConnectionString != value))
			{
				this.SendPropertyChanging();
				this._ConnectionString = value;
				this.SendPropertyChanged("ConnectionString");
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DNSUrl", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
	public string DNSUrl
	{
		get
		{
			return this._DNSUrl;
		}
		set
		{
			if ((this._DNSUrl != value))
			{
				this.SendPropertyChanging();
				this._DNSUrl = value;
				this.SendPropertyChanged("DNSUrl");
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowDirectConnection", DbType="Bit NOT NULL")]
	public bool AllowDirectConnection
	{
		get
		{
			return this._AllowDirectConnection;
		}
		set
		{
			if ((this._AllowDirectConnection != value))
			{
				this.SendPropertyChanging();
				this._AllowDirectConnection = value;
				this.SendPropertyChanged("AllowDirectConnection");
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerPFLBDebtorCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
	public string DealerPFLBDebtorCode
	{
		get
		{
			return this._DealerPFLBDebtorCode;
		}
		set
		{
			if ((this._DealerPFLBDebtorCode != value))
			{
				this.SendPropertyChanging();
				this._DealerPFLBDebtorCode = value;
				this.SendPropertyChanged("DealerPFLBDebtorCode");
			}
		}
	}

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerPFLBCreditorCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
	public string DealerPFLBCreditorCode
	{
		get
		{
			return this._DealerPFLBCreditorCode;
		}
		set
		{
			if ((this._DealerPFLBCreditorCode != value))
			{
				this.SendPropertyChanging();
				this._DealerPFLBCreditorCode = value;
				this.SendPropertyChanged("DealerPFLBCreditorCode");
			}
		}
	}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_ClientUser", Storage="_ClientUsers", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<ClientUser> ClientUsers
		{
			get
			{
				return this._ClientUsers;
			}
			set
			{
				this._ClientUsers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerJournal", Storage="_DealerJournals", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<DealerJournal> DealerJournals
		{
			get
			{
				return this._DealerJournals;
			}
			set
			{
				this._DealerJournals.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerPayment", Storage="_DealerPayments", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<DealerPayment> DealerPayments
		{
			get
			{
				return this._DealerPayments;
			}
			set
			{
				this._DealerPayments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerBonusPayment", Storage="_DealerBonusPayments", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<DealerBonusPayment> DealerBonusPayments
		{
			get
			{
				return this._DealerBonusPayments;
			}
			set
			{
				this._DealerBonusPayments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerPaymentsRecon", Storage="_DealerPaymentsRecons", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<DealerPaymentsRecon> DealerPaymentsRecons
		{
			get
			{
				return this._DealerPaymentsRecons;
			}
			set
			{
				this._DealerPaymentsRecons.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerNonPaymentsRecon", Storage="_DealerNonPaymentsRecons", ThisKey="DealerId", OtherKey="DealerID")]
		public EntitySet<DealerNonPaymentsRecon> DealerNonPaymentsRecons
		{
			get
			{
				return this._DealerNonPaymentsRecons;
			}
			set
			{
				this._DealerNonPaymentsRecons.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_LayByNonPayment", Storage="_LayByNonPayments", ThisKey="DealerId", OtherKey="DealerID")]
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

		private void attach_ClientUsers(ClientUser entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_ClientUsers(ClientUser entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_DealerJournals(DealerJournal entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}

		private void detach_DealerJournals(DealerJournal entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_DealerPayments(DealerPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_DealerPayments(DealerPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_DealerBonusPayments(DealerBonusPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_DealerBonusPayments(DealerBonusPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_DealerPaymentsRecons(DealerPaymentsRecon entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_DealerPaymentsRecons(DealerPaymentsRecon entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_DealerNonPaymentsRecons(DealerNonPaymentsRecon entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_DealerNonPaymentsRecons(DealerNonPaymentsRecon entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
		
		private void attach_LayByNonPayments(LayByNonPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = this;
		}
		
		private void detach_LayByNonPayments(LayByNonPayment entity)
		{
			this.SendPropertyChanging();
			entity.DealerInfo = null;
		}
	}
}
#pragma warning restore 1591
