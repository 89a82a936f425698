/*
 * Maps one row of dbo.ClientSMSSent, which records a text message sent about a lay-by agreement:
 * when it was sent, the text, a message name and ID, the cell number and the user. Each setter
 * raises PropertyChanging, writes, then raises PropertyChanged, and only does so when the value
 * actually differs. The LayById column and the LayByAgreement association describe the same link.
 * Setting the association rewrites LayById and keeps the agreement's ClientSMSSents collection in
 * step, while LayById on its own is locked once an agreement is loaded or assigned.
 */
namespace FinDataLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    [Table(Name="dbo.ClientSMSSent")]
public class ClientSMSSent : INotifyPropertyChanging, INotifyPropertyChanged
{
    /// <summary>
    /// A single empty-name args object is shared by all PropertyChanging events of this class, so
    /// listeners are not told which property is changing.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    private int _Id;
    private DateTime _SMSDate;
    private int _LayById;
    private string _Message;
    private string _MessageName;
    private string _MessageID;
    private string _Cell;
    private string _ByUser;
    /// <summary>
    /// Backs the LayByAgreement property; its HasLoadedOrAssignedValue flag guards the LayById
    /// setter.
    /// </summary>
    private EntityRef<LayByAgreement> _LayByAgreement;

    public ClientSMSSent()
    {
        // An empty reference, so LayById can be set freely until an agreement is loaded or
        // assigned.
        this._LayByAgreement = default(EntityRef<LayByAgreement>);
    }

    /// <summary>
    /// Database-generated identity, written back into _Id on insert, so it is 0 on a record not yet
    /// submitted.
    /// </summary>
    [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
    public int Id
    {
        get
        {
            return this._Id;
        }
        set
        {
            if ((this._Id != value))
            {
                this.SendPropertyChanging();
                this._Id = value;
                this.SendPropertyChanged("Id");
            }
        }
    }
    
    [Column(Storage="_SMSDate", DbType="DateTime NOT NULL")]
    public DateTime SMSDate
    {
        get
        {
            return this._SMSDate;
        }
        set
        {
            if ((this._SMSDate != value))
            {
                this.SendPropertyChanging();
                this._SMSDate = value;
                this.SendPropertyChanged("SMSDate");
            }
        }
    }
    
    [Column(Storage="_LayById", DbType="Int NOT NULL")]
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
                // With an agreement already loaded or assigned, a bare key change would disagree
                // with it, so ForeignKeyReferenceAlreadyHasValueException is thrown; change
                // LayByAgreement instead.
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
    
    [Column(Storage="_Message", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
    public string Message
    {
        get
        {
            return this._Message;
        }
        set
        {
            if ((this._Message != value))
            {
                this.SendPropertyChanging();
                this._Message = value;
                this.SendPropertyChanged("Message");
            }
        }
    }
    
    [Column(Storage="_MessageName", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
    public string MessageName
    {
        get
        {
            return this._MessageName;
        }
        set
        {
            if ((this._MessageName != value))
            {
                this.SendPropertyChanging();
                this._MessageName = value;
                this.SendPropertyChanged("MessageName");
            }
        }
    }
    
    [Column(Storage="_MessageID", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
    public string MessageID
    {
        get
        {
            return this._MessageID;
        }
        set
        {
            if ((this._MessageID != value))
            {
                this.SendPropertyChanging();
                this._MessageID = value;
                this.SendPropertyChanged("MessageID");
            }
        }
    }
    
    /// <summary>
    /// The mapped column holds at most 11 characters; neither this setter nor the other string
    /// setters check length or null.
    /// </summary>
    [Column(Storage="_Cell", DbType="NVarChar(11) NOT NULL", CanBeNull=false)]
    public string Cell
    {
        get
        {
            return this._Cell;
        }
        set
        {
            if ((this._Cell != value))
            {
                this.SendPropertyChanging();
                this._Cell = value;
                this.SendPropertyChanged("Cell");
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
    /// Both sides use a key named LayById; this side is the child that holds the foreign key.
    /// </summary>
    [Association(Name="LayByAgreement_ClientSMSSent", Storage="_LayByAgreement", ThisKey="LayById", OtherKey="LayById", IsForeignKey=true)]
    public LayByAgreement LayByAgreement
    {
        get
        {
            return this._LayByAgreement.Entity;
        }
        set
        {
            LayByAgreement previousValue = this._LayByAgreement.Entity;
            // Passes either on a real change or when nothing has been loaded or assigned yet. For
            // example, assigning null to a fresh record still runs, marks the reference assigned
            // and sets LayById to 0.
            if (((previousValue != value) 
                        || (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
            {
                this.SendPropertyChanging();
                if ((previousValue != null))
                {
                    // The old agreement is detached from this record before its collection drops
                    // the record, so the two sides are never left pointing at each other
                    // mid-change.
                    this._LayByAgreement.Entity = null;
                    previousValue.ClientSMSSents.Remove(this);
                }
                this._LayByAgreement.Entity = value;
                if ((value != null))
                {
                    value.ClientSMSSents.Add(this);
                    // Writes the key field directly; going through the LayById setter would throw,
                    // because the reference now has a value.
                    this._LayById = value.LayById;
                }
                else
                {
                    // No agreement means a key of 0.
                    this._LayById = default(int);
                }
                this.SendPropertyChanged("LayByAgreement");
            }
        }
    }
    
    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged; 

    /// <summary>
    /// Fired before each write, with the shared args; virtual so a derived class can change it.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, ClientSMSSent.emptyChangingEventArgs);
        }
    }
    
    /// <summary>
    /// Fired after each write with the changed property's name.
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
