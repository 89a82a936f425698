/*
 * Tests of the branch database jobs (clsBranchTransactions) against the SQL Server stand-in. A
 * branch database is another catalog on the stand-in: each test's dealer stores the library's own
 * NewDataSQL connection string (five parts, Data Source=127.0.0.1,PORT) on its DealerInfo row, so
 * the port is the one this run's stand-in listens on.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FinDataLib;
using Xunit;
using static FinAdmin.RestClasses;
using LayByAgreement = FinDataLib.LayByAgreement;

namespace FinAdmin.Tests
{
    public class BranchTests
    {
        /// <summary>
        /// Every dealer defaults to this string, so the branch reads and writes go to the catalog
        /// the helpers below query.
        /// </summary>
        static readonly string BranchDb = DbConnections.NewDataSQL;
        static readonly int Port = int.Parse(BranchDb.Split(';')[0].Split(',')[1]);

        /// <summary>
        /// DNSUrl "NA" keeps the stored host. The unique debtor code lets BranchJournals pick out
        /// the dealer-side journal lines.
        /// </summary>
        static DealerInfo Dealer(string connectionString = null, string dns = "NA")
        {
            return TestData.Insert(new DealerInfo { ConnectionString = connectionString ?? BranchDb, DNSUrl = dns, DealerPFLBDebtorCode = TestData.Unique("BC") });
        }

        // A stored string without ',port' after its host: GetConnectionString throws on it.
        static DealerInfo NoPortDealer()
        {
            // The tests expect functions that connect through this dealer to throw
            // IndexOutOfRangeException.
            return Dealer("Data Source=127.0.0.1;Initial Catalog=NewDataSQL;User ID=sa;Password=finadmin;Connect Timeout=10");
        }

        /// <summary>
        /// Binding port 0 lets the system pick a free port. Stopping the listener at once leaves
        /// nothing listening on it.
        /// </summary>
        static int ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static Journal J(string client, DateTime date)
        {
            // Every row has amount 1, so the debtor test compares dates only.
            return new Journal { Client = client, JournalDate = date, Amount = 1 };
        }

        // A head office agreement of the dealer, with its branch copy under the same LayById.
        static LayByAgreement Agreement(DealerInfo dealer, string customer)
        {
            var lba = TestData.Insert(new LayByAgreement { DealerId = dealer.DealerId, CustomerNumber = customer, AgreementNumber = TestData.Unique("AG"), InvoiceNumber = TestData.Unique("IN") });
            using (var branch = new MELVINIXDataContext(BranchDb))
                TestData.InsertInto(branch, new LayByAgreementBranch { LayById = lba.LayById });
            return lba;
        }

        static Journal[] BranchJournals(params string[] clients)
        {
            using (var branch = new MELVINIXDataContext(BranchDb))
                return branch.Journals.Where(j => clients.Contains(j.Client)).OrderBy(j => j.Amount).ToArray();
        }

        static DealerJournal[] DealerJournals(int dealerId)
        {
            using (var fin = new FINDataContext())
                return fin.DealerJournals.Where(x => x.DealerID == dealerId).OrderBy(x => x.ID).ToArray();
        }

        static LayByAgreementBranch BranchAgreement(int layById)
        {
            using (var branch = new MELVINIXDataContext(BranchDb))
                return branch.LayByAgreementBranches.Single(x => x.LayById == layById);
        }

        static LayByAgreement HeadOfficeAgreement(int layById)
        {
            using (var fin = new FINDataContext())
                return fin.LayByAgreements.Single(x => x.LayById == layById);
        }

        [Fact]
        public void GetBranchConnections_DealerRowOrNull()
        {
            var dealer = Dealer();
            var row = clsBranchTransactions.GetBranchConnections(dealer.DealerId);
            Assert.Equal(BranchDb, row.ConnectionString);
            Assert.Equal("NA", row.DNSUrl);
            Assert.Null(clsBranchTransactions.GetBranchConnections(-1));
        }

        [Fact]
        public void GetConnectionString_StoredResolvedClosedAndUnknown()
        {
            // A stored string with DNSUrl "NA" and a listening port comes back unchanged, with the
            // flag true.
            Assert.Equal(BranchDb, clsBranchTransactions.GetConnectionString(Dealer().DealerId, out bool up));
            Assert.True(up);

            // A DNSUrl other than NA puts the resolved address in place of the stored host.
            string elsewhere = BranchDb.Replace("Data Source=127.0.0.1,", "Data Source=branch-h6.invalid,");
            Assert.Equal(BranchDb, clsBranchTransactions.GetConnectionString(Dealer(elsewhere, "localhost").DealerId, out up));
            Assert.True(up);
            // A name that does not resolve leaves the stored string as it is.
            Assert.Equal(elsewhere, clsBranchTransactions.GetConnectionString(Dealer(elsewhere, "no-such-host.invalid").DealerId, out up));
            Assert.False(up);

            // The same string with a port nothing listens on is returned as stored, but the flag
            // is false.
            string closed = BranchDb.Replace("," + Port + ";", "," + ClosedPort() + ";");
            Assert.Equal(closed, clsBranchTransactions.GetConnectionString(Dealer(closed).DealerId, out up));
            Assert.False(up);

            // An unknown dealer gives an empty string and false.
            Assert.Equal("", clsBranchTransactions.GetConnectionString(-1, out up));
            Assert.False(up);
        }

        [Fact]
        public void PingHost_OpenAndClosedPorts()
        {
            Assert.True(clsBranchTransactions.PingHost("127.0.0.1", Port));
            Assert.False(clsBranchTransactions.PingHost("127.0.0.1", ClosedPort()));
        }

        [Fact]
        public void GetDebtorsJournals_DealerGetsAllCustomerFromFiveDaysBeforeTheInvoice()
        {
            var dealer = Dealer();
            string client = TestData.Unique("DB");
            var invoiced = new DateTime(2031, 3, 10, 9, 0, 0);
            var lba = TestData.Insert(new LayByAgreement { DealerId = dealer.DealerId, CustomerNumber = client, InvoiceDate = invoiced });
            using (var branch = new MELVINIXDataContext(BranchDb))
                TestData.InsertInto(branch, J(client, invoiced.AddDays(1)), J(client, invoiced.AddDays(-6)), J(client, invoiced.AddDays(-5)), J(TestData.Unique("DB"), invoiced));

            // Passing true returns every journal of the customer, oldest first, and the LayById of
            // 0 does not matter.
            var all = clsBranchTransactions.GetDebtorsJournals(dealer.DealerId, client, true, 0);
            Assert.Equal(new DateTime?[] { invoiced.AddDays(-6), invoiced.AddDays(-5), invoiced.AddDays(1) }, all.Select(j => j.JournalDate));

            // Passing false keeps journals from five days before the agreement's InvoiceDate
            // onward. The one at -6 days is dropped; the one at -5 is kept.
            var recent = clsBranchTransactions.GetDebtorsJournals(dealer.DealerId, client, false, lba.LayById);
            Assert.Equal(new DateTime?[] { invoiced.AddDays(-5), invoiced.AddDays(1) }, recent.Select(j => j.JournalDate));
        }

        [Fact]
        public void GetCreditorsJournals_TheSuppliersOldestFirst()
        {
            var dealer = Dealer();
            string supplier = TestData.Unique("CR");
            using (var branch = new MELVINIXDataContext(BranchDb))
                TestData.InsertInto(branch,
                    new SupplierJournal { Supplier = supplier, JournalDate = new DateTime(2031, 5, 2), Amount = -40 },
                    new SupplierJournal { Supplier = supplier, JournalDate = new DateTime(2031, 5, 1), Amount = 75.25 },
                    new SupplierJournal { Supplier = TestData.Unique("CR"), JournalDate = new DateTime(2031, 5, 1), Amount = 1 });

            var journals = clsBranchTransactions.GetCreditorsJournals(dealer.DealerId, supplier, false);
            // Only the supplier's lines come back, oldest first, so the 1 May amount of 75.25
            // precedes the 2 May -40.
            Assert.Equal(new double?[] { 75.25, -40 }, journals.Select(j => j.Amount));
        }

        [Fact]
        public void CreateBranchBonusJournals_PostsBranchAndHeadOfficeAndSettles()
        {
            PubClass.UserName = "h6clerk";
            var dealer = Dealer();
            // The padding and lower case show the customer number is upper-cased and trimmed
            // before posting.
            var lba = Agreement(dealer, " c" + TestData.Unique("") + " ");
            string customer = lba.CustomerNumber.ToUpper().Trim();

            // The bonus fits SpecialDiscount + Moolah + Discount − CapitalOutstanding: 100 + 50 +
            // 30 − 80 = 100. That is the amount journalled and stored at head office.
            clsBranchTransactions.CreateBranchBonusJournals(dealer.DealerId, lba, new LayBySettlement { SpecialDiscount = 100, Moolah = 50, Discount = 30, CapitalOutstanding = 80 });

            var journals = BranchJournals(customer, dealer.DealerPFLBDebtorCode);
            Assert.Equal(new[] { customer, dealer.DealerPFLBDebtorCode }, journals.Select(j => j.Client));
            // The customer line is debited -100 and the dealer debtor code credited 100.
            Assert.Equal(new double?[] { -100, 100 }, journals.Select(j => j.Amount));
            // The customer line references the agreement; the dealer line references the invoice
            // and gets "invoice/agreement" as RefInv.
            Assert.Equal(new[] { lba.AgreementNumber, lba.InvoiceNumber }, journals.Select(j => j.Reference));
            Assert.Equal(new[] { lba.InvoiceNumber, lba.InvoiceNumber + "/" + lba.AgreementNumber }, journals.Select(j => j.RefInv));
            Assert.All(journals, j => Assert.Equal(("LBBonus", "PFLayBy", "PFL", 0.0, true), (j.JournalDesc, j.Reason, j.ByUser, j.Balance.Value, j.Posted)));

            var dj = DealerJournals(dealer.DealerId);
            // Head office credits the bonus and the outstanding capital as separate journals,
            // recorded under PubClass.UserName.
            Assert.Equal(new[] { ("Lay-by Bonus", 100.0), ("Outstanding Amount", 80.0) }, dj.Select(x => (x.JournalType, x.Credit)));
            Assert.All(dj, x => Assert.Equal((lba.LayById, lba.AgreementNumber, "h6clerk", 0.0), (x.LayByID, x.Reference, x.ByUser, x.Debit)));

            var head = HeadOfficeAgreement(lba.LayById);
            // The head office row is settled: status 13, Moolah payment method "BT" and settlement
            // amount 0.
            Assert.Equal((100m, 30m, 0m, 13, "BT"), (head.BonusAmount, head.DiscountAmount, head.SettlementAmount, head.LayByStatusId, head.WMMoolahPaymentMethod));
            Assert.True(head.BonusCreditToClient && head.TransSettled && head.TransItemReleased && head.WMMoolahPaid);
            Assert.Equal(DateTime.Today, head.TransSettleDate.Date);

            // The branch copy gets the bonus before the outstanding capital is taken off.
            var branch = BranchAgreement(lba.LayById);
            // 180 is the bonus of 100 plus the capital of 80.
            Assert.Equal((180m, 30m), (branch.BonusAmount, branch.DiscountAmount));
            Assert.True(branch.BonusCreditToClient && branch.TransSettled && branch.TransItemReleased);
            Assert.Equal(DateTime.Today, branch.TransItemReleaseDate);
        }

        [Fact]
        public void CreateBranchBonusJournals_NoBonusStillSettlesWithoutJournals()
        {
            PubClass.UserName = "h6clerk";
            var dealer = Dealer();
            var lba = Agreement(dealer, TestData.Unique("C"));

            // The same formula gives 10 + 5 + 5 − 50 = −30. Since that is not positive, no
            // journals are posted, yet the agreement still settles.
            clsBranchTransactions.CreateBranchBonusJournals(dealer.DealerId, lba, new LayBySettlement { SpecialDiscount = 10, Moolah = 5, Discount = 5, CapitalOutstanding = 50 });

            Assert.Empty(BranchJournals(lba.CustomerNumber, dealer.DealerPFLBDebtorCode));
            Assert.Empty(DealerJournals(dealer.DealerId));
            var head = HeadOfficeAgreement(lba.LayById);
            Assert.Equal(-30m, head.BonusAmount);
            Assert.True(head.TransSettled);
            // The branch bonus is −30 + 50 = 20.
            Assert.Equal(20m, BranchAgreement(lba.LayById).BonusAmount);
        }

        [Fact]
        public void CreateAdditionalBranchBonusJournals_PostsTheTopUpAndStoresTheTotal()
        {
            PubClass.UserName = "h6clerk";
            var dealer = Dealer();
            var lba = Agreement(dealer, TestData.Unique("C"));

            // 25.004 is the top-up to post and 125.556 the new bonus total.
            clsBranchTransactions.CreateAdditionalBranchBonusJournals(dealer.DealerId, lba, 25.004, 125.556);

            // Branch amounts are rounded to two places, so 25.004 becomes 25.
            Assert.Equal(new double?[] { -25, 25 }, BranchJournals(lba.CustomerNumber, dealer.DealerPFLBDebtorCode).Select(j => j.Amount));
            // The head office journal keeps the unrounded 25.004.
            Assert.Equal(new[] { ("Lay-by Bonus", 25.004, "h6clerk") }, DealerJournals(dealer.DealerId).Select(x => (x.JournalType, x.Credit, x.ByUser)));
            Assert.Equal(125.556m, HeadOfficeAgreement(lba.LayById).BonusAmount);
            // The branch total is rounded to 125.56, while head office keeps 125.556.
            Assert.Equal(125.56m, BranchAgreement(lba.LayById).BonusAmount);

            // A second top-up of the same amount is posted at the branch too.
            clsBranchTransactions.CreateAdditionalBranchBonusJournals(dealer.DealerId, lba, 25.004, 150.56);
            Assert.Equal(new double?[] { -25, -25, 25, 25 }, BranchJournals(lba.CustomerNumber, dealer.DealerPFLBDebtorCode).Select(j => j.Amount));
            Assert.Equal(2, DealerJournals(dealer.DealerId).Length);

            // No top-up: only the totals change.
            clsBranchTransactions.CreateAdditionalBranchBonusJournals(dealer.DealerId, lba, 0, 90);
            // A zero top-up posts no journal at either end.
            Assert.Equal(2, DealerJournals(dealer.DealerId).Length);
            Assert.Equal((90m, 90m), (HeadOfficeAgreement(lba.LayById).BonusAmount, BranchAgreement(lba.LayById).BonusAmount));
        }

        [Fact]
        public void InsertCustJournal_SkipsDuplicatesAndPassesFailuresOn()
        {
            var dealer = Dealer();
            string client = TestData.Unique("IC"), reference = TestData.Unique("R");
            var when = new DateTime(2031, 7, 1);
            Assert.False(clsBranchTransactions.IsCustomerJournal(dealer.DealerId, client, reference, -12.5, "INV", "LBBonus", when));

            // The duplicate check compares client, reference, amount, invoice, description and
            // date. The second, identical call therefore adds nothing.
            clsBranchTransactions.InsertCustJournal(dealer.DealerId, client, when, "LBBonus", reference, -12.5, "INV", "PFLayBy", 2, "PFL", true);
            clsBranchTransactions.InsertCustJournal(dealer.DealerId, client, when, "LBBonus", reference, -12.5, "INV", "PFLayBy", 2, "PFL", true);
            // Differing by one cent, this call adds a second row.
            clsBranchTransactions.InsertCustJournal(dealer.DealerId, client, when, "LBBonus", reference, -12.51, "INV", "PFLayBy", 2, "PFL", true);
            // The exception raised while reading the port is not caught.
            Assert.Throws<IndexOutOfRangeException>(() => clsBranchTransactions.InsertCustJournal(NoPortDealer().DealerId, client, when, "LBBonus", reference, -99, "INV", "PFLayBy", 0, "PFL", true));

            var rows = BranchJournals(client);
            Assert.Equal(new double?[] { -12.51, -12.5 }, rows.Select(j => j.Amount));
            // rows[1] is the -12.5 line. The 2 lands in IntAmount and the final true in
            // CreatedByUser.
            Assert.Equal((when, 2.0, true), (rows[1].JournalDate.Value, rows[1].IntAmount.Value, rows[1].CreatedByUser));
            // The client is trimmed before matching, and the invoice and the date must both agree.
            Assert.True(clsBranchTransactions.IsCustomerJournal(dealer.DealerId, " " + client + " ", reference, -12.5, "INV", "LBBonus", when));
            Assert.False(clsBranchTransactions.IsCustomerJournal(dealer.DealerId, client, reference, -12.5, "INV2", "LBBonus", when));
            Assert.False(clsBranchTransactions.IsCustomerJournal(dealer.DealerId, client, reference, -12.5, "INV", "LBBonus", when.AddDays(1)));
        }

        [Fact]
        public void UpdateBranchAgreement_RoundsAndNeedsTheBranchRow()
        {
            var dealer = Dealer();
            var lba = Agreement(dealer, TestData.Unique("C"));

            // 12.346 rounds to 12.35 and 40.004 to 40.
            clsBranchTransactions.UpdateBranchAgreement(dealer.DealerId, lba.LayById, 12.346, 40.004);
            var branch = BranchAgreement(lba.LayById);
            Assert.Equal((12.35m, 40m), (branch.DiscountAmount, branch.BonusAmount));
            Assert.True(branch.TransSettled && branch.BonusCreditToClient && branch.TransItemReleased);

            // Only the bonus changes, with 55.555555 rounding to 55.56.
            clsBranchTransactions.UpdateBranchAgreementAdditionalBonus(dealer.DealerId, lba.LayById, 55.555555);
            Assert.Equal((12.35m, 55.56m), (BranchAgreement(lba.LayById).DiscountAmount, BranchAgreement(lba.LayById).BonusAmount));

            // With no branch row for the LayById, a NullReferenceException reaches the caller.
            Assert.Throws<NullReferenceException>(() => clsBranchTransactions.UpdateBranchAgreement(dealer.DealerId, -1, 1, 1));
            Assert.Throws<NullReferenceException>(() => clsBranchTransactions.UpdateBranchAgreementAdditionalBonus(dealer.DealerId, -1, 1));
        }

        [Fact]
        public void GetFirearmStatus_FoundNotFoundAndUnlinked()
        {
            var dealer = Dealer();
            string invoice = TestData.Unique("FI"), serial = TestData.Unique("SN");
            using (var branch = new MELVINIXDataContext(BranchDb))
                TestData.InsertInto(branch,
                    new InvoiceSerial { InvoiceNumber = invoice, SerialNumber = serial, FARegID = 7 },
                    new InvoiceSerial { InvoiceNumber = invoice, SerialNumber = serial + "X", FARegID = 7 },
                    new InventorySerialNumber { SerialNumber = serial, FARegID = 7, Objectnumber = "OBJ-H6" });

            // The serial number is matched without regard to case.
            var found = clsBranchTransactions.GetFirearmStatus(dealer.DealerId, invoice, serial.ToLowerInvariant());
            Assert.Equal((serial, "OBJ-H6"), (found.SerialNumber, found.Objectnumber));

            // An invoice with no lines gives an empty object rather than null, with ISID 0 and a
            // null serial.
            var none = clsBranchTransactions.GetFirearmStatus(dealer.DealerId, invoice + "Z", serial);
            Assert.Equal((0, (string)null), (none.ISID, none.SerialNumber));
            Assert.Throws<IndexOutOfRangeException>(() => clsBranchTransactions.GetFirearmStatus(NoPortDealer().DealerId, invoice, serial));

            // An invoice serial with no matching inventory row gives null.
            Assert.Null(clsBranchTransactions.GetFirearmStatus(dealer.DealerId, invoice, serial + "X"));
        }
    }
}
