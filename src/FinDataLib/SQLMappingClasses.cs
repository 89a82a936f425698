/*
 * Maps three SQL Server tables to LINQ to SQL entity classes: VAT invoice numbers, VAT payments
 * and dealer non-payment reconciliations. Each property setter does nothing when the value is
 * unchanged; otherwise it raises PropertyChanging, stores the value and raises PropertyChanged,
 * which is how a DataContext and bound controls learn of edits. VATInvNumber holds a foreign key
 * to one LayByAgreement. DealerNonPaymentsRecon holds a foreign key to one DealerInfo and owns a
 * set of LayByNonPayment rows. Reference setters keep both ends of each link in step and copy the
 * parent key into the key field, so code can change either the key or the reference, but not the
 * key once the reference is set.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace FinDataLib
{
	/// <summary>
	/// One row per VAT invoice number, linked to a single lay-by agreement through LayById. The
	/// agreement's VATInvNumbers collection is kept in step by the LayByAgreement setter.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VATInvNumber")]
	public class VATInvNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public VATInvNumber()
		{
			// An empty reference reports HasLoadedOrAssignedValue as false, so LayById stays
			// writable until the agreement is loaded or assigned.
			this._LayByAgreement = default(EntityRef<LayByAgreement>);
		}

		private int _InvNumber;
		
		private int _LayById;
		
		private System.DateTime _InvDate;
		
		private bool _VATPaid;
		
		private System.DateTime _VATPaidDate;
		
		private string _PaymentRef;
		
		private EntityRef<LayByAgreement> _LayByAgreement;

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before every field change, using one shared, static args instance rather than the
		/// name of the property that is about to change.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    /// <summary>
    /// Identity key that the database fills. AutoSync.OnInsert reads the generated value back into
    /// this property after the insert is submitted.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvNumber", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int InvNumber
    {
      get
      {
        return this._InvNumber;
      }
      set
      {
        if (this._InvNumber != value)
        {
          this.SendPropertyChanging();
          this._InvNumber = value;
          this.SendPropertyChanged("InvNumber");
        }
      }
    }

    /// <summary>
    /// Foreign key to the agreement, written directly only while no agreement object is attached.
    /// </summary>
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
          // Once the reference is loaded or assigned, the key has to follow it, so a direct change
          // here throws rather than let the key and the reference disagree.
          if (this._LayByAgreement.HasLoadedOrAssignedValue)
          {
            throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
          }
          this.SendPropertyChanging();
          this._LayById = value;
          this.SendPropertyChanged("LayById");
        }
      }
    }

    /// <summary>
    /// A new instance holds the default DateTime, which is outside the range the SQL DateTime type
    /// accepts, so this must be set before the row is inserted.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvDate", DbType="DateTime NOT NULL")]
    public System.DateTime InvDate
    {
      get
      {
        return this._InvDate;
      }
      set
      {
        if ((this._InvDate != value))
        {
          this.SendPropertyChanging();
          this._InvDate = value;
          this.SendPropertyChanged("InvDate");
        }
      }
    }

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

    /// <summary>
    /// Also NOT NULL, so the row needs a real date here even while VATPaid is false.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPaidDate", DbType="DateTime NOT NULL")]
    public System.DateTime VATPaidDate
    {
      get
      {
        return this._VATPaidDate;
      }
      set
      {
        if ((this._VATPaidDate != value))
        {
          this.SendPropertyChanging();
          this._VATPaidDate = value;
          this.SendPropertyChanged("VATPaidDate");
        }
      }
    }

    /// <summary>
    /// String comparison here is by value, so assigning an equal string raises no events. The
    /// column rejects null, and a new instance starts with null, so the value must be set before
    /// insert.
    /// </summary>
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
          this.SendPropertyChanging();
          this._PaymentRef = value;
          this.SendPropertyChanged("PaymentRef");
        }
      }
    }

    /// <summary>
    /// Parent side of the link, matched on LayById at both ends. Setting it moves this invoice
    /// between agreements' VATInvNumbers collections and rewrites LayById.
    /// </summary>
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_VATInvNumber", Storage="_LayByAgreement", ThisKey="LayById", OtherKey="LayById", IsForeignKey=true)]
    public LayByAgreement LayByAgreement
    {
      get
      {
        return this._LayByAgreement.Entity;
      }
      set
      {
        LayByAgreement previousValue = this._LayByAgreement.Entity;
        // The second test lets a first assignment of null go through, so the reference counts as
        // assigned even though its value does not change.
        if (((previousValue != value) 
              || (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // The reference is cleared before the old parent's collection is touched. If the
            // removal sets this property back to null, the check above then finds nothing to
            // change and the calls stop.
            this._LayByAgreement.Entity = null;
            previousValue.VATInvNumbers.Remove(this);
          }
          this._LayByAgreement.Entity = value;
          if ((value != null))
          {
            value.VATInvNumbers.Add(this);
            // Copies the parent's key, so after assigning agreement 42 the LayById field reads 42
            // without going through the guarded LayById setter.
            this._LayById = value.LayById;
          }
          else
          {
            // Detaching sets the key to 0, which the NOT NULL column accepts but which matches no
            // agreement unless a row with key 0 exists.
            this._LayById = default(int);
          }
          this.SendPropertyChanged("LayByAgreement");
        }
      }
    }

    /// <summary>
    /// Static, so it is created when the type is first used, before any instance can raise
    /// PropertyChanging.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
  }

  /// <summary>
  /// One row per VAT payment drawn from a bank account. BankAccountID and BankStatementID are plain
  /// integers with no mapped association, so no reference object guards or rewrites them.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VATPayments")]
	public class VATPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public VATPayment()
		{
		}

		private int _ID;
		
		private int _BankAccountID;
		
		private System.DateTime _PaymentDate;
		
		private string _PaymentRef;
		
		private bool _Mapped;
		
		private int _BankStatementID;
		
		private double _TotalAmount;
		
		private bool _Posted;
		
		private string _ByUser;
		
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

    /// <summary>
    /// Database-generated identity, read back into the object after insert.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountID", DbType="Int NOT NULL")]
    public int BankAccountID
    {
      get
      {
        return this._BankAccountID;
      }
      set
      {
        if ((this._BankAccountID != value))
        {
          this.SendPropertyChanging();
          this._BankAccountID = value;
          this.SendPropertyChanged("BankAccountID");
        }
      }
    }
    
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
          this.SendPropertyChanging();
          this._PaymentRef = value;
          this.SendPropertyChanged("PaymentRef");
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
    
    /// <summary>
    /// Compared with !=, so assigning NaN always counts as a change and raises both events, because
    /// NaN never equals itself.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Float NOT NULL")]
    public double TotalAmount
    {
      get
      {
        return this._TotalAmount;
      }
      set
      {
        if ((this._TotalAmount != value))
        {
          this.SendPropertyChanging();
          this._TotalAmount = value;
          this.SendPropertyChanged("TotalAmount");
        }
      }
    }
    
    /// <summary>
    /// Posted and Mapped are independent flags, and nothing in this class ties one to the other.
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
          this.SendPropertyChanging();
          this._Posted = value;
          this.SendPropertyChanged("Posted");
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
          this.SendPropertyChanging();
          this._ByUser = value;
          this.SendPropertyChanged("ByUser");
        }
      }
    }
    
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
  }

  /// <summary>
  /// One row per reconciliation of a dealer's non-payments. It belongs to one DealerInfo through
  /// DealerID and owns the LayByNonPayment rows whose NonPaymentReconID equals this ID.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DealerNonPaymentsRecon")]
	public class DealerNonPaymentsRecon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		public DealerNonPaymentsRecon()
		{
			// The callbacks run whenever a record enters or leaves the set, so every record in the
			// set points back at this reconciliation.
			this._LayByNonPayments = new EntitySet<LayByNonPayment>(new Action<LayByNonPayment>(this.attach_LayByNonPayments), new Action<LayByNonPayment>(this.detach_LayByNonPayments));
			this._DealerInfo = default(EntityRef<DealerInfo>);
		}
		
		private int _ID;
		
		private int _BankAccountID;
		
		private int _DealerID;
		
		private System.DateTime _TransactionDate;
		
		private System.DateTime _PaymentDate;
		
		private string _Reference;
		
		private double _TotalAmount;
		
		private bool _Posted;
		
		private bool _Processed;
		
		private string _ByUser;
		
		/// <summary>
		/// Child collection. Its contents change through Add, Remove or Assign, and the callbacks
		/// below then fix each record's own reference.
		/// </summary>
		private EntitySet<LayByNonPayment> _LayByNonPayments;
		
		private EntityRef<DealerInfo> _DealerInfo;
		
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
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountID", DbType="Int NOT NULL")]
    public int BankAccountID
    {
      get
      {
        return this._BankAccountID;
      }
      set
      {
        if ((this._BankAccountID != value))
        {
          this.SendPropertyChanging();
          this._BankAccountID = value;
          this.SendPropertyChanged("BankAccountID");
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
          // Same guard as LayById on VATInvNumber: with a dealer loaded or assigned, only the
          // DealerInfo setter may change this key.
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
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="DateTime NOT NULL")]
    public System.DateTime TransactionDate
    {
      get
      {
        return this._TransactionDate;
      }
      set
      {
        if ((this._TransactionDate != value))
        {
          this.SendPropertyChanging();
          this._TransactionDate = value;
          this.SendPropertyChanged("TransactionDate");
        }
      }
    }
    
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
          this.SendPropertyChanging();
          this._Reference = value;
          this.SendPropertyChanged("Reference");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Float NOT NULL")]
    public double TotalAmount
    {
      get
      {
        return this._TotalAmount;
      }
      set
      {
        if ((this._TotalAmount != value))
        {
          this.SendPropertyChanging();
          this._TotalAmount = value;
          this.SendPropertyChanged("TotalAmount");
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
          this.SendPropertyChanging();
          this._Posted = value;
          this.SendPropertyChanged("Posted");
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
    public bool Processed
    {
      get
      {
        return this._Processed;
      }
      set
      {
        if ((this._Processed != value))
        {
          this.SendPropertyChanging();
          this._Processed = value;
          this.SendPropertyChanged("Processed");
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
          this.SendPropertyChanging();
          this._ByUser = value;
          this.SendPropertyChanged("ByUser");
        }
      }
    }
    
    /// <summary>
    /// One-to-many link with no foreign key on this side. Here ID is matched against each child's
    /// NonPaymentReconID.
    /// </summary>
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerNonPaymentsRecon_LayByNonPayment", Storage="_LayByNonPayments", ThisKey="ID", OtherKey="NonPaymentReconID")]
    public EntitySet<LayByNonPayment> LayByNonPayments
    {
      get
      {
        return this._LayByNonPayments;
      }
      set
      {
        // Assign replaces the current contents with the given records rather than swapping the
        // collection object. Each removed record goes through the detach callback and each added
        // one through attach.
        this._LayByNonPayments.Assign(value);
      }
    }
    
    /// <summary>
    /// Parent dealer, matched from DealerID here to DealerId on DealerInfo. The setter keeps the
    /// dealer's DealerNonPaymentsRecons collection and DealerID consistent.
    /// </summary>
    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerNonPaymentsRecon", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
    public DealerInfo DealerInfo
    {
      get
      {
        return this._DealerInfo.Entity;
      }
      set
      {
        DealerInfo previousValue = this._DealerInfo.Entity;
        // Lets the first assignment through even when it equals the current value, so a null
        // reference becomes marked as assigned.
        if (((previousValue != value) 
              || (this._DealerInfo.HasLoadedOrAssignedValue == false)))
        {
          this.SendPropertyChanging();
          if ((previousValue != null))
          {
            // Cleared before removal from the old dealer's collection, so a handler there that
            // sets this property to null meets an unchanged value and stops.
            this._DealerInfo.Entity = null;
            previousValue.DealerNonPaymentsRecons.Remove(this);
          }
          this._DealerInfo.Entity = value;
          if ((value != null))
          {
            value.DealerNonPaymentsRecons.Add(this);
            // For example, assigning a dealer whose DealerId is 7 sets DealerID to 7. Assigning
            // null sets it to 0.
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
    /// Called by the set when a record is added. It raises this object's change notice, then points
    /// the record at this reconciliation.
    /// </summary>
    private void attach_LayByNonPayments(LayByNonPayment entity)
    {
      this.SendPropertyChanging();
      entity.DealerNonPaymentsRecon = this;
    }
    
    /// <summary>
    /// Called when a record leaves the set. It clears the record's reference to this reconciliation
    /// after raising this object's change notice.
    /// </summary>
    private void detach_LayByNonPayments(LayByNonPayment entity)
    {
      this.SendPropertyChanging();
      entity.DealerNonPaymentsRecon = null;
    }

    /// <summary>
    /// Shared by every instance of this class. It carries no property name, so PropertyChanging
    /// listeners cannot tell which member is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
  }
}
#pragma warning restore 1591
