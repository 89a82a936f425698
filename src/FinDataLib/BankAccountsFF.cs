/*
 * Maps a bank account row in dbo.BankAccountsFF and owns the set of statement rows whose AccountID
 * equals its own. Adding a statement to BankStatements sets that statement's BankAccountsFF
 * reference through the attach callback, which copies this AccountID into it. Removing a statement
 * clears the reference and resets its AccountID to 0. The account details are plain strings of up
 * to 50 characters with no association behind them.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;


namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankAccountsFF")]
	public class BankAccountsFF : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AccountID;
		
		private string _Account_Name;
		
		private string _Bank;
		
		private string _Account_Number;
		
		private string _Branch_Name;
		
		private string _Branch_Code;

        private EntitySet<BankStatement> _BankStatements;
		
		public BankAccountsFF()
		{
			this._BankStatements = new EntitySet<BankStatement>(new Action<BankStatement>(this.attach_BankStatements), new Action<BankStatement>(this.detach_BankStatements));
		}
		
		/// <summary>
		/// Identity generated on insert and read back through AutoSync.OnInsert. Statements
		/// attached before the account is submitted copy whatever AccountID holds at that moment,
		/// which is 0 for a new account.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountID
		{
			get
			{
				return this._AccountID;
			}
			set
			{
				if ((this._AccountID != value))
				{
					this.SendPropertyChanging();
					this._AccountID = value;
					this.SendPropertyChanged("AccountID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Account_Name
		{
			get
			{
				return this._Account_Name;
			}
			set
			{
				if ((this._Account_Name != value))
				{
					this.SendPropertyChanging();
					this._Account_Name = value;
					this.SendPropertyChanged("Account_Name");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account_Number", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Account_Number
		{
			get
			{
				return this._Account_Number;
			}
			set
			{
				if ((this._Account_Number != value))
				{
					this.SendPropertyChanging();
					this._Account_Number = value;
					this.SendPropertyChanged("Account_Number");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Branch_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Branch_Name
		{
			get
			{
				return this._Branch_Name;
			}
			set
			{
				if ((this._Branch_Name != value))
				{
					this.SendPropertyChanging();
					this._Branch_Name = value;
					this.SendPropertyChanged("Branch_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Branch_Code", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Branch_Code
		{
			get
			{
				return this._Branch_Code;
			}
			set
			{
				if ((this._Branch_Code != value))
				{
					this.SendPropertyChanging();
					this._Branch_Code = value;
					this.SendPropertyChanged("Branch_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankAccountsFF_BankStatement", Storage="_BankStatements", ThisKey="AccountID", OtherKey="AccountID")]
		public EntitySet<BankStatement> BankStatements
		{
			get
			{
				return this._BankStatements;
			}
			set
			{
				// Assign swaps the whole set, running the detach callback for each statement that
				// leaves and the attach callback for each that joins.
				this._BankStatements.Assign(value);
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
			// Raises this account's PropertyChanging first. The statement's setter then moves the
			// statement out of any previous account's set and records this AccountID.
			this.SendPropertyChanging();
			entity.BankAccountsFF = this;
		}
		
		private void detach_BankStatements(BankStatement entity)
		{
			this.SendPropertyChanging();
			// Clearing the reference sets the statement's AccountID to 0; nothing here deletes the
			// statement row.
			entity.BankAccountsFF = null;
		}
	}
}
