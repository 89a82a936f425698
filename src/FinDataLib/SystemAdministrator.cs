#pragma warning disable 1591

namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SystemAdministrators")]
	public class SystemAdministrator : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Each Column attribute names its field as Storage, so rows loaded from the database are
		/// written straight into these fields and raise no change events; only the property setters
		/// raise them.
		/// </summary>
		private int _AdminId;
		private string _UserName;
		private string _Password;
		private string _Name;
		private string _Surname;
		private string _Email;
		private string _SMTPServer;
		private int _SMTPServerPort;
		private bool _SMTPrequireAuth;
		private string _SMTPUser;
		private string _SMTPPassword;
		private bool _SMTPSSL;
		private string _ApiKey;
		private bool _IsActive;
		private bool _IsAdmin;
		private bool _DOManagement;
		private bool _DOMaster;
		
		/// <summary>
		/// Created once in the constructor and never replaced; the UserSignatures setter copies
		/// items into this set instead of swapping it.
		/// </summary>
		private EntitySet<UserSignature> _UserSignatures;
		
    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;

		public SystemAdministrator()
		{
			// Passing both callbacks makes every Add or Remove on the set run
			// attach_UserSignatures or detach_UserSignatures, which set or clear the signature's
			// SystemAdministrator reference.
			this._UserSignatures = new EntitySet<UserSignature>(new Action<UserSignature>(this.attach_UserSignatures), new Action<UserSignature>(this.detach_UserSignatures));
		}

  
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database picks the value and it is read
		/// back into _AdminId after the insert; until then a new object holds 0.
		/// </summary>
		[Column(Storage="_AdminId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AdminId
		{
			get
			{
				return this._AdminId;
			}
			set
			{
				// The setter compares first, so assigning an equal value raises no events and
				// leaves the row unmodified; the changing event must come before the write so the
				// tracker can still copy the old value.
				if ((this._AdminId != value))
				{
					this.SendPropertyChanging();
					this._AdminId = value;
					this.SendPropertyChanged("AdminId");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull false means a null here cannot be stored, and NVarChar(50)
		/// cannot hold text longer than 50 characters when changes are submitted.
		/// </summary>
		[Column(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				// String != compares characters, so assigning a different string instance with the
				// same text counts as no change.
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		[Column(Storage="_Password", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[Column(Storage="_Surname", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Surname
		{
			get
			{
				return this._Surname;
			}
			set
			{
				if ((this._Surname != value))
				{
					this.SendPropertyChanging();
					this._Surname = value;
					this.SendPropertyChanged("Surname");
				}
			}
		}
		
		[Column(Storage="_Email", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_SMTPServer", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SMTPServer
		{
			get
			{
				return this._SMTPServer;
			}
			set
			{
				if ((this._SMTPServer != value))
				{
					this.SendPropertyChanging();
					this._SMTPServer = value;
					this.SendPropertyChanged("SMTPServer");
				}
			}
		}
		
		/// <summary>
		/// Plain Int with no range check here, so 0, negative values and values above the port
		/// range are all accepted.
		/// </summary>
		[Column(Storage="_SMTPServerPort", DbType="Int NOT NULL")]
		public int SMTPServerPort
		{
			get
			{
				return this._SMTPServerPort;
			}
			set
			{
				if ((this._SMTPServerPort != value))
				{
					this.SendPropertyChanging();
					this._SMTPServerPort = value;
					this.SendPropertyChanged("SMTPServerPort");
				}
			}
		}
		
		[Column(Storage="_SMTPrequireAuth", DbType="Bit NOT NULL")]
		public bool SMTPrequireAuth
		{
			get
			{
				return this._SMTPrequireAuth;
			}
			set
			{
				if ((this._SMTPrequireAuth != value))
				{
					this.SendPropertyChanging();
					this._SMTPrequireAuth = value;
					this.SendPropertyChanged("SMTPrequireAuth");
				}
			}
		}
		
		[Column(Storage="_SMTPUser", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SMTPUser
		{
			get
			{
				return this._SMTPUser;
			}
			set
			{
				if ((this._SMTPUser != value))
				{
					this.SendPropertyChanging();
					this._SMTPUser = value;
					this.SendPropertyChanged("SMTPUser");
				}
			}
		}
		
		[Column(Storage="_SMTPPassword", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SMTPPassword
		{
			get
			{
				return this._SMTPPassword;
			}
			set
			{
				if ((this._SMTPPassword != value))
				{
					this.SendPropertyChanging();
					this._SMTPPassword = value;
					this.SendPropertyChanged("SMTPPassword");
				}
			}
		}
		
		[Column(Storage="_SMTPSSL", DbType="Bit NOT NULL")]
		public bool SMTPSSL
		{
			get
			{
				return this._SMTPSSL;
			}
			set
			{
				if ((this._SMTPSSL != value))
				{
					this.SendPropertyChanging();
					this._SMTPSSL = value;
					this.SendPropertyChanged("SMTPSSL");
				}
			}
		}
		
		[Column(Storage="_ApiKey", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_IsActive", DbType="Bit NOT NULL")]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[Column(Storage="_IsAdmin", DbType="Bit NOT NULL")]
		public bool IsAdmin
		{
			get
			{
				return this._IsAdmin;
			}
			set
			{
				if ((this._IsAdmin != value))
				{
					this.SendPropertyChanging();
					this._IsAdmin = value;
					this.SendPropertyChanged("IsAdmin");
				}
			}
		}
		
		[Column(Storage="_DOManagement", DbType="Bit NOT NULL")]
		public bool DOManagement
		{
			get
			{
				return this._DOManagement;
			}
			set
			{
				if ((this._DOManagement != value))
				{
					this.SendPropertyChanging();
					this._DOManagement = value;
					this.SendPropertyChanged("DOManagement");
				}
			}
		}
		
		[Column(Storage="_DOMaster", DbType="Bit NOT NULL")]
		public bool DOMaster
		{
			get
			{
				return this._DOMaster;
			}
			set
			{
				if ((this._DOMaster != value))
				{
					this.SendPropertyChanging();
					this._DOMaster = value;
					this.SendPropertyChanged("DOMaster");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SystemAdministrator_UserSignature", Storage="_UserSignatures", ThisKey="AdminId", OtherKey="UserID")]
		public EntitySet<UserSignature> UserSignatures
		{
			get
			{
				return this._UserSignatures;
			}
			set
			{
				// Assign replaces the contents of the existing set with the items of value rather
				// than swapping the set object, so the attach and detach callbacks still run for
				// the items involved.
				this._UserSignatures.Assign(value);
			}
		}

    /// <summary>
    /// Passes the shared empty-name args, so listeners learn that the object is about to change but
    /// not which property.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }
    
    /// <summary>
    /// A new args object per call carries the name of the changed property.
    /// </summary>
    protected virtual void SendPropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

		/// <summary>
		/// Announces a change on this administrator before setting the signature's back reference,
		/// so the change is recorded on this side too.
		/// </summary>
		private void attach_UserSignatures(UserSignature entity)
		{
			this.SendPropertyChanging();
			entity.SystemAdministrator = this;
		}
		
		private void detach_UserSignatures(UserSignature entity)
		{
			this.SendPropertyChanging();
			entity.SystemAdministrator = null;
		}
		
		/// <summary>
		/// One static instance with an empty property name is reused for every changing
		/// notification, so setter calls need no new allocation for it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
