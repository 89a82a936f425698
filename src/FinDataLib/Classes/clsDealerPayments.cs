/*
 * Lists lay-by payments by status flags and branch, and gathers the payments, agreements and
 * bonuses that still need reconciling along with those already posted to a given recon. It pairs
 * open items with candidate bank statement lines, compares paid and unpaid contracts, and records
 * or reverses a dealer's payout. Every method opens its own FINDataContext, except
 * GetLayByPayments, which returns entities from a context it leaves open. The matching loops give
 * each bank line to at most one item per call, in list order. AddDealerPayment and
 * RemoveDealerPayment only act when the agreement already has a "Lay-by Agreement" dealer journal.
 */
using FinAdmin;
using static FinAdmin.RestClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Threading.Tasks;

namespace FinDataLib.Classes
{
    public static class clsDealerPayments
    {
        /// <summary>
        /// Each value picks a combination of the Mapped, PaymentVoid, ReconPosted and
        /// ReconBranchProcessed flags in GetLayByPayments, and All tests no flag at all. The
        /// numbers are explicit, so stored or passed integers keep their meaning if members are
        /// reordered.
        /// </summary>
        public enum BSFilter
        {
            All = 0,
            Unmapped = 1,
            Mapped = 2,
            Voided = 3,
            PendingRecon = 4,
            ReconProcessed = 5
        }

        public enum ReconType
        {
            Agreement,
            Bonus,
            Both
        }

        /// <summary>
        /// Flat report row made by GetLayByPaymentsReport, one per payment. Dealer, agreement and
        /// customer fields come from the payment's linked agreement, not from the payment itself.
        /// </summary>
        public class LBPaymentReport
        {
            public string Dealer { get; set; }
            public DateTime PaymentDate { get; set; }
            public string AgreementNumber { get; set; }
            public string CustomerNumber { get; set; }
            public string CustName { get; set; }
            public double PaymentAmount { get; set; }
        }

        public static void GetLayByPayments()
        {
            List<LayByPayment> _LayByPayments = new List<LayByPayment>();
            using (FINDataContext dc = new FINDataContext())
            {
                _LayByPayments = dc.LayByPayments.OrderBy(x => x.ID).ToList();
            }
        }

        /// <summary>
        /// When AllBranches is false the list is limited to DealerID, and when it is true DealerID
        /// is ignored. Every branch sorts by PaymentDate, oldest first. A filter value outside the
        /// enum matches no case and returns an empty list.
        /// </summary>
        public static List<LayByPayment> GetLayByPayments(BSFilter BSFilter, bool AllBranches, int DealerID)
        {
            List<LayByPayment> Payments = new List<LayByPayment>();
            FINDataContext dc = new FINDataContext();
            switch (BSFilter)
            {
                // Open payments that are not mapped, not voided and not yet in any recon.
                // Unmapped, PendingRecon and ReconProcessed are three stages of the same non-void,
                // unmapped payment, with ReconPosted/ReconBranchProcessed at false/false,
                // true/false and true/true. A payment with false/true appears in none of the
                // three.
                case BSFilter.Unmapped:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID && I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == false && I.ReconBranchProcessed == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.Where(I => I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == false && I.ReconBranchProcessed == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;
                // Mapped ignores the recon flags and only leaves out voided payments.
                case BSFilter.Mapped:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID && I.Mapped == true && I.PaymentVoid == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.Where(I => I.Mapped == true && I.PaymentVoid == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;
                // Every voided payment is listed, whatever its mapped or recon state.
                case BSFilter.Voided:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID && I.PaymentVoid == true).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.Where(I => I.PaymentVoid == true).OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;
                // Posted to a recon that the branch has not yet processed.
                case BSFilter.PendingRecon:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID && I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == true && I.ReconBranchProcessed == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.Where(I => I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == true && I.ReconBranchProcessed == false).OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;

                // Posted to a recon and processed by the branch.
                case BSFilter.ReconProcessed:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID && I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == true && I.ReconBranchProcessed == true).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.Where(I => I.Mapped == false && I.PaymentVoid == false && I.ReconPosted == true && I.ReconBranchProcessed == true).OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;

                case BSFilter.All:
                    if (AllBranches == false)
                    {
                        Payments = dc.LayByPayments.Where(I => I.DealerID == DealerID).OrderBy(x => x.PaymentDate).ToList();
                    }
                    else
                    {
                        Payments = dc.LayByPayments.OrderBy(x => x.PaymentDate).ToList();
                    }
                    break;
            }
            return Payments;
        }

