/*
 * Maps four kinds of back-office rows to database tables so that LINQ to SQL can read them, track
 * edits and write them back: dealer payment reconciliations, penalties on instalments, fees on
 * cash deposits, and two bonus-reduction tables. The first three classes use the same
 * change-tracking pattern. Every setter first checks that the value really differs, then raises
 * PropertyChanging, stores the value, and raises PropertyChanged with the property name. The data
 * context can then capture originals before an edit and learn which members moved. Each of those
 * three classes also holds one foreign-key link, and its association setter keeps the parent's
 * child collection and the raw key column in step. The two Bonusreduction classes are plain column
 * holders with no notifications and no primary key.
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

    /// <summary>
    /// One row of dbo.DealerPaymentsRecon, linked to a dealer through DealerID and the DealerInfo
    /// association. Edits are reported through the two change events so that a data context
    /// attached to them can track and save changes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DealerPaymentsRecon")]
    public class DealerPaymentsRecon : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared by every instance and every setter, so raising PropertyChanging allocates
        /// nothing. Its empty property name means listeners learn only that some member is about to
        /// change, not which one; the name arrives afterwards through PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private int _BankAccountID;

        private int _DealerID;

        private System.DateTime _TransactionDate;

        private System.DateTime _PaymentDate;

        private string _PaymentRef;

        private string _ReconType;

        private double _TotalAmount;

        private bool _Posted;

        private bool _Processed;

        private string _ByUser;

        /// <summary>
        /// Holds the loaded or assigned dealer for this row. HasLoadedOrAssignedValue on this
        /// reference decides whether DealerID may still be set directly.
        /// </summary>
        private EntityRef<DealerInfo> _DealerInfo;

        public DealerPaymentsRecon()
        {
            // Starts the reference empty, so HasLoadedOrAssignedValue is false until the dealer is
            // loaded or assigned, and the DealerID setter stays usable until then.
            this._DealerInfo = default(EntityRef<DealerInfo>);
        }

        /// <summary>
        /// Filled by the database identity on insert and copied back into the object after the
        /// insert, because of AutoSync.OnInsert; before that it holds 0 for a new row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the value already held does nothing and raises no events, so repeated
                // identical assignments never mark the row as changed.
                if ((this._ID != value))
                {
                    // Raised before the field is overwritten, so a listener that snapshots the row
                    // still sees the old value.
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
                    // Once the DealerInfo reference has been loaded or assigned, the raw key may
                    // no longer change on its own, because the two would disagree. Change the
                    // dealer through the DealerInfo property instead, which also updates this key.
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

        /// <summary>
        /// The setter accepts null and any length, while the mapping declares a non-null column of
        /// at most 50 characters, so the value must satisfy both when the row is saved.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ReconType
        {
            get
            {
                return this._ReconType;
            }
            set
            {
                if ((this._ReconType != value))
                {
                    this.SendPropertyChanging();
                    this._ReconType = value;
                    this.SendPropertyChanged("ReconType");
                }
            }
        }

        /// <summary>
        /// Stored as a double and compared exactly in the setter, so a result such as 0.1 + 0.2
        /// counts as a change from 0.3 even though the two print alike.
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
        /// Posted and Processed are independent flags; neither setter reads or changes the other.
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
        /// Links to the dealer whose DealerId equals this row's DealerID. Setting it moves this row
        /// between dealers' DealerPaymentsRecons collections and rewrites DealerID to match.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DealerInfo_DealerPaymentsRecon", Storage="_DealerInfo", ThisKey="DealerID", OtherKey="DealerId", IsForeignKey=true)]
        public DealerInfo DealerInfo
        {
            get
            {
                return this._DealerInfo.Entity;
            }
            set
            {
                DealerInfo previousValue = this._DealerInfo.Entity;
                // The setter proceeds when the dealer actually changes, or when nothing has been
                // loaded or assigned yet. The second case lets an assignment of the same object,
                // including null, still mark the reference as assigned.
                if (((previousValue != value) 
                            || (this._DealerInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this row from the old dealer's
                        // collection. If that removal sets this property back to null, the setter
                        // then sees no change and does nothing, which avoids a loop.
                        this._DealerInfo.Entity = null;
                        previousValue.DealerPaymentsRecons.Remove(this);
                    }
                    this._DealerInfo.Entity = value;
                    if ((value != null))
                    {
                        // The row is added to the new dealer's collection before the key is
                        // copied. The key is written to the field directly, bypassing the DealerID
                        // setter, which would throw now that the reference holds a value.
                        value.DealerPaymentsRecons.Add(this);
                        this._DealerID = value.DealerId;
                    }
                    else
                    {
                        // Clearing the dealer leaves DealerID at 0 rather than at the old dealer's
                        // id; for example, moving from a dealer with id 42 to null gives 0.
                        this._DealerID = default(int);
                    }
                    this.SendPropertyChanged("DealerInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name arguments when a listener is
        /// attached; with no listener it does nothing. Every setter calls it before writing its
        /// field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the changed property's name when a listener is attached,
        /// creating new event arguments on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One row of dbo.PaymentPenalties, tied to a lay-by agreement through LayByID. It uses the
    /// same notify-then-assign pattern and association bookkeeping as the reconciliation class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PaymentPenalties")]
    public class PaymentPenalty : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name arguments for PropertyChanging, allocated once per type.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Id;

        private int _LayByID;

        private string _PromissoryID;

        private string _PenaltyType;

        private System.DateTime _TransDate;

        private string _NextReplySeq;

        private string _Inst_Num;

        private double _Amount;

        private EntityRef<LayByAgreement> _LayByAgreement;

        public PaymentPenalty()
        {
            this._LayByAgreement = default(EntityRef<LayByAgreement>);
        }

        /// <summary>
        /// Database identity, read back after insert; 0 on a new object until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayByID", DbType="Int NOT NULL")]
        public int LayByID
        {
            get
            {
                return this._LayByID;
            }
            set
            {
                if ((this._LayByID != value))
                {
                    // Throws once the LayByAgreement reference is loaded or assigned. Move a
                    // penalty to another agreement through the LayByAgreement property, which
                    // keeps this key in step.
                    if (this._LayByAgreement.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._LayByID = value;
                    this.SendPropertyChanged("LayByID");
                }
            }
        }

        /// <summary>
        /// The setter checks neither null nor length, while the column is non-null and holds at
        /// most 50 characters.
        /// </summary>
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
        /// Free text of any length in a non-null column; string comparison in the setter is by
        /// value, so the same text assigned again raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PenaltyType", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string PenaltyType
        {
            get
            {
                return this._PenaltyType;
            }
            set
            {
                if ((this._PenaltyType != value))
                {
                    this.SendPropertyChanging();
                    this._PenaltyType = value;
                    this.SendPropertyChanged("PenaltyType");
                }
            }
        }

        /// <summary>
        /// Maps to a Date column, which keeps only the day, so a time part set here is not kept
        /// once the row is saved and read back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransDate", DbType="Date NOT NULL")]
        public System.DateTime TransDate
        {
            get
            {
                return this._TransDate;
            }
            set
            {
                if ((this._TransDate != value))
                {
                    this.SendPropertyChanging();
                    this._TransDate = value;
                    this.SendPropertyChanged("TransDate");
                }
            }
        }

        /// <summary>
        /// Held as unbounded text in a non-null column; no format is checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextReplySeq", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string NextReplySeq
        {
            get
            {
                return this._NextReplySeq;
            }
            set
            {
                if ((this._NextReplySeq != value))
                {
                    this.SendPropertyChanging();
                    this._NextReplySeq = value;
                    this.SendPropertyChanged("NextReplySeq");
                }
            }
        }

        /// <summary>
        /// Kept as text rather than a number, so values compare as strings; "02" and "2" are
        /// different values to the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inst_Num", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string Inst_Num
        {
            get
            {
                return this._Inst_Num;
            }
            set
            {
                if ((this._Inst_Num != value))
                {
                    this.SendPropertyChanging();
                    this._Inst_Num = value;
                    this.SendPropertyChanged("Inst_Num");
                }
            }
        }

        /// <summary>
        /// A double compared exactly, like the other Float columns, so tiny floating-point
        /// differences still count as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Float NOT NULL")]
        public double Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    this.SendPropertyChanging();
                    this._Amount = value;
                    this.SendPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// Joins this row's LayByID to the agreement's LayById. Assigning an agreement moves the
        /// penalty into that agreement's PaymentPenalties collection and overwrites LayByID with
        /// its id.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_PaymentPenalty", Storage="_LayByAgreement", ThisKey="LayByID", OtherKey="LayById", IsForeignKey=true)]
        public LayByAgreement LayByAgreement
        {
            get
            {
                return this._LayByAgreement.Entity;
            }
            set
            {
                LayByAgreement previousValue = this._LayByAgreement.Entity;
                // Runs on a real change, or on the first assignment before anything has been
                // loaded.
                if (((previousValue != value) 
                            || (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first, so that any call back into this setter
                        // from the old collection's removal finds nothing left to change.
                        this._LayByAgreement.Entity = null;
                        previousValue.PaymentPenalties.Remove(this);
                    }
                    this._LayByAgreement.Entity = value;
                    if ((value != null))
                    {
                        value.PaymentPenalties.Add(this);
                        // The key field is written directly, because the LayByID setter would
                        // throw while the reference holds an agreement.
                        this._LayByID = value.LayById;
                    }
                    else
                    {
                        // With no agreement, LayByID drops to 0.
                        this._LayByID = default(int);
                    }
                    this.SendPropertyChanged("LayByAgreement");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every setter before the field changes, so that a tracker can take its copy of
        /// the old values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Reports the specific property name after the field has been updated.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// One fee row of dbo.CashDepositFee, belonging to a lay-by agreement through LayById. It
    /// follows the same change-notification and association pattern as the penalty class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CashDepositFee")]
    public class CashDepositFee : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ID;

        private int _LayById;

        private System.DateTime _TransactionDate;

        private double _CashDepositAmount;

        /// <summary>
        /// The field and property carry a trailing 1 because a C# member cannot share its enclosing
        /// class's name; the column mapping restores the name CashDepositFee.
        /// </summary>
        private double _CashDepositFee1;

        private int _BankSTId;

        private EntityRef<LayByAgreement> _LayByAgreement;

        public CashDepositFee()
        {
            this._LayByAgreement = default(EntityRef<LayByAgreement>);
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

        /// <summary>
        /// The shared key column for the LayByAgreement association. Once that reference is loaded
        /// or assigned, setting this directly throws and the association must be used instead.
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

        /// <summary>
        /// The deposit amount and the fee are separate stored values; no setter here computes one
        /// from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashDepositAmount", DbType="Float NOT NULL")]
        public double CashDepositAmount
        {
            get
            {
                return this._CashDepositAmount;
            }
            set
            {
                if ((this._CashDepositAmount != value))
                {
                    this.SendPropertyChanging();
                    this._CashDepositAmount = value;
                    this.SendPropertyChanged("CashDepositAmount");
                }
            }
        }

        /// <summary>
        /// The Name in the mapping ties this property to the database column CashDepositFee,
        /// whatever the member is called.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="CashDepositFee", Storage="_CashDepositFee1", DbType="Float NOT NULL")]
        public double CashDepositFee1
        {
            get
            {
                return this._CashDepositFee1;
            }
            set
            {
                if ((this._CashDepositFee1 != value))
                {
                    this.SendPropertyChanging();
                    this._CashDepositFee1 = value;
                    this.SendPropertyChanged("CashDepositFee1");
                }
            }
        }

        /// <summary>
        /// A plain integer column with no association on this class; setting it changes only this
        /// value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankSTId", DbType="Int NOT NULL")]
        public int BankSTId
        {
            get
            {
                return this._BankSTId;
            }
            set
            {
                if ((this._BankSTId != value))
                {
                    this.SendPropertyChanging();
                    this._BankSTId = value;
                    this.SendPropertyChanged("BankSTId");
                }
            }
        }

        /// <summary>
        /// Both sides use LayById. Assigning an agreement moves the fee into that agreement's
        /// CashDepositFees collection and copies its LayById here.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_CashDepositFee", Storage="_LayByAgreement", ThisKey="LayById", OtherKey="LayById", IsForeignKey=true)]
        public LayByAgreement LayByAgreement
        {
            get
            {
                return this._LayByAgreement.Entity;
            }
            set
            {
                LayByAgreement previousValue = this._LayByAgreement.Entity;
                if (((previousValue != value) 
                            || (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old collection removal, so that a
                        // reverse update back into this setter has no effect.
                        this._LayByAgreement.Entity = null;
                        previousValue.CashDepositFees.Remove(this);
                    }
                    this._LayByAgreement.Entity = value;
                    if ((value != null))
                    {
                        value.CashDepositFees.Add(this);
                        // Written to the field directly, because the LayById setter would reject
                        // the change once the reference is set.
                        this._LayById = value.LayById;
                    }
                    else
                    {
                        // Removing the agreement resets LayById to 0.
                        this._LayById = default(int);
                    }
                    this.SendPropertyChanged("LayByAgreement");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty-name arguments; with no subscriber it does nothing.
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
    }

    /// <summary>
    /// A read-only row shape for dbo.Bonusreduction1. No member is marked as the primary key, so
    /// LINQ to SQL can query these rows but does not track them for update or delete, and the class
    /// raises no change events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Bonusreduction1")]
    public class Bonusreduction1
    {

        private string _AgreementNumber;

        private System.DateTime _CreateDate;

        private int _Terms;

        /// <summary>
        /// Held in a Decimal(18,2) column, so only two decimal places survive; a value such as
        /// 12.345 cannot be stored as it is.
        /// </summary>
        private decimal _VariableMarkupPerc;

        private decimal _VariableMarkup;

        private decimal _DiscountOnMarkup;

        private decimal _WMMoolahPayable;

        private System.Nullable<decimal> _DiscOnMUP;

        private int _LayById;

        /// <summary>
        /// Leaves every field at its default: strings null, numbers 0, dates at DateTime.MinValue
        /// and the nullable decimal null.
        /// </summary>
        public Bonusreduction1()
        {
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
                // The inequality check only skips an unchanged assignment; no notification is
                // raised either way.
                if ((this._AgreementNumber != value))
                {
                    this._AgreementNumber = value;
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
                    this._CreateDate = value;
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
                    this._Terms = value;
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
                    this._VariableMarkupPerc = value;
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
                    this._VariableMarkup = value;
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
                    this._DiscountOnMarkup = value;
                }
            }
        }

        /// <summary>
        /// Mapped to a SQL Server money column, which keeps four decimal places.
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
                    this._WMMoolahPayable = value;
                }
            }
        }

        /// <summary>
        /// The only optional value in this table; null means the column holds no value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscOnMUP", DbType="Decimal(38,9)")]
        public System.Nullable<decimal> DiscOnMUP
        {
            get
            {
                return this._DiscOnMUP;
            }
            set
            {
                // Nullable comparison treats null and 0 as different, so setting 0 over null
                // stores it, and two nulls compare equal.
                if ((this._DiscOnMUP != value))
                {
                    this._DiscOnMUP = value;
                }
            }
        }

        /// <summary>
        /// Generated by the database and refreshed after every insert and update because of
        /// AutoSync.Always. A value set in code is not sent on insert, and the database value then
        /// replaces it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayById", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
                    this._LayById = value;
                }
            }
        }
    }

    /// <summary>
    /// Read-only row shape for dbo.Bonusreduction2. It has the same columns as Bonusreduction1 plus
    /// newBonus, and likewise has no primary key and raises no change events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Bonusreduction2")]
    public class Bonusreduction2
    {

        private string _AgreementNumber;

        private System.DateTime _CreateDate;

        private int _Terms;

        private decimal _VariableMarkupPerc;

        private decimal _VariableMarkup;

        private decimal _DiscountOnMarkup;

        private decimal _WMMoolahPayable;

        private System.Nullable<decimal> _DiscOnMUP;

        private System.Nullable<decimal> _newBonus;

        private int _LayById;

        public Bonusreduction2()
        {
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
                    this._AgreementNumber = value;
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
                    this._CreateDate = value;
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
                    this._Terms = value;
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
                    this._VariableMarkupPerc = value;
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
                    this._VariableMarkup = value;
                }
            }
        }

        /// <summary>
        /// Two decimal places are kept, as in the other Decimal(18,2) columns.
        /// </summary>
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
                    this._DiscountOnMarkup = value;
                }
            }
        }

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
                    this._WMMoolahPayable = value;
                }
            }
        }

        /// <summary>
        /// Nullable with scale 9; null means the column holds no value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscOnMUP", DbType="Decimal(38,9)")]
        public System.Nullable<decimal> DiscOnMUP
        {
            get
            {
                return this._DiscOnMUP;
            }
            set
            {
                if ((this._DiscOnMUP != value))
                {
                    this._DiscOnMUP = value;
                }
            }
        }

        /// <summary>
        /// A nullable decimal with six decimal places, the one column this table adds over
        /// Bonusreduction1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newBonus", DbType="Decimal(38,6)")]
        public System.Nullable<decimal> newBonus
        {
            get
            {
                return this._newBonus;
            }
            set
            {
                // Assigning null over a value, or a value over null, counts as a change; assigning
                // null over null does not.
                if ((this._newBonus != value))
                {
                    this._newBonus = value;
                }
            }
        }

        /// <summary>
        /// A database identity refreshed after each insert and update; values assigned in code are
        /// overwritten by what the database holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayById", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
                    this._LayById = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
