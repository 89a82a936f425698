/*
 * Maps one row of the dbo.DealerBonusPayments table to an object that LINQ to SQL can load, track
 * and save. Each column setter compares the new value with the stored one. Only when they differ
 * does it raise PropertyChanging, write the field, then raise PropertyChanged with the property's
 * name, so a change tracker sees the old state before the write. The DealerID column and the
 * DealerInfo association hold the same link. Setting DealerInfo rewrites DealerID and keeps the
 * dealer's DealerBonusPayments collection in step, while a direct change to DealerID is refused
 * once a dealer entity is loaded or assigned.
 */
namespace FinDataLib
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;

    [Table(Name="dbo.DealerBonusPayments")]
public class DealerBonusPayment : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// One shared instance with an empty property name is reused for every PropertyChanging event,
    /// so no object is allocated per change. Listeners learn only that something on this record is
    /// about to change, not which property.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    private int _ID;
    private int _BankAccountID;
    private int _DealerID;
    private DateTime _TransactionDate;
    private DateTime _PaymentDate;
    private string _PaymentRef;
    private double _TotalAmount;
    private bool _Posted;
    private bool _Processed;
    private string _ByUser;
    /// <summary>
    /// Holds the dealer entity behind the DealerInfo property, whether loaded or assigned. Its
    /// HasLoadedOrAssignedValue flag is what the DealerID setter checks before allowing a direct
    /// key change.
    /// </summary>
    private EntityRef<DealerInfo> _DealerInfo;

    public DealerBonusPayment()
    {
        // Starts the reference empty, so HasLoadedOrAssignedValue is false until a dealer is
        // loaded or assigned.
        this._DealerInfo = default(EntityRef<DealerInfo>);
    }

    /// <summary>
    /// The database generates this identity value, and AutoSync.OnInsert copies it back into _ID
    /// after the insert. A new record therefore reads 0 until it has been submitted.
    /// </summary>
    [Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int ID
    {
        get
        {
            return this._ID;
        }
        set
        {
            // Assigning the value already held returns without raising either event, so it never
            // marks the record as changed; every setter in this class follows the same rule.
            if ((this._ID != value))
            {
                this.SendPropertyChanging();
                this._ID = value;
                this.SendPropertyChanged("ID");
            }
        }
    }
    
    [Column(Storage="_BankAccountID", DbType="Int NOT NULL")]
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
    
    [Column(Storage="_DealerID", DbType="Int NOT NULL")]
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
                // Once a dealer entity is loaded or assigned, changing only the key would leave it
                // disagreeing with that entity. The change is refused with
                // ForeignKeyReferenceAlreadyHasValueException; assign DealerInfo instead.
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

    [Column(Storage = "_TransactionDate", DbType = "DateTime NOT NULL")]
    public DateTime TransactionDate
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
    
    [Column(Storage="_PaymentDate", DbType="DateTime NOT NULL")]
    public DateTime PaymentDate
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
    
    /// <summary>
    /// CanBeNull=false matches the NOT NULL column, but the setter does no null check of its own.
    /// </summary>
    [Column(Storage="_PaymentRef", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
    
    [Column(Storage="_TotalAmount", DbType="Float NOT NULL")]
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
    
    [Column(Storage="_Posted", DbType="Bit NOT NULL")]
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
    
    [Column(Storage="_Processed", DbType="Bit NOT NULL")]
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
    
    [Column(Storage="_ByUser", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
    /// Joins this record's DealerID to the DealerId of a DealerInfo; IsForeignKey marks this side
    /// as the one holding the key.
    /// </summary>
    [Association(Name="DealerInfo_DealerBonusPayment", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
    public DealerInfo DealerInfo
    {
        get
        {
            return this._DealerInfo.Entity;
        }
        set
        {
            DealerInfo previousValue = this._DealerInfo.Entity;
            // The second condition lets an assignment through even when value equals the current
            // entity, as long as nothing has been loaded or assigned yet. For example, on a new
            // record the entity is null and the flag is false, so assigning null still passes,
            // marks the reference assigned and sets DealerID to 0.
            if (((previousValue != value) 
                        || (this._DealerInfo.HasLoadedOrAssignedValue == false)))
            {
                this.SendPropertyChanging();
                if ((previousValue != null))
                {
                    // The reference is cleared before the old dealer's collection is told to
                    // remove this record, so the record no longer points at that dealer while the
                    // collection updates.
                    this._DealerInfo.Entity = null;
                    previousValue.DealerBonusPayments.Remove(this);
                }
                this._DealerInfo.Entity = value;
                if ((value != null))
                {
                    value.DealerBonusPayments.Add(this);
                    // Copies the dealer's key straight into the backing field, bypassing the
                    // DealerID setter, whose guard would throw now that the reference has a value.
                    this._DealerID = value.DealerId;
                }
                else
                {
                    // With no dealer, the key falls back to 0.
                    this._DealerID = default(int);
                }
                this.SendPropertyChanged("DealerInfo");
            }
        }
    }
    
    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged; 

    /// <summary>
    /// Called before every field write, with the shared empty-name args; it is virtual so a derived
    /// class can change how changes are announced.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, DealerBonusPayment.emptyChangingEventArgs);
        }
    }
    
    /// <summary>
    /// Called after the write with the property's name, using a new args object each time because
    /// the name differs per property.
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