        /// <summary>
        /// Builds one row per input payment, in input order. The agreement and its ClientUser are
        /// read through associations, so every payment needs a linked agreement with a client, or
        /// the property access throws. CustName is the last name, then " , ", then the first name.
        /// </summary>
        public static List<LBPaymentReport> GetLayByPaymentsReport(List<LayByPayment> layByPayments)
        {
            List<LBPaymentReport> Items = new List<LBPaymentReport>();
            foreach (LayByPayment LayByPayment in layByPayments)
            {
                LBPaymentReport lBPaymentReport = new LBPaymentReport();
                lBPaymentReport.Dealer = clsDealers.GetDealerName(LayByPayment.LayByAgreement.DealerId);
                lBPaymentReport.PaymentDate = LayByPayment.PaymentDate;
                lBPaymentReport.AgreementNumber = LayByPayment.LayByAgreement.AgreementNumber;
                lBPaymentReport.CustomerNumber = LayByPayment.LayByAgreement.CustomerNumber;
                lBPaymentReport.CustName = LayByPayment.LayByAgreement.ClientUser.LastName + " , " + LayByPayment.LayByAgreement.ClientUser.FirstName;
                lBPaymentReport.PaymentAmount = LayByPayment.PaymentAmount;
                Items.Add(lBPaymentReport);
            }
            return Items;
        }

        /// <summary>
        /// Grid row for payment reconciliation. Balance and ReconBalance both start from the
        /// payment's ReconBalance. PossibleMap and BankStatementID carry a suggested bank line.
        /// GetPaymentRecons sets Selected to false, while GetPaymentsPosted sets it to true.
        /// </summary>
        public class PaymentsAtDealer
        {
            public int ID { get; set; }
            public int DealerID { get; set; }
            public int LayById { get; set; }
            public DateTime PaymentDate { get; set; }
            public double PaymentAmount { get; set; }
            public bool PossibleMap { get; set; }
            public int BankStatementID { get; set; }
            public double Balance { get; set; }
            public double ReconBalance { get; set; }
            public bool Selected { get; set; }
        }

