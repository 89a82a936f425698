/*
 * Maps one client row for LINQ to SQL and keeps it in step with its dealer, bank accounts and
 * lay-by agreements. Every column setter follows the same path. It returns at once when the new
 * value equals the stored one. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name, so a listener can capture the old state before the
 * write. The dealer link exists twice, as the DealerID key and as the DealerInfo reference; once
 * the reference has been loaded or assigned, the key can change only through DealerInfo. Adding to
 * or removing from either child set runs the attach and detach handlers, which point the child
 * back at this client or clear that link.
 */
namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ClientUser")]
	public class ClientUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent with every PropertyChanging
		/// event, so listeners learn only that something on this object is about to change; the
		/// PropertyChanged that follows carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ClientUserID;
		
		private int _DealerID;
		
		private string _FirstName;
		
		private string _LastName;
		
		private string _EmailName;
		
		private string _CellPhone;

		private string _IdNumber;
		
		private string _Title;
		
		private string _Addressline1;
		
		private string _Addressline2;
		
		private string _Suburb;
		
		private string _Town;
		
		private string _PostalCode;
		
		private string _UserName;
		
		private string _Password;
		
		private bool _BralatroLoaded;
		
		private string _BralatroBranchCode;
		
		private string _BralatroEmployerCode;
		
		private string _BralatroClientNumber;
		
		private string _Initials;
		
		private string _MiddleNames;
		
		private System.Nullable<System.DateTime> _BirthDate;
		
		private string _Gender;
		
		private System.Nullable<System.DateTime> _PPExpiryDate;
		
		private string _PPICountry;
		
		private EntitySet<BankAccount> _BankAccounts;
		
		private EntitySet<LayByAgreement> _LayByAgreements;
		
		private EntityRef<DealerInfo> _DealerInfo;

		public ClientUser()
		{
			// Both sets are built with this object's attach and detach handlers, so every Add or
			// Remove on them, including those made by Assign, also sets or clears the child's
			// ClientUser reference.
			this._BankAccounts = new EntitySet<BankAccount>(new Action<BankAccount>(this.attach_BankAccounts), new Action<BankAccount>(this.detach_BankAccounts));
			this._LayByAgreements = new EntitySet<LayByAgreement>(new Action<LayByAgreement>(this.attach_LayByAgreements), new Action<LayByAgreement>(this.detach_LayByAgreements));
			// A default EntityRef holds no loaded or assigned value, which is what lets DealerID
			// be written directly until the reference is loaded or assigned.
			this._DealerInfo = default(EntityRef<DealerInfo>);
		}
		
		/// <summary>
		/// The database generates this key and AutoSync.OnInsert reads it back after the row is
		/// inserted, so a new client holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientUserID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					// The key may be written only while DealerInfo has never been loaded or
					// assigned. After that, this throws before any event fires, and the change has
					// to go through the DealerInfo setter, which also updates the dealer's
					// ClientUsers set.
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
		
		/// <summary>
		/// CanBeNull=false mirrors the NOT NULL column, so this and the other string columns marked
		/// the same way need a non-null value before the row can be saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				// String != compares contents ordinally and case-sensitively, so assigning an
				// equal string raises no events, while "Smith" to "smith" counts as a change.
				if ((this._FirstName != value))
				{
					this.SendPropertyChanging();
					this._FirstName = value;
					this.SendPropertyChanged("FirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string EmailName
		{
			get
			{
				return this._EmailName;
			}
			set
			{
				if ((this._EmailName != value))
				{
					this.SendPropertyChanging();
					this._EmailName = value;
					this.SendPropertyChanged("EmailName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CellPhone", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string CellPhone
		{
			get
			{
				return this._CellPhone;
			}
			set
			{
				if ((this._CellPhone != value))
				{
					this.SendPropertyChanging();
					this._CellPhone = value;
					this.SendPropertyChanged("CellPhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdNumber", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The column limits the title to 10 characters, shorter than most text fields here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addressline1", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Addressline2", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Suburb", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Town", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalCode", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The column holds at most 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		/// <summary>
		/// A plain flag with no link in this class to the Bralatro code fields below; it starts as
		/// false on a new object.
		/// </summary>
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
		
		/// <summary>
		/// The Bralatro fields use NVarChar, unlike the VarChar name and address columns, and each
		/// allows up to 20 characters.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BralatroClientNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string BralatroClientNumber
		{
			get
			{
				return this._BralatroClientNumber;
			}
			set
			{
				if ((this._BralatroClientNumber != value))
				{
					this.SendPropertyChanging();
					this._BralatroClientNumber = value;
					this.SendPropertyChanged("BralatroClientNumber");
				}
			}
		}
		
		/// <summary>
		/// NChar(5) is fixed width, so SQL Server pads shorter values with spaces. "AB" is read
		/// back as "AB" followed by three spaces and no longer equals the string first assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Initials", DbType="NChar(5) NOT NULL", CanBeNull=false)]
		public string Initials
		{
			get
			{
				return this._Initials;
			}
			set
			{
				if ((this._Initials != value))
				{
					this.SendPropertyChanging();
					this._Initials = value;
					this.SendPropertyChanged("Initials");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MiddleNames", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MiddleNames
		{
			get
			{
				return this._MiddleNames;
			}
			set
			{
				if ((this._MiddleNames != value))
				{
					this.SendPropertyChanging();
					this._MiddleNames = value;
					this.SendPropertyChanged("MiddleNames");
				}
			}
		}
		
		/// <summary>
		/// Null means no date is stored. The Date column keeps only the calendar day, so any time
		/// of day set here is lost once the row is saved and reloaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BirthDate", DbType="Date")]
		public System.Nullable<System.DateTime> BirthDate
		{
			get
			{
				return this._BirthDate;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null against any date as
				// different, so clearing a set date raises both events.
				if ((this._BirthDate != value))
				{
					this.SendPropertyChanging();
					this._BirthDate = value;
					this.SendPropertyChanged("BirthDate");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most one character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gender", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string Gender
		{
			get
			{
				return this._Gender;
			}
			set
			{
				if ((this._Gender != value))
				{
					this.SendPropertyChanging();
					this._Gender = value;
					this.SendPropertyChanged("Gender");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPExpiryDate", DbType="Date")]
		public System.Nullable<System.DateTime> PPExpiryDate
		{
			get
			{
				return this._PPExpiryDate;
			}
			set
			{
				if ((this._PPExpiryDate != value))
				{
					this.SendPropertyChanging();
					this._PPExpiryDate = value;
					this.SendPropertyChanged("PPExpiryDate");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most two characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPICountry", DbType="NVarChar(2) NOT NULL", CanBeNull=false)]
		public string PPICountry
		{
			get
			{
				return this._PPICountry;
			}
			set
			{
				if ((this._PPICountry != value))
				{
					this.SendPropertyChanging();
					this._PPICountry = value;
					this.SendPropertyChanged("PPICountry");
				}
			}
		}
		
		/// <summary>
		/// Holds the BankAccount rows whose ClientUserID equals this ClientUserID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ClientUser_BankAccount", Storage="_BankAccounts", ThisKey="ClientUserID", OtherKey="ClientUserID")]
		public EntitySet<BankAccount> BankAccounts
		{
			get
			{
				return this._BankAccounts;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the
				// instance. The attach and detach handlers therefore stay in place and run for
				// each account removed or added.
				this._BankAccounts.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ClientUser_LayByAgreement", Storage="_LayByAgreements", ThisKey="ClientUserID", OtherKey="ClientUserID")]
		public EntitySet<LayByAgreement> LayByAgreements
		{
			get
			{
				return this._LayByAgreements;
			}
			set
			{
				this._LayByAgreements.Assign(value);
			}
		}
		
		/// <summary>
		/// This is the foreign-key side of the dealer link: this DealerID matches
		/// DealerInfo.DealerId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_ClientUser", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
		public DealerInfo DealerInfo
		{
			get
			{
				return this._DealerInfo.Entity;
			}
			set
			{
				DealerInfo previousValue = this._DealerInfo.Entity;
				// The setter also runs when an equal value is assigned to a reference never loaded
				// or assigned, for example null on a new client. That first assignment still marks
				// the reference as assigned and so locks DealerID.
				if (((previousValue != value) 
							|| (this._DealerInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If Remove calls back into this
						// setter with null, the setter finds the value unchanged and returns
						// without repeating the work.
						this._DealerInfo.Entity = null;
						previousValue.ClientUsers.Remove(this);
					}
					// Stored before Add for the same reason: a callback assigning this dealer
					// again sees an equal value.
					this._DealerInfo.Entity = value;
					if ((value != null))
					{
						value.ClientUsers.Add(this);
						// The key is written to the field rather than through DealerID, which
						// would throw now that the reference is assigned, and no separate DealerID
						// change event is raised. The copy is taken at this moment, so a dealer
						// whose DealerId is still 0 gives 0.
						this._DealerID = value.DealerId;
					}
					else
					{
						// Clearing the dealer sets DealerID to 0.
						this._DealerID = default(int);
					}
					this.SendPropertyChanged("DealerInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any write, both by the column setters and by the attach and detach
		/// handlers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is made for each call because it carries the property name, unlike
		/// the shared changing argument.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an account is added to BankAccounts. Raising PropertyChanging marks this
		/// client as changing, and setting the account's ClientUser makes that setter copy this
		/// ClientUserID into the account.
		/// </summary>
		private void attach_BankAccounts(BankAccount entity)
		{
			this.SendPropertyChanging();
			entity.ClientUser = this;
		}
		
		/// <summary>
		/// Runs when an account is removed. Setting the account's ClientUser to null makes the
		/// BankAccount setter set its ClientUserID to 0.
		/// </summary>
		private void detach_BankAccounts(BankAccount entity)
		{
			this.SendPropertyChanging();
			entity.ClientUser = null;
		}
		
		/// <summary>
		/// Handles lay-by agreements the same way attach_BankAccounts handles accounts.
		/// </summary>
		private void attach_LayByAgreements(LayByAgreement entity)
		{
			this.SendPropertyChanging();
			entity.ClientUser = this;
		}
		
		private void detach_LayByAgreements(LayByAgreement entity)
		{
			this.SendPropertyChanging();
			entity.ClientUser = null;
		}
	}
}
#pragma warning restore 1591
