/*
 * Maps two tables joined on the pair FARegID plus SerialNumber: InvoiceSerial is the one side and
 * holds a set of InventorySerialNumber rows, and each InventorySerialNumber points back to at most
 * one InvoiceSerial. Every column setter does nothing if the value is unchanged; otherwise it runs
 * an optional partial hook, raises PropertyChanging, stores the value, raises PropertyChanged and
 * runs a second hook. The two sides of the link stay in step through each other. The set's attach
 * and detach callbacks assign the child's InvoiceSerial property, and that property's setter adds
 * or removes the child from the parent's set and copies the key values into the child.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceSerials")]
	public partial class InvoiceSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every changing notification in this class, so no
		/// property name is reported and no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key filled in by the database, so a new unsaved row holds 0 here.
		/// </summary>
		private int _ID;
		
		private string _PartNumber;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		private string _InvoiceNumber;
		
		/// <summary>
		/// Non-nullable half of the join key, defaulting to 0, while the child side stores this key
		/// as a nullable int.
		/// </summary>
		private int _FARegID;
		
		/// <summary>
		/// Child rows whose FARegID and SerialNumber match this row, kept as a set that calls back
		/// into this object on every add and remove.
		/// </summary>
		private EntitySet<InventorySerialNumber> _InventorySerialNumbers;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks with no body cost nothing, because the language drops calls to partial
		/// methods that are never implemented.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		/// <summary>
		/// Each column has a Changing hook that receives the incoming value before it is stored,
		/// and a Changed hook that runs after the PropertyChanged event.
		/// </summary>
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnPartNumberChanging(string value);
		partial void OnPartNumberChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnSerialNumberChanging(string value);
		partial void OnSerialNumberChanged();
		partial void OnInvoiceNumberChanging(string value);
		partial void OnInvoiceNumberChanged();
		partial void OnFARegIDChanging(int value);
		partial void OnFARegIDChanged();
		#endregion
		
		public InvoiceSerial()
		{
			// The callbacks must be wired before anything is added to the set, because only they
			// set each child's back reference and key fields.
			this._InventorySerialNumbers = new EntitySet<InventorySerialNumber>(new Action<InventorySerialNumber>(this.attach_InventorySerialNumbers), new Action<InventorySerialNumber>(this.detach_InventorySerialNumbers));
			// Runs last, so a hook implementation can already use the child set.
			OnCreated();
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into this property
		/// after an insert.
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
				// Assigning the current value raises no events and runs no hooks. For strings the
				// comparison is by content, so a new string with the same text counts as
				// unchanged.
				if ((this._ID != value))
				{
					// The order is fixed: hook with the new value, changing event, store, changed
					// event with the name, then the post hook.
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the 50-character column length; only the database sees an
		/// over-long value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		/// <summary>
		/// Second part of the join key. Linked children copy this value when they are attached, and
		/// this setter does not pass a new value on to them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(50)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					this.OnInvoiceNumberChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNumber = value;
					this.SendPropertyChanged("InvoiceNumber");
					this.OnInvoiceNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// First part of the join key and NOT NULL, so every row, even an unsaved one, carries a
		/// value (0 by default).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int NOT NULL")]
		public int FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceSerial_InventorySerialNumber", Storage="_InventorySerialNumbers", ThisKey="FARegID,SerialNumber", OtherKey="FARegID,SerialNumber")]
		public EntitySet<InventorySerialNumber> InventorySerialNumbers
		{
			get
			{
				return this._InventorySerialNumbers;
			}
			set
			{
				// Replaces the contents of the existing set rather than swapping in the given
				// instance, so the attach and detach callbacks set up in the constructor stay in
				// force.
				this._InventorySerialNumbers.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any column or the child set changes, so a listener such as a change
		/// tracker can note the object's state while it is still unchanged.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The event is copied to no local first, so it is read twice; it fires only when
				// at least one handler is attached.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each changed notification gets a fresh args object
				// naming the property, for example "PartNumber".
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called when a child enters the set. It marks this parent as changing, then sets the
		/// child's reference, which stores this parent and copies this row's FARegID and
		/// SerialNumber into the child.
		/// </summary>
		private void attach_InventorySerialNumbers(InventorySerialNumber entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceSerial = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set. Clearing the child's reference also resets the
		/// child's FARegID and SerialNumber to null.
		/// </summary>
		private void detach_InventorySerialNumbers(InventorySerialNumber entity)
		{
			this.SendPropertyChanging();
			entity.InvoiceSerial = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventorySerialNumber")]
	public partial class InventorySerialNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared changing args for this class, as on the parent side.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key, independent of the FARegID and SerialNumber pair used for the
		/// link.
		/// </summary>
		private int _ISID;
		
		private string _PartNumber;
		
		private string _Warehouse;
		
		private string _SerialNumber;
		
		/// <summary>
		/// Nullable, so a missing cost is null rather than 0.
		/// </summary>
		private System.Nullable<double> _CostPrice;
		
		private string _OrderNumber;
		
		private string _GRVNumber;
		
		private string _Objectnumber;
		
		private string _AlternateSerialNumber;
		
		private System.Nullable<bool> _TransactionClosed;
		
		private string _Objecttype;
		
		private System.Nullable<System.DateTime> _ObjectReceived;
		
		private System.Nullable<System.DateTime> _ObjectDelivered;
		
		/// <summary>
		/// Raw image bytes for the barcode column.
		/// </summary>
		private System.Data.Linq.Binary _SerialBarcodeImage;
		
		private System.Nullable<bool> _Dispatched;
		
		private System.Nullable<System.DateTime> _DispDate;
		
		/// <summary>
		/// Nullable half of the foreign key; null means the row is linked to no invoice serial.
		/// </summary>
		private System.Nullable<int> _FARegID;
		
		private System.Nullable<bool> _TransStore;
		
		private System.Nullable<double> _SellingPrice;
		
		/// <summary>
		/// Holds the linked parent once it is loaded from the database or assigned in code.
		/// </summary>
		private EntityRef<InvoiceSerial> _InvoiceSerial;
		
		#region Extensibility Method Definitions
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnISIDChanging(int value);
		partial void OnISIDChanged();
		partial void OnPartNumberChanging(string value);
		partial void OnPartNumberChanged();
		partial void OnWarehouseChanging(string value);
		partial void OnWarehouseChanged();
		partial void OnSerialNumberChanging(string value);
		partial void OnSerialNumberChanged();
		partial void OnCostPriceChanging(System.Nullable<double> value);
		partial void OnCostPriceChanged();
		partial void OnOrderNumberChanging(string value);
		partial void OnOrderNumberChanged();
		partial void OnGRVNumberChanging(string value);
		partial void OnGRVNumberChanged();
		partial void OnObjectnumberChanging(string value);
		partial void OnObjectnumberChanged();
		partial void OnAlternateSerialNumberChanging(string value);
		partial void OnAlternateSerialNumberChanged();
		partial void OnTransactionClosedChanging(System.Nullable<bool> value);
		partial void OnTransactionClosedChanged();
		partial void OnObjecttypeChanging(string value);
		partial void OnObjecttypeChanged();
		partial void OnObjectReceivedChanging(System.Nullable<System.DateTime> value);
		partial void OnObjectReceivedChanged();
		partial void OnObjectDeliveredChanging(System.Nullable<System.DateTime> value);
		partial void OnObjectDeliveredChanged();
		partial void OnSerialBarcodeImageChanging(System.Data.Linq.Binary value);
		partial void OnSerialBarcodeImageChanged();
		partial void OnDispatchedChanging(System.Nullable<bool> value);
		partial void OnDispatchedChanged();
		partial void OnDispDateChanging(System.Nullable<System.DateTime> value);
		partial void OnDispDateChanged();
		partial void OnFARegIDChanging(System.Nullable<int> value);
		partial void OnFARegIDChanged();
		partial void OnTransStoreChanging(System.Nullable<bool> value);
		partial void OnTransStoreChanged();
		partial void OnSellingPriceChanging(System.Nullable<double> value);
		partial void OnSellingPriceChanged();
		#endregion
		
		public InventorySerialNumber()
		{
			// Starts out neither loaded nor assigned, so FARegID and SerialNumber can be set
			// directly until the reference gets a value.
			this._InvoiceSerial = default(EntityRef<InvoiceSerial>);
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database and written back after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ISID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ISID
		{
			get
			{
				return this._ISID;
			}
			set
			{
				if ((this._ISID != value))
				{
					this.OnISIDChanging(value);
					this.SendPropertyChanging();
					this._ISID = value;
					this.SendPropertyChanged("ISID");
					this.OnISIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Here the column is NVarChar(30), while the parent's PartNumber is NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(30)")]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.OnPartNumberChanging(value);
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
					this.OnPartNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(30)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					this.OnWarehouseChanging(value);
					this.SendPropertyChanging();
					this._Warehouse = value;
					this.SendPropertyChanged("Warehouse");
					this.OnWarehouseChanged();
				}
			}
		}
		
		/// <summary>
		/// Join key column, limited to 30 characters, while the matching parent column allows 50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(30)")]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					// When the parent reference already has a value, writing this key directly
					// would leave it out of step with that parent, so an exception is thrown. To
					// move the row, assign InvoiceSerial instead.
					if (this._InvoiceSerial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
					this.OnSerialNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a floating-point Float column, not a decimal type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPrice", DbType="Float")]
		public System.Nullable<double> CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				// The lifted comparison treats two nulls as equal and null versus a number as
				// different, so null to 5.0 raises events but null to null does not.
				if ((this._CostPrice != value))
				{
					this.OnCostPriceChanging(value);
					this.SendPropertyChanging();
					this._CostPrice = value;
					this.SendPropertyChanged("CostPrice");
					this.OnCostPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(30)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(30)")]
		public string GRVNumber
		{
			get
			{
				return this._GRVNumber;
			}
			set
			{
				if ((this._GRVNumber != value))
				{
					this.OnGRVNumberChanging(value);
					this.SendPropertyChanging();
					this._GRVNumber = value;
					this.SendPropertyChanged("GRVNumber");
					this.OnGRVNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Objectnumber", DbType="NVarChar(30)")]
		public string Objectnumber
		{
			get
			{
				return this._Objectnumber;
			}
			set
			{
				if ((this._Objectnumber != value))
				{
					this.OnObjectnumberChanging(value);
					this.SendPropertyChanging();
					this._Objectnumber = value;
					this.SendPropertyChanged("Objectnumber");
					this.OnObjectnumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlternateSerialNumber", DbType="NVarChar(50)")]
		public string AlternateSerialNumber
		{
			get
			{
				return this._AlternateSerialNumber;
			}
			set
			{
				if ((this._AlternateSerialNumber != value))
				{
					this.OnAlternateSerialNumberChanging(value);
					this.SendPropertyChanging();
					this._AlternateSerialNumber = value;
					this.SendPropertyChanged("AlternateSerialNumber");
					this.OnAlternateSerialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit")]
		public System.Nullable<bool> TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					this.OnTransactionClosedChanging(value);
					this.SendPropertyChanging();
					this._TransactionClosed = value;
					this.SendPropertyChanged("TransactionClosed");
					this.OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Objecttype", DbType="NVarChar(30)")]
		public string Objecttype
		{
			get
			{
				return this._Objecttype;
			}
			set
			{
				if ((this._Objecttype != value))
				{
					this.OnObjecttypeChanging(value);
					this.SendPropertyChanging();
					this._Objecttype = value;
					this.SendPropertyChanged("Objecttype");
					this.OnObjecttypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectReceived", DbType="DateTime")]
		public System.Nullable<System.DateTime> ObjectReceived
		{
			get
			{
				return this._ObjectReceived;
			}
			set
			{
				if ((this._ObjectReceived != value))
				{
					this.OnObjectReceivedChanging(value);
					this.SendPropertyChanging();
					this._ObjectReceived = value;
					this.SendPropertyChanged("ObjectReceived");
					this.OnObjectReceivedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectDelivered", DbType="DateTime")]
		public System.Nullable<System.DateTime> ObjectDelivered
		{
			get
			{
				return this._ObjectDelivered;
			}
			set
			{
				if ((this._ObjectDelivered != value))
				{
					this.OnObjectDeliveredChanging(value);
					this.SendPropertyChanging();
					this._ObjectDelivered = value;
					this.SendPropertyChanged("ObjectDelivered");
					this.OnObjectDeliveredChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the concurrency comparison when an update is
		/// sent, so a changed image in the database does not cause a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialBarcodeImage", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SerialBarcodeImage
		{
			get
			{
				return this._SerialBarcodeImage;
			}
			set
			{
				// Binary's equality operator compares the byte contents, so assigning identical
				// bytes raises no events.
				if ((this._SerialBarcodeImage != value))
				{
					this.OnSerialBarcodeImageChanging(value);
					this.SendPropertyChanging();
					this._SerialBarcodeImage = value;
					this.SendPropertyChanged("SerialBarcodeImage");
					this.OnSerialBarcodeImageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispatched", DbType="Bit")]
		public System.Nullable<bool> Dispatched
		{
			get
			{
				return this._Dispatched;
			}
			set
			{
				if ((this._Dispatched != value))
				{
					this.OnDispatchedChanging(value);
					this.SendPropertyChanging();
					this._Dispatched = value;
					this.SendPropertyChanged("Dispatched");
					this.OnDispatchedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DispDate
		{
			get
			{
				return this._DispDate;
			}
			set
			{
				if ((this._DispDate != value))
				{
					this.OnDispDateChanging(value);
					this.SendPropertyChanging();
					this._DispDate = value;
					this.SendPropertyChanged("DispDate");
					this.OnDispDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Join key column. It is nullable, although the parent's FARegID is not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FARegID", DbType="Int")]
		public System.Nullable<int> FARegID
		{
			get
			{
				return this._FARegID;
			}
			set
			{
				if ((this._FARegID != value))
				{
					// This guard matches the one on SerialNumber: once the reference has a value,
					// the key can change only through the InvoiceSerial setter.
					if (this._InvoiceSerial.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFARegIDChanging(value);
					this.SendPropertyChanging();
					this._FARegID = value;
					this.SendPropertyChanged("FARegID");
					this.OnFARegIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransStore", DbType="Bit")]
		public System.Nullable<bool> TransStore
		{
			get
			{
				return this._TransStore;
			}
			set
			{
				if ((this._TransStore != value))
				{
					this.OnTransStoreChanging(value);
					this.SendPropertyChanging();
					this._TransStore = value;
					this.SendPropertyChanged("TransStore");
					this.OnTransStoreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellingPrice", DbType="Float")]
		public System.Nullable<double> SellingPrice
		{
			get
			{
				return this._SellingPrice;
			}
			set
			{
				if ((this._SellingPrice != value))
				{
					this.OnSellingPriceChanging(value);
					this.SendPropertyChanging();
					this._SellingPrice = value;
					this.SendPropertyChanged("SellingPrice");
					this.OnSellingPriceChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as the one whose FARegID and SerialNumber columns hold the
		/// link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InvoiceSerial_InventorySerialNumber", Storage="_InvoiceSerial", ThisKey="FARegID,SerialNumber", OtherKey="FARegID,SerialNumber", IsForeignKey=true)]
		public InvoiceSerial InvoiceSerial
		{
			get
			{
				return this._InvoiceSerial.Entity;
			}
			set
			{
				InvoiceSerial previousValue = this._InvoiceSerial.Entity;
				// Also proceeds when the reference has never been loaded or assigned, so even
				// assigning null to a fresh row marks the reference as assigned and clears both
				// key fields.
				if (((previousValue != value) 
							|| (this._InvoiceSerial.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old parent. That
						// removal calls back into this setter with null, and because the previous
						// value is already null the nested call does nothing.
						this._InvoiceSerial.Entity = null;
						previousValue.InventorySerialNumbers.Remove(this);
					}
					// The new parent is stored before the Add for the same reason: the attach
					// callback sets this property back to the same value, so the nested call finds
					// nothing to change.
					this._InvoiceSerial.Entity = value;
					if ((value != null))
					{
						value.InventorySerialNumbers.Add(this);
						// Copies the key straight into the backing fields, which skips the guarded
						// setters and their events. For example, linking to a parent with FARegID
						// 9 and SerialNumber "Y" leaves this row holding 9 and "Y".
						this._FARegID = value.FARegID;
						this._SerialNumber = value.SerialNumber;
					}
					else
					{
						// Unlinking leaves both key parts null, so the row matches no parent.
						this._FARegID = default(Nullable<int>);
						this._SerialNumber = default(string);
					}
					// Only "InvoiceSerial" is reported; listeners get no separate changed events
					// for the FARegID and SerialNumber values copied above.
					this.SendPropertyChanged("InvoiceSerial");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before any column or the parent reference changes on this row.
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
				// The event names the property that changed, for example "InvoiceSerial" after a
				// relink.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