        /// <summary>
        /// Collects the branch's open payments that still carry a positive ReconBalance, drops
        /// those whose lay-by is cancelled, then suggests a bank credit line for each. The result
        /// lists the voided split payments first, then the ordinary ones. Neither query sorts, so
        /// each group stays in database order.
        /// </summary>
        public static List<PaymentsAtDealer> GetPaymentRecons(int BranchID)
        {
            List<PaymentsAtDealer> Payments = new List<PaymentsAtDealer>();
            using (FINDataContext dc = new FINDataContext())
            {
                List<LayByPayment> reconV = new List<LayByPayment>();
                List<LayByPayment> reconN = new List<LayByPayment>();

                //Voided split payments that still have a recon balance and no bank statement
                reconV = dc.LayByPayments.Where(X => X.DealerID == BranchID && X.Mapped == false && X.PaymentVoid == true && X.Split == true && X.ReconPosted == false && X.ReconBalance > 0 && X.BankStatementID == 0).ToList();

                //Reconsile payments for all agreements without a hold, Split = false
                reconN = dc.LayByPayments.Where(X => X.DealerID == BranchID && X.Mapped == false && X.PaymentVoid == false && X.Split == false && X.ReconPosted == false && X.ReconBalance > 0).ToList();

                // Concat keeps the voided split payments ahead of the rest, so they get first pick
                // of bank lines in the matching loop below.
                foreach (LayByPayment layPayment in reconV.Concat(reconN).ToList())
                {
                    //must do this check so that once a LayBy is cancelled, the payments will not reconsile again.
                    if (clsAgreements.IsLayByCancelled(layPayment.LayByID) == false)
                    {
                        Payments.Add(new PaymentsAtDealer()
                        {
                            ID = layPayment.ID,
                            DealerID = layPayment.DealerID,
                            LayById = layPayment.LayByID,
                            PaymentAmount = layPayment.PaymentAmount,
                            Balance = layPayment.ReconBalance,
                            ReconBalance = layPayment.ReconBalance,
                            PaymentDate = layPayment.PaymentDate,
                            PossibleMap = false,
                            BankStatementID = 0,
                            Selected = false
                        });
                    }
                }
                // Used starts with 0, so a candidate with ID 0 is never claimed; 0 is also the "no
                // match" value of BankStatementID. Each bank line goes to at most one payment,
                // first come first served. For example, if two payments both get candidates 12 and
                // 15, the first takes 12, the second takes 15, and a third finds none and keeps
                // PossibleMap false.
                List<int> Used = new List<int>();
                Used.Add(0);
                foreach (PaymentsAtDealer pad in Payments)
                {
                    List<clsFinancials.BankStatementPaymentProcess> Found = new List<clsFinancials.BankStatementPaymentProcess>();
                    // Candidates come back in the order GetBankStatementsCredit gives them. The
                    // loop takes the first one not yet used, and an empty list leaves the default
                    // values in place.
                    Found = clsFinancials.GetBankStatementsCredit(pad.LayById, pad.PaymentDate, pad.PaymentAmount);
                    if (Found.Count > 0)
                    {
                        foreach (var Bitem in Found)
                        {
                            if (!Used.Any(x => x == Bitem.ID))
                            {
                                pad.BankStatementID = Bitem.ID;
                                pad.PossibleMap = true;
                                Used.Add(Bitem.ID);
                                break;
                            }
                        }
                    }
                }
            }
            return Payments;
        }

        /// <summary>
        /// Loads every payment tied to ReconID, whatever its void or mapped flags, sorted in
        /// database order. Rows come back preselected, with no bank line suggested.
        /// </summary>
        public static List<PaymentsAtDealer> GetPaymentsPosted(int ReconID)
        {
            List<PaymentsAtDealer> Payments = new List<PaymentsAtDealer>();
            using (FINDataContext dc = new FINDataContext())
            {
                List<LayByPayment> PostedPayments = new List<LayByPayment>();
                PostedPayments = dc.LayByPayments.Where(X => X.ReconID == ReconID).ToList();
                foreach (LayByPayment layByPayment in PostedPayments)
                {
                    PaymentsAtDealer R = new PaymentsAtDealer();

                    R.ID = layByPayment.ID;
                    R.DealerID = layByPayment.DealerID;
                    R.LayById = layByPayment.LayByID;
                    R.PaymentAmount = layByPayment.PaymentAmount;
                    R.Balance = layByPayment.ReconBalance;
                    R.ReconBalance = layByPayment.ReconBalance;
                    R.PaymentDate = layByPayment.PaymentDate;
                    R.PossibleMap = false;
                    R.BankStatementID = 0;
                    R.Selected = true;
                    Payments.Add(R);
                }
            }
            return Payments;
        }

