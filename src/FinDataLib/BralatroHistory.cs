/*
 * Maps one row of dbo.BralatroHistory, a single instalment collection attempt, to an object that
 * LINQ to SQL tracks for changes. Every setter compares the new value with the stored one. Only
 * when they differ does it raise PropertyChanging, write the field, then raise PropertyChanged, so
 * a DataContext can take the old state before it is overwritten. The PromissoryID column and the
 * AgreementPromissory reference describe the same link and are kept in step. Assigning the entity
 * overwrites the key, while changing the key after the entity is loaded or assigned throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FinDataLib
{
    /// <summary>
    /// A new instance becomes a row only when it is inserted through a DataContext and changes are
    /// submitted; queries against this class go to the table named here.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.BralatroHistory")]
    public class BralatroHistory : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private int _ID;

        private System.DateTime _HistDate;

        private System.DateTime _ActionDate;

        private string _IntClientNumber;

        private string _Surname;

        private string _Empl;

        private string _Reference;

        private string _PromissoryID;

        private int _InstNumber;

        private int _ReplyCd;

        private string _Result;

        private double _Amount;

        private double _TransFee;

        /// <summary>
        /// Holds the linked note. HasLoadedOrAssignedValue becomes true once the note has been read
        /// from the database or set, and both the PromissoryID setter and the AgreementPromissory
        /// setter test it.
        /// </summary>
        private EntityRef<AgreementPromissory> _AgreementPromissory;

        public BralatroHistory()
        {
            // Starts with nothing loaded or assigned, so PromissoryID can be set freely on a new
            // object until the note itself is touched.
            this._AgreementPromissory = default(EntityRef<AgreementPromissory>);
        }

        /// <summary>
        /// The database assigns the identity value, and AutoSync.OnInsert copies it back into this
        /// property after the insert. On a new object ID stays 0 until then.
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

        /// <summary>
        /// Both date columns use the SQL Date type, which keeps only the day, so a time part set
        /// here is lost after a save and reload.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HistDate", DbType = "Date NOT NULL")]
        public System.DateTime HistDate
        {
            get
            {
                return this._HistDate;
            }
            set
            {
                if ((this._HistDate != value))
                {
                    this.SendPropertyChanging();
                    this._HistDate = value;
                    this.SendPropertyChanged("HistDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ActionDate", DbType = "Date NOT NULL")]
        public System.DateTime ActionDate
        {
            get
            {
                return this._ActionDate;
            }
            set
            {
                if ((this._ActionDate != value))
                {
                    this.SendPropertyChanging();
                    this._ActionDate = value;
                    this.SendPropertyChanged("ActionDate");
                }
            }
        }

        /// <summary>
        /// The string columns of this class are NOT NULL and start as null in a new object, so each
        /// one must be set before an insert is submitted. Values longer than the declared length
        /// are refused by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntClientNumber", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string IntClientNumber
        {
            get
            {
                return this._IntClientNumber;
            }
            set
            {
                if ((this._IntClientNumber != value))
                {
                    this.SendPropertyChanging();
                    this._IntClientNumber = value;
                    this.SendPropertyChanged("IntClientNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Surname", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Empl", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Empl
        {
            get
            {
                return this._Empl;
            }
            set
            {
                if ((this._Empl != value))
                {
                    this.SendPropertyChanging();
                    this._Empl = value;
                    this.SendPropertyChanged("Empl");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Reference", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// The foreign key to the promissory note, matched against
        /// AgreementPromissory.PromissoryID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PromissoryID", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    // Once a note has been loaded or assigned, changing only the key would leave
                    // the key and the reference disagreeing, so this throws instead. To move the
                    // record to another note, assign AgreementPromissory.
                    if (this._AgreementPromissory.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PromissoryID = value;
                    this.SendPropertyChanged("PromissoryID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InstNumber", DbType = "Int NOT NULL")]
        public int InstNumber
        {
            get
            {
                return this._InstNumber;
            }
            set
            {
                if ((this._InstNumber != value))
                {
                    this.SendPropertyChanging();
                    this._InstNumber = value;
                    this.SendPropertyChanged("InstNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReplyCd", DbType = "Int NOT NULL")]
        public int ReplyCd
        {
            get
            {
                return this._ReplyCd;
            }
            set
            {
                if ((this._ReplyCd != value))
                {
                    this.SendPropertyChanging();
                    this._ReplyCd = value;
                    this.SendPropertyChanged("ReplyCd");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Result", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                if ((this._Result != value))
                {
                    this.SendPropertyChanging();
                    this._Result = value;
                    this.SendPropertyChanged("Result");
                }
            }
        }

        /// <summary>
        /// Amount and TransFee are stored as separate double values in Float columns; nothing here
        /// derives one from the other or checks their sign.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Float NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TransFee", DbType = "Float NOT NULL")]
        public double TransFee
        {
            get
            {
                return this._TransFee;
            }
            set
            {
                if ((this._TransFee != value))
                {
                    this.SendPropertyChanging();
                    this._TransFee = value;
                    this.SendPropertyChanged("TransFee");
                }
            }
        }

        /// <summary>
        /// Joins PromissoryID here to PromissoryID on AgreementPromissory. IsForeignKey marks this
        /// record as the child side, so the key column lives in this table.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AgreementPromissory_BralatroHistory", Storage = "_AgreementPromissory", ThisKey = "PromissoryID", OtherKey = "PromissoryID", IsForeignKey = true)]
        public AgreementPromissory AgreementPromissory
        {
            get
            {
                return this._AgreementPromissory.Entity;
            }
            set
            {
                AgreementPromissory previousValue = this._AgreementPromissory.Entity;
                // Also proceeds when nothing is loaded yet, so assigning null to a fresh record
                // still marks the reference as assigned. After that, setting PromissoryID directly
                // throws.
                if (((previousValue != value) 
                            || (this._AgreementPromissory.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Detaches from the previous note on both sides: the reference held here
                        // and this record's entry in that note's BralatroHistories collection.
                        this._AgreementPromissory.Entity = null;
                        previousValue.BralatroHistories.Remove(this);
                    }
                    this._AgreementPromissory.Entity = value;
                    if ((value != null))
                    {
                        // Keeps the note's collection in step with this side of the link.
                        value.BralatroHistories.Add(this);
                        // Writes the backing field directly rather than through the PromissoryID
                        // setter, whose check would throw now that an entity is assigned.
                        this._PromissoryID = value.PromissoryID;
                    }
                    else
                    {
                        // Clearing the link sets the key to null, which the NOT NULL column will
                        // not accept, so a record must be linked to a note again before it is
                        // saved.
                        this._PromissoryID = default(string);
                    }
                    this.SendPropertyChanged("AgreementPromissory");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument with an empty name, telling listeners that some property is
        /// about to change without saying which one.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the field is written and carries the property's name, so listeners can tell
        /// which value changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by every instance and never changed; SendPropertyChanging always passes it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
