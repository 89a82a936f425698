/*
 * Tests of the report, dealer journal and bank line jobs of clsFinancials against the SQL Server
 * stand-in, on rows each test inserts. The two month reports add up every agreement in the
 * database, so their tests compare the report before and after inserting their own agreements, in
 * years no other test's rows use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FinDataLib;
using Xunit;

namespace FinAdmin.Tests
{
    /// <summary>Rows shared by FinancialTests, PaymentTests and DealerTests.</summary>
    static class FinRows
    {
        /// <summary>
        /// One generator is shared by every caller. System.Random is not thread-safe, so Amount
        /// locks it while tests in different classes may run at once. Next(0, 9000000) gives 0 to
        /// 8999999, so amounts run from 1000.00 to 90999.99.
        /// </summary>
        static readonly Random Rnd = new Random();

        /// <summary>
        /// An amount with cents no other row is likely to share: one division, so it is the
        /// double nearest the cent amount and survives a Money column unchanged.
        /// </summary>
        public static double Amount() { lock (Rnd) return (100000 + Rnd.Next(0, 9000000)) / 100.0; }

        /// <summary>
        /// Every text field is made unique, so tests can find their dealer by trading name, or by
        /// FADealerCode inside a bank line description.
        /// </summary>
        public static DealerInfo Dealer()
        {
            return TestData.Insert(new DealerInfo { TradingName = TestData.Unique("Dealer "), FADealerCode = TestData.Unique("FA"), Email = TestData.Unique("d") + "@example.com", DealerPFLBDebtorCode = TestData.Unique("DB"), DealerPFLBCreditorCode = TestData.Unique("CR") });
        }

        /// <summary>
        /// The unique numbers are set first and set runs before the insert. So set can override
        /// them, as the statement test does with AgreementNumber, and the stored row holds its
        /// changes.
        /// </summary>
        public static LayByAgreement Agreement(int dealerId, int status, Action<LayByAgreement> set = null)
        {
            var a = new LayByAgreement { DealerId = dealerId, LayByStatusId = status, AgreementNumber = TestData.Unique("AG"), InvoiceNumber = TestData.Unique("IN"), CustomerNumber = TestData.Unique("CU") };
            set?.Invoke(a);
            return TestData.Insert(a);
        }

        /// <summary>
        /// As in Agreement, set runs before the insert, so the inserted row holds its changes.
        /// </summary>
        public static DealerJournal Journal(int dealerId, string type, Action<DealerJournal> set = null)
        {
            var j = new DealerJournal { DealerID = dealerId, JournalType = type };
            set?.Invoke(j);
            return TestData.Insert(j);
        }

        /// <summary>
        /// TransactionID is unique per line. Mapped defaults to false, and the searches below leave
        /// mapped lines out.
        /// </summary>
        public static BankStatement Line(string description, DateTime date, double debit, double credit, bool mapped = false)
        {
            return TestData.Insert(new BankStatement { TransactionDescription = description, TransactionDate = date, Debit = debit, Credit = credit, Mapped = mapped, TransactionID = TestData.Unique("T") });
        }

        /// <summary>The service jobs send the first LBConfigs row's API key: have one.</summary>
        public static void ServiceConfig()
        {
            // The insert happens only into an empty table, so an existing first row and its key
            // stay as they are.
            using (var dc = new FINDataContext())
                if (!dc.LBConfigs.Any())
                    TestData.InsertInto(dc, new LBConfig { APIKey = "test-api-key" });
        }

        /// <summary>
        /// The agreement with one of the LayByIds the service stand-in's data holds (1001, 2001),
        /// made if missing by copying a new agreement into that id under IDENTITY_INSERT, then
        /// changed by set.
        /// </summary>
        public static LayByAgreement ServiceAgreement(int layById, Action<LayByAgreement> set)
        {
            using (var dc = new FINDataContext())
            {
                // The row is created only once. Later calls, including those from earlier runs,
                // find it and only apply set, so callers must set every field they rely on.
                if (!dc.LayByAgreements.Any(x => x.LayById == layById))
                {
                    // A normal insert fills in the required unique numbers and gets an identity
                    // id, with dealer 0 and status 0. That row is then moved to the wanted id.
                    int copy = Agreement(0, 0).LayById;
                    // The column list comes from the LINQ to SQL mapping: persistent members that
                    // are neither database-generated nor associations, each in brackets. The
                    // identity LayById is therefore left out here and named explicitly in the
                    // INSERT.
                    string cols = string.Join(", ", dc.Mapping.GetTable(typeof(LayByAgreement)).RowType.PersistentDataMembers.Where(m => !m.IsDbGenerated && !m.IsAssociation).Select(m => "[" + m.MappedName + "]"));
                    // One command turns IDENTITY_INSERT on, copies the row under layById, turns it
                    // back off and deletes the temporary row. ExecuteCommand passes {0} and {1} as
                    // parameters.
                    dc.ExecuteCommand("SET IDENTITY_INSERT LayByAgreement ON; INSERT INTO LayByAgreement ([LayById], " + cols + ") SELECT {0}, " + cols
                        + " FROM LayByAgreement WHERE LayById = {1}; SET IDENTITY_INSERT LayByAgreement OFF; DELETE FROM LayByAgreement WHERE LayById = {1}", layById, copy);
                }
                // The row is loaded in this context so that SubmitChanges below writes the changes
                // set makes.
                var a = dc.LayByAgreements.Single(x => x.LayById == layById);
                set(a);
                dc.SubmitChanges();
                return a;
            }
        }
    }

    public class FinancialTests
    {
        /// <summary>
        /// From 15 Mar 1991, the first window runs to the end of March and the second covers all of
        /// April. Total Repay adds TotalCostInclMarkup and Dealer Payment subtracts
        /// DealerAmountPayable per window. M2 is 500 + 9000 = 9500 repay and -(300 + 9000) = -9300
        /// dealer, and the total of 10500 is M1 plus M2.
        /// </summary>
        [Fact]
        public void MonthlyTurnoverCountsRepayAndDealerPayoutInTheCreateDateWindow()
        {
            var from = new DateTime(1991, 3, 15);
            // The report sums every agreement in the database, so only the change between before
            // and after is checked.
            var before = clsFinancials.GetMonthlyTurnover(from);
            Action<DateTime, int, decimal, decimal> add = (created, status, repay, dealer) =>
                FinRows.Agreement(0, status, a => { a.CreateDate = created; a.TotalCostInclMarkup = repay; a.DealerAmountPayable = dealer; });
            add(new DateTime(1991, 3, 20, 10, 0, 0), 7, 1000, 600);
            add(new DateTime(1991, 4, 30, 23, 30, 0), 7, 500, 300);   // last window minute
            add(new DateTime(1991, 3, 20), 10, 7000, 7000);          // cancelled: left out
            add(new DateTime(1991, 4, 5), 7, 9000, 9000);            // later windows start on the 1st
            var after = clsFinancials.GetMonthlyTurnover(from);

            Assert.Equal(new[] { "Total Repay", "Dealer Payment" }, after.Select(r => r.Description));
            // This is the difference in one column of one row between the two reports. The asserts
            // compare it to two decimal places.
            Func<Func<clsFinancials.CashFlowTransaction, double>, int, double> delta = (m, row) => m(after[row]) - m(before[row]);
            Assert.Equal(1000, delta(r => r.AmountM1, 0), 2);
            Assert.Equal(9500, delta(r => r.AmountM2, 0), 2);
            Assert.Equal(0, delta(r => r.AmountM3, 0), 2);
            Assert.Equal(10500, delta(r => r.AmountMTotal, 0), 2);
            Assert.Equal(-600, delta(r => r.AmountM1, 1), 2);
            Assert.Equal(-9300, delta(r => r.AmountM2, 1), 2);
            Assert.Equal(-9900, delta(r => r.AmountMTotal, 1), 2);
        }

        [Fact]
        public void CashFlowCountsInstalmentsWhileRunningAndFeesInTheFinalMonth()
        {
            // First instalment 10 Mar 1992, 3 terms: final date 10 Jun. Instalments count in Mar,
            // Apr and May (not Feb, before the start, nor Jun, which holds the final date); the
            // XFee and loyalty bonus go out in Jun.
            var from = new DateTime(1992, 2, 1);
            // With February as the start, M1 to M5 are Feb to Jun 1992: 250 each in M2 to M4 makes
            // 750, and Jun carries -40 and -15.
            var before = clsFinancials.GetCashFlow(from);
            // The same agreement is inserted with status 7 and with status 10. Every expected
            // figure is that of one agreement (750 monthly, not 1500), so the status 10 copy
            // counts for nothing.
            foreach (var status in new[] { 7, 10 })
                FinRows.Agreement(0, status, a => { a.FirstInstallmentDate = new DateTime(1992, 3, 10); a.Terms = 3; a.InstalmentAmount = 250; a.XFeePayable = 40; a.WMMoolahPayable = 15; });
            var after = clsFinancials.GetCashFlow(from);

            Assert.Equal(new[] { "Monthly Payments", "XFee Payments", "Loyalty Payments" }, after.Select(r => r.Description));
            // Differences are rounded to cents because they come from double sums over the whole
            // table.
            Func<int, double[]> delta = row => new Func<clsFinancials.CashFlowTransaction, double>[] { r => r.AmountM1, r => r.AmountM2, r => r.AmountM3, r => r.AmountM4, r => r.AmountM5, r => r.AmountMTotal }
                .Select(m => Math.Round(m(after[row]) - m(before[row]), 2)).ToArray();
            Assert.Equal(new double[] { 0, 250, 250, 250, 0, 750 }, delta(0));
            Assert.Equal(new double[] { 0, 0, 0, 0, -40, -40 }, delta(1));
            Assert.Equal(new double[] { 0, 0, 0, 0, -15, -15 }, delta(2));
        }

        /// <summary>
        /// Unpaid mode lists this dealer's unpaid Lay-by Agreement journals in insert order and
        /// ignores the payment reference passed. The bonus journal and both paid ones are left out.
        /// Paid mode lists only paid journals whose PaymentRef equals the one given, so PR2 is left
        /// out.
        /// </summary>
        [Fact]
        public void DealerJournalsListUnpaidOrOnePaymentBatchWithTheirAgreement()
        {
            int dealer = TestData.Key();
            // ClientName joins Title, FirstName and LastName with single spaces.
            var client = TestData.Insert(new ClientUser { Title = "Mr", FirstName = "Jan", LastName = "Smit" });
            var lba = FinRows.Agreement(dealer, 7, a => a.ClientUserID = client.ClientUserID);
            var open = FinRows.Journal(dealer, "Lay-by Agreement", j => { j.LayByID = lba.LayById; j.Credit = 900; });
            var paid = FinRows.Journal(dealer, "Lay-by Agreement", j => { j.LayByID = lba.LayById; j.Paid = true; j.PaymentRef = "PR1"; });
            FinRows.Journal(dealer, "Lay-by Agreement", j => { j.Paid = true; j.PaymentRef = "PR2"; });
            FinRows.Journal(dealer, "Lay-by Bonus", j => j.LayByID = lba.LayById);
            // This journal's LayByID points at no agreement, yet it is still listed.
            var orphan = FinRows.Journal(dealer, "Lay-by Agreement", j => j.LayByID = TestData.Key());

            var unpaid = clsFinancials.GetDealerJournals(dealer, false, "PR1");
            Assert.Equal(new[] { open.ID, orphan.ID }, unpaid.Select(j => j.ID));
            // IsDue is true for the journal whose agreement has status 7.
            Assert.True(unpaid[0].IsDue);
            Assert.Equal("Active", unpaid[0].Status);
            Assert.Equal("Mr Jan Smit", unpaid[0].ClientName);
            Assert.Equal(900, unpaid[0].Credit);
            // No agreement: status id 0 reads as New, with no client name.
            Assert.False(unpaid[1].IsDue);
            Assert.Equal("New", unpaid[1].Status);
            Assert.Null(unpaid[1].ClientName);

            Assert.Equal(new[] { paid.ID }, clsFinancials.GetDealerJournals(dealer, true, "PR1").Select(j => j.ID));
        }

        /// <summary>
        /// Each argument pair picks a stage. False and false gives the bonus journal with no flags,
        /// leaving out the ReconPosted one and the Lay-by Agreement journal. True and false with
        /// post id 77 gives the unpaid posted journal, not the one with 78 nor the paid one. True
        /// and true gives the paid one. False and true finds the paid one even though the post id
        /// passed is 0.
        /// </summary>
        [Fact]
        public void DealerBonusJournalsPickTheirStageByTheFlags()
        {
            int dealer = TestData.Key();
            var waiting = FinRows.Journal(dealer, "Lay-by Bonus");
            FinRows.Journal(dealer, "Lay-by Bonus", j => j.ReconPosted = true);
            FinRows.Journal(dealer, "Lay-by Agreement");
            var posted = FinRows.Journal(dealer, "Lay-by Bonus", j => { j.BonusPosted = true; j.BonusPostID = 77; });
            FinRows.Journal(dealer, "Lay-by Bonus", j => { j.BonusPosted = true; j.BonusPostID = 78; });
            var processed = FinRows.Journal(dealer, "Lay-by Bonus", j => { j.BonusPosted = true; j.Paid = true; j.PaymentRef = "BP9"; j.BonusPostID = 77; });

            Func<bool, bool, string, int, int[]> ids = (p, done, r, b) => clsFinancials.GetDealerBonusJournals(dealer, p, done, r, b).Select(j => j.ID).ToArray();
            Assert.Equal(new[] { waiting.ID }, ids(false, false, "", 0));
            Assert.Equal(new[] { posted.ID }, ids(true, false, "BP9", 77));
            Assert.Equal(new[] { processed.ID }, ids(true, true, "BP9", 77));
            Assert.Equal(new[] { processed.ID }, ids(false, true, "BP9", 0));
        }

        [Fact]
        public void BankLineCandidatesMatchDealerCodeOrAgreementAndAmount()
        {
            var dealer = FinRows.Dealer();
            // A random amount makes it unlikely that lines left by other runs or tests share it.
            double amount = FinRows.Amount();
            var from = new DateTime(2020, 5, 1);
            // The dealer is recognised by its unique FADealerCode inside the description.
            string code = "EFT " + dealer.FADealerCode + " PAYOUT";
            var debit = FinRows.Line(code, from.AddDays(9), amount, 0);
            var onFromDate = FinRows.Line(code, from, amount, 0);
            var otherCents = FinRows.Line(code, from.AddDays(9), amount + 0.01, 0);
            FinRows.Line(code, from.AddDays(9), amount, 0, mapped: true);
            FinRows.Line("EFT OTHER DEALER", from.AddDays(9), amount, 0);

            // GetBankStatements returns the dealer's unmapped lines dated on or after the from
            // date, whatever their amount. The mapped line and the other dealer's line drop out.
            // Order is not relied on, so IDs are sorted before comparing.
            var all = clsFinancials.GetBankStatements(dealer.DealerId, from);
            Assert.Equal(new[] { debit.ID, onFromDate.ID, otherCents.ID }, all.Select(b => b.ID).OrderBy(i => i));
            Assert.All(all, b => { Assert.False(b.Selected); Assert.Equal(0, b.DealerJournalref); });
            // Matching the amount to the cent leaves out otherCents. The line dated exactly on the
            // from date is also left out here, although GetBankStatements includes it.
            Assert.Equal(new[] { debit.ID }, clsFinancials.GetBankStatementsDebits(dealer.DealerId, from, amount).Select(b => b.ID));

            int layBy = TestData.Key();
            // A credit is found through "LB" followed by the LayBy id in its description, plus its
            // exact amount. Unlike the debit search, a line on the from date itself is found.
            var credit = FinRows.Line("DEP LB" + layBy + " CLIENT", from, 0, amount);
            FinRows.Line("DEP LB" + layBy + " CLIENT", from, 0, amount, mapped: true);
            FinRows.Line("DEP LB" + layBy + " CLIENT", from, 0, amount - 0.01);
            FinRows.Line("DEP LB" + TestData.Key() + " CLIENT", from, 0, amount);
            var found = clsFinancials.GetBankStatementsCredit(layBy, from, amount);
            Assert.Equal(new[] { credit.ID }, found.Select(b => b.ID));
            Assert.Equal("DEP LB" + layBy + " CLIENT", found[0].TransactionDescription);
            Assert.Equal(amount, found[0].Credit, 2);
        }

        /// <summary>
        /// Lines come back in the order of the journals' BankStatementIDs, each marked Selected.
        /// DealerJournalref is set to the journal's index in the list: b at 0, a at 1.
        /// </summary>
        [Fact]
        public void PaymentBankStatementsAreTheJournalsLinkedLinesInOrder()
        {
            var a = FinRows.Line(TestData.Unique("LINE A "), new DateTime(2021, 1, 4), 120, 0);
            var b = FinRows.Line(TestData.Unique("LINE B "), new DateTime(2021, 1, 5), 0, 80);
            var journals = new List<clsFinancials.DealerJournalPaymentProcess>
            {
                new clsFinancials.DealerJournalPaymentProcess { BankStatementID = b.ID },
                new clsFinancials.DealerJournalPaymentProcess { BankStatementID = a.ID },
            };

            var lines = clsFinancials.GetPaymentBankStatements(journals);
            Assert.Equal(new[] { b.ID, a.ID }, lines.Select(l => l.ID));
            Assert.Equal(new[] { 0, 1 }, lines.Select(l => l.DealerJournalref));
            Assert.All(lines, l => Assert.True(l.Selected));
            Assert.Equal(b.TransactionDescription, lines[0].TransactionDescription);
            Assert.Equal(80, lines[0].Credit);

            // The single-journal overload returns a list holding the one line, with
            // DealerJournalref 1.
            var one = clsFinancials.GetPaymentBankStatements(journals[1]);
            Assert.Equal(a.ID, one.Single().ID);
            Assert.Equal(1, one[0].DealerJournalref);
            Assert.Equal(new DateTime(2021, 1, 4), one[0].TransactionDate);
        }
    }
}
