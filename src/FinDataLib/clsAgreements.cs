/*
 * Reads and updates lay-by agreements and their related records through short-lived FINDataContext
 * instances, most opened and closed inside a single method. The lookup methods start from a LINQ
 * predicate that accepts every row, narrow it with And by status, branch, term, payment method or
 * agreement ID, and then project the rows into lookup lists. A status change closes the matching
 * open staff notification. Notes are appended to an agreement's Comments text with a user and date
 * prefix and written back with a direct UPDATE. Bank statement mapping, Bralatro instalment and
 * contract imports, and a settlement request to the REST service use the same data context type
 * but share no in-memory state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using static FinAdmin.RestClasses;
using DevExpress.Data;

namespace FinDataLib
{
    /// <summary>
    /// Agreements library
    /// </summary>
    public static class clsAgreements
    {
        /// <summary>
        /// Each value selects a term filter in GetTAgreementLookup and GetAlist. M3, M6 and M12
        /// match agreements whose Terms column is 3, 6 or 12, and All adds no term condition.
        /// </summary>
        public enum CTerms
        {
            All,
            M3,
            M6,
            M12
        }

        /// <summary>
        /// The integer value of each member is what Notification.NotificationType stores and is
        /// compared against, so the order of members carries meaning. NewLayBy is 0 and
        /// OrderAuthentication is 10.
        /// </summary>
        public enum NotificationTypes
        {
            NewLayBy,
            NewFinance,
            BranchPayment,
            BranchPaymentRefund,
            SettlementRequest,
            CancellationRequest,
            ReleaseRequest,
            BankStatementImport,
            NewDealerRequest,
            SettlementPayment,
            OrderAuthentication
        }

        /// <summary>
        /// Members are numbered from 0 (New) to 14 (Completed), and these integers are compared
        /// with LayByStatusId. All is 15, and the lookups treat any StatusFilter of 15 or more as
        /// no status filter, so All must stay last.
        /// </summary>
        public enum AgreementStatus
        {
            New,
            Approved,
            AwaitingDocumentation,
            DocumentationReceived,
            AwaitingDebitOrderLoad,
            AwaitingDebitOrderApproval,
            DebitOrderLoaded,
            Active,
            PaymentDispute,
            RequestedCancellation,
            Cancelled,
            RequestedRelease,
            Settled,
            Released,
            Completed,
            All
        }

        /// <summary>
        /// Payment methods
        /// </summary>
        public enum PaymentMethod
        {
            /// <summary>
            /// Values run from 0 for DebitOrder to 4 for DirectBank and are compared directly with
            /// InstalmentMethod in GetAlist. All (5) adds no payment method condition.
            /// </summary>
            DebitOrder,
            BankTransfer,
            DealerPay,
            DealerAndBank,
            DirectBank,
            All
        }
        /// <summary>
        /// Used by Form_DealerLayByAgreement
        /// </summary>
        public class AgreementLookupList
        {
            /// <summary>
            /// GetTAgreementLookup fills only DealerID, AgreementNumber and the three client
            /// fields, so LayById, PaymentMethod, AgreementStatus and Terms stay 0 in its results.
            /// RefreshLookupListFromServer fills every property.
            /// </summary>
            public int LayById { get; set; }
            public int DealerID { get; set; }
            public string AgreementNumber { get; set; }
            public string ClientSurname { get; set; }
            public string ClientID { get; set; }
            public string ClientCell { get; set; }
            public int PaymentMethod { get; set; }
            public int AgreementStatus { get; set; }
            public int Terms { get; set; }
        }
        /// <summary>
        /// Mapping entity number and its record ID
        /// </summary>
        public class MappingList
        {
            /// <summary>
            /// Filled by LoadMappingsList with one entry per BSMapping header, pairing its
            /// EntityNumber with the header's ID.
            /// </summary>
            public string EntityNumber { get; set; }
            public int ID { get; set; }
        }
        /// <summary>
        /// Gets a list of Agreements by CTerms enum
        /// </summary>
        public static List<AgreementLookupList> GetTAgreementLookup(int StatusFilter, bool AllBranchFilter, int DealerId, CTerms Terms)
        {
            // Builds one filter from the three options and runs a single query. Example:
            // StatusFilter 7, AllBranchFilter false, DealerId 12 and CTerms.M6 return agreements
            // with status 7 (Active) at dealer 12 on a term of 6, sorted by agreement number.
            var T = new List<AgreementLookupList>();

            using (var DB = new FINDataContext())
            {
                // Starts from a predicate that accepts every row, and each And below narrows it.
                // With no condition added, the query returns every agreement.
                var predicate1 = PredicateBuilder.True<LayByAgreement>();

                // Values 0 to 14 match one status. A value of 15 (AgreementStatus.All) or higher
                // skips the status filter.
                if (StatusFilter < (int)AgreementStatus.All)
                    predicate1 = predicate1.And(I => I.LayByStatusId == StatusFilter);

                if (!AllBranchFilter)
                    predicate1 = predicate1.And(I => I.DealerId == DealerId);
                //true = all branches, false only want to see for this branch

                switch (Terms)
                {
                    case CTerms.M3:
                        predicate1 = predicate1.And(I => I.Terms == 3);
                        break;
                    case CTerms.M6:
                        predicate1 = predicate1.And(I => I.Terms == 6);
                        break;
                    case CTerms.M12:
                        predicate1 = predicate1.And(I => I.Terms == 12);
                        break;
                    case CTerms.All:
                        break;
                    default:
                        break;
                }

                // Client surname, ID number and cell are each fetched through clsClientUsers with
                // the agreement's ClientUserID, once for every agreement returned. The list is
                // then sorted by agreement number.
                T = DB.LayByAgreements.Where(predicate1).Select(T => new AgreementLookupList
                {
                    DealerID = T.DealerId,
                    AgreementNumber = T.AgreementNumber,
                    ClientSurname = clsClientUsers.GetClientSurnameAndName(T.ClientUserID),
                    ClientID = clsClientUsers.GetClientID(T.ClientUserID),
                    ClientCell = clsClientUsers.GetClientCell(T.ClientUserID),
                }).OrderBy(x => x.AgreementNumber).ToList();
            }
            return T;
        }
        /// <summary>
        /// Sets the attended value of the matching open notification to true
        /// </summary>
        public static void UpdateAgreementStatus(int LayByID, int StatusID)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // StatusID is turned into an AgreementStatus by clsEnums.GetEnumValue, and the new
                // status decides which type of open notification the change answers.
                var enumid = clsEnums.GetEnumValue<AgreementStatus>(StatusID);

                // Not starts as a new Notification that is not attached to DB. For statuses that
                // run no lookup it stays non-null, so the block at the end sets its fields, but
                // SubmitChanges has no tracked row to write.
                Notification Not = new Notification();

                switch (enumid)
                {
                    case AgreementStatus.New:
                        break;
                    // Approved through AwaitingDebitOrderApproval, and also Active, close the open
                    // NewLayBy notification for this agreement. Only the first unattended one
                    // found is marked.
                    case AgreementStatus.Approved:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.AwaitingDocumentation:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.DocumentationReceived:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.AwaitingDebitOrderLoad:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.AwaitingDebitOrderApproval:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.DebitOrderLoaded:
                        // Reaching DebitOrderLoaded closes an OrderAuthentication notification
                        // instead of NewLayBy.
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.OrderAuthentication).FirstOrDefault();
                        break;
                    case AgreementStatus.Active:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.NewLayBy).FirstOrDefault();
                        break;
                    case AgreementStatus.PaymentDispute:
                        break;
                    case AgreementStatus.RequestedCancellation:
                        break;
                    // Both Cancelled and RequestedRelease look for an open CancellationRequest
                    // notification.
                    case AgreementStatus.Cancelled:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.CancellationRequest).FirstOrDefault();
                        break;
                    case AgreementStatus.RequestedRelease:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.CancellationRequest).FirstOrDefault();
                        break;
                    case AgreementStatus.Settled:
                        // Settled answers an open SettlementRequest, and Released below answers a
                        // ReleaseRequest.
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.SettlementRequest).FirstOrDefault();
                        break;
                    case AgreementStatus.Released:
                        Not = DB.Notifications.Where(x => x.Attended == false && x.LayByID == LayByID && x.NotificationType == (int)NotificationTypes.ReleaseRequest).FirstOrDefault();
                        break;
                    case AgreementStatus.Completed:
                        break;
                    case AgreementStatus.All:
                        break;
                    default:
                        break;
                }
                // Null when the lookup found no unattended notification of the chosen type; then
                // nothing is written.
                if (Not != null)
                {
                    // Marks the notification as handled by the logged-in user from
                    // FinAdmin.PubClass and stamps the current time, all saved by one
                    // SubmitChanges.
                    Not.Attended = true;
                    Not.AttendedBy = FinAdmin.PubClass.UserName;
                    Not.DateFinalized = System.DateTime.Now;
                    DB.SubmitChanges();
                }
            }
        }
        /// <summary>
        /// Creates a notification and sets a property on the LayBy to enable partial release
        /// </summary>
        public static void UpdateAgreementAllowPreRelease(int LayByID, int DealerID, string Username)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                LayByAgreement Lby = new LayByAgreement();

                // Reads the agreement first so that its existing Comments can be extended after
                // AllowPreRelease is set.
                Lby = DB.LayByAgreements.Where(x => x.LayById == LayByID).FirstOrDefault();

                // Runs as SQL straight against the table, outside the context's change tracking,
                // so Lby in memory still holds the old AllowPreRelease value.
                DB.ExecuteCommand("UPDATE LayByAgreement set AllowPreRelease = 1 WHERE LayById = " + LayByID.ToString());

                //Add note
                var AgreementNote = Lby.Comments;
                //Pull comment entry from layby agreement
                String NoteText = $"Pre-Release Allowed.";
                // The note is prefixed with the upper-cased user name and today's short date, each
                // part separated by " : ", and the text "Pre-Release Allowed." comes last.
                NoteText = Username.ToUpper() + " : " + DateTime.Now.ToShortDateString() + " : " + NoteText;
                // A null Comments value gives an empty builder. AppendLine ends the note with a
                // line break, so the next note starts on its own line.
                var sb = new System.Text.StringBuilder(AgreementNote);
                sb.AppendLine(NoteText);
                // The {0} and {1} placeholders are sent as SQL parameters, so the note text is not
                // spliced into the command.
                DB.ExecuteCommand("UPDATE LayByAgreement set Comments = {0} WHERE LayById = {1}", sb.ToString(), LayByID);

                var Not = new Notification();

                // Raises a new, unattended notification for this agreement and dealer. AttendedBy
                // is "NA" and DateFinalized is filled with the creation time.
                Not.Amount = 0;
                Not.Attended = false;
                Not.AttendedBy = "NA";
                Not.CreatedBy = Username;
                Not.DateCreate = DateTime.Now;
                Not.DateFinalized = DateTime.Now;
                Not.DealerID = DealerID;
                Not.LayByID = LayByID;
                Not.NotificationType = (int)FinAdmin.RestClasses.NotificationTypes.AllowPreRelease;
                Not.RecordID = 0;

                // The two direct UPDATEs have already run by this point, so a failure in this
                // insert leaves the pre-release flag and the note in place.
                DB.Notifications.InsertOnSubmit(Not);
                DB.SubmitChanges();
            }
        }
        #region CIMA Interconnect
        /// <summary>
        /// Returns if the payment is already in the connexion
        /// </summary>
        public static bool IsInIntInstallments(double Amount, string Status, int Installment, string ClientNumber, string Reference, string PromID, DateTime InstDate)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Only status, instalment number, client number and promissory ID take part in the
                // match. Amount, Reference and InstDate are accepted but not compared.
                return DB.BralatroInstallments.Any(x => x.InstStatus == Status && x.Installment == Installment && x.IntClientNumber == ClientNumber && x.PromissoryID == PromID);
            }
        }
        /// <summary>
        /// Create a new record if one not already created
        /// </summary>
        public static void InsertIntInstallment(BralatroInstallment Installment)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Only a duplicate-key refusal ends in the empty catch below; any other failure
                // reaches the caller.
                try
                {
                    // A static DevExpress switch. Once any insert runs, threading-problem
                    // detection stays off for the whole process.
                    CurrencyDataController.DisableThreadingProblemsDetection = true;
                    // Copies each field onto a fresh entity, so only this context tracks the
                    // inserted row and the caller's object is left as it was.
                    BralatroInstallment NewInstallment = new BralatroInstallment();
                    NewInstallment.IntClientNumber = Installment.IntClientNumber;
                    NewInstallment.Surname = Installment.Surname;
                    NewInstallment.Empl = Installment.Empl;
                    NewInstallment.TType = Installment.TType;
                    NewInstallment.Bank = Installment.Bank;
                    NewInstallment.Reference = Installment.Reference;
                    NewInstallment.PromissoryID = Installment.PromissoryID;
                    NewInstallment.InstStatus = Installment.InstStatus;
                    NewInstallment.Installment = Installment.Installment;
                    NewInstallment.Cycle = Installment.Cycle;
                    NewInstallment.InstDate = Installment.InstDate;
                    NewInstallment.Track = Installment.Track;
                    NewInstallment.Amount = Installment.Amount;
                    // A missing contract number is stored as "NA".
                    NewInstallment.Contract_Number = Installment.Contract_Number == null ? "NA" : Installment.Contract_Number;
                    DB.BralatroInstallments.InsertOnSubmit(NewInstallment);
                    DB.SubmitChanges();
                }
                catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 2627 || ex.Number == 2601)
                {
                    // Insert failed because a database “Integrity Constraint” was violated
                    // The record already existed in this case...
                }
            }
        }
        /// <summary>
        /// Gets the layby ID given an agreement number
        /// </summary>
        public static int GetLayByID(string AgreementNumber)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Returns 0 when no agreement has this number. If numbers repeat, the first row
                // the database returns is used.
                return DB.LayByAgreements.Where(x => x.AgreementNumber == AgreementNumber).Select(x => x.LayById).FirstOrDefault();
            }
        }
        /// <summary>
        /// Gets the layby invoice number given an agreement number
        /// </summary>
        public static string GetLayByInvoiceNumber(string AgreementNumber)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Null when no agreement has this number.
                return DB.LayByAgreements.Where(x => x.AgreementNumber == AgreementNumber).Select(x => x.InvoiceNumber).FirstOrDefault();
            }
        }
        /// <summary>
        /// Gets the bank statement transaction id given a layby
        /// </summary>
        public static string GetLayByBankstatementID(int LayById)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Takes the first dealer journal of type "Lay-by Agreement" for the agreement and
                // returns its BankStatementID as text, or null when there is no such journal.
                return DB.DealerJournals.Where(x => x.LayByID == LayById && x.JournalType == "Lay-by Agreement").Select(x => x.BankStatementID.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Gets the layby dealer payment reference
        /// </summary>
        public static string GetLayByPaymentRef(int LayById)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Null when no agreement has this ID.
                return DB.LayByAgreements.Where(x => x.LayById == LayById).Select(x => x.DealerPaymentRef.ToString()).FirstOrDefault();
            }
        }
        /// <summary>
        /// Gets the layby dealer ID given an agreement number
        /// </summary>
        public static int GetLayByDealerID(string AgreementNumber)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Returns 0 when the agreement number is unknown.
                return DB.LayByAgreements.Where(x => x.AgreementNumber == AgreementNumber).Select(x => x.DealerId).FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns if the layby is cancelled
        /// </summary>
        public static bool IsLayByCancelled(int LayById)
        {
            bool Cancelled = false;
            using (FINDataContext DB = new FINDataContext())
            {
                // A missing agreement yields status 0 (New), so an unknown LayById reports not
                // cancelled.
                Cancelled = DB.LayByAgreements.Where(x => x.LayById == LayById).Select(x => x.LayByStatusId).FirstOrDefault() == (int)AgreementStatus.Cancelled;//ID=10
            }
            return Cancelled;
        }
        /// <summary>
        /// Gets the payment status of the dealer
        /// </summary>
        public static bool IsDealerPaid(int LayById)
        {
            bool DealerIsPaid = false;
            using (FINDataContext DB = new FINDataContext())
            {
                // False both when the dealer is unpaid and when no agreement has this ID.
                DealerIsPaid = DB.LayByAgreements.Where(x => x.LayById == LayById).Select(x => x.DealerAmountPaid).FirstOrDefault();
            }
            return DealerIsPaid;
        }

        /// <summary>
        /// Returns if the contract is already in the connexion
        /// </summary>
        public static bool IsInIntContract(double Amount, double Installment, string ClientNumber, string Reference, string PromID, string Status)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Client number, reference and promissory ID must match exactly. Status is
                // compared after upper-casing and trimming both sides, so " active" matches
                // "ACTIVE". Amount and Installment are not compared.
                return DB.BralatroContracts.Any(x => x.ClientNumber == ClientNumber && x.Reference == Reference && x.PromissoryID == PromID && x.Status.ToUpper().Trim() == Status.ToUpper().Trim());
            }
        }
        /// <summary>
        /// Create a new record if one not already created
        /// </summary>
        public static void InsertIntContract(BralatroContract Contract)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                try
                {
                    // The same process-wide DevExpress switch as in InsertIntInstallment.
                    CurrencyDataController.DisableThreadingProblemsDetection = true;

                    // Fields are copied onto a new entity as with instalments, and the catch below
                    // again hides only a duplicate-key refusal.
                    BralatroContract NewContract = new BralatroContract();

                    NewContract.ClientNumber = Contract.ClientNumber;
                    NewContract.Initials = Contract.Initials;
                    NewContract.Surname = Contract.Surname;
                    NewContract.Empl = Contract.Empl;
                    NewContract.Reference = Contract.Reference;
                    NewContract.PromissoryID = Contract.PromissoryID;
                    NewContract.Status = Contract.Status;
                    NewContract.CreateDate = Contract.CreateDate;
                    NewContract.Value = Contract.Value;
                    NewContract.InstAmt = Contract.InstAmt;
                    DB.BralatroContracts.InsertOnSubmit(NewContract);
                    DB.SubmitChanges();
                }
                catch (System.Data.SqlClient.SqlException ex) when (ex.Number == 2627 || ex.Number == 2601)
                {
                    // Insert failed because a database “Integrity Constraint” was violated
                    // The record already exists in this case.
                }
            }
        }
        #endregion
        #region BankStatement
        /// <summary>
        /// Option for filtering bank statements
        /// </summary>
        public enum BSFilterOption
        {
            /// <summary>
            /// All keeps every line of the account. Credit and Debit keep only lines whose Credit
            /// or Debit column is above zero.
            /// </summary>
            All,
            Credit,
            Debit
        }
        /// <summary>
        /// Used by the form_LoadBankStatement
        /// </summary>
        public static List<BankStatement> LoadFilteredBankStatement(DateTime FromDate, DateTime ToDate, int BankAccountID, BSFilterOption FOP)
        {
            // Returns the lines of one bank account between FromDate and ToDate, optionally only
            // credits or only debits, sorted by TransactionID.
            var T = new List<BankStatement>();
            var DB = new FINDataContext();
            var predicate1 = PredicateBuilder.True<BankStatement>();

            switch (FOP)
            {
                case BSFilterOption.All:
                    predicate1 = predicate1.And(I => I.AccountID == BankAccountID);
                    break;
                case BSFilterOption.Credit:
                    predicate1 = predicate1.And(I => I.AccountID == BankAccountID);
                    predicate1 = predicate1.And(I => I.Credit > 0);
                    break;
                case BSFilterOption.Debit:
                    predicate1 = predicate1.And(I => I.AccountID == BankAccountID);
                    predicate1 = predicate1.And(I => I.Debit > 0);
                    break;
                // An FOP outside the three named values adds no condition, not even the account
                // filter.
                default:
                    break;
            }

            // Both bounds are inclusive and are compared with the stored TransactionDate,
            // including any time part it holds.
            T = DB.BankStatements.Where(predicate1).Where(BS => BS.TransactionDate >= FromDate && BS.TransactionDate <= ToDate
            ).OrderBy(x => x.TransactionID).ToList();
            return T;
        }
        public static List<BSMapping> LoadMappings()
        {
            var DB = new FINDataContext();

            // Returns only the headers with CDG "D", the type that CreateClientMapping writes,
            // ordered by Description.
            return DB.BSMappings.Where(x => x.CDG == "D").OrderBy(x => x.Description).ToList();
        }
        /// <summary>
        /// Creates a new mapping entry for a client if not already exists
        /// </summary>
        public static void CreateClientMapping(string LoanNumber, string ClientName)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // The header check matches on the trimmed loan number and the "D" type, so repeat
                // calls add no second header.
                if (IsMappingInDB(LoanNumber, "D") == false)
                {
                    BSMapping NewMap = new BSMapping();
                    NewMap.AutoFindString = "";
                    NewMap.CDG = "D";
                    NewMap.Description = ClientName;
                    NewMap.EnableAutoFind = false;
                    NewMap.RecordsOnly = false;
                    NewMap.EntityNumber = LoanNumber;
                    NewMap.JournalsID = 0;
                    DB.BSMappings.InsertOnSubmit(NewMap);
                    DB.SubmitChanges();
                }

                // The new line is linked to this loan number's "D" header, found as IsMappingInDB
                // finds it.
                var RecID = DB.BSMappings.Where(BS => BS.EntityNumber.Trim() == LoanNumber.Trim() && BS.CDG == "D").Max(x => x.ID);

                // The line check matches on the trimmed Description across all mapping types, so a
                // line with this loan number under any header stops a new one being added.
                if (IsMappingLineInDB(LoanNumber) == false)
                {
                    BSMappingLine NewLine = new BSMappingLine();
                    NewLine.Description = LoanNumber;
                    NewLine.MappingID = RecID;
                    DB.BSMappingLines.InsertOnSubmit(NewLine);
                    DB.SubmitChanges();
                }
            }
        }
        /// <summary>
        /// Creates a new mapping entry for a dealer if not already exists
        /// </summary>
        public static bool CreateDealerMapping(string DealerID, string DealerName)
        {
            // Result reports only whether a new header was inserted. The line step below can still
            // add a line when the method returns false.
            bool Result = false;
            using (FINDataContext DB = new FINDataContext())
            {
                //Create a new header if nedd be
                if (IsMappingInDB(DealerID, "C") == false)
                {
                    BSMapping NewMap = new BSMapping();
                    NewMap.AutoFindString = "";
                    NewMap.CDG = "C";
                    NewMap.Description = DealerName;
                    NewMap.EnableAutoFind = false;
                    NewMap.RecordsOnly = false;
                    NewMap.EntityNumber = DealerID;
                    NewMap.JournalsID = 0;
                    DB.BSMappings.InsertOnSubmit(NewMap);
                    DB.SubmitChanges();
                    Result = true;
                }

                // As in CreateClientMapping, the line is linked to this dealer's "C" header.
                var RecID = DB.BSMappings.Where(BS => BS.EntityNumber.Trim() == DealerID.Trim() && BS.CDG == "C").Max(x => x.ID);

                //Create a new line if need be
                if (IsMappingLineInDB(DealerID) == false)
                {
                    BSMappingLine NewLine = new BSMappingLine();
                    NewLine.Description = DealerID;
                    NewLine.MappingID = RecID;
                    DB.BSMappingLines.InsertOnSubmit(NewLine);
                    DB.SubmitChanges();
                }
            }
            return Result;

        }
        /// <summary>
        /// Returns if a mapping has already been created for a client or dealer. EnitityNumber is NOT the client / dealer name. EntityNumber is BSMapping's column. For a debtor it is the Loan Account Number. For a dealer it is the DealerID. 
        /// </summary>
        public static bool IsMappingInDB(string EntityNumber, string CDG)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Both sides are trimmed before comparing, so "1234 " matches "1234". The type
                // must also match, so the same number can exist once as a client header and once
                // as a dealer header.
                return DB.BSMappings.Where(BS => BS.EntityNumber.Trim() == EntityNumber.Trim() && BS.CDG.Trim() == CDG.Trim()).FirstOrDefault() != null;
            }
        }
        /// <summary>
        /// Returns if a mapping line has already been created for a client or dealer. Description is the Loan Account Number, or DealerID from the Custom.Company
        /// </summary>
        /// <param name="Description">The loan number / account number or Dealer ID tied to the client or bank</param>
        public static bool IsMappingLineInDB(string Description)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                // Looks at every line whatever its header's CDG type, with both sides trimmed.
                return DB.BSMappingLines.Where(BS => BS.Description.Trim() == Description.Trim()).FirstOrDefault() != null;
            }
        }
        /// <summary>
        /// Appends to the Comments text carried by the given object, not to a fresh read from the
        /// database, so notes written since the object was loaded are lost unless it is current.
        /// The object's own Comments property is not updated.
        /// </summary>
        public static void AddNoteToAgreement(LayByAgreement layByAgreement, string ThisNote)
        {
            using (FINDataContext DB = new FINDataContext())
            {
                //Add note
                var AgreementNote = layByAgreement.Comments;
                //Pull comment entry from layby agreement
                ThisNote = FinAdmin.PubClass.UserName.ToUpper() + " : " + System.DateTime.Now.ToShortDateString() + " : " + ThisNote;
                // The note is prefixed with the upper-cased current user and today's short date
                // and ends with the line break added by AppendLine. A null Comments value starts
                // an empty builder.
                var sb = new System.Text.StringBuilder(AgreementNote);
                sb.AppendLine(ThisNote);
                // Written by a direct parameterised UPDATE keyed on the object's LayById.
                DB.ExecuteCommand("UPDATE LayByAgreement set Comments = {0} WHERE LayById = {1}", sb.ToString(), layByAgreement.LayById);
            }
        }
        public static List<FinDataLib.clsAgreements.MappingList> LoadMappingsList()
        {
            var T = new List<clsAgreements.MappingList>();

            using (FINDataContext DB = new FINDataContext())
            {
                // Lists every mapping header of any CDG type as EntityNumber and ID pairs, sorted
                // by EntityNumber as text, so "100" sorts before "20".
                T = (from BS in DB.BSMappings
                     select new clsAgreements.MappingList()
                     {
                         EntityNumber = BS.EntityNumber,
                         ID = BS.ID
                     })
               .OrderBy(x => x.EntityNumber)
               .ToList();
            }

            return T;
        }
        /// <summary>
        /// Returns all mapping records given a CDG Filter parameter of D / C / GL
        /// </summary>
        public static List<BSMappingLine> LoadAllMappingsLines(string CDG)
        {
            var T = new List<BSMappingLine>();
            var DB = new FINDataContext();

            // Joins each line to its header and keeps the lines whose header has the given CDG,
            // for example "D" or "C". The lines come back longest Description first, so "123456"
            // is listed before "1234".
            T = (from BS in DB.BSMappingLines
                 join BSM in DB.BSMappings on BS.MappingID equals BSM.ID
                 where BSM.CDG == CDG
                 select BS)
               .OrderByDescending(x => x.Description.Length)
               .ToList();

            return T;
        }
        /// <summary>
        /// Refreshes the agreement lookup list with server copies
        /// </summary>
        public static List<FinDataLib.clsAgreements.AgreementLookupList> RefreshLookupListFromServer()
        {
            var T = new List<clsAgreements.AgreementLookupList>();

            using (FINDataContext DB = new FINDataContext())
            {
                // Loads every agreement with no filter and fills all lookup properties. The client
                // fields come through the ClientUser relation in the same query, with the name
                // given as "LastName, FirstName".
                T = DB.LayByAgreements.Select(x => new AgreementLookupList
                {
                    LayById = x.LayById,
                    DealerID = x.DealerId,
                    AgreementNumber = x.AgreementNumber,
                    ClientSurname = x.ClientUser.LastName + ", " + x.ClientUser.FirstName,
                    ClientID = x.ClientUser.IdNumber,
                    ClientCell = x.ClientUser.CellPhone,
                    AgreementStatus = x.LayByStatusId,
                    PaymentMethod = x.InstalmentMethod,
                    Terms = x.Terms
                }).OrderBy(x => x.AgreementNumber).ToList();
            }
            return T;
        }
        /// <summary>
        /// Requests the amount to settle the layby contract for one single client. 
        /// </summary>
        public async static Task<GetLayBySettlementResponse> GetSettlementAsync(int LayById)
        {
            string ApiKey = "";

            using FINDataContext DB = new FINDataContext();
            // The API key comes from the first LBConfig row. The request also carries the
            // agreement ID and the logged-in user name.
            LBConfig LBP = new LBConfig(); LBP = DB.LBConfigs.FirstOrDefault();
            ApiKey = LBP.APIKey;

            var req = new GetLayBySettlementRequest();
            req.ApiKey = ApiKey; req.LayById = LayById; req.ByUser = FinAdmin.PubClass.UserName;

            var LaybySettlement = new GetLayBySettlementResponse();
            // The service call is awaited through GetSettlementR, which passes the request on
            // unchanged.
            LaybySettlement = await GetSettlementR(req);

            // When a response arrives, Discount is taken off Moolah so the returned amount is net;
            // for example, Moolah 1000 with Discount 50 becomes 950.
            if (LaybySettlement != null)
                LaybySettlement.layBySettlement.Moolah = LaybySettlement.layBySettlement.Moolah - LaybySettlement.layBySettlement.Discount;

            return LaybySettlement;
        }
        /// <summary>
        /// Requests the service to return a LaybySettlement class
        /// </summary>
        public static async Task<GetLayBySettlementResponse> GetSettlementR(GetLayBySettlementRequest request)
        {
            // Returns whatever FinAdmin.RestService.RequestSettlement yields, and
            // GetSettlementAsync checks that result for null.
            return await FinAdmin.RestService.RequestSettlement(request);
        }

        /// <summary>
        /// Gets a list of agreements given as filter, can be used to pull single agreements by simply matching the layid, or pulling multiple records in the refresh list
        /// </summary>
        public static List<FinAdmin.RestClasses.AgreementLookupList> GetAlist(int StatusFilter, bool AllBranchFilter, int DealerId, CTerms Terms, PaymentMethod PaymentMethod, int LastLayById)
        {
            // Works like GetTAgreementLookup, but also filters on payment method and agreement ID
            // and fills every property of the FinAdmin.RestClasses lookup type.
            var T= new List<FinAdmin.RestClasses.AgreementLookupList>();

            using (FINDataContext DB = new FINDataContext())
            {
                var predicate1 = PredicateBuilder.True<LayByAgreement>();

                //Status filter
                if (StatusFilter < (int)AgreementStatus.All)
                    predicate1 = predicate1.And(I => I.LayByStatusId == StatusFilter);

                //Dealer branch filter
                if (!AllBranchFilter)
                    predicate1 = predicate1.And(I => I.DealerId == DealerId);

                //Terms
                switch (Terms)
                {
                    case CTerms.M3:
                        predicate1 = predicate1.And(I => I.Terms == 3);
                        break;
                    case CTerms.M6:
                        predicate1 = predicate1.And(I => I.Terms == 6);
                        break;
                    case CTerms.M12:
                        predicate1 = predicate1.And(I => I.Terms == 12);
                        break;
                    case CTerms.All:
                        break;
                    default:
                        break;
                }

                //Payment Method
                switch (PaymentMethod)
                {
                    // Each named method compares InstalmentMethod with the enum's integer value,
                    // so DealerPay matches 2. All adds no condition.
                    case PaymentMethod.DebitOrder:
                        predicate1 = predicate1.And(I => I.InstalmentMethod == (int)PaymentMethod);
                        break;
                    case PaymentMethod.BankTransfer:
                        predicate1 = predicate1.And(I => I.InstalmentMethod == (int)PaymentMethod);
                        break;
                    case PaymentMethod.DealerPay:
                        predicate1 = predicate1.And(I => I.InstalmentMethod == (int)PaymentMethod);
                        break;
                    case PaymentMethod.DealerAndBank:
                        predicate1 = predicate1.And(I => I.InstalmentMethod == (int)PaymentMethod);
                        break;
                    case FinDataLib.clsAgreements.PaymentMethod.DirectBank:
                        predicate1 = predicate1.And(I => I.InstalmentMethod == (int)PaymentMethod);
                        break;
                    case FinDataLib.clsAgreements.PaymentMethod.All:
                        break;
                    default:
                        break;
                }

                // A LastLayById above 0 narrows the result to that one agreement, still subject to
                // the other filters, so it comes back empty when they exclude it. A value of 0 or
                // less keeps the full list.
                if (LastLayById > 0)
                    predicate1 = predicate1.And(I => I.LayById == LastLayById);

                // As in GetTAgreementLookup, the client fields come from clsClientUsers calls made
                // for every agreement returned.
                T = DB.LayByAgreements.Where(predicate1).Select(T => new FinAdmin.RestClasses.AgreementLookupList
                {
                    LayById = T.LayById,
                    DealerId = T.DealerId,
                    AgreementNumber = T.AgreementNumber,
                    ClientSurname = clsClientUsers.GetClientSurnameAndName(T.ClientUserID),
                    ClientID = clsClientUsers.GetClientID(T.ClientUserID),
                    ClientCell = clsClientUsers.GetClientCell(T.ClientUserID),
                    AgreementStatus = T.LayByStatusId,
                    PaymentMethod = T.InstalmentMethod,
                    Terms = T.Terms
                }).OrderBy(x => x.AgreementNumber).ToList();
            }
            return T;
        }
        /// <summary>
        /// Adds a note, can be reused for adding a note to a particular agreement
        /// </summary>
        public static void AddContractNote(int LaybyID, string TextToAdd, string UserName)
        {
            // Unlike AddNoteToAgreement, the existing Comments are read fresh through
            // GetAgreementNote, and the user name comes from the caller rather than the logged-in
            // user.
            using (FINDataContext DB = new FINDataContext())
            {
                //Add notE
                string Note = GetAgreementNote(LaybyID);
                //Pull comment entry from layby agreement
                TextToAdd = UserName.ToUpper() + " : " + DateTime.Now.ToShortDateString() + " : " + TextToAdd;
                // A null note gives an empty builder. The new line is prefixed with the
                // upper-cased user and today's short date, ends with a line break, and is written
                // by a parameterised UPDATE keyed on LaybyID.
                var sb = new System.Text.StringBuilder(Note);
                sb.AppendLine(TextToAdd);
                DB.ExecuteCommand("UPDATE LayByAgreement set Comments = {0} WHERE LayById = {1}", sb.ToString(), LaybyID);
            }
        }
        /// <summary>
        /// Returns the note related to an agreement
        /// </summary>
        static string GetAgreementNote(int LaybyID)
        {
            var Note = String.Empty;

            using (FINDataContext DB = new FINDataContext())
            {
                // Opens its own context and returns null when no row in the LayByAgreementsOnlies
                // set has this ID or when its Comments are null.
                Note = DB.LayByAgreementsOnlies.Where(x => x.LayById == LaybyID).Select(x => x.Comments).FirstOrDefault();
            }
            return Note;
        }
        /// <summary>
        /// Updates a new disocount on mup, and wm mup values
        /// </summary>
        public static void UpdateBonusAmount()
        {
            using (FINDataContext DB = new FINDataContext())
            {
                var TheList = new List<Bonusreduction2>();

                // Loads every Bonusreduction2 row into memory first, then issues one UPDATE per
                // row keyed on that row's LayById.
                TheList = DB.Bonusreduction2s.ToList();

                foreach (var Item in TheList)
                {
                    // DiscOnMUP is rounded to 2 decimals and newBonus to 4 before they go into the
                    // command's parameters, so 12.3456 becomes 12.35 and 1.234567 becomes 1.2346.
                    // A row whose LayById matches no agreement updates nothing.
                    DB.ExecuteCommand("UPDATE LayByAgreement set DiscountOnMarkup = {0}, WMMoolahPayable = {1} WHERE LayByID  = {2}", Math.Round((double)Item.DiscOnMUP, 2), Math.Round((double)Item.newBonus, 4), Item.LayById);
                }
            }
        }
        #endregion
    }
}
