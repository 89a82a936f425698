/*
 * Gathers the data for statement and payment-reminder mail. One list covers active bank-transfer
 * agreements whose instalment period includes a given date. The other walks debit-order
 * instalments in a date range, derives each agreement number from the instalment reference, looks
 * up customer details through GetStatementLBInfo and the outstanding capital through a settlement
 * call, and keeps only the agreements that qualify. The nested classes are the plain records these
 * lists return.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FinAdmin;

namespace FinDataLib
{
    public static class clsStatements
    {

        public static List<BankTransferMailItem> GetEFTList(DateTime DueDate)
        {
            List<BankTransferMailItem> BankTransfers = new List<BankTransferMailItem>();
            using (FINDataContext db = new FINDataContext())
            {

                // Agreements qualify when active, paid by bank transfer, and DueDate falls on or
                // between the first and final instalment dates, both ends included; ToList ends
                // the query before the per-item dealer lookup.
                foreach (var item in db.LayByAgreements.Where(x => x.LayByStatusId == (int)clsAgreements.AgreementStatus.Active && x.InstalmentMethod == (int)clsAgreements.PaymentMethod.BankTransfer && x.FirstInstallmentDate <= DueDate && x.FinalInstallmentDate >= DueDate).ToList())
                {
                    // The dealer name is looked up separately for each agreement, and EFTDate is
                    // always the requested DueDate.
                    BankTransfers.Add(new BankTransferMailItem { LayById = item.LayById, AgreementNumber = item.AgreementNumber, DealerName = clsDealers.GetDealerName(item.DealerId), EFTDate = DueDate, InstAmount = (double)item.InstalmentAmount });
                }
            }

            return BankTransfers;
        }

        public static List<DebitOrderMailItem> GetBOMailList(DateTime DateFrom, DateTime DateTo)
        {
            List<DebitOrderMailItem> BOList = new List<DebitOrderMailItem>();
            using (FINDataContext db = new FINDataContext())
            {
                // Instalment dates are filtered inclusively at both ends, and rows in any of the
                // listed statuses are excluded before processing.
                foreach (var item in db.BralatroInstallments.Where(x => x.InstDate >= DateFrom && x.InstDate <= DateTo && x.InstStatus != "INVALID" && x.InstStatus != "CANCELLED" && x.InstStatus != "TRACKING" && x.InstStatus != "UNKNOWN" && x.InstStatus != "INVALID" && x.InstStatus != "STOPPED").ToList())
                {
                    // Each instalment is handled inside its own try, so a failing row is skipped
                    // silently and the remaining rows are still processed.
                    try
                    {
                        // The agreement number is the first eight characters of the reference once
                        // spaces are removed: "AB12 3456 X" becomes "AB123456X", then "AB123456".
                        // A reference shorter than eight characters after this throws, and that
                        // row is skipped.
                        string AgreementNumber = item.Reference.Replace(" ", "").Substring(0, 8);
                        StatementLBInfo Info = GetStatementLBInfo(AgreementNumber);
                        FinAdmin.RestClasses.LayBySettlement Balance = new FinAdmin.RestClasses.LayBySettlement();


                        // The asynchronous settlement call is run on the thread pool and blocked
                        // on with Result; if no agreement matched, Info is null and the exception
                        // skips the row.
                        Balance = System.Threading.Tasks.Task.Run(async () => { return await FinDataLib.Classes.clsDebtorsReport.GetSettlement(Info.LayById); }).Result;


                        // A row is added only when the agreement allows statements and capital is
                        // still outstanding; amounts are rounded to two places, so 123.456 becomes
                        // 123.46.
                        if (Info.AllowStatement == true && Balance.CapitalOutstanding > 0)
                        {
                            BOList.Add(new DebitOrderMailItem
                            {
                                AgreementNumber = AgreementNumber,
                                CustomerName = Info.CustomerName,
                                eMail = Info.EMail,
                                InstAmount = Math.Round(item.Amount, 2),
                                Balance = Math.Round(Balance.CapitalOutstanding, 2),
                                InstDate = item.InstDate,
                                LayById = Info.LayById,
                                Status = item.InstStatus
                            });
                        }

                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            return BOList;
        }

        public static StatementLBInfo GetStatementLBInfo(string AgreementNumber)
        {
            StatementLBInfo InfoItem = new StatementLBInfo();

            using (FINDataContext db = new FINDataContext())
            {
                // Returns null when no agreement has this number, because FirstOrDefault replaces
                // the empty object created above. The customer name is title, initials and last
                // name joined by single spaces. AllowStatement is false if the agreement is
                // settled, cancelled or its item released, and otherwise true only when its status
                // is Active.
                InfoItem = (from l in db.LayByAgreements
                            where l.AgreementNumber == AgreementNumber
                            select new StatementLBInfo
                            {
                                LayById = l.LayById,
                                CustomerName = l.ClientUser.Title + " " + l.ClientUser.Initials + " " + l.ClientUser.LastName,
                                EMail = l.ClientUser.EmailName,
                                AllowStatement = l.TransSettled == true ? false : l.TransCancelled == true ? false : l.TransItemReleased == true ? false : l.LayByStatusId == (int)clsAgreements.AgreementStatus.Active ? true : false
                            }).FirstOrDefault();
            }

            return InfoItem;
        }

        /// <summary>
        /// Result record for GetEFTList, one per qualifying agreement for the requested date.
        /// </summary>
        public class BankTransferMailItem
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string DealerName { get; set; }
            public DateTime EFTDate { get; set; }
            public double InstAmount { get; set; }
        }

        /// <summary>
        /// Result record for GetBOMailList, one per qualifying instalment, with amounts already
        /// rounded to two places.
        /// </summary>
        public class DebitOrderMailItem
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string CustomerName { get; set; }
            public string eMail { get; set; }
            public DateTime InstDate { get; set; }
            public double InstAmount { get; set; }
            public double Balance { get; set; }
            public string Status { get; set; }
        }

        /// <summary>
        /// Agreement details used to decide whether a statement may be sent and where to send it.
        /// </summary>
        public class StatementLBInfo
        {
            public int LayById { get; set; }
            public string CustomerName { get; set; }
            public string EMail { get; set; }
            public bool AllowStatement { get; set; }
        }
    }
}