        /// <summary>
        /// Rebuilds the non-payment report rows posted to ReconID. Running totals come from each
        /// LayByNonPayment row, while first instalment date, method, terms, create date and value
        /// come from the matching LayByAgreementsOnly. Every posted non-payment must have a
        /// matching agreement row, because L is dereferenced without a check.
        /// </summary>
        public static List<DebtorNonPaymentReport> GetNonPaymentsPosted(int ReconID)
        {
            List<DebtorNonPaymentReport> Items = new List<DebtorNonPaymentReport>();
            using (FINDataContext dc = new FINDataContext())
            {          
                List<LayByNonPayment> PostedItems = new List<LayByNonPayment>();
                PostedItems = dc.LayByNonPayments.Where(X => X.NonPaymentReconID == ReconID).ToList();
                foreach (LayByNonPayment layByItem in PostedItems)
                {
                    LayByAgreementsOnly L = new LayByAgreementsOnly();
                    L = dc.LayByAgreementsOnlies.Where(x => x.LayById == layByItem.LayByID).FirstOrDefault();
                    DebtorNonPaymentReport R = new DebtorNonPaymentReport();
                    // The agreement number is made up, not read: lay-by 1234 gives "LB1234".
                    // BranchPaid and Selected are always true for posted rows.
                    R.AgreementNumber = "LB" + layByItem.LayByID;
                    R.Balance = layByItem.Balance;
                    R.Branch = clsDealers.GetDealerName(layByItem.DealerID);
                    R.BranchPaid = true;
                    R.CustomerNumber = layByItem.CustomerNumber;
                    R.DaysSinceLastPayment = layByItem.DaysSinceLastPayment;
                    R.DealerAmount = layByItem.DealerAmount;
                    R.FirstPaymentDate = L.FirstInstallmentDate;
                    R.PaymentMethod = L.InstalmentMethod.ToString();
                    R.ReconBalance = layByItem.ReconBalance;
                    R.Selected = true;
                    R.Terms = L.Terms;
                    R.TermsOuts = layByItem.TermsOuts;
                    R.TermsPaid = layByItem.TermsPaid;
                    R.TotalBranch = layByItem.TotalBranch;
                    R.TotalBS = layByItem.TotalBS;
                    R.TotalDO = layByItem.TotalDO;
                    R.TotalPaid = layByItem.TotalPaid;
                    R.TransactionDate = L.CreateDate;
                    R.Value = L.Value;
                    R.LayById = layByItem.LayByID;
                    R.LastPaymentDate = layByItem.LastPaymentDate;
                    Items.Add(R);
                }
            }
            return Items;
        }

        /// <summary>
        /// One row per agreement whose dealer amount is being reconciled. PaymentsReceived,
        /// PaymentsOutstanding and TermsPaid are filled from the settlement in GetAgreementsToRecon
        /// and stay 0 in GetAgreementsPosted.
        /// </summary>
        public class AgreementsToRecon
        {
            public int DealerID { get; set; }
            public int LayById { get; set; }
            public DateTime TransactionDate { get; set; }
            public string ContractStatus { get; set; }
            public double Terms { get; set; }
            public double DealerAmount { get; set; }
            public bool PossibleMap { get; set; }
            public int BankStatementID { get; set; }
            public double PaymentsReceived { get; set; }
            public double TermsPaid { get; set; }
            public double PaymentsOutstanding { get; set; }
            public bool Selected { get; set; }
        }

        /// <summary>
        /// Picks the dealer's agreements whose dealer amount is not yet paid and whose status is
        /// Active (7) or Released (13). The status text is built inside the final Select, where LINQ
        /// to SQL runs the helper calls locally on each fetched row.
        /// </summary>
        public static async Task<List<AgreementsToRecon>> GetAgreementsToRecon(int DealerID)
        {
            List<AgreementsToRecon> Agreements = new List<AgreementsToRecon>();
            using (FINDataContext dc = new FINDataContext())
            {
                Agreements = dc.LayByAgreementsOnlies.Where(x => x.DealerId == DealerID && x.DealerAmountPaid == false && (x.LayByStatusId == (int)clsAgreements.AgreementStatus.Active || x.LayByStatusId == (int)clsAgreements.AgreementStatus.Released)).Select(x => new AgreementsToRecon
                {
                    BankStatementID = 0,
                    ContractStatus = clsEnums.GetDescriptionName(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(x.LayByStatusId)),
                    DealerAmount = (double)x.DealerAmountPayable,
                    DealerID = DealerID,
                    LayById = x.LayById,
                    PaymentsOutstanding = 0,
                    PaymentsReceived =  0,
                    PossibleMap = false,
                    Terms = (double)x.Terms,
                    TransactionDate = x.CreateDate,
                    Selected = false
                }).ToList();
                List<int> Used = new List<int>();
                Used.Add(0);
                foreach (AgreementsToRecon item in Agreements)
                {
                    List<clsFinancials.BankStatementPaymentProcess> Matchups = new List<clsFinancials.BankStatementPaymentProcess>();
                    // Looks for debit lines by dealer, agreement create date and dealer amount. It
                    // claims them with the same first-unused rule as GetPaymentRecons, using its
                    // own Used list, so claims only last for this call.
                    Matchups = clsFinancials.GetBankStatementsDebits(item.DealerID, item.TransactionDate, item.DealerAmount);
                    if (Matchups.Count > 0)
                    {
                        foreach (var Bitem in Matchups)
                        {
                            if (!Used.Any(x => x == Bitem.ID))
                            {
                                item.BankStatementID = Bitem.ID;
                                item.PossibleMap = true;
                                Used.Add(Bitem.ID);
                                break;
                            }
                        }
                    }
                    FinAdmin.RestClasses.LayBySettlement laybySettlement = new FinAdmin.RestClasses.LayBySettlement();
                    
                    // The settlement is awaited once per agreement, one after another, while the
                    // data context stays open. Its figures replace the zeros set in the
                    // projection.
                    laybySettlement = await clsDebtorsReport.GetSettlement(item.LayById);
                    item.PaymentsReceived = laybySettlement.TotalPaymentsReceived;
                    item.PaymentsOutstanding = laybySettlement.CapitalOutstanding;
                    item.TermsPaid = laybySettlement.TermsPaid;
                }
            }
            return Agreements;
        }

