/*
 * Maps a rule row in dbo.BSMappings that BankStatement and BSMappingLine rows point to by
 * MappingID. The rule may itself point to a LayByAgreement through EntityNumber. Both child
 * collections are EntitySets whose attach and detach callbacks set each child's BSMapping
 * reference. As a result, adding or removing a child on this side and assigning the reference on
 * the child side end in the same state. The LayByAgreement reference follows the pattern the
 * children use: its string key may be written directly only until the reference is loaded or
 * assigned.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;


namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BSMappings")]
	public class BSMapping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _Description;
		
		private string _CDG;
		
		private string _EntityNumber;
		
		private int _JournalsID;
		
		private bool _RecordsOnly;
		
		private bool _EnableAutoFind;
		
		private string _AutoFindString;

        private EntitySet<BankStatement> _BankStatements;

        private EntitySet<BSMappingLine> _BSMappingLines;

        private EntityRef<LayByAgreement> _LayByAgreement;
		
		public BSMapping()
		{
			// The callbacks run whenever a child enters or leaves a set. Each one raises
			// PropertyChanging here and then writes the child's reference, whose setter copies
			// this ID into the child's MappingID.
			this._BankStatements = new EntitySet<BankStatement>(new Action<BankStatement>(this.attach_BankStatements), new Action<BankStatement>(this.detach_BankStatements));
			this._BSMappingLines = new EntitySet<BSMappingLine>(new Action<BSMappingLine>(this.attach_BSMappingLines), new Action<BSMappingLine>(this.detach_BSMappingLines));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most one character (NVarChar(1)); nothing in this class checks the
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CDG", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string CDG
		{
			get
			{
				return this._CDG;
			}
			set
			{
				if ((this._CDG != value))
				{
					this.SendPropertyChanging();
					this._CDG = value;
					this.SendPropertyChanged("CDG");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string EntityNumber
		{
			get
			{
				return this._EntityNumber;
			}
			set
			{
				if ((this._EntityNumber != value))
				{
					// EntityNumber is also the key matched against LayByAgreement.AgreementNumber.
					// Once that reference has been loaded or assigned, a direct write of a
					// different value throws, and the number must change by assigning
					// LayByAgreement.
					if (this._LayByAgreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EntityNumber = value;
					this.SendPropertyChanged("EntityNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalsID", DbType="Int NOT NULL")]
		public int JournalsID
		{
			get
			{
				return this._JournalsID;
			}
			set
			{
				if ((this._JournalsID != value))
				{
					this.SendPropertyChanging();
					this._JournalsID = value;
					this.SendPropertyChanged("JournalsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordsOnly", DbType="Bit NOT NULL")]
		public bool RecordsOnly
		{
			get
			{
				return this._RecordsOnly;
			}
			set
			{
				if ((this._RecordsOnly != value))
				{
					this.SendPropertyChanging();
					this._RecordsOnly = value;
					this.SendPropertyChanged("RecordsOnly");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableAutoFind", DbType="Bit NOT NULL")]
		public bool EnableAutoFind
		{
			get
			{
				return this._EnableAutoFind;
			}
			set
			{
				if ((this._EnableAutoFind != value))
				{
					this.SendPropertyChanging();
					this._EnableAutoFind = value;
					this.SendPropertyChanged("EnableAutoFind");
				}
			}
		}
		
		/// <summary>
		/// No rule in this class links AutoFindString to EnableAutoFind; the string can be set
		/// whatever the flag holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoFindString", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AutoFindString
		{
			get
			{
				return this._AutoFindString;
			}
			set
			{
				if ((this._AutoFindString != value))
				{
					this.SendPropertyChanging();
					this._AutoFindString = value;
					this.SendPropertyChanged("AutoFindString");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BSMapping_BankStatement", Storage="_BankStatements", ThisKey="ID", OtherKey="MappingID")]
		public EntitySet<BankStatement> BankStatements
		{
			get
			{
				return this._BankStatements;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence, running
				// detach_BankStatements for each row that leaves and attach_BankStatements for
				// each row that joins.
				this._BankStatements.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BSMapping_BSMappingLine", Storage="_BSMappingLines", ThisKey="ID", OtherKey="MappingID")]
		public EntitySet<BSMappingLine> BSMappingLines
		{
			get
			{
				return this._BSMappingLines;
			}
			set
			{
				this._BSMappingLines.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayByAgreement_BSMapping", Storage="_LayByAgreement", ThisKey="EntityNumber", OtherKey="AgreementNumber", IsForeignKey=true)]
		public LayByAgreement LayByAgreement
		{
			get
			{
				return this._LayByAgreement.Entity;
			}
			set
			{
				// Same sequence as the child-side setters: clear the reference, remove from the
				// old agreement's BSMappings, store the new reference, add to the new agreement's
				// BSMappings, then copy the key. Clearing before Remove keeps the nested callback
				// from recursing.
				LayByAgreement previousValue = this._LayByAgreement.Entity;
				if (((previousValue != value) 
							|| (this._LayByAgreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LayByAgreement.Entity = null;
						previousValue.BSMappings.Remove(this);
					}
					this._LayByAgreement.Entity = value;
					if ((value != null))
					{
						value.BSMappings.Add(this);
						// The key is copied as a string from the agreement's AgreementNumber,
						// written to the field so the EntityNumber check is skipped.
						this._EntityNumber = value.AgreementNumber;
					}
					else
					{
						this._EntityNumber = null;
					}
					this.SendPropertyChanged("LayByAgreement");
				}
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
		
		private void attach_BankStatements(BankStatement entity)
		{
			// Raises PropertyChanging on this mapping first; the statement's setter then moves the
			// statement out of any previous mapping's set and sets its MappingID to this ID.
			this.SendPropertyChanging();
			entity.BSMapping = this;
		}
		
		private void detach_BankStatements(BankStatement entity)
		{
			this.SendPropertyChanging();
			// Setting the statement's reference to null resets its MappingID to 0; nothing here
			// deletes the statement row.
			entity.BSMapping = null;
		}
		
		private void attach_BSMappingLines(BSMappingLine entity)
		{
			this.SendPropertyChanging();
			// Same as for statements: the line's BSMapping setter copies this ID into the line's
			// MappingID.
			entity.BSMapping = this;
		}
		
		private void detach_BSMappingLines(BSMappingLine entity)
		{
			this.SendPropertyChanging();
			// The line keeps existing with MappingID 0 after it leaves this set.
			entity.BSMapping = null;
		}
	}
}
