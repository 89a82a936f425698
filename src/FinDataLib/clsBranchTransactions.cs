/*
 * Reaches each branch's own database and posts lay-by bonus settlements to both that branch and
 * head office. A branch connection string comes from the dealer's DealerInfo row. Its host is
 * swapped for the resolved DNS address when one is set, and its port is then checked. Every branch
 * read or write opens a MELVINIXDataContext on that string, while head office work uses
 * FINDataContext. Bonus posting runs in a fixed order: the branch customer and bonus-creditor
 * journals, then the head office dealer journals, then the head office agreement, and last the
 * branch agreement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using static FinAdmin.RestClasses;

namespace FinDataLib
{
    public static class clsBranchTransactions
    {
        /// <summary>
        /// Returns the head office DealerInfo row for the dealer, or null when none exists; the
        /// catch only rethrows, so errors reach the caller unchanged.
        /// </summary>
        public static DealerInfo GetBranchConnections(int DealerID)
        {
            DealerInfo DI;
            try
            {
                FINDataContext Fin = new FINDataContext();


                DI = new DealerInfo();
                DI = Fin.DealerInfos.Where(Branch => Branch.DealerId == DealerID).FirstOrDefault();
                return DI;
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Starts a TCP connection to the host and port and waits at most two seconds. It returns
        /// true only when the socket reports connected by then; a refused connection, a timeout or
        /// an exception during the attempt all give false.
        /// </summary>
        public static bool PingHost(string _HostURI, int _PortNumber)
        {
            try
            {
                using TcpClient client = new TcpClient();
                IAsyncResult result = client.BeginConnect(_HostURI, _PortNumber, null, null);

                result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));
                if (!client.Connected)
                {
                    return false;
                }
                // we have connected
                client.EndConnect(result);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        public static string BuildConnectionString(string ConnString, IPAddress ip)
        {
            string FinalConnString = ConnString;
            string newIP = ip.ToString();

            string[] myArr = ConnString.Split(';');
            // Substring(12) drops the twelve characters of 'Data Source=', leaving 'host,port'.
            string teller = myArr[0].Substring(12);
            string[] Arr1 = teller.Split(',');
            teller = Arr1[0];
            string OriginalPortNumber = Arr1[1];
            // Only a differing host triggers a rebuild, and any segment past the fifth is not
            // carried into the rebuilt string.
            if (teller.CompareTo(newIP) != 0)
            {
                // need to change Connection String
                string tmpConnString = "Data Source=" + newIP + "," + OriginalPortNumber + ";";
                FinalConnString = tmpConnString + myArr[1].ToString() + ";" + myArr[2].ToString() + ";" + myArr[3].ToString() + ";" + myArr[4].ToString();
            }

            return FinalConnString;
        }

        /// <summary>
        /// Builds the branch connection string for a dealer and reports through the out flag
        /// whether its server port answered. An unknown dealer gives an empty string and false. A
        /// DNSUrl of 'NA' means the stored string is used as is; otherwise, when NETDNS resolves
        /// the name, the resolved address is put in through BuildConnectionString.
        /// </summary>
        public static string GetConnectionString(int DealerID, out bool ServerPortIsAvailable)
        {
            string RCS = "";
            ServerPortIsAvailable = false;

            DealerInfo Branch = new DealerInfo();


            Branch = GetBranchConnections(DealerID);
            if (Branch != null)
            {
                string tmpConnectionString = Branch == null ? "" : Branch.ConnectionString;
                string tmpDNSName = Branch == null ? "NA" : Branch.DNSUrl;
                RCS = tmpConnectionString;


                if (tmpDNSName != "NA")
                {
                    IPAddress IP = null;
                    if (NETDNS.GetResolvedConnecionIPAddress(tmpDNSName, out IP))
                        RCS = BuildConnectionString(tmpConnectionString, IP);
                }


                // Host and port are parsed from the final string in the same way as
                // BuildConnectionString, so a string without 'host,port' in its first segment
                // throws here.
                string Server = RCS.Split(';')[0];
                Server = Server.Substring(12);

                string[] NetURI = Server.Split(',');
                Server = NetURI[0];
                int PortNo = Convert.ToInt32(NetURI[1]);
                ServerPortIsAvailable = NETDNS.PingHost(Server, PortNo);
            }

            return RCS;
        }
        /// <summary>
        /// Reads a branch customer's journals in date order. For a dealer, every journal for the
        /// code is returned. Otherwise the lay-by's invoice date is fetched from head office and
        /// only journals from five days before it onward are kept; for example, an invoice on the
        /// 10th keeps journals dated from the 5th.
        /// </summary>
        public static List<Journal> GetDebtorsJournals(int DealerID, string DebtorsCode, bool IsDealer, int LayByID)
        {
            List<Journal> JL = new List<Journal>();
            DateTime DateFrom = DateTime.Now;
            bool ServerPortIsAvailable = false;
            using (MELVINIXDataContext db = new MELVINIXDataContext(GetConnectionString(DealerID, out ServerPortIsAvailable)))
            {
                if (IsDealer)
                {
                    JL = db.Journals.Where(x => x.Client == DebtorsCode).OrderBy(x => x.JournalDate).ToList();
                }
                else
                {
                    using (FINDataContext Fincontext = new FINDataContext())
                    {
                        DateFrom = Fincontext.LayByAgreements.Where(x => x.LayById == LayByID).Select(x => x.InvoiceDate).FirstOrDefault();
                    }

                    JL = db.Journals.Where(x => x.Client == DebtorsCode && x.JournalDate >= DateFrom.AddDays(-5)).OrderBy(x => x.JournalDate).ToList();
                }


            }

            return JL;
        }
        /// <summary>
        /// Returns every branch supplier journal for the creditor code, oldest first.
        /// </summary>
        public static List<SupplierJournal> GetCreditorsJournals(int DealerID, string CreditorCode, bool IsDealer)
        {
            List<SupplierJournal> SupplierJournals = new List<SupplierJournal>();
            bool ServerPortIsAvailable = false;
            using (MELVINIXDataContext db = new MELVINIXDataContext(GetConnectionString(DealerID, out ServerPortIsAvailable)))
            {
                SupplierJournals = db.SupplierJournals.Where(x => x.Supplier == CreditorCode).OrderBy(x => x.JournalDate).ToList();
            }

            return SupplierJournals;
        }
        /// <summary>
        /// Settles a lay-by bonus. The bonus is special discount plus moolah plus discount, less
        /// the capital still outstanding: with 100, 50 and 30 against 80 outstanding, that is 100.
        /// When the bonus is positive, it posts a branch journal of −100 on the customer's account
        /// and +100 on the dealer's bonus creditor account. It then adds a head office 'Lay-by
        /// Bonus' credit, plus an 'Outstanding Amount' credit for the capital when that is
        /// non-zero.
        /// </summary>
        public static void CreateBranchBonusJournals(int DealerId, LayByAgreement layByAgreement, LayBySettlement LBS)
        {


            /*
             This is to create a Bonus Journal that will mark the money for release to the DS even thou the person has not been paid out.
            The reason is because DS must fund the pay out which corvers btoh the same month.            
        */
            double FrontEndCrCreditAmount = (LBS.SpecialDiscount + LBS.Moolah + LBS.Discount) - LBS.CapitalOutstanding;

            if (FrontEndCrCreditAmount > 0)
            {
                // The customer entry carries the agreement number as Reference and the invoice as
                // RefInv, with the amount rounded to two places and negated.
                InsertCustJournal(DealerId, layByAgreement.CustomerNumber.ToUpper().Trim(), DateTime.Now, "LBBonus", layByAgreement.AgreementNumber, Math.Round(FrontEndCrCreditAmount, 2) * -1, layByAgreement.InvoiceNumber, "PFLayBy", 0, "PFL", false);
                //reverse the invoice

                //IMPORTANT // the bonus creditor number will now be stored on the dealer table as DebtorsNumber, so retrieve it.  
                string BonusCreditorsNumber = clsDealers.GetDealerDebtorsNumber(DealerId);
                // The matching positive entry is keyed by the invoice number and
                // 'invoice/agreement', so its duplicate check runs independently of the customer
                // entry's.
                InsertCustJournal(DealerId, BonusCreditorsNumber, DateTime.Now, "LBBonus", layByAgreement.InvoiceNumber, Math.Round(FrontEndCrCreditAmount, 2), layByAgreement.InvoiceNumber + "/" + layByAgreement.AgreementNumber, "PFLayBy", 0, "PFL", false);
                // A failed branch journal throws out of InsertCustJournal, so these head office
                // rows are written only when the branch journals were.
                using (FINDataContext FINContext = new FINDataContext())
                {
                    DealerJournal DJ = new DealerJournal();
                    DJ.DealerID = DealerId;
                    DJ.LayByID = layByAgreement.LayById;
                    DJ.JournalDate = DateTime.Now;
                    DJ.Reference = layByAgreement.AgreementNumber;
                    DJ.Debit = 0;
                    DJ.Credit = FrontEndCrCreditAmount;
                    DJ.AccBalance = 0;
                    DJ.JournalType = "Lay-by Bonus";
                    DJ.Paid = false;
                    DJ.PaymentRef = "NA";
                    DJ.Posted = true;
                    DJ.ByUser = FinAdmin.PubClass.UserName;
                    DJ.BankStatementID = 0;
                    DJ.BonusPostID = 0;
                    DJ.ReconPosted = false;
                    DJ.ReconID = 0;
                    DJ.ReconProcessed = false;
                    DJ.ReconBranchProcessed = false;
                    FINContext.DealerJournals.InsertOnSubmit(DJ);
                    FINContext.SubmitChanges();

                    // The outstanding capital goes in as a separate journal after the bonus row
                    // has already been submitted, so a failure here leaves the bonus row in place.
                    if (LBS.CapitalOutstanding != 0)
                    {
                        //Give the money back to DS
                        DealerJournal DJ1 = new DealerJournal();
                        DJ1.DealerID = DealerId;
                        DJ1.LayByID = layByAgreement.LayById;
                        DJ1.JournalDate = DateTime.Now;
                        DJ1.Reference = layByAgreement.AgreementNumber;
                        DJ1.Debit = 0;
                        DJ1.Credit = LBS.CapitalOutstanding;
                        DJ1.AccBalance = 0;
                        DJ1.JournalType = "Outstanding Amount";
                        DJ1.Paid = false;
                        DJ1.PaymentRef = "NA";
                        DJ1.Posted = true;
                        DJ1.ByUser = FinAdmin.PubClass.UserName;
                        DJ1.BankStatementID = 0;
                        DJ1.BonusPostID = 0;
                        DJ1.ReconPosted = false;
                        DJ1.ReconID = 0;
                        DJ1.ReconProcessed = false;
                        DJ1.ReconBranchProcessed = false;
                        FINContext.DealerJournals.InsertOnSubmit(DJ1);
                        FINContext.SubmitChanges();
                    }
                }
            }
            // This block runs for any bonus, including zero or negative. The agreement must exist
            // at head office, or the first assignment throws on the null row.
            using (FINDataContext FINContext = new FINDataContext())
            {
                LayByAgreement LBA = new LayByAgreement();
                LBA = FINContext.LayByAgreements.Where(x => x.LayById == layByAgreement.LayById).FirstOrDefault();
                LBA.BonusAmount =  Convert.ToDecimal(layByAgreement.LayById);
                LBA.BonusCreditToClient = true;
                LBA.DiscountAmount =Convert.ToDecimal(LBS.Discount);
                // The stored BonusAmount is the computed bonus, which can be zero or negative when
                // no journals were posted above.
                LBA.BonusAmount = Convert.ToDecimal(FrontEndCrCreditAmount);

                //For now we are clearing these values so the client can go do Lay-Bye on another branch.
                LBA.SettlementAmount = 0;
                LBA.TransSettled = true;
                LBA.TransSettleDate = DateTime.Now;
                LBA.TransItemReleased = true;
                LBA.TransItemReleaseDate = DateTime.Now;
                LBA.LayByStatusId = (int)clsAgreements.AgreementStatus.Released; //Paid Ad
                LBA.WMMoolahPaid = true;
                LBA.WMMoolahPaymentDate = DateTime.Now;
                LBA.WMMoolahPaymentMethod = "BT";
                LBA.WMMoolahPaymentRef = "NA";
                // After this commit, the branch agreement receives the discount and the sum of
                // moolah, special discount and discount before capital is subtracted, so its bonus
                // can differ from the head office figure.
                FINContext.SubmitChanges();
            }

            /*
            Now Update the Branch Agreement
            */
            UpdateBranchAgreement(DealerId, layByAgreement.LayById, LBS.Discount, LBS.Moolah + LBS.SpecialDiscount + LBS.Discount); //Inforce retraction of moolah from bonus
        }
        /// <summary>
        /// Posts a top-up bonus on a settled lay-by. A positive Amount is journalled as in
        /// CreateBranchBonusJournals: the customer entry, the bonus creditor entry and a head
        /// office 'Lay-by Bonus' row, but no outstanding-capital row. TotalBonus, the new overall
        /// figure, is then written to both the head office and branch agreements even when Amount
        /// is zero or negative.
        /// </summary>
        public static void CreateAdditionalBranchBonusJournals(int DealerId, LayByAgreement layByAgreement, double Amount, double TotalBonus)
        {
            if (Amount > 0)
            {
                InsertCustJournal(DealerId, layByAgreement.CustomerNumber.ToUpper().Trim(), DateTime.Now, "LBBonus", layByAgreement.AgreementNumber, Math.Round(Amount, 2) * -1, layByAgreement.InvoiceNumber, "PFLayBy", 0, "PFL", false);
                //reverse the invoice

                //IMPORTANT // the bonus creditor number will now be stored on the dealer table as DebtorsNumber, so retrieve it.  
                string BonusCreditorsNumber = clsDealers.GetDealerDebtorsNumber(DealerId);
                InsertCustJournal(DealerId, BonusCreditorsNumber, DateTime.Now, "LBBonus", layByAgreement.InvoiceNumber, Math.Round(Amount, 2), layByAgreement.InvoiceNumber + "/" + layByAgreement.AgreementNumber, "PFLayBy", 0, "PFL", false);

                using (FINDataContext FINContext = new FINDataContext())
                {
                    DealerJournal DJ = new DealerJournal();
                    DJ.DealerID = DealerId;
                    DJ.LayByID = layByAgreement.LayById;
                    DJ.JournalDate = DateTime.Now;
                    DJ.Reference = layByAgreement.AgreementNumber;
                    DJ.Debit = 0;
                    DJ.Credit = Amount;
                    DJ.AccBalance = 0;
                    DJ.JournalType = "Lay-by Bonus";
                    DJ.Paid = false;
                    DJ.PaymentRef = "NA";
                    DJ.Posted = true;
                    DJ.ByUser = FinAdmin.PubClass.UserName;
                    DJ.BankStatementID = 0;
                    DJ.BonusPostID = 0;
                    DJ.ReconPosted = false;
                    DJ.ReconID = 0;
                    DJ.ReconProcessed = false;
                    DJ.ReconBranchProcessed = false;
                    FINContext.DealerJournals.InsertOnSubmit(DJ);
                    FINContext.SubmitChanges();
                }
            }
            // The agreement must exist at head office; otherwise FirstOrDefault yields null and
            // the assignment throws.
            using (FINDataContext FINContext = new FINDataContext())
            {
                LayByAgreement LBA = new LayByAgreement();

                LBA = FINContext.LayByAgreements.Where(x => x.LayById == layByAgreement.LayById).FirstOrDefault();
                LBA.BonusAmount = Convert.ToDecimal(TotalBonus);
                FINContext.SubmitChanges();
            }

            UpdateBranchAgreementAdditionalBonus(DealerId, layByAgreement.LayById, TotalBonus);
        }
        /// <summary>
        /// Posts one journal on the branch customer ledger unless an identical one is already
        /// there, with Balance 0 and Posted true. Any exception, including an unreachable branch or
        /// a malformed connection string, reaches the caller.
        /// </summary>
        public static void InsertCustJournal(int DealerId, string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, double IntAmount, string User, bool CreatedByUser)
        {
            bool ServerPortIsAvailable = false;
            using (MELVINIXDataContext db = new MELVINIXDataContext(GetConnectionString(DealerId, out ServerPortIsAvailable)))
            {


                // The duplicate test opens its own branch connection, resolving and checking
                // the port again. The journal date is compared too, so posting the same
                // values again with another date adds a journal.
                if (!IsCustomerJournal(DealerId, CustomerNumber, Reference, Amount, RefInv, JournalDesc, JournalDate))
                {
                    Journal Ajournal = new Journal();
                    Ajournal.Amount = Amount;
                    Ajournal.Client = CustomerNumber;
                    Ajournal.IntAmount = IntAmount;
                    Ajournal.JournalDate = JournalDate;
                    Ajournal.JournalDesc = JournalDesc;
                    Ajournal.Reason = Reason;
                    Ajournal.Reference = Reference;
                    Ajournal.RefInv = RefInv;
                    Ajournal.Balance = 0;
                    Ajournal.Posted = true;
                    Ajournal.ByUser = User;
                    Ajournal.CreatedByUser = CreatedByUser;
                    db.Journals.InsertOnSubmit(Ajournal);
                    db.SubmitChanges();
                }



            }
        }


        /// <summary>
        /// True when a branch journal matches on trimmed client code, amount, description,
        /// reference, invoice reference and journal date. Amounts are compared as exact doubles, so
        /// a value that differs only in a late decimal counts as new.
        /// </summary>
        public static bool IsCustomerJournal(int DealerId, string CustomerNumber, string Reference, double Amount, string RefInv, string JournalDesc, DateTime JournalDate)
        {
            bool ServerPortIsAvailable = false;
            using (MELVINIXDataContext db = new MELVINIXDataContext(GetConnectionString(DealerId, out ServerPortIsAvailable)))
            {

                return (db.Journals.Where(J => J.Client.Trim() == CustomerNumber.Trim() && J.Amount == Amount && J.JournalDesc == JournalDesc && J.Reference == Reference && J.RefInv == RefInv && J.JournalDate == JournalDate).FirstOrDefault() != null);

            }
        }

        /// <summary>
        /// Marks the branch copy of the agreement as settled, bonus credited and item released now,
        /// storing the discount and bonus rounded to two places. The row must exist at the branch,
        /// or the null result throws.
        /// </summary>
        public static void UpdateBranchAgreement(int DealerId, int LayByID, double DiscountAmount, double BonusAmount)
        {
            bool ServerPortIsAvailable = false;

            using (MELVINIXDataContext MelvinixContext = new MELVINIXDataContext(GetConnectionString(DealerId, out ServerPortIsAvailable)))
            {
                LayByAgreementBranch LBA = new LayByAgreementBranch();
                LBA = MelvinixContext.LayByAgreementBranches.Where(x => x.LayById == LayByID).FirstOrDefault();
                LBA.DiscountAmount = Convert.ToDecimal(Math.Round(DiscountAmount, 2));
                LBA.TransSettled = true;
                LBA.BonusAmount =  Convert.ToDecimal(Math.Round(BonusAmount, 2));
                LBA.BonusCreditToClient = true;
                LBA.TransItemReleased = true;
                LBA.TransItemReleaseDate = DateTime.Now;
                MelvinixContext.SubmitChanges();
            }

        }
        /// <summary>
        /// Overwrites only the branch agreement's BonusAmount with the total rounded to two places;
        /// the row must exist.
        /// </summary>
        public static void UpdateBranchAgreementAdditionalBonus(int DealerId, int LayByID, double TotalBonus)
        {
            bool ServerPortIsAvailable = false;

            using (MELVINIXDataContext MelvinixContext = new MELVINIXDataContext(GetConnectionString(DealerId, out ServerPortIsAvailable)))
            {
                LayByAgreementBranch LBA = new LayByAgreementBranch();
                LBA = MelvinixContext.LayByAgreementBranches.Where(x => x.LayById == LayByID).FirstOrDefault();

                LBA.BonusAmount = Convert.ToDecimal(Math.Round(TotalBonus, 2));

                MelvinixContext.SubmitChanges();
            }

        }
        /// <summary>
        /// Looks up a firearm's branch inventory serial record through the invoice serial that
        /// links invoice and serial number. The invoice number must match exactly, while the serial
        /// is compared upper-cased, so 'ab12' finds 'AB12'. With no match, a new empty
        /// InventorySerialNumber is returned; any error reaches the caller. When the invoice serial
        /// has no linked records, the result is null.
        /// </summary>
        public static InventorySerialNumber GetFirearmStatus(int DealerID, string InvoiceNumber, string SerialNumber)
        {
            InventorySerialNumber IDETO;
            IDETO = new InventorySerialNumber();
            bool ServerPortIsAvailable = false;
            using (MELVINIXDataContext FER = new MELVINIXDataContext(GetConnectionString(DealerID, out ServerPortIsAvailable)))
            {
                InvoiceSerial IDET = new InvoiceSerial();
                IDET = FER.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber && x.SerialNumber.ToUpper() == SerialNumber.ToUpper()).FirstOrDefault();
                if(IDET != null)
                    IDETO = IDET.InventorySerialNumbers.FirstOrDefault(); 
            }
            return IDETO;
        }
    }
}
