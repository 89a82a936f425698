/*
 * Tests of the dealer payment and reconciliation jobs of clsDealerPayments against the SQL Server
 * stand-in, on rows each test inserts (dealer, branch and recon ids no other row uses).
 * GetAgreementsToRecon also asks the lay-by finance service stand-in for each agreement's
 * settlement, so its agreement is the one with LayById 1001, which the stand-in's data holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FinDataLib;
using FinDataLib.Classes;
using Xunit;
using static FinDataLib.Classes.clsDealerPayments;

namespace FinAdmin.Tests
{
    [Collection("LayByService")]
    public class PaymentTests
    {
        /// <summary>
        /// Builds a payment whose ReconBalance starts equal to its amount, lets the optional
        /// callback override any field before the row is written, and returns what TestData.Insert
        /// hands back, whose ID the tests compare against.
        /// </summary>
        static LayByPayment Pay(int dealer, int layBy, DateTime date, double amount, Action<LayByPayment> set = null)
        {
            var p = new LayByPayment { DealerID = dealer, LayByID = layBy, PaymentDate = date, PaymentAmount = amount, ReconBalance = amount };
            set?.Invoke(p);
            return TestData.Insert(p);
        }

        [Fact]
        public void LayByPaymentsByFilterAndBranchInPaymentDateOrder()
        {
            // Two fresh keys: the row under other shows whether the all-dealers flag widens the
            // query beyond dealer.
            int dealer = TestData.Key(), other = TestData.Key();
            // Each payment gets its own January day, so the All result can be checked for
            // payment-date order.
            Func<int, Action<LayByPayment>, LayByPayment> pay = (day, set) => Pay(dealer, 0, new DateTime(2022, 1, day), 10, set);
            var processed = pay(6, p => { p.ReconPosted = true; p.ReconBranchProcessed = true; });
            var pending = pay(5, p => p.ReconPosted = true);
            var voided = pay(4, p => { p.PaymentVoid = true; p.Mapped = true; });
            var mapped = pay(3, p => p.Mapped = true);
            var branchOnly = pay(2, p => p.ReconBranchProcessed = true);   // in none of the three stages
            var open = pay(1, null);
            var elsewhere = Pay(other, 0, new DateTime(2022, 1, 7), 10);

            // The extra DealerID filter keeps rows of other tests out of the comparison when the
            // second argument lets the query return every dealer.
            Func<BSFilter, bool, int[]> ids = (filter, all) => GetLayByPayments(filter, all, dealer).Where(p => p.DealerID == dealer || p.DealerID == other).Select(p => p.ID).ToArray();
            // Each stage filter is expected to give exactly one row: the void flag wins over
            // Mapped, and ReconBranchProcessed counts only together with ReconPosted.
            Assert.Equal(new[] { open.ID }, ids(BSFilter.Unmapped, false));
            Assert.Equal(new[] { mapped.ID }, ids(BSFilter.Mapped, false));
            Assert.Equal(new[] { voided.ID }, ids(BSFilter.Voided, false));
            Assert.Equal(new[] { pending.ID }, ids(BSFilter.PendingRecon, false));
            Assert.Equal(new[] { processed.ID }, ids(BSFilter.ReconProcessed, false));
            // All returns every row of the dealer in ascending payment date, days 1 to 6,
            // including branchOnly, which no stage filter picks.
            Assert.Equal(new[] { open, branchOnly, mapped, voided, pending, processed }.Select(p => p.ID), ids(BSFilter.All, false));
            // With the second argument true the dealer no longer limits the result, so the other
            // dealer's unmapped row follows open, dated the 7th against the 1st.
            Assert.Equal(new[] { open.ID, elsewhere.ID }, ids(BSFilter.Unmapped, true));
            // A filter value outside the enum gives an empty result, not an exception.
            Assert.Empty(GetLayByPayments((BSFilter)99, false, dealer));
        }

        [Fact]
        public void LayByPaymentsReportTakesDealerAndCustomerFromTheAgreement()
        {
            var dealer = FinRows.Dealer();
            var client = TestData.Insert(new ClientUser { FirstName = "Anna", LastName = "Kruger" });
            var lba = FinRows.Agreement(dealer.DealerId, 7, a => a.ClientUserID = client.ClientUserID);
            Pay(dealer.DealerId, lba.LayById, new DateTime(2022, 2, 3), 150.25);

            // The report row joins the payment to its agreement, so dealer, agreement and customer
            // numbers and the client's name come from those rows, while amount and date come from
            // the payment.
            var row = Assert.Single(GetLayByPaymentsReport(GetLayByPayments(BSFilter.All, false, dealer.DealerId)));
            Assert.Equal(dealer.TradingName, row.Dealer);
            Assert.Equal(lba.AgreementNumber, row.AgreementNumber);
            Assert.Equal(lba.CustomerNumber, row.CustomerNumber);
            // The name is expected as last name, space, comma, space, first name.
            Assert.Equal("Kruger , Anna", row.CustName);
            Assert.Equal(150.25, row.PaymentAmount);
            Assert.Equal(new DateTime(2022, 2, 3), row.PaymentDate);
        }

        [Fact]
        public void PaymentReconsListOpenPaymentsAndGiveEachBankLineOnce()
        {
            // The branch key is also the dealer id of the agreement and payments, which is how
            // GetPaymentRecons(branch) selects them.
            int branch = TestData.Key();
            double amount = FinRows.Amount();
            var date = new DateTime(2022, 3, 1);
            var lba = FinRows.Agreement(branch, 7);
            Func<Action<LayByPayment>, LayByPayment> pay = set => Pay(branch, lba.LayById, date, amount, set);
            var first = pay(null);
            var voidSplit = pay(p => { p.PaymentVoid = true; p.Split = true; });
            var second = pay(p => p.ReconBalance = 40);
            // Of the payments from here on, none is expected back: a zero ReconBalance,
            // ReconPosted, Mapped, a plain void and a void split already tied to a bank line each
            // exclude a row, as does the agreement in status 10.
            pay(p => p.ReconBalance = 0);
            pay(p => p.ReconPosted = true);
            pay(p => p.Mapped = true);
            pay(p => p.PaymentVoid = true);
            pay(p => { p.PaymentVoid = true; p.Split = true; p.BankStatementID = 5; });
            Pay(branch, FinRows.Agreement(branch, 10).LayById, date, amount);   // cancelled lay-by
            // Both lines carry the same description, date and credit amount, so only the
            // one-line-per-payment rule tells them apart.
            var lines = new[] { FinRows.Line("DEP LB" + lba.LayById, date, 0, amount), FinRows.Line("DEP LB" + lba.LayById, date, 0, amount) };

            var recons = GetPaymentRecons(branch);
            // The void split comes first; the two ordinary payments follow in an order the test
            // does not fix, hence the OrderBy.
            Assert.Equal(voidSplit.ID, recons[0].ID);
            Assert.Equal(new[] { first.ID, second.ID }, recons.Skip(1).Select(r => r.ID).OrderBy(i => i));
            // Two matching lines for three payments: the first two take one each, the third none.
            Assert.Equal(lines.Select(l => l.ID), recons.Take(2).Select(r => r.BankStatementID).OrderBy(i => i));
            // PossibleMap follows whether a bank line was handed out, so the third row has false
            // and BankStatementID 0.
            Assert.Equal(new[] { true, true, false }, recons.Select(r => r.PossibleMap));
            Assert.Equal(0, recons[2].BankStatementID);
            var secondRow = recons.Single(r => r.ID == second.ID);
            // With ReconBalance set to 40, both Balance and ReconBalance read 40 while
            // PaymentAmount keeps the full amount, compared to 2 decimal places.
            Assert.Equal(40, secondRow.Balance);
            Assert.Equal(40, secondRow.ReconBalance);
            Assert.Equal(amount, secondRow.PaymentAmount, 2);
            // No row comes back preselected.
            Assert.All(recons, r => Assert.False(r.Selected));
        }

        [Fact]
        public void PostedPaymentsAndNonPaymentsOfARecon()
        {
            // recon and recon + 1 both belong to this test; the recon + 1 rows check that the
            // posted queries match the recon id exactly.
            int recon = TestData.Key();
            var dealer = FinRows.Dealer();
            var lba = FinRows.Agreement(dealer.DealerId, 7, a => { a.FirstInstallmentDate = new DateTime(2022, 4, 25); a.InstalmentMethod = 1; a.Terms = 6; a.CreateDate = new DateTime(2022, 4, 1); a.Value = 5400; });
            var voided = Pay(dealer.DealerId, lba.LayById, new DateTime(2022, 5, 2), 300, p => { p.ReconID = recon; p.PaymentVoid = true; p.Mapped = true; p.ReconBalance = 120; });
            Pay(dealer.DealerId, lba.LayById, new DateTime(2022, 5, 2), 300, p => p.ReconID = recon + 1);
            TestData.Insert(new LayByNonPayment { NonPaymentReconID = recon, DealerID = dealer.DealerId, LayByID = lba.LayById, CustomerNumber = "C77", Balance = 700, TotalPaid = 200, TermsPaid = 2, ReconBalance = 50, DaysSinceLastPayment = 40 },
                new LayByNonPayment { NonPaymentReconID = recon + 1, DealerID = dealer.DealerId, LayByID = lba.LayById });

            // A posted payment is returned even when void, with Balance taken from ReconBalance
            // (120, not the 300 paid), Selected set and PossibleMap clear.
            var p1 = Assert.Single(GetPaymentsPosted(recon));
            Assert.Equal(voided.ID, p1.ID);
            Assert.Equal(120, p1.Balance);
            Assert.True(p1.Selected);
            Assert.False(p1.PossibleMap);

            var n = Assert.Single(GetNonPaymentsPosted(recon));
            // The agreement number is LB followed by the LayById, the branch is the dealer's
            // trading name and PaymentMethod is InstalmentMethod 1 as text; terms, dates and value
            // come from the agreement, balances and customer number from the non-payment row.
            Assert.Equal("LB" + lba.LayById, n.AgreementNumber);
            Assert.Equal(dealer.TradingName, n.Branch);
            Assert.Equal("1", n.PaymentMethod);
            Assert.Equal(6, n.Terms);
            Assert.Equal(new DateTime(2022, 4, 25), n.FirstPaymentDate);
            Assert.Equal(new DateTime(2022, 4, 1), n.TransactionDate);
            Assert.Equal(5400, n.Value);
            Assert.Equal(700, n.Balance);
            Assert.Equal(50, n.ReconBalance);
            Assert.Equal("C77", n.CustomerNumber);
            // BranchPaid is expected true even though the inserted row never sets it.
            Assert.True(n.BranchPaid && n.Selected);
        }

        [Fact]
        public async Task AgreementsToReconCarrySettlementAndDebitLineAndPostedOnesComeFromJournals()
        {
            // Set up first because GetAgreementsToRecon asks the service for a settlement while
            // building each row.
            FinRows.ServiceConfig();
            var dealer = FinRows.Dealer();
            double amount = FinRows.Amount();
            var created = new DateTime(2023, 6, 1);
            // Agreement 1001 is in status 7 and unpaid, so it qualifies; the paid agreement and
            // the status 12 one after it must be left out, leaving a single row.
            FinRows.ServiceAgreement(1001, a => { a.DealerId = dealer.DealerId; a.LayByStatusId = 7; a.DealerAmountPaid = false; a.DealerAmountPayable = (decimal)amount; a.CreateDate = created; a.Terms = 6; });
            FinRows.Agreement(dealer.DealerId, 7, a => a.DealerAmountPaid = true);
            FinRows.Agreement(dealer.DealerId, 12);
            // A debit line naming the dealer's code, two days after the agreement date, is
            // expected to be matched to that row with PossibleMap set.
            var line = FinRows.Line("PAYOUT " + dealer.FADealerCode, created.AddDays(2), amount, 0);

            var row = Assert.Single(await GetAgreementsToRecon(dealer.DealerId));
            Assert.Equal(1001, row.LayById);
            Assert.Equal("Active", row.ContractStatus);
            Assert.Equal(amount, row.DealerAmount, 2);
            Assert.Equal(6, row.Terms);
            Assert.Equal(created, row.TransactionDate);
            Assert.Equal(line.ID, row.BankStatementID);
            Assert.True(row.PossibleMap);
            // The stand-in's settlement of 1001.
            Assert.Equal(6300, row.PaymentsReceived);
            // These equal the service's settlement for 1001: CapitalOutstanding 4500 as
            // outstanding, Moolah 6300 as received.
            Assert.Equal(4500, row.PaymentsOutstanding);
            Assert.Equal(3, row.TermsPaid);

            int recon = TestData.Key();
            // Status 13 reads as Released; the posted query finds this agreement through the
            // journals carrying the recon id.
            var released = FinRows.Agreement(dealer.DealerId, 13, a => { a.DealerAmountPayable = 800; a.Terms = 3; a.CreateDate = created; });
            // This journal carries an unrelated dealer key, yet a single row comes back whose
            // DealerID is the dealer on the agreement and bonus journal.
            FinRows.Journal(TestData.Key(), "Lay-by Agreement", j => { j.ReconID = recon; j.LayByID = released.LayById; });
            FinRows.Journal(dealer.DealerId, "Lay-by Bonus", j => { j.ReconID = recon; j.LayByID = released.LayById; });
            var posted = Assert.Single(await GetAgreementsPosted(recon));
            Assert.Equal(released.LayById, posted.LayById);
            Assert.Equal(dealer.DealerId, posted.DealerID);
            Assert.Equal("Released", posted.ContractStatus);
            Assert.Equal(800, posted.DealerAmount);
            Assert.True(posted.Selected);
            // The posted row is expected with PaymentsReceived 0, unlike the to-recon row above.
            Assert.Equal(0, posted.PaymentsReceived);
        }

        [Fact]
        public async Task BonussesToReconAndPostedWithTheDealerPaidFlag()
        {
            int dealer = TestData.Key(), recon = TestData.Key();
            var paid = FinRows.Agreement(dealer, 7, a => a.DealerAmountPaid = true);
            var later = FinRows.Journal(dealer, "Lay-by Bonus", j => { j.LayByID = paid.LayById; j.JournalDate = new DateTime(2023, 2, 1); j.Credit = 55; });
            var earlier = FinRows.Journal(dealer, "Lay-by Bonus", j => { j.LayByID = TestData.Key(); j.JournalDate = new DateTime(2023, 1, 1); j.Credit = 35; });
            // ReconPosted alone keeps this bonus out of the to-recon list, and without BonusPosted
            // or a recon id it is not in the posted list either.
            FinRows.Journal(dealer, "Lay-by Bonus", j => j.ReconPosted = true);
            var inRecon = FinRows.Journal(dealer, "Lay-by Bonus", j => { j.ReconPosted = true; j.BonusPosted = true; j.ReconID = recon; j.LayByID = paid.LayById; });
            // A non-bonus journal in the same recon must not appear among the posted bonuses.
            FinRows.Journal(dealer, "Lay-by Agreement", j => j.ReconID = recon);

            var toRecon = await GetBonussesToRecon(dealer);
            // Bonuses come back in journal-date order, so earlier (January) precedes later
            // although it was inserted second.
            Assert.Equal(new[] { earlier.ID, later.ID }, toRecon.Select(b => b.ID));
            // DealerPaid comes from the agreement named by LayByID; earlier points at a key with
            // no agreement and reads false.
            Assert.Equal(new[] { false, true }, toRecon.Select(b => b.DealerPaid));
            Assert.Equal(new[] { 35.0, 55.0 }, toRecon.Select(b => b.BonusAmount));
            Assert.Equal(new DateTime(2023, 1, 1), toRecon[0].DateReleased);

            var posted = Assert.Single(await GetBonussesPosted(recon));
            Assert.Equal(inRecon.ID, posted.ID);
            Assert.True(posted.DealerPaid);
        }

        [Fact]
        public void IsDealerPaidReadsTheAgreementFlag()
        {
            Assert.True(IsDealerPaid(FinRows.Agreement(0, 7, a => a.DealerAmountPaid = true).LayById));
            Assert.False(IsDealerPaid(FinRows.Agreement(0, 7).LayById));
            Assert.False(IsDealerPaid(TestData.Key()));   // no such agreement
        }

        [Fact]
        public void ContractsPaidNotPaidAndNotInList()
        {
            // Dealer 0 and the lists spanning all agreements mean other rows may appear, so the
            // checks pick by LayById instead of counting.
            var paid = FinRows.Agreement(0, 12, a => { a.DealerAmountPaid = true; a.DealerAmountPayable = 1500; a.DealerPaymentDate = new DateTime(2023, 3, 3); a.CreateDate = new DateTime(2023, 1, 2); });
            var unpaid = FinRows.Agreement(0, 7, a => { a.DealerAmountPayable = 700; a.CreateDate = new DateTime(2023, 1, 5); });

            // Paid holds the status 12 agreement with its amount, payment date, creation date and
            // Settled status; the unpaid list holds the status 7 one, shown as Active.
            var paidList = GetContractsPaid();
            var unpaidList = GetContractsNotPaid();
            var p = Assert.Single(paidList, c => c.LayById == paid.LayById);
            Assert.DoesNotContain(paidList, c => c.LayById == unpaid.LayById);
            Assert.True(p.IsPaid);
            Assert.Equal(1500, p.PaymentAmount);
            Assert.Equal(new DateTime(2023, 3, 3), p.PaymentDate);
            Assert.Equal(new DateTime(2023, 1, 2), p.ContractDate);
            Assert.Equal("Settled", p.Status);
            var u = Assert.Single(unpaidList, c => c.LayById == unpaid.LayById);
            Assert.DoesNotContain(unpaidList, c => c.LayById == paid.LayById);
            Assert.False(u.IsPaid);
            Assert.Equal("Active", u.Status);

            // The B entries missing from A, once each, without their contract date.
            var missing = Assert.Single(GetContractsNotInList(paidList, new List<ContractPayment> { p, u, u }));
            // u appears twice in B yet comes back once, and p, present in A, is dropped; LayById,
            // amount and status are carried over.
            Assert.Equal(unpaid.LayById, missing.LayById);
            Assert.Equal(700, missing.PaymentAmount);
            Assert.Equal("Active", missing.Status);
            Assert.Equal(default(DateTime), missing.ContractDate);
        }

        [Fact]
        public async Task DealerPaymentIsRecordedOnceAndReversed()
        {
            // The new journal's ByUser is expected to be this name.
            PubClass.UserName = "h5tester";
            int dealer = TestData.Key();
            double amount = FinRows.Amount();
            var when = new DateTime(2023, 7, 14, 15, 30, 0);
            // DealerPaymentRef starts as X and is expected to read NA after the reversal.
            var lba = FinRows.Agreement(dealer, 7, a => a.DealerPaymentRef = "X");
            var journal = FinRows.Journal(dealer, "Lay-by Agreement", j => { j.LayByID = lba.LayById; j.Credit = amount; j.PaymentRef = "NA"; });
            // A line dated a day after the payment must not be chosen; only the unmapped line on
            // the payment date qualifies.
            FinRows.Line("PAYOUT", when.Date.AddDays(1), amount, 0);
            FinRows.Line("PAYOUT", when.Date, amount, 0, true); // already mapped: not taken
            var line = FinRows.Line("PAYOUT", when.Date, amount, 0);

            Assert.True(await AddDealerPayment(lba.LayById, when));
            // A second call still returns true but adds no further journal, as the count of two
            // below shows.
            Assert.True(await AddDealerPayment(lba.LayById, when));
            using (var dc = new FINDataContext())
            {
                var js = dc.DealerJournals.Where(j => j.LayByID == lba.LayById).OrderBy(j => j.ID).ToList();
                Assert.Equal(2, js.Count);
                // The original Lay-by Agreement journal is marked posted, tied to the chosen line,
                // and its PaymentRef becomes when.ToString() in the current culture; the second
                // journal is the new debit.
                Assert.True(js[0].Posted);
                Assert.Equal(line.ID, js[0].BankStatementID);
                Assert.Equal(when.ToString(), js[0].PaymentRef);
                Assert.Equal("LB Dealer Payment", js[1].JournalType);
                Assert.Equal(amount, js[1].Debit, 2);
                Assert.Equal(0, js[1].Credit);
                Assert.True(js[1].Paid && js[1].Posted);
                Assert.Equal("LB" + lba.LayById, js[1].Reference);
                Assert.Equal("h5tester", js[1].ByUser);
                Assert.Equal(dealer, js[1].DealerID);
                Assert.Equal(when, js[1].JournalDate);
                Assert.True(dc.LayByAgreements.Single(a => a.LayById == lba.LayById).DealerAmountPaid);
                Assert.True(dc.BankStatements.Single(x => x.ID == line.ID).Mapped);
                // MappingID is forced to 9 so the reversal is seen resetting it to 0 rather than
                // leaving it alone.
                dc.ExecuteCommand("UPDATE BankStatement SET Mapped = 1, MappingID = 9 WHERE ID = {0}", line.ID);
            }

            // Removal drops the added LB Dealer Payment journal, keeps the original, and resets
            // its reference and posted state, the bank line and the agreement's flag and
            // reference.
            Assert.True(await RemoveDealerPayment(lba.LayById));
            using (var dc = new FINDataContext())
            {
                var j = dc.DealerJournals.Single(x => x.LayByID == lba.LayById);
                Assert.Equal(journal.ID, j.ID);
                Assert.Equal("NA", j.PaymentRef);
                Assert.False(j.Posted);
                Assert.Equal(0, j.BankStatementID);
                var l = dc.BankStatements.Single(x => x.ID == line.ID);
                Assert.False(l.Mapped);
                Assert.Equal(0, l.MappingID);
                var a = dc.LayByAgreements.Single(x => x.LayById == lba.LayById);
                Assert.False(a.DealerAmountPaid);
                Assert.Equal("NA", a.DealerPaymentRef);
            }

            // No "Lay-by Agreement" journal: nothing to record or reverse.
            Assert.False(await AddDealerPayment(TestData.Key(), when));
            Assert.False(await RemoveDealerPayment(TestData.Key()));
        }
    }
}
