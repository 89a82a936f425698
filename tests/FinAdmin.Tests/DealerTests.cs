/*
 * Tests of the dealer lookups and journal report (clsDealers), the debit-order list
 * (clsDebitOrders) and the statement mail lists (clsStatements) against the SQL Server stand-in,
 * on rows each test inserts. GetBOMailList also asks the lay-by finance service stand-in for each
 * agreement's settlement, so its agreement is the one with LayById 1001, which the stand-in's data
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FinDataLib;
using Xunit;

namespace FinAdmin.Tests
{
    /// <summary>
    /// Tests that share the xUnit collection named LayByService run one after another, not in
    /// parallel with each other.
    /// </summary>
    [Collection("LayByService")]
    public class DealerTests
    {
        /// <summary>
        /// GetDealerInfo is expected to rewrite AccBalance on every journal of the dealer as a
        /// running total in JournalDate order, with credits adding and debits subtracting. That
        /// gives 100, then 100 - 30 = 70, then 70 + 20.004. The last balance is expected back as
        /// 90, while the credit itself keeps 20.004.
        /// </summary>
        [Fact]
        public void DealerInfoFirstRewritesTheRunningBalanceOfTheDealersJournals()
        {
            var dealer = FinRows.Dealer();
            // The three journals are inserted out of date order, so the order checked below can
            // only come from JournalDate, not from insert order or ID.
            var payout = FinRows.Journal(dealer.DealerId, "LB Dealer Payment", j => { j.JournalDate = new DateTime(2023, 5, 2); j.Debit = 30; });
            var negative = FinRows.Journal(dealer.DealerId, "Lay-by Bonus", j => { j.JournalDate = new DateTime(2023, 5, 3); j.Credit = -20.004; });
            var agreement = FinRows.Journal(dealer.DealerId, "Lay-by Agreement", j => { j.JournalDate = new DateTime(2023, 5, 1); j.Credit = 100; });

            Assert.Equal(dealer.TradingName, clsDealers.GetDealerInfo(dealer.DealerId).TradingName);
            using (var dc = new FINDataContext())
            {
                var js = dc.DealerJournals.Where(x => x.DealerID == dealer.DealerId).OrderBy(x => x.JournalDate).ToList();
                Assert.Equal(new[] { agreement.ID, payout.ID, negative.ID }, js.Select(j => j.ID));
                Assert.Equal(new[] { 100.0, 70.0, 90.0 }, js.Select(j => j.AccBalance));
                Assert.Equal(20.004, js[2].Credit);   // the negative credit is stored made positive
            }
            // An id with no dealer row gives null rather than an exception.
            Assert.Null(clsDealers.GetDealerInfo(TestData.Key()));
        }

        /// <summary>
        /// Each lookup reads one column of the dealer's row. All four return null, not an empty
        /// string, when no row has the id.
        /// </summary>
        [Fact]
        public void DealerFieldLookupsGiveNullForAnUnknownDealer()
        {
            var dealer = FinRows.Dealer();
            Assert.Equal(dealer.TradingName, clsDealers.GetDealerName(dealer.DealerId));
            Assert.Equal(dealer.Email, clsDealers.GetDealerEmail(dealer.DealerId));
            Assert.Equal(dealer.DealerPFLBDebtorCode, clsDealers.GetDealerDebtorsNumber(dealer.DealerId));
            Assert.Equal(dealer.DealerPFLBCreditorCode, clsDealers.GetDealerCreditorNumber(dealer.DealerId));
            int unknown = TestData.Key();
            Assert.Null(clsDealers.GetDealerName(unknown));
            Assert.Null(clsDealers.GetDealerEmail(unknown));
            Assert.Null(clsDealers.GetDealerDebtorsNumber(unknown));
            Assert.Null(clsDealers.GetDealerCreditorNumber(unknown));
        }

        [Fact]
        public void DealerJournalReportCarriesTheAgreementStatus()
        {
            // A bare key serves as the dealer id with no DealerInfo row behind it, and the report
            // does not need one.
            int dealer = TestData.Key();
            var lba = FinRows.Agreement(dealer, (int)clsAgreements.AgreementStatus.AwaitingDebitOrderLoad);
            var journal = FinRows.Journal(dealer, "Lay-by Agreement", j => { j.LayByID = lba.LayById; j.JournalDate = new DateTime(2023, 8, 1); j.Reference = "R1"; j.Credit = 55; j.Debit = 5; j.AccBalance = 50; j.Paid = true; j.PaymentRef = "P1"; j.ByUser = "u1"; });
            // The orphan's LayByID matches no agreement, so its status falls back to New.
            var orphan = FinRows.Journal(dealer, "Lay-by Bonus", j => j.LayByID = TestData.Key());

            // The report gives one row per journal, in the order of the list passed in. The status
            // text is the agreement status enum name with spaces between its words.
            var rows = clsDealers.GetDealerJournalReport(new List<DealerJournal> { journal, orphan });
            Assert.Equal(new[] { "Awaiting Debit Order Load", "New" }, rows.Select(r => r.Status));
            // The remaining fields are copied from the journal unchanged.
            var r0 = rows[0];
            Assert.Equal(new DateTime(2023, 8, 1), r0.JournalDate);
            Assert.Equal("R1", r0.Reference);
            Assert.Equal(55, r0.Credit);
            Assert.Equal(5, r0.Debit);
            Assert.Equal(50, r0.AccBalance);
            Assert.Equal("Lay-by Agreement", r0.JournalType);
            Assert.True(r0.Paid);
            Assert.Equal("P1", r0.PaymentRef);
            Assert.Equal("u1", r0.ByUser);
        }

        /// <summary>
        /// Of the three agreements, only the status 7 one with instalment method 0 yields rows.
        /// Within it, an instalment counts only if its InstDate lies in from..to, both ends
        /// included, and its status matches the filter.
        /// </summary>
        [Fact]
        public void DebitOrderListHoldsTheRangesInstalmentsOfActiveDebitOrderAgreements()
        {
            var from = new DateTime(2023, 9, 1);
            var to = new DateTime(2023, 9, 30);
            // AgreementInstalmentDay is expected to be 25, the day of FirstInstallmentDate.
            // AgreementInstAmount is the agreement's 420, kept apart from the 410.5 received.
            Func<int, int, LayByAgreement> agreement = (status, method) => FinRows.Agreement(0, status, a => { a.InstalmentMethod = method; a.FirstInstallmentDate = new DateTime(2023, 8, 25); a.Terms = 6; a.InstalmentAmount = 420; });
            var debitOrder = agreement(7, 0);
            var bankTransfer = agreement(7, 1);
            var settled = agreement(12, 0);
            // Instalments link to their agreement through Reference holding the AgreementNumber.
            // PromissoryID is built from the instalment number so each row can be told apart.
            Action<LayByAgreement, DateTime, string, int> inst = (a, date, status, n) =>
                TestData.Insert(new BralatroInstallment { Reference = a.AgreementNumber, InstDate = date, InstStatus = status, Installment = n, Amount = 410.5, PromissoryID = "PR" + n });
            // Instalment 2 falls on 30 Sep, the last day of the range, and counts. Instalment 4
            // falls on 1 Oct and must be left out.
            inst(debitOrder, to, "COMPLETED", 2);
            inst(debitOrder, from.AddDays(5), "INCOMPLETE", 3);
            inst(debitOrder, to.AddDays(1), "COMPLETED", 4);
            inst(bankTransfer, from, "COMPLETED", 1);
            inst(settled, from, "COMPLETED", 1);

            // GetDebitOrderList reads the whole table, so its result is cut down to this test's
            // agreements before counting.
            var mine = new[] { debitOrder.AgreementNumber, bankTransfer.AgreementNumber, settled.AgreementNumber };
            Func<clsDebitOrders.DOFilter, clsAgreements.PaymentMethod, List<clsDebitOrders.DebitOrderList>> list = (filter, method) =>
                clsDebitOrders.GetDebitOrderList(from, to, filter, clsDebitOrders.BTFilter.Received, method).Where(d => mine.Contains(d.AgreementNumber)).ToList();
            var row = Assert.Single(list(clsDebitOrders.DOFilter.Completed, clsAgreements.PaymentMethod.DebitOrder));
            Assert.Equal(debitOrder.LayById, row.LayById);
            Assert.Equal(to, row.InstDate);
            Assert.Equal("COMPLETED", row.Status);
            Assert.Equal(2, row.InstNumber);
            Assert.Equal("PR2", row.PromissoryId);
            Assert.Equal(410.5, row.PaymentReceivedAmount);
            Assert.Equal(420, row.AgreementInstAmount);
            Assert.Equal(25, row.AgreementInstalmentDay);
            Assert.Equal(6, row.Terms);
            Assert.Equal(3, Assert.Single(list(clsDebitOrders.DOFilter.Incomplete, clsAgreements.PaymentMethod.DebitOrder)).InstNumber);
            // No instalment has a due status, so the Due filter finds nothing. Asking for bank
            // transfers with the Completed filter also gives nothing, although the method 1
            // agreement has a completed instalment on the from date.
            Assert.Empty(list(clsDebitOrders.DOFilter.Due, clsAgreements.PaymentMethod.DebitOrder));
            Assert.Empty(list(clsDebitOrders.DOFilter.Completed, clsAgreements.PaymentMethod.BankTransfer));
        }

        /// <summary>
        /// Of three instalments on the same day, only one reaches the list: the COMPLETED one whose
        /// reference is the agreement number split after four characters, with " 01" after it. The
        /// CANCELLED one and the one under the second agreement's number drop out.
        /// </summary>
        [Fact]
        public void StatementMailListHoldsOpenDebitOrderInstalmentsWithTheirBalance()
        {
            // GetBOMailList calls the lay-by finance service, which needs the LBConfigs API key
            // row.
            FinRows.ServiceConfig();
            var day = new DateTime(1985, 6, 3);
            string number = TestData.Unique("");   // 8 characters, as the instalment references carry
            var client = TestData.Insert(new ClientUser { Title = "Ms", Initials = "P.K.N", LastName = "Naidoo", EmailName = "pkn@example.com" });
            // ServiceAgreement may reuse an agreement 1001 left by an earlier run, so every field
            // this test depends on is set explicitly.
            FinRows.ServiceAgreement(1001, a => { a.AgreementNumber = number; a.ClientUserID = client.ClientUserID; a.LayByStatusId = 7; a.TransSettled = false; a.TransCancelled = false; a.TransItemReleased = false; });
            var noService = FinRows.Agreement(0, 7, a => a.AgreementNumber = TestData.Unique(""));   // no settlement from the service
            Action<string, string> inst = (reference, status) => TestData.Insert(new BralatroInstallment { Reference = reference, InstDate = day, InstStatus = status, Amount = 2100.456 });
            inst(number.Substring(0, 4) + " " + number.Substring(4) + " 01", "COMPLETED");
            inst(number, "CANCELLED");
            inst(noService.AgreementNumber, "COMPLETED");

            // The result is filtered to the two agreement numbers because the list covers every
            // agreement with instalments in the range.
            var mail = clsStatements.GetBOMailList(day, day).Where(m => m.AgreementNumber == number || m.AgreementNumber == noService.AgreementNumber).ToList();
            var item = Assert.Single(mail);
            Assert.Equal(1001, item.LayById);
            Assert.Equal(number, item.AgreementNumber);
            // CustomerName joins Title, Initials and LastName with single spaces. InstAmount is
            // the instalment's 2100.456 rounded to two places.
            Assert.Equal("Ms P.K.N Naidoo", item.CustomerName);
            Assert.Equal("pkn@example.com", item.eMail);
            Assert.Equal(2100.46, item.InstAmount);
            Assert.Equal(4500, item.Balance);   // the stand-in's settlement of 1001
            Assert.Equal(day, item.InstDate);
            Assert.Equal("COMPLETED", item.Status);

            // Settled, cancelled or released agreements, and any not Active, get no statement.
            Assert.True(clsStatements.GetStatementLBInfo(number).AllowStatement);
            // Each call makes a fresh status 7 agreement for the same client, changes one field,
            // and expects AllowStatement to turn false.
            Action<Action<LayByAgreement>> closed = set => Assert.False(clsStatements.GetStatementLBInfo(FinRows.Agreement(0, 7, a => { a.ClientUserID = client.ClientUserID; set(a); }).AgreementNumber).AllowStatement);
            closed(a => a.TransSettled = true);
            closed(a => a.TransCancelled = true);
            closed(a => a.TransItemReleased = true);
            closed(a => a.LayByStatusId = 12);
            // A number no agreement carries gives null rather than an info object with
            // AllowStatement false.
            Assert.Null(clsStatements.GetStatementLBInfo(TestData.Unique("")));
        }

        /// <summary>
        /// Of five agreements for the dealer, only status 7 ones paying by method 1 with
        /// FinalInstallmentDate on or after the due date are listed. That keeps the one ending
        /// three months later and the one ending on 25 Aug itself. The method 0 one, the one that
        /// ended on 24 Aug and the status 12 one are left out.
        /// </summary>
        [Fact]
        public void EFTListHoldsRunningBankTransferAgreementsOnTheDueDate()
        {
            var dealer = FinRows.Dealer();
            var due = new DateTime(2024, 8, 25);
            // The first instalment falls on 25 Jun 2024, so every agreement is already running on
            // 25 Aug.
            Func<int, int, DateTime, LayByAgreement> agreement = (status, method, final) => FinRows.Agreement(dealer.DealerId, status, a => { a.InstalmentMethod = method; a.FirstInstallmentDate = due.AddMonths(-2); a.FinalInstallmentDate = final; a.InstalmentAmount = 333.33m; });
            var running = agreement(7, 1, due.AddMonths(3));
            var lastDay = agreement(7, 1, due);
            agreement(7, 0, due.AddMonths(3));
            agreement(7, 1, due.AddDays(-1));
            agreement(12, 1, due.AddMonths(3));

            // Filtering by the dealer's unique trading name limits the list to this test's rows.
            // Sorting by the identity LayById restores insert order.
            var list = clsStatements.GetEFTList(due).Where(i => i.DealerName == dealer.TradingName).OrderBy(i => i.LayById).ToList();
            Assert.Equal(new[] { running.LayById, lastDay.LayById }, list.Select(i => i.LayById));
            Assert.Equal(running.AgreementNumber, list[0].AgreementNumber);
            Assert.Equal(due, list[0].EFTDate);
            Assert.Equal(333.33, list[0].InstAmount);
        }
    }
}