        /// <summary>
        /// Rebuilds the agreement rows posted to ReconID from their "Lay-by Agreement" journals.
        /// Each journal's LayByID must have an agreement row, because item is dereferenced without
        /// a check. DealerID comes from the agreement, and the settlement figures stay 0.
        /// </summary>
        public static async Task<List<AgreementsToRecon>> GetAgreementsPosted(int ReconID)
        {
            List<AgreementsToRecon> Agreements = new List<AgreementsToRecon>();
            using (FINDataContext dc = new FINDataContext())
            {
                List<DealerJournal> Journals = new List<DealerJournal>();
                Journals = dc.DealerJournals.Where(x => x.ReconID == ReconID && x.JournalType == "Lay-by Agreement").ToList();
                foreach (DealerJournal journal in Journals)
                {
                    LayByAgreementsOnly item = new LayByAgreementsOnly();
                    
                    item = dc.LayByAgreementsOnlies.Where(x => x.LayById == journal.LayByID).FirstOrDefault();
                    AgreementsToRecon Agreement = new AgreementsToRecon();
                    Agreement.BankStatementID = 0;
                    Agreement.ContractStatus = clsEnums.GetDescriptionName(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(item.LayByStatusId));
                    Agreement.DealerAmount = (double)item.DealerAmountPayable;
                    Agreement.DealerID = item.DealerId;
                    Agreement.LayById = item.LayById;
                    Agreement.PaymentsOutstanding = 0;
                    Agreement.PaymentsReceived = 0;
                    Agreement.PossibleMap = false;
                    Agreement.Terms = item.Terms;
                    Agreement.TransactionDate = item.CreateDate;
                    Agreement.Selected = true;
                    Agreements.Add(Agreement);
                }
            }
            return Agreements;
        }

        /// <summary>
        /// ID is the DealerJournal row id and BonusAmount is that journal's Credit. DealerPaid
        /// reflects the agreement's dealer-paid flag at load time.
        /// </summary>
        public class BonusToRecon
        {
            public int ID { get; set; }
            public int DealerID { get; set; }
            public int LayById { get; set; }
            public DateTime DateReleased { get; set; }
            public double BonusAmount { get; set; }
            public bool Selected { get; set; }
            public bool DealerPaid { get; set; }
        }



