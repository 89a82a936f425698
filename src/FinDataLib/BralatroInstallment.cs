/*
 * Holds one row of dbo.BralatroInstallments, an installment line stored as text, number and date
 * columns, as a change-tracked object. Each setter skips equal values, raises PropertyChanging,
 * writes the field, then raises PropertyChanged. PromissoryID is also the key of a link to an
 * AgreementPromissory held in a lazily filled EntityRef. The AgreementPromissory property keeps
 * that reference, the agreement's BralatroInstallments collection and PromissoryID in step. Once
 * the reference is loaded or assigned, the key can change only through that property.
 */
#pragma warning disable 1591

namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BralatroInstallments")]
	public class BralatroInstallment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One nameless args object is shared by all PropertyChanging events of this type, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _IntClientNumber;
		
		private string _Surname;
		
		private string _Empl;
		
		private string _TType;
		
		private string _Bank;
		
		private string _Reference;
		
		private string _PromissoryID;
		
		private string _InstStatus;
		
		private int _Installment;
		
		private string _Cycle;
		
		private System.DateTime _InstDate;
		
		private string _Track;
		
		private double _Amount;
		
		private string _Contract_Number;
		
		/// <summary>
		/// Holds the parent agreement. Once LINQ to SQL loads it or code assigns it,
		/// HasLoadedOrAssignedValue turns true and the PromissoryID setter starts refusing changes.
		/// </summary>
		private EntityRef<AgreementPromissory> _AgreementPromissory;

		public BralatroInstallment()
		{
			// Starts the reference empty, with nothing loaded or assigned, so PromissoryID can
			// still be set directly on a new object.
			this._AgreementPromissory = default(EntityRef<AgreementPromissory>);
		}
		
		/// <summary>
		/// The database generates this identity on insert and it is read back afterwards, so a
		/// value set beforehand does not pick the key.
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
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntClientNumber", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Surname", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Empl", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TType
		{
			get
			{
				return this._TType;
			}
			set
			{
				if ((this._TType != value))
				{
					this.SendPropertyChanging();
					this._TType = value;
					this.SendPropertyChanged("TType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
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
					// With the agreement already loaded or assigned, a new key would point at a
					// different row than the held reference, so the setter throws instead. Change
					// the AgreementPromissory property, which moves both together. Reassigning the
					// same key is still allowed because the equality check runs first.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstStatus", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string InstStatus
		{
			get
			{
				return this._InstStatus;
			}
			set
			{
				if ((this._InstStatus != value))
				{
					this.SendPropertyChanging();
					this._InstStatus = value;
					this.SendPropertyChanged("InstStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Installment", DbType="Int NOT NULL")]
		public int Installment
		{
			get
			{
				return this._Installment;
			}
			set
			{
				if ((this._Installment != value))
				{
					this.SendPropertyChanging();
					this._Installment = value;
					this.SendPropertyChanged("Installment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cycle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Cycle
		{
			get
			{
				return this._Cycle;
			}
			set
			{
				if ((this._Cycle != value))
				{
					this.SendPropertyChanging();
					this._Cycle = value;
					this.SendPropertyChanged("Cycle");
				}
			}
		}
		
		/// <summary>
		/// The column is Date, so any time of day in this value is not kept in the database; a
		/// value read back has no time part.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InstDate", DbType="Date NOT NULL")]
		public System.DateTime InstDate
		{
			get
			{
				return this._InstDate;
			}
			set
			{
				if ((this._InstDate != value))
				{
					this.SendPropertyChanging();
					this._InstDate = value;
					this.SendPropertyChanged("InstDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Track", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Track
		{
			get
			{
				return this._Track;
			}
			set
			{
				if ((this._Track != value))
				{
					this.SendPropertyChanging();
					this._Track = value;
					this.SendPropertyChanged("Track");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contract_Number", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Contract_Number
		{
			get
			{
				return this._Contract_Number;
			}
			set
			{
				if ((this._Contract_Number != value))
				{
					this.SendPropertyChanging();
					this._Contract_Number = value;
					this.SendPropertyChanged("Contract_Number");
				}
			}
		}
		
		/// <summary>
		/// Joins this row's PromissoryID to the agreement's PromissoryID, and IsForeignKey marks
		/// this side as the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AgreementPromissory_BralatroInstallment", Storage="_AgreementPromissory", ThisKey="PromissoryID", OtherKey="PromissoryID", IsForeignKey=true)]
		public AgreementPromissory AgreementPromissory
		{
			get
			{
				return this._AgreementPromissory.Entity;
			}
			set
			{
				AgreementPromissory previousValue = this._AgreementPromissory.Entity;
				// Runs when the agreement differs, and also on the first assignment of any value,
				// even one equal to the current null. For example, assigning null to a fresh
				// object still runs, marks the reference as assigned and clears PromissoryID to
				// null.
				if (((previousValue != value) 
							|| (this._AgreementPromissory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal, so if removing from the old
						// collection sets this property back to null, the re-entrant call finds no
						// previous value and nothing new and does nothing.
						this._AgreementPromissory.Entity = null;
						previousValue.BralatroInstallments.Remove(this);
					}
					this._AgreementPromissory.Entity = value;
					if ((value != null))
					{
						// The reference is already set when the agreement's collection is told, so
						// a re-entrant assignment of the same agreement is a no-op. The key is
						// then copied into the field directly, because the PromissoryID setter
						// would throw now that the reference has a value.
						value.BralatroInstallments.Add(this);
						this._PromissoryID = value.PromissoryID;
					}
					else
					{
						// With no agreement the key becomes null, the default for string.
						this._PromissoryID = default(string);
					}
					// Only the association name is reported; no PropertyChanged fires for
					// PromissoryID even though its field changed.
					this.SendPropertyChanged("AgreementPromissory");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every field write so a DataContext tracking this object can note it as
		/// modified first; with no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write, with a new args object carrying the property name.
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
#pragma warning restore 1591
