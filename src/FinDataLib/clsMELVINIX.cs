/*
 * LINQ to SQL mapping for the database named NewDataSQL. MELVINIXDataContext opens that database
 * and exposes each mapped table as a Table property, and Journal maps rows of dbo.Journal. Each
 * Journal setter raises PropertyChanging before it stores a value and PropertyChanged after it,
 * which is how the context's change tracking learns what to write on SubmitChanges. The partial
 * On...Changing and On...Changed methods are hooks that another part of the partial class may
 * implement.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FinDataLib
{
[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
public partial class MELVINIXDataContext : System.Data.Linq.DataContext
{
	
	/// <summary>
	/// One attribute-based mapping source is built once and shared by every context instance that
	/// does not pass its own.
	/// </summary>
	private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
	
	#region Extensibility Method Definitions
	/// <summary>
	/// Partial method with no required body; if no other part of the class implements it, the
	/// compiler removes the calls to it in the constructors.
	/// </summary>
	partial void OnCreated();
	#endregion
	
	/// <summary>
	/// The parameterless constructor takes its connection string from DbConnections.NewDataSQL, so
	/// a missing config entry throws here, before any query runs.
	/// </summary>
	public MELVINIXDataContext() : 
			base(DbConnections.NewDataSQL, mappingSource)
	{
		OnCreated();
	}

	public MELVINIXDataContext(string connection) : 
			base(connection, mappingSource)
	{
		OnCreated();
	}

	public MELVINIXDataContext(System.Data.IDbConnection connection) : 
			base(connection, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Overloads that take a MappingSource use the one passed in rather than the shared attribute
	/// mapping.
	/// </summary>
	public MELVINIXDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
			base(connection, mappingSource)
	{
		OnCreated();
	}

	public MELVINIXDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
			base(connection, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Each table property returns the context's table for that entity type; queries built on it
	/// run through this context and its open connection.
	/// </summary>
	public System.Data.Linq.Table<Journal> Journals
	{
		get
		{
			return this.GetTable<Journal>();
		}
	}

	public System.Data.Linq.Table<InventorySerialNumber> InventorySerialNumbers {
     get {
         return GetTable<InventorySerialNumber>();
     }
  }

     public System.Data.Linq.Table<LayByAgreementBranch> LayByAgreementBranches {
     get {
         return GetTable<LayByAgreementBranch>();
     }
  }

    public System.Data.Linq.Table<AccountsPayable> AccountsPayables {
     get {
         return GetTable<AccountsPayable>();
     }
  }

     public System.Data.Linq.Table<SupplierJournal> SupplierJournals {
     get {
         return GetTable<SupplierJournal>();
     }
  }

  public System.Data.Linq.Table<InvoiceSerial> InvoiceSerials {
     get {
         return GetTable<InvoiceSerial>();
     }
  }
}


[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Journal")]
public partial class Journal : INotifyPropertyChanging, INotifyPropertyChanged
{
	
	/// <summary>
	/// A single shared instance with an empty property name is raised for every changing event, so
	/// no new argument object is allocated per change.
	/// </summary>
	private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	private int _JournalKey;

	private string _Client;

	private System.Nullable<System.DateTime> _JournalDate;

	private string _JournalDesc;

	private string _Reference;

	private System.Nullable<double> _Amount;

	private string _RefInv;

	private string _Reason;

	private System.Nullable<double> _IntAmount;

	private System.Nullable<double> _Balance;

	private bool _Posted;

	private string _ByUser;

	private bool _CreatedByUser;
	
	#region Extensibility Method Definitions
	/// <summary>
	/// Hooks called around each setter, with the incoming value before the change and with no
	/// arguments after it; if left unimplemented they cost nothing.
	/// </summary>
	partial void OnCreated();
	partial void OnJournalKeyChanging(int value);
	partial void OnJournalKeyChanged();
	partial void OnClientChanging(string value);
	partial void OnClientChanged();
	partial void OnJournalDateChanging(System.Nullable<System.DateTime> value);
	partial void OnJournalDateChanged();
	partial void OnJournalDescChanging(string value);
	partial void OnJournalDescChanged();
	partial void OnReferenceChanging(string value);
	partial void OnReferenceChanged();
	partial void OnAmountChanging(System.Nullable<double> value);
	partial void OnAmountChanged();
	partial void OnRefInvChanging(string value);
	partial void OnRefInvChanged();
	partial void OnReasonChanging(string value);
	partial void OnReasonChanged();
	partial void OnIntAmountChanging(System.Nullable<double> value);
	partial void OnIntAmountChanged();
	partial void OnBalanceChanging(System.Nullable<double> value);
	partial void OnBalanceChanged();
	partial void OnPostedChanging(bool value);
	partial void OnPostedChanged();
	partial void OnByUserChanging(string value);
	partial void OnByUserChanged();
	partial void OnCreatedByUserChanging(bool value);
	partial void OnCreatedByUserChanged();
	#endregion
	
	public Journal()
	{
		OnCreated();
	}
	
	/// <summary>
	/// JournalKey is an identity column that the database fills in; AutoSync.OnInsert copies the
	/// generated key back into this object after SubmitChanges inserts the row.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
	public int JournalKey
	{
		get
		{
			return this._JournalKey;
		}
		set
		{
			// Setting the current value again does nothing, so no events fire and the row is not
			// marked changed.
			if ((this._JournalKey != value))
			{
				this.OnJournalKeyChanging(value);
				// PropertyChanging fires before the field is overwritten; LINQ to SQL's change
				// tracker uses this moment to record the original values it compares against on
				// SubmitChanges.
				this.SendPropertyChanging();
				this._JournalKey = value;
				this.SendPropertyChanged("JournalKey");
				this.OnJournalKeyChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client", DbType="NVarChar(50)")]
	public string Client
	{
		get
		{
			return this._Client;
		}
		set
		{
			if ((this._Client != value))
			{
				this.OnClientChanging(value);
				this.SendPropertyChanging();
				this._Client = value;
				this.SendPropertyChanged("Client");
				this.OnClientChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDate", DbType="DateTime")]
	public System.Nullable<System.DateTime> JournalDate
	{
		get
		{
			return this._JournalDate;
		}
		set
		{
			// Comparing two nullable values here treats null and a date as different, and two
			// nulls as equal, so clearing a set date counts as a change.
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalDesc", DbType="NVarChar(MAX)")]
	public string JournalDesc
	{
		get
		{
			return this._JournalDesc;
		}
		set
		{
			if ((this._JournalDesc != value))
			{
				this.OnJournalDescChanging(value);
				this.SendPropertyChanging();
				this._JournalDesc = value;
				this.SendPropertyChanged("JournalDesc");
				this.OnJournalDescChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reference", DbType="NVarChar(50)")]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float")]
	public System.Nullable<double> Amount
	{
		get
		{
			return this._Amount;
		}
		set
		{
			// Amount, IntAmount and Balance map to SQL Float columns as nullable doubles, so a
			// database NULL reads back as null rather than zero.
			if ((this._Amount != value))
			{
				this.OnAmountChanging(value);
				this.SendPropertyChanging();
				this._Amount = value;
				this.SendPropertyChanged("Amount");
				this.OnAmountChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefInv", DbType="NVarChar(MAX)")]
	public string RefInv
	{
		get
		{
			return this._RefInv;
		}
		set
		{
			if ((this._RefInv != value))
			{
				this.OnRefInvChanging(value);
				this.SendPropertyChanging();
				this._RefInv = value;
				this.SendPropertyChanged("RefInv");
				this.OnRefInvChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NVarChar(MAX)")]
	public string Reason
	{
		get
		{
			return this._Reason;
		}
		set
		{
			if ((this._Reason != value))
			{
				this.OnReasonChanging(value);
				this.SendPropertyChanging();
				this._Reason = value;
				this.SendPropertyChanged("Reason");
				this.OnReasonChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntAmount", DbType="Float")]
	public System.Nullable<double> IntAmount
	{
		get
		{
			return this._IntAmount;
		}
		set
		{
			if ((this._IntAmount != value))
			{
				this.OnIntAmountChanging(value);
				this.SendPropertyChanging();
				this._IntAmount = value;
				this.SendPropertyChanged("IntAmount");
				this.OnIntAmountChanged();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Float")]
	public System.Nullable<double> Balance
	{
		get
		{
			return this._Balance;
		}
		set
		{
			if ((this._Balance != value))
			{
				this.OnBalanceChanging(value);
				this.SendPropertyChanging();
				this._Balance = value;
				this.SendPropertyChanged("Balance");
				this.OnBalanceChanged();
			}
		}
	}
	
	/// <summary>
	/// Posted and CreatedByUser are NOT NULL bit columns mapped to plain bool, so a new Journal
	/// starts with both false.
	/// </summary>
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
	
	/// <summary>
	/// CanBeNull=false means LINQ to SQL expects ByUser to have a value when a row is inserted or
	/// updated, matching the NOT NULL column.
	/// </summary>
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedByUser", DbType="Bit NOT NULL")]
	public bool CreatedByUser
	{
		get
		{
			return this._CreatedByUser;
		}
		set
		{
			if ((this._CreatedByUser != value))
			{
				this.OnCreatedByUserChanging(value);
				this.SendPropertyChanging();
				this._CreatedByUser = value;
				this.SendPropertyChanged("CreatedByUser");
				this.OnCreatedByUserChanged();
			}
		}
	}
	
	public event PropertyChangingEventHandler PropertyChanging;
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	/// <summary>
	/// Raised with the shared empty-name arguments, so handlers cannot tell which property is about
	/// to change.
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
			// A new argument object carries the property's name, so listeners can tell which
			// column changed.
			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

}