        /// <summary>
        /// Picks "Lay-by Bonus" journals for the dealer that are neither recon-posted nor
        /// bonus-posted, oldest release date first. IsDealerPaid is called once per row inside the
        /// projection.
        /// </summary>
        public static async Task<List<BonusToRecon>> GetBonussesToRecon(int DealerID)
        {
            List<BonusToRecon> Bonusses = new List<BonusToRecon>();
            using (FINDataContext dc = new FINDataContext())
            {
                Bonusses = dc.DealerJournals.Where(x => x.ReconPosted == false && x.BonusPosted == false && x.DealerID == DealerID && x.JournalType == "Lay-by Bonus").Select(x => new BonusToRecon()
                {
                    ID = x.ID,
                    DealerID = x.DealerID,
                    LayById = x.LayByID,
                    DateReleased = x.JournalDate,
                    BonusAmount = x.Credit,
                    Selected = false,
                    DealerPaid = clsAgreements.IsDealerPaid(x.LayByID)
                }).OrderBy(x=> x.DateReleased).ToList();
            }
            return Bonusses;
        }

        /// <summary>
        /// Same projection as GetBonussesToRecon, but selects by ReconID alone, with no test on the
        /// posted flags.
        /// </summary>
        public static async Task<List<BonusToRecon>> GetBonussesPosted(int ReconID)
        {
            List<BonusToRecon> Bonusses = new List<BonusToRecon>();
            using (FINDataContext dc = new FINDataContext())
            {
                Bonusses = dc.DealerJournals.Where(x => x.ReconID == ReconID && x.JournalType == "Lay-by Bonus").Select(x => new BonusToRecon()
                {
                    ID = x.ID,
                    DealerID = x.DealerID,
                    LayById = x.LayByID,
                    DateReleased = x.JournalDate,
                    BonusAmount = x.Credit,
                    Selected = false,
                    DealerPaid = clsAgreements.IsDealerPaid(x.LayByID)
                }).OrderBy(x => x.DateReleased).ToList();
            }
            return Bonusses;
        }

        /// <summary>
        /// Reads DealerAmountPaid from the first agreement with this id. When no agreement matches,
        /// FirstOrDefault on a bool gives false, so a missing agreement reads as unpaid.
        /// </summary>
        public static bool IsDealerPaid(int LayByID)
        {
            bool Paid = false;
            using (FINDataContext dc = new FINDataContext())
            {
                Paid = dc.LayByAgreementsOnlies.Where(x => x.LayById == LayByID).Select(x => x.DealerAmountPaid).FirstOrDefault();
            }
            return Paid;
        }

        /// <summary>
        /// Summary of an agreement's dealer payout. PaymentAmount is the DealerAmountPayable and
        /// PaymentDate is the DealerPaymentDate.
        /// </summary>
        public class ContractPayment
        {
            public int LayById { get; set; }
            public double PaymentAmount { get; set; }
            public DateTime PaymentDate { get; set; }
            public DateTime ContractDate { get; set; }
            public bool IsPaid { get; set; }
            public string Status { get; set; }
        }

        /// <summary>
        /// All agreements across every dealer that are flagged as dealer-paid, in database order.
        /// </summary>
        public static List<ContractPayment> GetContractsPaid()
        {
            List<ContractPayment> Contracts = new List<ContractPayment>();
            using (FINDataContext dc = new FINDataContext())
            {
                Contracts = dc.LayByAgreementsOnlies.Where(x => x.DealerAmountPaid == true).Select(x => new ContractPayment
                {
                    LayById = x.LayById,
                    PaymentAmount = (double)x.DealerAmountPayable,
                    PaymentDate = x.DealerPaymentDate,
                    ContractDate = x.CreateDate,
                    IsPaid = x.DealerAmountPaid,
                    Status = clsEnums.GetDescriptionName(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(x.LayByStatusId))
                }).ToList();
            }
            return Contracts;
        }

        /// <summary>
        /// The unpaid counterpart of GetContractsPaid. Together the two split all agreements by
        /// DealerAmountPaid.
        /// </summary>
        public static List<ContractPayment> GetContractsNotPaid()
        {
            List<ContractPayment> Contracts = new List<ContractPayment>();
            using (FINDataContext dc = new FINDataContext())
            {
                Contracts = dc.LayByAgreementsOnlies.Where(x => x.DealerAmountPaid == false).Select(x => new ContractPayment
                {
                    LayById = x.LayById,
                    PaymentAmount = (double)x.DealerAmountPayable,
                    PaymentDate = x.DealerPaymentDate,
                    ContractDate = x.CreateDate,
                    IsPaid = x.DealerAmountPaid,
                    Status = clsEnums.GetDescriptionName(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(x.LayByStatusId))
                }).ToList();
            }
            return Contracts;
        }

