/*
 * Maps one row of dbo.LayByStatus, a database-generated key with a short name and description, to
 * an object that LINQ to SQL can load, track and save. Each setter skips unchanged values;
 * otherwise it calls the OnXChanging hook, raises PropertyChanging before storing, raises
 * PropertyChanged after, and calls the OnXChanged hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LayByStatus")]
	public partial class LayByStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single nameless args instance is shared by every change, so PropertyChanging listeners
		/// learn only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LayByStatusId;
		
		private string _Name;
		
		private string _Description;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnLayByStatusIdChanging(int value);
    partial void OnLayByStatusIdChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    #endregion
		
		public LayByStatus()
		{
			OnCreated();
		}
		
		/// <summary>
		/// 0 until an insert is submitted. The database then generates the key, and
		/// AutoSync.OnInsert copies it into the Storage field without running this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayByStatusId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LayByStatusId
		{
			get
			{
				return this._LayByStatusId;
			}
			set
			{
				if ((this._LayByStatusId != value))
				{
					this.OnLayByStatusIdChanging(value);
					this.SendPropertyChanging();
					this._LayByStatusId = value;
					this.SendPropertyChanged("LayByStatusId");
					this.OnLayByStatusIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped as VarChar(50). The setter checks neither length nor characters, so a
		/// 60-character name is accepted on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(100) NOT NULL. As with Name, a new object holds null here until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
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
	}
}
#pragma warning restore 1591
