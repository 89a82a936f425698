/*
 * Dealer lookups against FINDataContext, plus upkeep of the running balance stored on each dealer
 * journal row. GetDealerInfo first rewrites and saves AccBalance for all of the dealer's journals,
 * then reads the dealer through a new context, so the balances are stored before the dealer row is
 * returned. The single-field getters each open their own context and return null when no dealer
 * has the id. GetDealerJournalReport turns journal rows into flat report rows carrying the status
 * of the lay-by agreement each journal refers to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FinDataLib;
using static FinDataLib.clsEnums;

namespace FinDataLib
{
    public static class clsDealers
    {
        /// <summary>
        /// Members are numbered 0 to 8 in declaration order, with NotRegistered as 0.
        /// </summary>
        public enum DealerStatus
        {
            NotRegistered,
            Registered,
            AwaitingApproval,
            Approved,
            Declined,
            Canceled,
            Licensed,
            LicenseExpireSoon,
            LicenseExpired
        }

        /// <summary>
        /// Every call can write journal rows before reading; the result is null when no DealerInfos
        /// row matches.
        /// </summary>
        public static DealerInfo GetDealerInfo(int DealerId)
        {
            UpdateDealerJournalBalances(DealerId);

            FINDataContext C = new FINDataContext();

            return C.DealerInfos.Where(x => x.DealerId == DealerId).FirstOrDefault();


        }
        public static string GetDealerName(int DealerId)
        {
            FINDataContext C = new FINDataContext();
            return C.DealerInfos.Where(x => x.DealerId == DealerId).Select(x => x.TradingName).FirstOrDefault();
        }
        public static string GetDealerEmail(int DealerId)
        {
            FINDataContext C = new FINDataContext();
            return C.DealerInfos.Where(x => x.DealerId == DealerId).Select(x => x.Email).FirstOrDefault();
        }
        public static string GetDealerDebtorsNumber(int DealerId)
        {
            FINDataContext C = new FINDataContext();
            return C.DealerInfos.Where(x => x.DealerId == DealerId).Select(x => x.DealerPFLBDebtorCode).FirstOrDefault();
        }
        public static string GetDealerCreditorNumber(int DealerId)
        {
            FINDataContext C = new FINDataContext();
            return C.DealerInfos.Where(x => x.DealerId == DealerId).Select(x => x.DealerPFLBCreditorCode).FirstOrDefault();
        }

        /// <summary>
        /// Recomputes the running balance over all of the dealer's journals in JournalDate order.
        /// Each row's AccBalance is the previous balance plus its credit minus its debit, rounded
        /// to two decimals. For example, rows with credit 100, debit 30 and credit 20 give 100, 70
        /// and 90.
        /// </summary>
        private static void UpdateDealerJournalBalances(int DealerId)
        {
            FINDataContext C = new FINDataContext();

            List<DealerJournal> DealerJournes = C.DealerJournals.Where(x => x.DealerID == DealerId).OrderBy(x => x.JournalDate).ToList();
            double Cr = 0;
            double Db = 0;
            double Bal = 0;
            double Balol = 0;
            int cntr = 1;
            foreach (DealerJournal DJ in DealerJournes)
            {
                Balol = 0;
                Cr = 0;
                Db = 0;
                // A negative credit is made positive on the tracked entity itself, so the sign
                // change is saved by SubmitChanges along with the balances; a credit of -50 is
                // counted and stored as 50.
                if (DJ.Credit < 0)
                {
                    DJ.Credit = (DJ.Credit * -1);
                }
                Db = Math.Round(DJ.Debit, 2);
                Cr = Math.Round(DJ.Credit, 2);
                // The first row starts from zero; Bal is still 0 here, so this gives the same
                // value the general branch would.
                if (cntr == 1)
                {
                    Balol = Cr - Db;
                }
                else
                {
                    Balol = Bal + Cr - Db;
                }
                Bal = Math.Round(Balol, 2);
                DJ.AccBalance = Math.Round(Balol, 2);
                cntr = cntr + 1;

            }
            // A single SubmitChanges saves every changed row; a dealer with no journals saves
            // nothing.
            C.SubmitChanges();

        }

        public class DealerJournalReport
        {
            public DateTime JournalDate { get; set; }
            public string Reference { get; set; }
            public double Debit { get; set; }
            public double Credit { get; set; }
            public double AccBalance { get; set; }
            public string JournalType { get; set; }
            public bool Paid { get; set; }
            public string PaymentRef { get; set; }
            public string ByUser { get; set; }

            public string Status { get; set; }
        }
        /// <summary>
        /// Each journal causes its own agreement lookup by LayByID in the shared context. The
        /// status id is turned into clsAgreements.AgreementStatus through clsEnums.GetEnumValue,
        /// and that name is passed through clsGeneral.SplitOnCapitalLetters3. AccBalance is copied
        /// as stored, so it shows the most recent recalculation.
        /// </summary>
        public static List<DealerJournalReport> GetDealerJournalReport(List<DealerJournal> journals)
        {
            List<DealerJournalReport> DJRL = new List<DealerJournalReport>();

            using (FINDataContext b = new FINDataContext())
            {
                foreach (var item in journals)
                {
                    var stat = b.LayByAgreements.Where(x => x.LayById == item.LayByID).Select(x => x.LayByStatusId).FirstOrDefault();
                    DealerJournalReport DJ = new DealerJournalReport();
                    DJ.AccBalance = item.AccBalance;
                    DJ.ByUser = item.ByUser;
                    DJ.Credit = item.Credit;
                    DJ.Debit = item.Debit;
                    DJ.JournalDate = item.JournalDate;
                    DJ.JournalType = item.JournalType;
                    DJ.Paid = item.Paid;
                    DJ.PaymentRef = item.PaymentRef;
                    DJ.Reference = item.Reference;
                    DJ.Status = clsGeneral.SplitOnCapitalLetters3(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(stat).ToString());

                    DJRL.Add(DJ);
                }
            }
            return DJRL;
        }


    }

}
