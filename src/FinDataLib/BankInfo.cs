/*
 * Maps one row of the bank list. Accounts are linked through BankIndex, not through the
 * database-generated Id. The BankAccounts set keeps each account's BankInfo reference and Bank key
 * in step through its attach and detach handlers. Setters raise PropertyChanging before and
 * PropertyChanged after each real change.
 */
namespace FinDataLib
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankInfo")]
	public class BankInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private string _BankName;
		
		private string _BranchCode;
		
		private int _BankIndex;
		
		private EntitySet<BankAccount> _BankAccounts;

		public BankInfo()
		{
			this._BankAccounts = new EntitySet<BankAccount>(new Action<BankAccount>(this.attach_BankAccounts), new Action<BankAccount>(this.detach_BankAccounts));
		}
		
		/// <summary>
		/// Database-generated key, read back after insert; the account link does not use it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this.SendPropertyChanging();
					this._BankName = value;
					this.SendPropertyChanged("BankName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
				}
			}
		}
		
		/// <summary>
		/// The value that BankAccount.Bank refers to. Accounts copy it when their BankInfo is
		/// assigned, so changing it here leaves already linked accounts holding the old number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankIndex", DbType="Int NOT NULL")]
		public int BankIndex
		{
			get
			{
				return this._BankIndex;
			}
			set
			{
				if ((this._BankIndex != value))
				{
					this.SendPropertyChanging();
					this._BankIndex = value;
					this.SendPropertyChanged("BankIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BankInfo_BankAccount", Storage="_BankAccounts", ThisKey="BankIndex", OtherKey="Bank")]
		public EntitySet<BankAccount> BankAccounts
		{
			get
			{
				return this._BankAccounts;
			}
			set
			{
				// Assign keeps the existing set, so the handlers below run for every account
				// removed or added.
				this._BankAccounts.Assign(value);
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
		
		/// <summary>
		/// Sets the account's BankInfo, whose setter copies this BankIndex into the account's Bank
		/// key.
		/// </summary>
		private void attach_BankAccounts(BankAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankInfo = this;
		}
		
		/// <summary>
		/// Clearing the account's BankInfo makes its setter set the account's Bank to 0.
		/// </summary>
		private void detach_BankAccounts(BankAccount entity)
		{
			this.SendPropertyChanging();
			entity.BankInfo = null;
		}
	}
}
#pragma warning restore 1591
