/*
 * Maps a local SQL table of agreement and client lookup rows to objects through LINQ to SQL.
 * LBLocalDataContext connects, by default through FinDataLib.DbConnections.LBLocal, and exposes
 * the dbo.LBLookup table as LBLookups. Each LBLookup row raises a changing notification before and
 * a changed notification after any property really changes. The context's change tracker listens
 * to these to decide which rows to update when SubmitChanges runs.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FinAdmin
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="LB")]
	public class LBLocalDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by every context instance, so the mapping read from the attributes is built once
		/// and reused rather than rebuilt for each context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    public LBLocalDataContext() : 
				base(FinDataLib.DbConnections.LBLocal, mappingSource)
		{
		}
		
		/// <summary>
		/// Accepts a connection string or a database file path and uses the shared attribute
		/// mapping.
		/// </summary>
		public LBLocalDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public LBLocalDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public LBLocalDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public LBLocalDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

        /// <summary>
        /// Returns this context's table for LBLookup. A query on it runs as SQL against
        /// dbo.LBLookup only when enumerated. Inserts and deletes queued on it take effect at
        /// SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<LBLookup> LBLookups
        {
            get
            {
                return this.GetTable<LBLookup>();
            }
        }


    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LBLookup")]
	public class LBLookup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This one instance, with an empty property name, is passed for every changing event,
		/// because the changing notification never says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Id;
		
		private int _LayById;
		
		private int _DealerId;
		
		private string _AgreementNumber;
		
		private string _ClientSurname;
		
		private string _ClientID;
		
		private string _ClientCell;
		
		private int _PaymentMethod;
		
		private int _AgreementStatus;
		
		private int _Terms;

		public LBLookup()
		{
		}

     

        /// <summary>
        /// The database assigns Id as an identity value. AutoSync.OnInsert reads it back after an
        /// insert is submitted, so a new row keeps 0 in Id until then.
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
                // Every setter returns early when the value is equal, so assigning the same value
                // marks nothing as changed.
                if ((this._Id != value))
                {
                    // Changing must be raised before the field is written, so the tracker can
                    // record the row as modified while the old value is still in place.
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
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
					this.SendPropertyChanging();
					this._LayById = value;
					this.SendPropertyChanged("LayById");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealerId", DbType="Int NOT NULL")]
		public int DealerId
		{
			get
			{
				return this._DealerId;
			}
			set
			{
				if ((this._DealerId != value))
				{
					this.SendPropertyChanging();
					this._DealerId = value;
					this.SendPropertyChanged("DealerId");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL with CanBeNull=false: a null, or a value longer than 50
		/// characters, fails when changes are submitted, not when the property is set.
		/// </summary>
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
					this.SendPropertyChanging();
					this._AgreementNumber = value;
					this.SendPropertyChanged("AgreementNumber");
				}
			}
		}
		
		/// <summary>
		/// Stored as NVarChar(MAX), so only a null is rejected, never a long value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientSurname", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ClientSurname
		{
			get
			{
				return this._ClientSurname;
			}
			set
			{
				if ((this._ClientSurname != value))
				{
					this.SendPropertyChanging();
					this._ClientSurname = value;
					this.SendPropertyChanged("ClientSurname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ClientID
		{
			get
			{
				return this._ClientID;
			}
			set
			{
				if ((this._ClientID != value))
				{
					this.SendPropertyChanging();
					this._ClientID = value;
					this.SendPropertyChanged("ClientID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCell", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ClientCell
		{
			get
			{
				return this._ClientCell;
			}
			set
			{
				if ((this._ClientCell != value))
				{
					this.SendPropertyChanging();
					this._ClientCell = value;
					this.SendPropertyChanged("ClientCell");
				}
			}
		}
		
		/// <summary>
		/// PaymentMethod, AgreementStatus and Terms are stored as plain ints, and nothing in this
		/// class limits their range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMethod", DbType="Int NOT NULL")]
		public int PaymentMethod
		{
			get
			{
				return this._PaymentMethod;
			}
			set
			{
				if ((this._PaymentMethod != value))
				{
					this.SendPropertyChanging();
					this._PaymentMethod = value;
					this.SendPropertyChanged("PaymentMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgreementStatus", DbType="Int NOT NULL")]
		public int AgreementStatus
		{
			get
			{
				return this._AgreementStatus;
			}
			set
			{
				if ((this._AgreementStatus != value))
				{
					this.SendPropertyChanging();
					this._AgreementStatus = value;
					this.SendPropertyChanged("AgreementStatus");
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
					this.SendPropertyChanging();
					this._Terms = value;
					this.SendPropertyChanged("Terms");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// The event is raised only when someone is subscribed. With no listener, changes are
			// not tracked through this path.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each changed event gets fresh arguments carrying the property name, so listeners
				// such as bound controls can react to that one property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	
}
