/*
 * Maps three linked tables: tasks in dbo.UserTasks, the per-user assignment rows in
 * dbo.UserTasksUser that belong to a task, and the replies in dbo.UserTaskReplies that belong to
 * an assignment. Every scalar setter raises PropertyChanging before and PropertyChanged after a
 * real change, so a LINQ to SQL DataContext can track edits. Each parent holds an EntitySet of
 * children whose attach and detach callbacks set the child's reference property. That child
 * property adds itself to or removes itself from the parent's set and copies the parent's key into
 * its own ThisKey field, so either side can be changed and both stay in step. A key field that
 * backs a reference cannot be set directly once that reference is loaded or assigned.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserTasks")]
	public class UserTask : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// The UserTasksUsers association matches this key against the assignment rows' TaskId,
		/// and the assignment's UserTask setter copies it into that field.
		/// </summary>
		private int _TaskId;
		/// <summary>
		/// Mapped to SQL datetime NOT NULL, whose range starts in the year 1753; a DateTime left at
		/// its default of year 1 cannot be stored, so TaskDate, ActionDate and ActionTakenDate all
		/// need real values before an insert.
		/// </summary>
		private System.DateTime _TaskDate;
		private int _LayByID;
		private int _Priority;
		private int _ByUser;
		private int _ActionType;
		private string _Receipients;
		private System.DateTime _ActionDate;
		private string _TaskMessage;
		private System.DateTime _ActionTakenDate;
		private bool _ActionCompleted;
		private int _DealerID;
		private int _RecordID;
		private double _CapitalOutstanding;
		private double _DebitorderAmount;
		private string _CompletedBy;
		
		/// <summary>
		/// Assignment rows belonging to this task, held in the set the constructor creates.
		/// </summary>
		private EntitySet<UserTasksUser> _UserTasksUsers;
		
    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;

		public UserTask()
		{
			// Adding an assignment to this set runs attach_UserTasksUsers, which points its
			// UserTask at this task; removing one runs detach_UserTasksUsers, which sets it to
			// null.
			this._UserTasksUsers = new EntitySet<UserTasksUser>(new Action<UserTasksUser>(this.attach_UserTasksUsers), new Action<UserTasksUser>(this.detach_UserTasksUsers));
		}

  
		/// <summary>
		/// Database identity that is read back after insert; a new task holds 0 until then, and
		/// that 0 is what an assignment linked to it beforehand copies into its TaskId.
		/// </summary>
		[Column(Storage="_TaskId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TaskId
		{
			get
			{
				return this._TaskId;
			}
			set
			{
				if ((this._TaskId != value))
				{
					this.SendPropertyChanging();
					this._TaskId = value;
					this.SendPropertyChanged("TaskId");
				}
			}
		}
		
		[Column(Storage="_TaskDate", DbType="DateTime NOT NULL")]
		public System.DateTime TaskDate
		{
			get
			{
				return this._TaskDate;
			}
			set
			{
				// DateTime != compares ticks and ignores Kind, so assigning the same instant with
				// a different Kind raises no events.
				if ((this._TaskDate != value))
				{
					this.SendPropertyChanging();
					this._TaskDate = value;
					this.SendPropertyChanged("TaskDate");
				}
			}
		}
		
		[Column(Storage="_LayByID", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._LayByID = value;
					this.SendPropertyChanged("LayByID");
				}
			}
		}
		
		[Column(Storage="_Priority", DbType="Int NOT NULL")]
		public int Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
				}
			}
		}
		
		[Column(Storage="_ByUser", DbType="Int NOT NULL")]
		public int ByUser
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
		
		[Column(Storage="_ActionType", DbType="Int NOT NULL")]
		public int ActionType
		{
			get
			{
				return this._ActionType;
			}
			set
			{
				if ((this._ActionType != value))
				{
					this.SendPropertyChanging();
					this._ActionType = value;
					this.SendPropertyChanged("ActionType");
				}
			}
		}
		
		[Column(Storage="_Receipients", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string Receipients
		{
			get
			{
				return this._Receipients;
			}
			set
			{
				// Unbounded NVarChar(MAX) text; nothing here checks its content or format.
				if ((this._Receipients != value))
				{
					this.SendPropertyChanging();
					this._Receipients = value;
					this.SendPropertyChanged("Receipients");
				}
			}
		}
		
		[Column(Storage="_ActionDate", DbType="DateTime NOT NULL")]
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
		
		[Column(Storage="_TaskMessage", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string TaskMessage
		{
			get
			{
				return this._TaskMessage;
			}
			set
			{
				if ((this._TaskMessage != value))
				{
					this.SendPropertyChanging();
					this._TaskMessage = value;
					this.SendPropertyChanged("TaskMessage");
				}
			}
		}
		
		[Column(Storage="_ActionTakenDate", DbType="DateTime NOT NULL")]
		public System.DateTime ActionTakenDate
		{
			get
			{
				return this._ActionTakenDate;
			}
			set
			{
				if ((this._ActionTakenDate != value))
				{
					this.SendPropertyChanging();
					this._ActionTakenDate = value;
					this.SendPropertyChanged("ActionTakenDate");
				}
			}
		}
		
		[Column(Storage="_ActionCompleted", DbType="Bit NOT NULL")]
		public bool ActionCompleted
		{
			get
			{
				return this._ActionCompleted;
			}
			set
			{
				if ((this._ActionCompleted != value))
				{
					this.SendPropertyChanging();
					this._ActionCompleted = value;
					this.SendPropertyChanged("ActionCompleted");
				}
			}
		}
		
		[Column(Storage="_DealerID", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._DealerID = value;
					this.SendPropertyChanged("DealerID");
				}
			}
		}
		
		[Column(Storage="_RecordID", DbType="Int NOT NULL")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		[Column(Storage="_CapitalOutstanding", DbType="Float NOT NULL")]
		public double CapitalOutstanding
		{
			get
			{
				return this._CapitalOutstanding;
			}
			set
			{
				// Float maps to double and the setter compares with !=, so NaN always counts as a
				// change because it never equals itself.
				if ((this._CapitalOutstanding != value))
				{
					this.SendPropertyChanging();
					this._CapitalOutstanding = value;
					this.SendPropertyChanged("CapitalOutstanding");
				}
			}
		}
		
		[Column(Storage="_DebitorderAmount", DbType="Float NOT NULL")]
		public double DebitorderAmount
		{
			get
			{
				return this._DebitorderAmount;
			}
			set
			{
				if ((this._DebitorderAmount != value))
				{
					this.SendPropertyChanging();
					this._DebitorderAmount = value;
					this.SendPropertyChanged("DebitorderAmount");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with a 50-character limit, so a task that is not yet completed still needs a
		/// non-null value here before it can be inserted.
		/// </summary>
		[Column(Storage="_CompletedBy", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CompletedBy
		{
			get
			{
				return this._CompletedBy;
			}
			set
			{
				if ((this._CompletedBy != value))
				{
					this.SendPropertyChanging();
					this._CompletedBy = value;
					this.SendPropertyChanged("CompletedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserTask_UserTasksUser", Storage="_UserTasksUsers", ThisKey="TaskId", OtherKey="TaskId")]
		public EntitySet<UserTasksUser> UserTasksUsers
		{
			get
			{
				return this._UserTasksUsers;
			}
			set
			{
				// Replaces the contents of the existing set, so attach and detach still run and
				// each assignment's UserTask follows.
				this._UserTasksUsers.Assign(value);
			}
		}

    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            // Shared empty-name args: listeners learn that the task will change, not which
            // property.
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

		private void attach_UserTasksUsers(UserTasksUser entity)
		{
			// Announces a change on the task before pointing the assignment at it.
			this.SendPropertyChanging();
			entity.UserTask = this;
		}
		
		private void detach_UserTasksUsers(UserTasksUser entity)
		{
			this.SendPropertyChanging();
			entity.UserTask = null;
		}
		
		/// <summary>
		/// Reused for every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	/// <summary>
	/// One assignment of a task to a user; its UserTask reference is the key-owning side of
	/// UserTask_UserTasksUser, and its UserTaskReplies set is the parent side of the replies
	/// association.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserTasksUser")]
	public class UserTasksUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _UserTaskId;
		private int _TaskId;
		private int _UserID;
		private int _TaskCompleted;
		private System.DateTime _TaskDateRequired;
		private System.DateTime _TaskDateCompleted;
		
		private EntitySet<UserTaskReply> _UserTaskReplies;
		
		private EntityRef<UserTask> _UserTask;

    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;

		public UserTasksUser()
		{
			this._UserTaskReplies = new EntitySet<UserTaskReply>(new Action<UserTaskReply>(this.attach_UserTaskReplies), new Action<UserTaskReply>(this.detach_UserTaskReplies));
			// A default EntityRef has HasLoadedOrAssignedValue false, which lets TaskId be set
			// freely until a UserTask is loaded or assigned.
			this._UserTask = default(EntityRef<UserTask>);
		}

  
		/// <summary>
		/// This identity primary key identifies the assignment and its replies.
		/// </summary>
		[Column(Storage="_UserTaskId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UserTaskId
		{
			get
			{
				return this._UserTaskId;
			}
			set
			{
				if ((this._UserTaskId != value))
				{
					this.SendPropertyChanging();
					this._UserTaskId = value;
					this.SendPropertyChanged("UserTaskId");
				}
			}
		}
		
		/// <summary>
		/// The ThisKey of the UserTask reference, matched against the task's TaskId; the UserTask
		/// setter writes this field.
		/// </summary>
		[Column(Storage="_TaskId", DbType="Int NOT NULL")]
		public int TaskId
		{
			get
			{
				return this._TaskId;
			}
			set
			{
				if ((this._TaskId != value))
				{
					// Once the reference is loaded or assigned, a direct key change would no
					// longer match the referenced task, so this throws
					// ForeignKeyReferenceAlreadyHasValueException; the UserTask setter writes
					// _TaskId itself and never reaches this check.
					if (this._UserTask.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaskId = value;
					this.SendPropertyChanged("TaskId");
				}
			}
		}
		
		[Column(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[Column(Storage="_TaskCompleted", DbType="Int NOT NULL")]
		public int TaskCompleted
		{
			get
			{
				return this._TaskCompleted;
			}
			set
			{
				if ((this._TaskCompleted != value))
				{
					this.SendPropertyChanging();
					this._TaskCompleted = value;
					this.SendPropertyChanged("TaskCompleted");
				}
			}
		}
		
		/// <summary>
		/// SQL date keeps no time of day, so any time part is dropped on save; its range starts at
		/// year 1, so a default DateTime can be stored here, unlike in the datetime columns.
		/// </summary>
		[Column(Storage="_TaskDateRequired", DbType="Date NOT NULL")]
		public System.DateTime TaskDateRequired
		{
			get
			{
				return this._TaskDateRequired;
			}
			set
			{
				if ((this._TaskDateRequired != value))
				{
					this.SendPropertyChanging();
					this._TaskDateRequired = value;
					this.SendPropertyChanged("TaskDateRequired");
				}
			}
		}
		
		[Column(Storage="_TaskDateCompleted", DbType="Date NOT NULL")]
		public System.DateTime TaskDateCompleted
		{
			get
			{
				return this._TaskDateCompleted;
			}
			set
			{
				if ((this._TaskDateCompleted != value))
				{
					this.SendPropertyChanging();
					this._TaskDateCompleted = value;
					this.SendPropertyChanged("TaskDateCompleted");
				}
			}
		}
		
		/// <summary>
		/// Replies whose UserTaskId equals this row's UserTaskId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserTasksUser_UserTaskReply", Storage="_UserTaskReplies", ThisKey="UserTaskId", OtherKey="UserTaskId")]
		public EntitySet<UserTaskReply> UserTaskReplies
		{
			get
			{
				return this._UserTaskReplies;
			}
			set
			{
				this._UserTaskReplies.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as owning the key, and the setter below keeps _TaskId
		/// equal to the referenced task's TaskId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserTask_UserTasksUser", Storage="_UserTask", ThisKey="TaskId", OtherKey="TaskId", IsForeignKey=true)]
		public UserTask UserTask
		{
			get
			{
				return this._UserTask.Entity;
			}
			set
			{
				UserTask previousValue = this._UserTask.Entity;
				// Proceeds when the reference differs or has never been set, so even a first
				// assignment of null goes through and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._UserTask.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove because Remove runs
						// detach_UserTasksUsers, which calls this setter with null; previousValue
						// is then null and already assigned, so that nested call does nothing
						// instead of recursing.
						this._UserTask.Entity = null;
						previousValue.UserTasksUsers.Remove(this);
					}
					// Storing the new task before Add turns the attach callback's nested
					// assignment into a no-op, because the nested call finds the same task already
					// set.
					this._UserTask.Entity = value;
					if ((value != null))
					{
						value.UserTasksUsers.Add(this);
						// Written to the field rather than the property, since the property would
						// throw now that the reference is assigned; linking to task 42, for
						// example, sets TaskId to 42.
						this._TaskId = value.TaskId;
					}
					else
					{
						// Detaching from every task resets the key to 0.
						this._TaskId = default(int);
					}
					this.SendPropertyChanged("UserTask");
				}
			}
		}

    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            // Shared empty-name args, so listeners do not learn which property will change.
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

		private void attach_UserTaskReplies(UserTaskReply entity)
		{
			// Announces a change on this assignment before pointing the reply at it.
			this.SendPropertyChanging();
			entity.UserTasksUser = this;
		}
		
		private void detach_UserTaskReplies(UserTaskReply entity)
		{
			// Clears the reply's reference when it leaves UserTaskReplies; its UserTaskId drops to
			// 0.
			this.SendPropertyChanging();
			entity.UserTasksUser = null;
		}
		
		/// <summary>
		/// Reused for every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	/// <summary>
	/// One reply to an assignment; UserTaskId is the key that points to UserTasksUser.UserTaskId
	/// and is kept in step with the UserTasksUser reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserTaskReplies")]
	public class UserTaskReply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _TaskIdReplies;
		private int _UserTaskId;
		private string _TaskReply;
		private int _ReplyOnIy;
		private string _RepliedBy;
		private System.DateTime _DateReplied;
		
		private EntityRef<UserTasksUser> _UserTasksUser;

    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;

		public UserTaskReply()
		{
			// Starts with no loaded or assigned value, so UserTaskId can be set directly until a
			// UserTasksUser is attached.
			this._UserTasksUser = default(EntityRef<UserTasksUser>);
		}

  
		/// <summary>
		/// Database identity that is read back into the field after insert; a new reply holds 0.
		/// </summary>
		[Column(Storage="_TaskIdReplies", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TaskIdReplies
		{
			get
			{
				return this._TaskIdReplies;
			}
			set
			{
				if ((this._TaskIdReplies != value))
				{
					this.SendPropertyChanging();
					this._TaskIdReplies = value;
					this.SendPropertyChanged("TaskIdReplies");
				}
			}
		}
		
		[Column(Storage="_UserTaskId", DbType="Int NOT NULL")]
		public int UserTaskId
		{
			get
			{
				return this._UserTaskId;
			}
			set
			{
				if ((this._UserTaskId != value))
				{
					// Throws ForeignKeyReferenceAlreadyHasValueException once the reference is
					// loaded or assigned; set UserTasksUser instead, which writes _UserTaskId
					// directly.
					if (this._UserTasksUser.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserTaskId = value;
					this.SendPropertyChanged("UserTaskId");
				}
			}
		}
		
		[Column(Storage="_TaskReply", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string TaskReply
		{
			get
			{
				return this._TaskReply;
			}
			set
			{
				if ((this._TaskReply != value))
				{
					this.SendPropertyChanging();
					this._TaskReply = value;
					this.SendPropertyChanged("TaskReply");
				}
			}
		}
		
		[Column(Storage="_ReplyOnIy", DbType="Int NOT NULL")]
		public int ReplyOnIy
		{
			get
			{
				return this._ReplyOnIy;
			}
			set
			{
				if ((this._ReplyOnIy != value))
				{
					this.SendPropertyChanging();
					this._ReplyOnIy = value;
					this.SendPropertyChanged("ReplyOnIy");
				}
			}
		}
		
		[Column(Storage="_RepliedBy", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string RepliedBy
		{
			get
			{
				return this._RepliedBy;
			}
			set
			{
				if ((this._RepliedBy != value))
				{
					this.SendPropertyChanging();
					this._RepliedBy = value;
					this.SendPropertyChanged("RepliedBy");
				}
			}
		}
		
		/// <summary>
		/// Stored as SQL date, so the time of day is dropped on save.
		/// </summary>
		[Column(Storage="_DateReplied", DbType="Date NOT NULL")]
		public System.DateTime DateReplied
		{
			get
			{
				return this._DateReplied;
			}
			set
			{
				if ((this._DateReplied != value))
				{
					this.SendPropertyChanging();
					this._DateReplied = value;
					this.SendPropertyChanged("DateReplied");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserTasksUser_UserTaskReply", Storage="_UserTasksUser", ThisKey="UserTaskId", OtherKey="UserTaskId", IsForeignKey=true)]
		public UserTasksUser UserTasksUser
		{
			get
			{
				return this._UserTasksUser.Entity;
			}
			set
			{
				UserTasksUser previousValue = this._UserTasksUser.Entity;
				// A first assignment, even of null, passes because HasLoadedOrAssignedValue is
				// still false.
				if (((previousValue != value) 
							|| (this._UserTasksUser.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that detach_UserTaskReplies, which sets this
						// property to null, finds nothing left to change and returns.
						this._UserTasksUser.Entity = null;
						previousValue.UserTaskReplies.Remove(this);
					}
					// Set before Add so that attach_UserTaskReplies re-assigns the same assignment
					// and does nothing.
					this._UserTasksUser.Entity = value;
					if ((value != null))
					{
						value.UserTaskReplies.Add(this);
						// Copies the assignment's current UserTaskId; an assignment that is not
						// yet inserted still has 0, so 0 is what gets copied at this point.
						this._UserTaskId = value.UserTaskId;
					}
					else
					{
						// Detaching from every assignment resets the key to 0.
						this._UserTaskId = default(int);
					}
					this.SendPropertyChanged("UserTasksUser");
				}
			}
		}

    protected virtual void SendPropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            // Shared empty-name args, so listeners do not learn which property will change.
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
		/// Reused for every changing notification on this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
