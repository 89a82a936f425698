/*
 * Maps one row of the dbo.NextReplies table to an object that LINQ to SQL can load, track and
 * save: an identity key, a processed flag and a long run of text columns that hold the fields of
 * one reply. Every property setter follows the same sequence. If the value is unchanged it returns
 * at once; otherwise it calls the per-property OnXChanging hook, raises PropertyChanging, stores
 * the field, raises PropertyChanged with the property name, and calls the OnXChanged hook. A
 * DataContext tracking the object listens to PropertyChanging to learn that the row has become
 * dirty, so while tracked, values must change only through the properties. The hooks and OnCreated
 * are partial methods and do nothing unless another part of the class implements them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace FinDataLib
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NextReplies")]
	public partial class NextReply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every NextReply shares this one instance and reuses it for every PropertyChanging event,
		/// so a change allocates no event args. Because its property name is empty, a
		/// PropertyChanging listener learns only that this object is about to change, not which
		/// property; the PropertyChanged event that follows carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the identity key. On a new object it is 0 until an insert is submitted and the
		/// database-generated value is copied back into it.
		/// </summary>
		private int _Id;
		
		/// <summary>
		/// Every string field from here down starts null on a new object. Each column is mapped as
		/// NOT NULL, so all of them need a value before the row is inserted. No setter in this
		/// class rejects null itself.
		/// </summary>
		private string _reply_cd;
		
		private string _reply_str;
		
		private string _response_type;
		
		private string _promissory_id;
		
		private string _response_dt;
		
		private string _response_cd;
		
		private string _response_str;
		
		private string _response_msg;
		
		private string _seq;
		
		private string _inst_num;
		
		private string _user_id;
		
		private string _client_no;
		
		private string _bank_branch_cd;
		
		private string _bank_acc_no;
		
		private string _bank_cd;
		
		private string _bank_desc;
		
		private string _loan_ref_no;
		
		private string _bank_acc_type;
		
		private string _ifee_contr_ref;
		
		private string _ifee_inst_amt;
		
		private string _captured_acc_no;
		
		private string _status;
		
		/// <summary>
		/// This old_/new_ pair and the others below (old_amt/new_amt, old_tracking/new_tracking,
		/// old_value/new_value) are independent columns. Nothing in this class keeps a pair
		/// consistent, copies one side to the other, or checks that they differ.
		/// </summary>
		private string _old_action_dt;
		
		private string _new_action_dt;
		
		private string _old_amt;
		
		private string _new_amt;
		
		private string _old_tracking;
		
		private string _new_tracking;
		
		private string _parameter;
		
		private string _old_value;
		
		private string _new_value;
		
		private string _amount;
		
		private string _ifee_amt;
		
		private string _trn_fee;
		
		private string _account_type;
		
		private string _payer_ref;
		
		private string _recipient_ref;
		
		private string _recipient_fee;
		
		private string _wallet_no;
		
		private string _new_card_no;
		
		private string _new_mailer_no;
		
		private string _new_cell_no;
		
		private string _id_no;
		
		private string _first_name;
		
		private string _surname;
		
		private string _bank_branch_accept;
		
		/// <summary>
		/// acc_found through accept_credits are stored as free text, not as bools. Nothing here
		/// limits them to a fixed set of values, so any string assigned is saved as given.
		/// </summary>
		private string _acc_found;
		
		private string _acc_open;
		
		private string _acc_length;
		
		private string _acc_type_match;
		
		private string _id_number_match;
		
		private string _initials_match;
		
		private string _name_match;
		
		private string _email_match;
		
		private string _phone_match;
		
		private string _accept_debits;
		
		private string _accept_credits;
		
		private string _reference;
		
		private string _retrieval_ref;
		
		private string _trans_id;
		
		private string _uti;
		
		private string _merchant_no;
		
		private string _terminal_no;
		
		private string _mac;
		
		/// <summary>
		/// Starts false, so a newly built reply counts as unprocessed until the processed property
		/// is set to true.
		/// </summary>
		private bool _processed;
		
		private string _auth_type;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Called only from the constructor. If no other part of the class implements it, the language
    /// drops the call entirely, as it does for every hook in this region.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each OnXChanging hook receives the proposed value while the field still holds the old one.
    /// An exception thrown from it leaves the setter before any event is raised or the field is
    /// written, so the object stays unchanged and unmarked.
    /// </summary>
    partial void OnIdChanging(int value);
    /// <summary>
    /// Each OnXChanged hook runs last, after the field is stored and PropertyChanged has fired. It
    /// sees the new value and runs only when the value actually differed from the old one.
    /// </summary>
    partial void OnIdChanged();
    partial void Onreply_cdChanging(string value);
    partial void Onreply_cdChanged();
    partial void Onreply_strChanging(string value);
    partial void Onreply_strChanged();
    partial void Onresponse_typeChanging(string value);
    partial void Onresponse_typeChanged();
    partial void Onpromissory_idChanging(string value);
    partial void Onpromissory_idChanged();
    partial void Onresponse_dtChanging(string value);
    partial void Onresponse_dtChanged();
    partial void Onresponse_cdChanging(string value);
    partial void Onresponse_cdChanged();
    partial void Onresponse_strChanging(string value);
    partial void Onresponse_strChanged();
    partial void Onresponse_msgChanging(string value);
    partial void Onresponse_msgChanged();
    partial void OnseqChanging(string value);
    partial void OnseqChanged();
    partial void Oninst_numChanging(string value);
    partial void Oninst_numChanged();
    partial void Onuser_idChanging(string value);
    partial void Onuser_idChanged();
    partial void Onclient_noChanging(string value);
    partial void Onclient_noChanged();
    partial void Onbank_branch_cdChanging(string value);
    partial void Onbank_branch_cdChanged();
    partial void Onbank_acc_noChanging(string value);
    partial void Onbank_acc_noChanged();
    partial void Onbank_cdChanging(string value);
    partial void Onbank_cdChanged();
    partial void Onbank_descChanging(string value);
    partial void Onbank_descChanged();
    partial void Onloan_ref_noChanging(string value);
    partial void Onloan_ref_noChanged();
    partial void Onbank_acc_typeChanging(string value);
    partial void Onbank_acc_typeChanged();
    partial void Onifee_contr_refChanging(string value);
    partial void Onifee_contr_refChanged();
    partial void Onifee_inst_amtChanging(string value);
    partial void Onifee_inst_amtChanged();
    partial void Oncaptured_acc_noChanging(string value);
    partial void Oncaptured_acc_noChanged();
    partial void OnstatusChanging(string value);
    partial void OnstatusChanged();
    partial void Onold_action_dtChanging(string value);
    partial void Onold_action_dtChanged();
    partial void Onnew_action_dtChanging(string value);
    partial void Onnew_action_dtChanged();
    partial void Onold_amtChanging(string value);
    partial void Onold_amtChanged();
    partial void Onnew_amtChanging(string value);
    partial void Onnew_amtChanged();
    partial void Onold_trackingChanging(string value);
    partial void Onold_trackingChanged();
    partial void Onnew_trackingChanging(string value);
    partial void Onnew_trackingChanged();
    partial void OnparameterChanging(string value);
    partial void OnparameterChanged();
    partial void Onold_valueChanging(string value);
    partial void Onold_valueChanged();
    partial void Onnew_valueChanging(string value);
    partial void Onnew_valueChanged();
    partial void OnamountChanging(string value);
    partial void OnamountChanged();
    partial void Onifee_amtChanging(string value);
    partial void Onifee_amtChanged();
    partial void Ontrn_feeChanging(string value);
    partial void Ontrn_feeChanged();
    partial void Onaccount_typeChanging(string value);
    partial void Onaccount_typeChanged();
    partial void Onpayer_refChanging(string value);
    partial void Onpayer_refChanged();
    partial void Onrecipient_refChanging(string value);
    partial void Onrecipient_refChanged();
    partial void Onrecipient_feeChanging(string value);
    partial void Onrecipient_feeChanged();
    partial void Onwallet_noChanging(string value);
    partial void Onwallet_noChanged();
    partial void Onnew_card_noChanging(string value);
    partial void Onnew_card_noChanged();
    partial void Onnew_mailer_noChanging(string value);
    partial void Onnew_mailer_noChanged();
    partial void Onnew_cell_noChanging(string value);
    partial void Onnew_cell_noChanged();
    partial void Onid_noChanging(string value);
    partial void Onid_noChanged();
    partial void Onfirst_nameChanging(string value);
    partial void Onfirst_nameChanged();
    partial void OnsurnameChanging(string value);
    partial void OnsurnameChanged();
    partial void Onbank_branch_acceptChanging(string value);
    partial void Onbank_branch_acceptChanged();
    partial void Onacc_foundChanging(string value);
    partial void Onacc_foundChanged();
    partial void Onacc_openChanging(string value);
    partial void Onacc_openChanged();
    partial void Onacc_lengthChanging(string value);
    partial void Onacc_lengthChanged();
    partial void Onacc_type_matchChanging(string value);
    partial void Onacc_type_matchChanged();
    partial void Onid_number_matchChanging(string value);
    partial void Onid_number_matchChanged();
    partial void Oninitials_matchChanging(string value);
    partial void Oninitials_matchChanged();
    partial void Onname_matchChanging(string value);
    partial void Onname_matchChanged();
    partial void Onemail_matchChanging(string value);
    partial void Onemail_matchChanged();
    partial void Onphone_matchChanging(string value);
    partial void Onphone_matchChanged();
    partial void Onaccept_debitsChanging(string value);
    partial void Onaccept_debitsChanged();
    partial void Onaccept_creditsChanging(string value);
    partial void Onaccept_creditsChanged();
    partial void OnreferenceChanging(string value);
    partial void OnreferenceChanged();
    partial void Onretrieval_refChanging(string value);
    partial void Onretrieval_refChanged();
    partial void Ontrans_idChanging(string value);
    partial void Ontrans_idChanged();
    partial void OnutiChanging(string value);
    partial void OnutiChanged();
    partial void Onmerchant_noChanging(string value);
    partial void Onmerchant_noChanged();
    partial void Onterminal_noChanging(string value);
    partial void Onterminal_noChanged();
    partial void OnmacChanging(string value);
    partial void OnmacChanged();
    /// <summary>
    /// processed is the only property besides Id that is not a string, so its hooks take a bool.
    /// Toggling it from false to true and back runs the full hook and event sequence twice.
    /// </summary>
    partial void OnprocessedChanging(bool value);
    partial void OnprocessedChanged();
    partial void Onauth_typeChanging(string value);
    partial void Onauth_typeChanged();
    #endregion
		
		/// <summary>
		/// LINQ to SQL also builds objects through this parameterless constructor when it reads
		/// query results, so OnCreated runs for loaded rows as well as for new ones.
		/// </summary>
		public NextReply()
		{
			// Field initialisers have already run here, so an implementation sees Id 0, processed
			// false and every string null. For a loaded row, the column values are filled in only
			// after this returns.
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated leaves the key to the database on insert. AutoSync.OnInsert then reads the
		/// generated value back into the Storage field _Id without running this setter. Loaded rows
		/// also fill _Id through Storage, so reading a row from the database raises no change
		/// events and calls no hooks.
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
				// Assigning the value already held returns with no hooks or events. Re-setting an
				// unchanged key therefore never marks the object as modified.
				if ((this._Id != value))
				{
					// The hook runs before PropertyChanging so that validation in it can stop the
					// change before any listener hears of it.
					this.OnIdChanging(value);
					// A tracking DataContext reacts to this event by noting the object as modified
					// and keeping its current values as the originals. The event must therefore
					// fire while the field still holds the old value. Raising it after the
					// assignment would record the new value as the original and lose the change on
					// submit.
					this.SendPropertyChanging();
					// Stored only after both the hook and PropertyChanging have returned without
					// throwing.
					this._Id = value;
					// Fired after the store, with the exact property name, so bound controls and
					// other listeners that read Id get the new value.
					this.SendPropertyChanged("Id");
					// Runs after PropertyChanged, so an implementation that assigns another
					// property starts a fresh, separate change sequence for that property.
					this.OnIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) NOT NULL with CanBeNull=false describes a non-null text column of
		/// unbounded length. This setter checks neither null nor length before storing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reply_cd", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string reply_cd
		{
			get
			{
				return this._reply_cd;
			}
			set
			{
				// string != compares text ordinally. A change that differs only in case, for
				// example from "abc" to "ABC", still counts as a change and raises both events. So
				// does a change from null to any text.
				if ((this._reply_cd != value))
				{
					this.Onreply_cdChanging(value);
					this.SendPropertyChanging();
					this._reply_cd = value;
					this.SendPropertyChanged("reply_cd");
					this.Onreply_cdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reply_str", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string reply_str
		{
			get
			{
				return this._reply_str;
			}
			set
			{
				if ((this._reply_str != value))
				{
					this.Onreply_strChanging(value);
					this.SendPropertyChanging();
					this._reply_str = value;
					this.SendPropertyChanged("reply_str");
					this.Onreply_strChanged();
				}
			}
		}
		
		/// <summary>
		/// Text like the other columns. The class never reads response_type to decide which of the
		/// other columns are meaningful; every column is stored and tracked the same way whatever
		/// value this holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_response_type", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string response_type
		{
			get
			{
				return this._response_type;
			}
			set
			{
				if ((this._response_type != value))
				{
					this.Onresponse_typeChanging(value);
					this.SendPropertyChanging();
					this._response_type = value;
					this.SendPropertyChanged("response_type");
					this.Onresponse_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promissory_id", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string promissory_id
		{
			get
			{
				return this._promissory_id;
			}
			set
			{
				if ((this._promissory_id != value))
				{
					this.Onpromissory_idChanging(value);
					this.SendPropertyChanging();
					this._promissory_id = value;
					this.SendPropertyChanged("promissory_id");
					this.Onpromissory_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Kept as text, not as a date type, so nothing is parsed or format-checked on assignment.
		/// A query that orders by this column sorts it as text, where "10" comes before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_response_dt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string response_dt
		{
			get
			{
				return this._response_dt;
			}
			set
			{
				if ((this._response_dt != value))
				{
					this.Onresponse_dtChanging(value);
					this.SendPropertyChanging();
					this._response_dt = value;
					this.SendPropertyChanged("response_dt");
					this.Onresponse_dtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_response_cd", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string response_cd
		{
			get
			{
				return this._response_cd;
			}
			set
			{
				if ((this._response_cd != value))
				{
					this.Onresponse_cdChanging(value);
					this.SendPropertyChanging();
					this._response_cd = value;
					this.SendPropertyChanged("response_cd");
					this.Onresponse_cdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_response_str", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string response_str
		{
			get
			{
				return this._response_str;
			}
			set
			{
				if ((this._response_str != value))
				{
					this.Onresponse_strChanging(value);
					this.SendPropertyChanging();
					this._response_str = value;
					this.SendPropertyChanged("response_str");
					this.Onresponse_strChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_response_msg", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string response_msg
		{
			get
			{
				return this._response_msg;
			}
			set
			{
				if ((this._response_msg != value))
				{
					this.Onresponse_msgChanging(value);
					this.SendPropertyChanging();
					this._response_msg = value;
					this.SendPropertyChanged("response_msg");
					this.Onresponse_msgChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, so comparisons and sorting on seq in a query are string-based: "2" sorts after
		/// "10".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_seq", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string seq
		{
			get
			{
				return this._seq;
			}
			set
			{
				if ((this._seq != value))
				{
					this.OnseqChanging(value);
					this.SendPropertyChanging();
					this._seq = value;
					this.SendPropertyChanged("seq");
					this.OnseqChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inst_num", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string inst_num
		{
			get
			{
				return this._inst_num;
			}
			set
			{
				if ((this._inst_num != value))
				{
					this.Oninst_numChanging(value);
					this.SendPropertyChanging();
					this._inst_num = value;
					this.SendPropertyChanged("inst_num");
					this.Oninst_numChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				if ((this._user_id != value))
				{
					this.Onuser_idChanging(value);
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
					this.Onuser_idChanged();
				}
			}
		}
		
		/// <summary>
		/// client_no is compared and stored as exact text, so "C1" and " C1" with a leading space
		/// are two different values, and moving between them raises the full change sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_client_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string client_no
		{
			get
			{
				return this._client_no;
			}
			set
			{
				if ((this._client_no != value))
				{
					this.Onclient_noChanging(value);
					this.SendPropertyChanging();
					this._client_no = value;
					this.SendPropertyChanged("client_no");
					this.Onclient_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_branch_cd", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_branch_cd
		{
			get
			{
				return this._bank_branch_cd;
			}
			set
			{
				if ((this._bank_branch_cd != value))
				{
					this.Onbank_branch_cdChanging(value);
					this.SendPropertyChanging();
					this._bank_branch_cd = value;
					this.SendPropertyChanged("bank_branch_cd");
					this.Onbank_branch_cdChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as text, so leading zeros survive and "0012" stays distinct from "12". A numeric
		/// column type would merge them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_acc_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_acc_no
		{
			get
			{
				return this._bank_acc_no;
			}
			set
			{
				if ((this._bank_acc_no != value))
				{
					this.Onbank_acc_noChanging(value);
					this.SendPropertyChanging();
					this._bank_acc_no = value;
					this.SendPropertyChanged("bank_acc_no");
					this.Onbank_acc_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_cd", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_cd
		{
			get
			{
				return this._bank_cd;
			}
			set
			{
				if ((this._bank_cd != value))
				{
					this.Onbank_cdChanging(value);
					this.SendPropertyChanging();
					this._bank_cd = value;
					this.SendPropertyChanged("bank_cd");
					this.Onbank_cdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_desc", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_desc
		{
			get
			{
				return this._bank_desc;
			}
			set
			{
				if ((this._bank_desc != value))
				{
					this.Onbank_descChanging(value);
					this.SendPropertyChanging();
					this._bank_desc = value;
					this.SendPropertyChanged("bank_desc");
					this.Onbank_descChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loan_ref_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string loan_ref_no
		{
			get
			{
				return this._loan_ref_no;
			}
			set
			{
				if ((this._loan_ref_no != value))
				{
					this.Onloan_ref_noChanging(value);
					this.SendPropertyChanging();
					this._loan_ref_no = value;
					this.SendPropertyChanged("loan_ref_no");
					this.Onloan_ref_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_acc_type", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_acc_type
		{
			get
			{
				return this._bank_acc_type;
			}
			set
			{
				if ((this._bank_acc_type != value))
				{
					this.Onbank_acc_typeChanging(value);
					this.SendPropertyChanging();
					this._bank_acc_type = value;
					this.SendPropertyChanged("bank_acc_type");
					this.Onbank_acc_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifee_contr_ref", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ifee_contr_ref
		{
			get
			{
				return this._ifee_contr_ref;
			}
			set
			{
				if ((this._ifee_contr_ref != value))
				{
					this.Onifee_contr_refChanging(value);
					this.SendPropertyChanging();
					this._ifee_contr_ref = value;
					this.SendPropertyChanged("ifee_contr_ref");
					this.Onifee_contr_refChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifee_inst_amt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ifee_inst_amt
		{
			get
			{
				return this._ifee_inst_amt;
			}
			set
			{
				if ((this._ifee_inst_amt != value))
				{
					this.Onifee_inst_amtChanging(value);
					this.SendPropertyChanging();
					this._ifee_inst_amt = value;
					this.SendPropertyChanged("ifee_inst_amt");
					this.Onifee_inst_amtChanged();
				}
			}
		}
		
		/// <summary>
		/// Separate from bank_acc_no. Nothing in this class compares the two, or fills one from the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_captured_acc_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string captured_acc_no
		{
			get
			{
				return this._captured_acc_no;
			}
			set
			{
				if ((this._captured_acc_no != value))
				{
					this.Oncaptured_acc_noChanging(value);
					this.SendPropertyChanging();
					this._captured_acc_no = value;
					this.SendPropertyChanged("captured_acc_no");
					this.Oncaptured_acc_noChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text with no fixed set of values enforced here. Any differing string is accepted,
		/// and on a tracked object it marks the row modified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.OnstatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
					this.OnstatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Paired with new_action_dt below. Both are text and are set independently, so the object
		/// can be saved with one of the pair changed and the other left as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_old_action_dt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string old_action_dt
		{
			get
			{
				return this._old_action_dt;
			}
			set
			{
				if ((this._old_action_dt != value))
				{
					this.Onold_action_dtChanging(value);
					this.SendPropertyChanging();
					this._old_action_dt = value;
					this.SendPropertyChanged("old_action_dt");
					this.Onold_action_dtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_action_dt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_action_dt
		{
			get
			{
				return this._new_action_dt;
			}
			set
			{
				if ((this._new_action_dt != value))
				{
					this.Onnew_action_dtChanging(value);
					this.SendPropertyChanging();
					this._new_action_dt = value;
					this.SendPropertyChanged("new_action_dt");
					this.Onnew_action_dtChanged();
				}
			}
		}
		
		/// <summary>
		/// Amounts are kept as text, so setting old_amt from "100" to "100.00" counts as a change
		/// and is written back even though the number is the same. Arithmetic on these columns in a
		/// query needs an explicit conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_old_amt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string old_amt
		{
			get
			{
				return this._old_amt;
			}
			set
			{
				if ((this._old_amt != value))
				{
					this.Onold_amtChanging(value);
					this.SendPropertyChanging();
					this._old_amt = value;
					this.SendPropertyChanged("old_amt");
					this.Onold_amtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_amt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_amt
		{
			get
			{
				return this._new_amt;
			}
			set
			{
				if ((this._new_amt != value))
				{
					this.Onnew_amtChanging(value);
					this.SendPropertyChanging();
					this._new_amt = value;
					this.SendPropertyChanged("new_amt");
					this.Onnew_amtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_old_tracking", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string old_tracking
		{
			get
			{
				return this._old_tracking;
			}
			set
			{
				if ((this._old_tracking != value))
				{
					this.Onold_trackingChanging(value);
					this.SendPropertyChanging();
					this._old_tracking = value;
					this.SendPropertyChanged("old_tracking");
					this.Onold_trackingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_tracking", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_tracking
		{
			get
			{
				return this._new_tracking;
			}
			set
			{
				if ((this._new_tracking != value))
				{
					this.Onnew_trackingChanging(value);
					this.SendPropertyChanging();
					this._new_tracking = value;
					this.SendPropertyChanged("new_tracking");
					this.Onnew_trackingChanged();
				}
			}
		}
		
		/// <summary>
		/// parameter, old_value and new_value are three independent text columns. Nothing here ties
		/// a value pair to the parameter that names it, or checks that parameter is set when the
		/// values are.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parameter", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string parameter
		{
			get
			{
				return this._parameter;
			}
			set
			{
				if ((this._parameter != value))
				{
					this.OnparameterChanging(value);
					this.SendPropertyChanging();
					this._parameter = value;
					this.SendPropertyChanged("parameter");
					this.OnparameterChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_old_value", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string old_value
		{
			get
			{
				return this._old_value;
			}
			set
			{
				if ((this._old_value != value))
				{
					this.Onold_valueChanging(value);
					this.SendPropertyChanging();
					this._old_value = value;
					this.SendPropertyChanged("old_value");
					this.Onold_valueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_value", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_value
		{
			get
			{
				return this._new_value;
			}
			set
			{
				if ((this._new_value != value))
				{
					this.Onnew_valueChanging(value);
					this.SendPropertyChanging();
					this._new_value = value;
					this.SendPropertyChanged("new_value");
					this.Onnew_valueChanged();
				}
			}
		}
		
		/// <summary>
		/// Text like old_amt and new_amt. Comparison is by characters, so "5" and "5.0" differ and
		/// either assignment raises the full change sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				if ((this._amount != value))
				{
					this.OnamountChanging(value);
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
					this.OnamountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifee_amt", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ifee_amt
		{
			get
			{
				return this._ifee_amt;
			}
			set
			{
				if ((this._ifee_amt != value))
				{
					this.Onifee_amtChanging(value);
					this.SendPropertyChanging();
					this._ifee_amt = value;
					this.SendPropertyChanged("ifee_amt");
					this.Onifee_amtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trn_fee", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string trn_fee
		{
			get
			{
				return this._trn_fee;
			}
			set
			{
				if ((this._trn_fee != value))
				{
					this.Ontrn_feeChanging(value);
					this.SendPropertyChanging();
					this._trn_fee = value;
					this.SendPropertyChanged("trn_fee");
					this.Ontrn_feeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_account_type", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string account_type
		{
			get
			{
				return this._account_type;
			}
			set
			{
				if ((this._account_type != value))
				{
					this.Onaccount_typeChanging(value);
					this.SendPropertyChanging();
					this._account_type = value;
					this.SendPropertyChanged("account_type");
					this.Onaccount_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payer_ref", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string payer_ref
		{
			get
			{
				return this._payer_ref;
			}
			set
			{
				if ((this._payer_ref != value))
				{
					this.Onpayer_refChanging(value);
					this.SendPropertyChanging();
					this._payer_ref = value;
					this.SendPropertyChanged("payer_ref");
					this.Onpayer_refChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recipient_ref", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string recipient_ref
		{
			get
			{
				return this._recipient_ref;
			}
			set
			{
				if ((this._recipient_ref != value))
				{
					this.Onrecipient_refChanging(value);
					this.SendPropertyChanging();
					this._recipient_ref = value;
					this.SendPropertyChanged("recipient_ref");
					this.Onrecipient_refChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recipient_fee", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string recipient_fee
		{
			get
			{
				return this._recipient_fee;
			}
			set
			{
				if ((this._recipient_fee != value))
				{
					this.Onrecipient_feeChanging(value);
					this.SendPropertyChanging();
					this._recipient_fee = value;
					this.SendPropertyChanged("recipient_fee");
					this.Onrecipient_feeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wallet_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string wallet_no
		{
			get
			{
				return this._wallet_no;
			}
			set
			{
				if ((this._wallet_no != value))
				{
					this.Onwallet_noChanging(value);
					this.SendPropertyChanging();
					this._wallet_no = value;
					this.SendPropertyChanged("wallet_no");
					this.Onwallet_noChanged();
				}
			}
		}
		
		/// <summary>
		/// new_card_no, new_mailer_no and new_cell_no are stored as given. No format, length or
		/// digit check happens on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_card_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_card_no
		{
			get
			{
				return this._new_card_no;
			}
			set
			{
				if ((this._new_card_no != value))
				{
					this.Onnew_card_noChanging(value);
					this.SendPropertyChanging();
					this._new_card_no = value;
					this.SendPropertyChanged("new_card_no");
					this.Onnew_card_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_mailer_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_mailer_no
		{
			get
			{
				return this._new_mailer_no;
			}
			set
			{
				if ((this._new_mailer_no != value))
				{
					this.Onnew_mailer_noChanging(value);
					this.SendPropertyChanging();
					this._new_mailer_no = value;
					this.SendPropertyChanged("new_mailer_no");
					this.Onnew_mailer_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_new_cell_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string new_cell_no
		{
			get
			{
				return this._new_cell_no;
			}
			set
			{
				if ((this._new_cell_no != value))
				{
					this.Onnew_cell_noChanging(value);
					this.SendPropertyChanging();
					this._new_cell_no = value;
					this.SendPropertyChanged("new_cell_no");
					this.Onnew_cell_noChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, so leading zeros in id_no are kept exactly as assigned, and a value of any length
		/// is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string id_no
		{
			get
			{
				return this._id_no;
			}
			set
			{
				if ((this._id_no != value))
				{
					this.Onid_noChanging(value);
					this.SendPropertyChanging();
					this._id_no = value;
					this.SendPropertyChanged("id_no");
					this.Onid_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_first_name", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string first_name
		{
			get
			{
				return this._first_name;
			}
			set
			{
				if ((this._first_name != value))
				{
					this.Onfirst_nameChanging(value);
					this.SendPropertyChanging();
					this._first_name = value;
					this.SendPropertyChanged("first_name");
					this.Onfirst_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_surname", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string surname
		{
			get
			{
				return this._surname;
			}
			set
			{
				if ((this._surname != value))
				{
					this.OnsurnameChanging(value);
					this.SendPropertyChanging();
					this._surname = value;
					this.SendPropertyChanged("surname");
					this.OnsurnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank_branch_accept", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string bank_branch_accept
		{
			get
			{
				return this._bank_branch_accept;
			}
			set
			{
				if ((this._bank_branch_accept != value))
				{
					this.Onbank_branch_acceptChanging(value);
					this.SendPropertyChanging();
					this._bank_branch_accept = value;
					this.SendPropertyChanged("bank_branch_accept");
					this.Onbank_branch_acceptChanged();
				}
			}
		}
		
		/// <summary>
		/// A text flag, not a bool. Assigning a value that only looks the same, such as "Y" after
		/// "y", still counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acc_found", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string acc_found
		{
			get
			{
				return this._acc_found;
			}
			set
			{
				if ((this._acc_found != value))
				{
					this.Onacc_foundChanging(value);
					this.SendPropertyChanging();
					this._acc_found = value;
					this.SendPropertyChanged("acc_found");
					this.Onacc_foundChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acc_open", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string acc_open
		{
			get
			{
				return this._acc_open;
			}
			set
			{
				if ((this._acc_open != value))
				{
					this.Onacc_openChanging(value);
					this.SendPropertyChanging();
					this._acc_open = value;
					this.SendPropertyChanged("acc_open");
					this.Onacc_openChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acc_length", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string acc_length
		{
			get
			{
				return this._acc_length;
			}
			set
			{
				if ((this._acc_length != value))
				{
					this.Onacc_lengthChanging(value);
					this.SendPropertyChanging();
					this._acc_length = value;
					this.SendPropertyChanged("acc_length");
					this.Onacc_lengthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acc_type_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string acc_type_match
		{
			get
			{
				return this._acc_type_match;
			}
			set
			{
				if ((this._acc_type_match != value))
				{
					this.Onacc_type_matchChanging(value);
					this.SendPropertyChanging();
					this._acc_type_match = value;
					this.SendPropertyChanged("acc_type_match");
					this.Onacc_type_matchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_number_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string id_number_match
		{
			get
			{
				return this._id_number_match;
			}
			set
			{
				if ((this._id_number_match != value))
				{
					this.Onid_number_matchChanging(value);
					this.SendPropertyChanging();
					this._id_number_match = value;
					this.SendPropertyChanged("id_number_match");
					this.Onid_number_matchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_initials_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string initials_match
		{
			get
			{
				return this._initials_match;
			}
			set
			{
				if ((this._initials_match != value))
				{
					this.Oninitials_matchChanging(value);
					this.SendPropertyChanging();
					this._initials_match = value;
					this.SendPropertyChanged("initials_match");
					this.Oninitials_matchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string name_match
		{
			get
			{
				return this._name_match;
			}
			set
			{
				if ((this._name_match != value))
				{
					this.Onname_matchChanging(value);
					this.SendPropertyChanging();
					this._name_match = value;
					this.SendPropertyChanged("name_match");
					this.Onname_matchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string email_match
		{
			get
			{
				return this._email_match;
			}
			set
			{
				if ((this._email_match != value))
				{
					this.Onemail_matchChanging(value);
					this.SendPropertyChanging();
					this._email_match = value;
					this.SendPropertyChanged("email_match");
					this.Onemail_matchChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone_match", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string phone_match
		{
			get
			{
				return this._phone_match;
			}
			set
			{
				if ((this._phone_match != value))
				{
					this.Onphone_matchChanging(value);
					this.SendPropertyChanging();
					this._phone_match = value;
					this.SendPropertyChanged("phone_match");
					this.Onphone_matchChanged();
				}
			}
		}
		
		/// <summary>
		/// accept_debits and accept_credits are separate text columns. Nothing here derives one
		/// from the other or from acc_open.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accept_debits", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string accept_debits
		{
			get
			{
				return this._accept_debits;
			}
			set
			{
				if ((this._accept_debits != value))
				{
					this.Onaccept_debitsChanging(value);
					this.SendPropertyChanging();
					this._accept_debits = value;
					this.SendPropertyChanged("accept_debits");
					this.Onaccept_debitsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accept_credits", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string accept_credits
		{
			get
			{
				return this._accept_credits;
			}
			set
			{
				if ((this._accept_credits != value))
				{
					this.Onaccept_creditsChanging(value);
					this.SendPropertyChanging();
					this._accept_credits = value;
					this.SendPropertyChanged("accept_credits");
					this.Onaccept_creditsChanged();
				}
			}
		}
		
		/// <summary>
		/// reference, retrieval_ref and trans_id are plain text columns. The mapping marks none of
		/// them unique or as a key, so the same value can appear on many rows; only Id identifies a
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reference", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string reference
		{
			get
			{
				return this._reference;
			}
			set
			{
				if ((this._reference != value))
				{
					this.OnreferenceChanging(value);
					this.SendPropertyChanging();
					this._reference = value;
					this.SendPropertyChanged("reference");
					this.OnreferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retrieval_ref", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string retrieval_ref
		{
			get
			{
				return this._retrieval_ref;
			}
			set
			{
				if ((this._retrieval_ref != value))
				{
					this.Onretrieval_refChanging(value);
					this.SendPropertyChanging();
					this._retrieval_ref = value;
					this.SendPropertyChanged("retrieval_ref");
					this.Onretrieval_refChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trans_id", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string trans_id
		{
			get
			{
				return this._trans_id;
			}
			set
			{
				if ((this._trans_id != value))
				{
					this.Ontrans_idChanging(value);
					this.SendPropertyChanging();
					this._trans_id = value;
					this.SendPropertyChanged("trans_id");
					this.Ontrans_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uti", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string uti
		{
			get
			{
				return this._uti;
			}
			set
			{
				if ((this._uti != value))
				{
					this.OnutiChanging(value);
					this.SendPropertyChanging();
					this._uti = value;
					this.SendPropertyChanged("uti");
					this.OnutiChanged();
				}
			}
		}
		
		/// <summary>
		/// merchant_no and terminal_no follow the same text mapping as every other string column
		/// here. They are never read by this class, only stored and tracked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_merchant_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string merchant_no
		{
			get
			{
				return this._merchant_no;
			}
			set
			{
				if ((this._merchant_no != value))
				{
					this.Onmerchant_noChanging(value);
					this.SendPropertyChanging();
					this._merchant_no = value;
					this.SendPropertyChanged("merchant_no");
					this.Onmerchant_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_terminal_no", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string terminal_no
		{
			get
			{
				return this._terminal_no;
			}
			set
			{
				if ((this._terminal_no != value))
				{
					this.Onterminal_noChanging(value);
					this.SendPropertyChanging();
					this._terminal_no = value;
					this.SendPropertyChanged("terminal_no");
					this.Onterminal_noChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mac", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string mac
		{
			get
			{
				return this._mac;
			}
			set
			{
				if ((this._mac != value))
				{
					this.OnmacChanging(value);
					this.SendPropertyChanging();
					this._mac = value;
					this.SendPropertyChanged("mac");
					this.OnmacChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to bool. There is no CanBeNull here because a bool cannot hold null.
		/// Changing it through this setter on a tracked object marks the row modified, so the next
		/// SubmitChanges writes the new flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_processed", DbType="Bit NOT NULL")]
		public bool processed
		{
			get
			{
				return this._processed;
			}
			set
			{
				// Setting true when the flag is already true does nothing. Marking an already
				// processed reply again therefore raises no events and causes no update.
				if ((this._processed != value))
				{
					this.OnprocessedChanging(value);
					this.SendPropertyChanging();
					this._processed = value;
					this.SendPropertyChanged("processed");
					this.OnprocessedChanged();
				}
			}
		}
		
		/// <summary>
		/// The last mapped column. Like the other text columns, it starts null on a new object and
		/// is mapped NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auth_type", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string auth_type
		{
			get
			{
				return this._auth_type;
			}
			set
			{
				if ((this._auth_type != value))
				{
					this.Onauth_typeChanging(value);
					this.SendPropertyChanging();
					this._auth_type = value;
					this.SendPropertyChanged("auth_type");
					this.Onauth_typeChanged();
				}
			}
		}
		
		/// <summary>
		/// A DataContext that tracks this object subscribes here. Because the class offers this
		/// event, the context can wait for a change notice instead of keeping a copy of every
		/// loaded object from the start.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised once for each real change, with the property name, after the new value is stored.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared nameless args. It is virtual, so a subclass can
		/// add work here. An override that does not raise the event would hide changes from a
		/// tracking context, and they would then not be saved.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as on an object no DataContext tracks, nothing is raised and
			// the setter just stores the value.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args on every call because each one carries the property name passed by
		/// the setter. The name must match the property exactly, for example "reply_cd", for a
		/// binding to refresh the right value.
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