        public class ContractPaymentImport
        {
            public int LayById { get; set; }
            public string Dealer { get; set; }
            public DateTime TransactionDate { get; set; }
            public string ClientID { get; set; }
            public double PaymentAmount { get; set; }
            public bool IsPaid { get; set; }
            public DateTime PaymentDate { get; set; }
            public string PaymentMethod { get; set; }
            public string PaymentRef { get; set;  }
            public bool IsContractPaid { get; set; }
            public bool IsDuplicate { get; set; }
            public bool IsContractCancelled { get; set; }
        }
        /// <summary>
        /// Returns the B entries whose LayById is absent from A. Except removes repeats, so a
        /// LayById listed twice in B yields one row, built from its first occurrence. For example,
        /// A = {1,2} and B = {2,3,3} gives one row for 3. ContractDate is not copied, so it stays
        /// at default(DateTime).
        /// </summary>
        public static List<ContractPayment> GetContractsNotInList(List<ContractPayment> contractPaymentA,List<ContractPayment> contractPaymentB)
        {
            List<ContractPayment> Contracts = new List<ContractPayment>();
            foreach(int lbID in (contractPaymentB.Select(a=>a.LayById).ToList()).Except(contractPaymentA.Select(b=>b.LayById)).ToList())
            {
                ContractPayment contractPayment = new ContractPayment();
                // Each field is found again by the same id, so LayById here always equals lbID.
                contractPayment.LayById = contractPaymentB.Where(x => x.LayById == Convert.ToInt32(lbID)).Select(x => x.LayById).FirstOrDefault();
                contractPayment.PaymentDate = contractPaymentB.Where(x => x.LayById == Convert.ToInt32(lbID)).Select(x => x.PaymentDate).FirstOrDefault();
                contractPayment.PaymentAmount = contractPaymentB.Where(x => x.LayById == Convert.ToInt32(lbID)).Select(x => x.PaymentAmount).FirstOrDefault();
                contractPayment.IsPaid = contractPaymentB.Where(x => x.LayById == Convert.ToInt32(lbID)).Select(x => x.IsPaid).FirstOrDefault();
                contractPayment.Status = contractPaymentB.Where(x => x.LayById == Convert.ToInt32(lbID)).Select(x => x.Status).FirstOrDefault();
                Contracts.Add(contractPayment);
            }
            return Contracts;
        }

        /// <summary>
        /// Reverses a recorded payout. With no "Lay-by Agreement" journal it changes nothing and
        /// returns false. Otherwise it frees the journal's bank line, deletes the payment journal,
        /// resets the agreement journal and clears the agreement's paid flag. The ExecuteCommand
        /// statements run against the database at once, while the journal field changes are written
        /// only by SubmitChanges.
        /// </summary>
        public static async Task<bool> RemoveDealerPayment(int LayById)
        {
            bool OK = false;
            using (FINDataContext dc = new FINDataContext())
            {
                //first we find the journal item again in the DealerJournals
                DealerJournal dealerJournal = new DealerJournal();
                dealerJournal = dc.DealerJournals.Where(x => x.LayByID == LayById && x.JournalType == "Lay-by Agreement").FirstOrDefault();
                if  (dealerJournal != null)
                {
                    int ID = dealerJournal.BankStatementID;
                    // Sets the bank line that the agreement journal pointed to back to unmapped,
                    // so it can be matched again.
                    dc.ExecuteCommand("UPDATE BankStatement set Mapped = 0, MappingID = 0 WHERE ID = {0}", ID);

                    // Deletes every "LB Dealer Payment" journal for this lay-by, not just one.
                    dc.ExecuteCommand("DELETE FROM DealerJournal WHERE LayByID = {0} AND JournalType = 'LB Dealer Payment'", LayById);
                    dealerJournal.PaymentRef = "NA";
                    dealerJournal.Posted = false;
                    dealerJournal.BankStatementID = 0;
                    dc.ExecuteCommand("UPDATE LayByAgreement set DealerAmountPaid = 0, DealerPaymentRef = 'NA' WHERE LayById = {0}", LayById);
                    dc.SubmitChanges();
                    OK = true;
                }
            }
            return OK;
        }

        /// <summary>
        /// Records a payout against the agreement's "Lay-by Agreement" journal and returns false if
        /// there is none. It adds an "LB Dealer Payment" journal only when none exists yet, so
        /// repeated calls don't duplicate it. Each call does rewrite the agreement journal's
        /// reference and bank line.
        /// </summary>
        public static async Task<bool> AddDealerPayment(int LayById, DateTime PaymentDate)
        {
            bool OK = false;
            using (FINDataContext dc = new FINDataContext())
            {
                //first we find the journal item again in the DealerJournals
                DealerJournal dealerJournal = new DealerJournal();
                dealerJournal = dc.DealerJournals.Where(x => x.LayByID == LayById && x.JournalType == "Lay-by Agreement").FirstOrDefault();
                if  (dealerJournal != null)
                {
                    int ID = dealerJournal.BankStatementID;
                    // A bank line is searched for only when the journal has none. It takes the
                    // first unmapped line on the payment's date whose Debit equals the journal's
                    // Credit and marks it mapped, and if nothing matches, ID stays 0.
                    if (ID == 0)
                    {
                        // PaymentDate.Date drops the time of day before comparing with
                        // TransactionDate.
                        ID = dc.BankStatements.Where(x => x.TransactionDate == PaymentDate.Date && x.Debit == dealerJournal.Credit && x.Mapped == false).Select(x => x.ID).FirstOrDefault();
                        if (ID != 0)
                            dc.ExecuteCommand("UPDATE BankStatement set Mapped = 1 WHERE ID = {0}", ID);
                    }
                    DealerJournal dealerJournalB = new DealerJournal();
                    dealerJournalB = dc.DealerJournals.Where(x => x.LayByID == LayById && x.JournalType == "LB Dealer Payment").FirstOrDefault();
                    if (dealerJournalB == null)
                    {
                        DealerJournal newDealerJournal = new DealerJournal();
                        newDealerJournal.DealerID = dealerJournal.DealerID;
                        newDealerJournal.LayByID = LayById;
                        newDealerJournal.JournalDate = PaymentDate;
                        newDealerJournal.Reference = "LB" + LayById.ToString();
                        // The payment journal mirrors the agreement journal's amount on the other
                        // side: a Credit of 2500 gives a Debit of 2500 and a Credit of 0.
                        newDealerJournal.Debit = dealerJournal.Credit;
                        newDealerJournal.Credit = 0;
                        newDealerJournal.AccBalance = 0;
                        newDealerJournal.JournalType = "LB Dealer Payment";
                        newDealerJournal.Paid = true;
                        // PaymentDate.ToString() formats with the current culture, so the stored
                        // reference text depends on the machine's culture settings.
                        newDealerJournal.PaymentRef = PaymentDate.ToString();
                        newDealerJournal.Posted = true;
                        newDealerJournal.ByUser = FinAdmin.PubClass.UserName;
                        newDealerJournal.BonusPostID = 0;
                        newDealerJournal.BonusPosted = false;
                        newDealerJournal.ReconPosted = false;
                        newDealerJournal.ReconID = 0;
                        newDealerJournal.ReconProcessed = false;
                        newDealerJournal.ReconBranchProcessed = false;
                        dc.DealerJournals.InsertOnSubmit(newDealerJournal);
                    }
                    dealerJournal.PaymentRef = PaymentDate.ToString();
                    dealerJournal.Posted = true;
                    dealerJournal.BankStatementID = ID;
                    // The agreement's paid flag is written by this command straight away.
                    // SubmitChanges then writes the edited agreement journal and inserts any new
                    // payment journal.
                    dc.ExecuteCommand("UPDATE LayByAgreement set DealerAmountPaid = 1, DealerPaymentRef = 'NA' WHERE LayById = {0}", LayById);
                    dc.SubmitChanges();
                    OK = true;
                }
            }
            return OK;
        }
    }
}
