/*
 * Tests of the lay-by finance web service jobs, through the library's own calls (RestService,
 * clsDebtorsReport, clsAgreements.GetSettlementAsync), against the service stand-in
 * stubs/LayByService started on 127.0.0.1:18081 with API key "test-api-key" and
 * stubs/LayByService/data.json (src/App.config points Constants there). RestServiceTests needs only
 * the service stand-in; RestServiceDbTests also needs the SQL Server stand-in, since the
 * clsDebtorsReport and clsAgreements calls read the API key from the first LBConfigs row.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using FinAdmin;
using FinDataLib;
using FinDataLib.Classes;
using Xunit;
using static FinAdmin.RestClasses;

namespace FinAdmin.Tests
{
    // Both classes may point Constants at a closed port for a moment, so they never run side by side.
    [CollectionDefinition("LayByService", DisableParallelization = true)]
    public class LayByServiceCollection { }

    /// <summary>
    /// Key is the one the service accepts; any other key fails, as
    /// WrongApiKeyGetsFailureWithMessage checks.
    /// </summary>
    static class LayBy
    {
        public const string Key = "test-api-key";
        public static readonly DateTime From = new DateTime(2024, 1, 1), To = new DateTime(2024, 12, 31);

        // Points every service URL at a port where nothing listens, runs the body, and restores them.
        public static async Task WithServiceDown(Func<Task> body)
        {
            // The current URLs are saved first so the finally block puts them back even when body
            // throws, keeping later tests in the collection pointed at the running service.
            string agreement = Constants.AgreementURL, dealers = Constants.DealersURL;
            Constants.AgreementURL = "http://127.0.0.1:9/api/agreement/";
            Constants.DealersURL = "http://127.0.0.1:9/api/dealers/";
            try { await body(); }
            finally { Constants.AgreementURL = agreement; Constants.DealersURL = dealers; }
        }
    }

    [Collection("LayByService")]
    public class RestServiceTests
    {
        const string Key = LayBy.Key;
        static readonly DateTime From = LayBy.From, To = LayBy.To;

        [Fact]
        public async Task DealerStatusAndDealerUpdatesAreRecorded()
        {
            // This call sits before the try; everything after it runs under the finally that
            // returns dealer 1 to its original trading name and the Licensed status.
            var status = await RestService.UpdateDealerStatus(new DealerStatusUpdateRequest { ApiKey = Key, DealerID = 1, StatusId = (int)DealerStatus.Approved });
            try
            {
                Assert.Equal(CallStatusFlag.Success, status.CallStatusFlag);
                Assert.Equal(DealerStatus.Approved, status.CurrentDealerStatus);

                // The update finds the dealer by its code, answers with the status set above, and
                // later reports name the branch by the new trading name.
                var update = await RestService.UpdateDealer(DealerUpdate("Cape Arms Tokai"));
                Assert.Equal(CallStatusFlag.Success, update.CallStatusFlag);
                Assert.Equal(DealerStatus.Approved, update.CurrentDealerStatus);
                var report = await RestService.RequestDeptorsReport(new GetDebtorsReportRequest { ApiKey = Key, DateFrom = From, DateTo = To, DealerID = 1 });
                // Assert.All also passes on an empty list, so this checks only the branch name of
                // whatever rows come back.
                Assert.All(report.debtorReports, r => Assert.Equal("Cape Arms Tokai", r.Branch));

                // An unknown dealer id is answered with a Failure flag rather than a null reply.
                var unknown = await RestService.UpdateDealerStatus(new DealerStatusUpdateRequest { ApiKey = Key, DealerID = 99, StatusId = 3 });
                Assert.Equal(CallStatusFlag.Failure, unknown.CallStatusFlag);
            }
            finally
            {
                // Restores the dealer so other tests and later runs see the original trading name
                // and status.
                await RestService.UpdateDealer(DealerUpdate("Cape Arms"));
                await RestService.UpdateDealerStatus(new DealerStatusUpdateRequest { ApiKey = Key, DealerID = 1, StatusId = (int)DealerStatus.Licensed });
            }
        }

        /// <summary>
        /// Only the trading name differs between the update and the restore; every other field is
        /// fixed.
        /// </summary>
        static DealerUpdateRequest DealerUpdate(string tradingName) => new DealerUpdateRequest
        {
            ApiKey = Key,
            ByUser = "tester",
            DealerInfoC = new DealerInfoClass { FADealerCode = "CA001", TradingName = tradingName, TelNumber = "0215550101" },
            Person = new Person { FullName = "Anna", LastName = "Kruger" },
            PhysicalAddress = new Address { Addressline1 = "1 Main Road", Town = "Cape Town" },
            LicenseTerm = LicenseTerm.Annual
        };

        [Fact]
        public async Task StatementAndMhtStatementComeBackForTheAgreement()
        {
            var statement = await RestService.RequestStatement(new GetLayByStatementRequest { ApiKey = Key, LayById = 1001 });
            Assert.Equal(CallStatusFlag.Success, statement.CallStatusFlag);
            // The bytes are read as UTF-8 and must begin with the agreement number in its
            // six-digit form, 1001 giving LB001001.
            Assert.StartsWith("Lay-by statement LB001001", Encoding.UTF8.GetString(statement.statement));

            var mht = await RestService.RequestStatementMHT(new GetLayByStatementRequest { ApiKey = Key, LayById = 1001 });
            var text = Encoding.UTF8.GetString(mht.statement);
            // The MHT variant is a MIME document, so only its header and the agreement number are
            // checked, not its layout.
            Assert.StartsWith("MIME-Version: 1.0", text);
            Assert.Contains("LB001001", text);

            // An unknown LayById gets Failure and a null statement, not an empty byte array.
            var unknown = await RestService.RequestStatement(new GetLayByStatementRequest { ApiKey = Key, LayById = 4242 });
            Assert.Equal(CallStatusFlag.Failure, unknown.CallStatusFlag);
            Assert.Null(unknown.statement);
        }

        [Fact]
        public async Task SettlementComesBackForTheAgreement()
        {
            var reply = await RestService.RequestSettlement(new GetLayBySettlementRequest { ApiKey = Key, LayById = 1001 });
            Assert.Equal(CallStatusFlag.Success, reply.CallStatusFlag);
            // The database tests below rely on these same figures for 1001, Moolah 6300 and
            // Discount 300.
            Assert.Equal(4500.0, reply.layBySettlement.CapitalOutstanding);
            Assert.Equal(6300.0, reply.layBySettlement.Moolah);
            Assert.Equal(300.0, reply.layBySettlement.Discount);
            Assert.Equal(4, reply.layBySettlement.SettmentTerm);
        }

        [Fact]
        public async Task AgreementListIsFilteredByTheRequest()
        {
            // Status filter 15 with all branches and both All enums is expected to return all four
            // agreements in the order shown.
            var all = await RestService.RequestAgreementList(new GetLayByListRequest
            { ApiKey = Key, StatusFilter = 15, AllBranchFilter = true, Terms = clsAgreements.CTerms.All, paymentMethod = clsAgreements.PaymentMethod.All });
            Assert.Equal(new[] { "LB001001", "LB001002", "LB002001", "LB002002" }, all.agreementLookups.Select(a => a.AgreementNumber));

            // Status, dealer, M12 terms and debit order together narrow the list to one agreement;
            // the client name is surname, comma, space, given name.
            var activeAtDealer2 = await RestService.RequestAgreementList(new GetLayByListRequest
            { ApiKey = Key, StatusFilter = (int)clsAgreements.AgreementStatus.Active, DealerID = 2, Terms = clsAgreements.CTerms.M12, paymentMethod = clsAgreements.PaymentMethod.DebitOrder });
            var row = Assert.Single(activeAtDealer2.agreementLookups);
            Assert.Equal(2001, row.LayById);
            Assert.Equal(2, row.DealerID);
            Assert.Equal("Botha, Pieter", row.ClientSurname);

            // LastLayById 1002 with otherwise broad filters yields agreement 1002 alone.
            var one = await RestService.RequestAgreementList(new GetLayByListRequest
            { ApiKey = Key, StatusFilter = 15, AllBranchFilter = true, paymentMethod = clsAgreements.PaymentMethod.All, LastLayById = 1002 });
            Assert.Equal(1002, Assert.Single(one.agreementLookups).LayById);
        }

        [Fact]
        public async Task DebtorsAndNonPaymentReportsAreFilteredByTheRequest()
        {
            // ActiveOnly with dealer 1 keeps one agreement, whose Balance matches the 6300 Moolah
            // of the settlement test.
            var active = await RestService.RequestDeptorsReport(new GetDebtorsReportRequest { ApiKey = Key, DateFrom = From, DateTo = To, DealerID = 1, ActiveOnly = true });
            var row = Assert.Single(active.debtorReports);
            Assert.Equal(1001, row.LayById);
            Assert.Equal("Active", row.ContractStatus);
            Assert.Equal(6300.0, row.Balance);

            // DaysOutstanding 90 keeps the dealer 2 agreement whose last payment was 120 days ago.
            var nonPayment = await RestService.RequestDeptorsNonPaymentReport(new GetDebtorsNonPaymentReportRequest { ApiKey = Key, DealerID = 2, DaysOutstanding = 90 });
            var late = Assert.Single(nonPayment.debtorReports);
            Assert.Equal(2002, late.LayById);
            Assert.Equal(120, late.DaysSinceLastPayment);
            Assert.Equal("Durban Outdoor", late.Branch);
        }

        [Fact]
        public async Task ContractReportsComeFromTheAgreements()
        {
            var summary = await RestService.RequestActiveContratSummaryReport(new GetActiveContratSummaryRequest { ApiKey = Key, AllBranches = true });
            // Branch names are sorted before comparing, since the summary order is not part of
            // what is checked.
            Assert.Equal(new[] { "Cape Arms", "Durban Outdoor" }, summary.contratSummaries.Select(s => s.Branch).OrderBy(b => b));
            Assert.Equal(22000.0, summary.contratSummaries.Single(s => s.Branch == "Durban Outdoor").Balance);
            Assert.All(summary.contratSummaries, s => Assert.Equal(1, s.Count));

            // Unpaid for dealer 2 lists both its agreements; the ByDate request below narrows to
            // March across all branches.
            var toPay = await RestService.RequestAgreementsToPayReport(new GetBranchAgreementsToPayRequest { ApiKey = Key, Unpaid = true, DealerID = 2 });
            Assert.Equal(new[] { 2001, 2002 }, toPay.agreementsToPayReport.Select(r => r.LayById).OrderBy(i => i));
            var toPayByDate = await RestService.RequestAgreementsToPayReport(new GetBranchAgreementsToPayRequest
            { ApiKey = Key, ByDate = true, AllBranches = true, DateFrom = new DateTime(2024, 3, 1), DateTo = new DateTime(2024, 3, 31) });
            Assert.Equal(2001, Assert.Single(toPayByDate.agreementsToPayReport).LayById);

            var promotion = await RestService.RequestPromotionReport(new GetPromotionClientsRequest { ApiKey = Key });
            Assert.Equal("Smith", Assert.Single(promotion.promotionClients).LastName);

            var earlySettle = await RestService.RequestEarlySettleClientsReport(new GetEarlySettleClientsRequest { ApiKey = Key, DateFrom = new DateTime(2024, 4, 1), DateTo = new DateTime(2024, 4, 30) });
            Assert.Equal(1002, Assert.Single(earlySettle.earlySettleClients).LayById);
            var noneSettled = await RestService.RequestEarlySettleClientsReport(new GetEarlySettleClientsRequest { ApiKey = Key, DateFrom = new DateTime(2024, 5, 1), DateTo = To });
            Assert.Empty(noneSettled.earlySettleClients);

            var stats = await RestService.RequestBranchReport(new GetBranchStatsRequest { ApiKey = Key, DateFrom = new DateTime(2024, 2, 1), DateTo = new DateTime(2024, 2, 29) });
            // Branch stats come back in dealer id order, and the second dealer has one
            // cancellation in February.
            Assert.Equal(new[] { 1, 2 }, stats.branchStatsReports.Select(s => s.DealerId));
            Assert.Equal(1, stats.branchStatsReports[1].AgreementCancelled);

            var balances = await RestService.RequestBranchPaymentBalance(new GetBranchPaymentBalanceRequest { ApiKey = Key });
            // Balances are compared in returned order, unlike the summary above.
            Assert.Equal(new[] { "Cape Arms", "Durban Outdoor" }, balances.agreementsBranchBalances.Select(b => b.Branch));
            Assert.Equal(15000.0, balances.agreementsBranchBalances[1].Debit);
        }

        [Fact]
        public async Task VatReportsAreFilteredByTheRequest()
        {
            // All, Paid, and UnPaid with ByDate select three, one and one VAT rows from the same
            // data.
            var all = await RestService.RequesVATReport(new GetVATReportRequest { ApiKey = Key, All = true });
            Assert.Equal(3, all.vATReports.Count);
            var paid = await RestService.RequesVATReport(new GetVATReportRequest { ApiKey = Key, Paid = true });
            Assert.Equal("LB001002", Assert.Single(paid.vATReports).AgreementNumber);
            var unpaidInMarch = await RestService.RequesVATReport(new GetVATReportRequest { ApiKey = Key, UnPaid = true, ByDate = true, DateFrom = new DateTime(2024, 3, 1), DateTo = new DateTime(2024, 3, 31) });
            Assert.Equal("LB002001", Assert.Single(unpaidInMarch.vATReports).AgreementNumber);

            // The paid report is looked up by reference number; its row carries the VAT amount and
            // the paid-up date.
            var paidUnderReference = await RestService.RequesVATPaidReport(new GetVATPaidReportRequest { ApiKey = Key, ReferenceNumber = "VAT2024-04" });
            var row = Assert.Single(paidUnderReference.vATReports);
            Assert.Equal(104.35, row.VATPayable);
            Assert.Equal(new DateTime(2024, 4, 30), row.PaidUpDate);

            // VatPaid false up to the year end lists the unpaid agreements in LayById order, none
            // with a paid-up date.
            var payable = await RestService.RequesVATPayableReport(new GetVATPayableRequest { ApiKey = Key, VatPaid = false, DateTo = To });
            Assert.Equal(new[] { 1001, 2001 }, payable.vATPayableReports.Select(r => r.LayById));
            Assert.All(payable.vATPayableReports, r => Assert.Null(r.PaidUpDate));
        }

        [Fact]
        public async Task WrongApiKeyGetsFailureWithMessage()
        {
            var settlement = await RestService.RequestSettlement(new GetLayBySettlementRequest { ApiKey = "wrong-key", LayById = 1001 });
            var debtors = await RestService.RequestDeptorsReport(new GetDebtorsReportRequest { ApiKey = "wrong-key", DateFrom = From, DateTo = To, AllBranches = true });
            var dealer = await RestService.UpdateDealerStatus(new DealerStatusUpdateRequest { ApiKey = "wrong-key", DealerID = 1, StatusId = 4 });

            // The three replies are of different types but share BaseResponse, so one loop checks
            // the flag and message of each.
            foreach (BaseResponse reply in new BaseResponse[] { settlement, debtors, dealer })
            {
                Assert.Equal(CallStatusFlag.Failure, reply.CallStatusFlag);
                Assert.False(string.IsNullOrEmpty(reply.Message));
            }
            // On a rejected key the payload fields stay null, not empty.
            Assert.Null(settlement.layBySettlement);
            Assert.Null(debtors.debtorReports);
        }

        [Fact]
        public async Task ServiceNotAnsweringGivesNull()
        {
            // Unlike a rejected key, an unreachable service makes these RestService calls return
            // null instead of a Failure reply.
            await LayBy.WithServiceDown(async () =>
            {
                Assert.Null(await RestService.RequestSettlement(new GetLayBySettlementRequest { ApiKey = Key, LayById = 1001 }));
                Assert.Null(await RestService.RequestAgreementList(new GetLayByListRequest { ApiKey = Key, StatusFilter = 15, AllBranchFilter = true }));
                Assert.Null(await RestService.UpdateDealerStatus(new DealerStatusUpdateRequest { ApiKey = Key, DealerID = 1, StatusId = 6 }));
            });
        }
    }

    /// <summary>
    /// The jobs that read the API key from the first LBConfigs row (head office database on the SQL
    /// Server stand-in) before calling the service.
    /// </summary>
    [Collection("LayByService")]
    public class RestServiceDbTests
    {
        static readonly DateTime From = LayBy.From, To = LayBy.To;

        public RestServiceDbTests()
        {
            // The wrappers send the first LBConfigs row's key: make it the stand-in's key.
            using (var db = new FINDataContext())
            {
                // The first row is updated when there is one, since the wrappers read the first
                // row; a new row with fixed values for the other columns is inserted only when the
                // table is empty.
                var config = db.LBConfigs.FirstOrDefault();
                if (config == null)
                {
                    config = new LBConfig { APIKey = LayBy.Key, LBSupplierAccount = "LB001", LBSupplierName = "Lay-by Finance", LBCustomerAccount = "PF001", MinDep = 10, MelvinixFee = 0 };
                    db.LBConfigs.InsertOnSubmit(config);
                }
                // Set after the null branch so an existing row with another key is overwritten
                // too.
                config.APIKey = LayBy.Key;
                db.SubmitChanges();
            }
            // xUnit builds a new instance per test, so this constructor, user name included, runs
            // before each test.
            PubClass.UserName = "resttester";
        }

        [Fact]
        public async Task SettlementThroughAgreementsAndDebtorsReport()
        {
            // GetSettlementAsync hands back Moolah less Discount: 6300 - 300.
            var reply = await clsAgreements.GetSettlementAsync(1001);
            Assert.Equal(CallStatusFlag.Success, reply.CallStatusFlag);
            Assert.Equal(6000.0, reply.layBySettlement.Moolah);

            // This wrapper returns the settlement object itself rather than a reply with a status
            // flag.
            var settlement = await clsDebtorsReport.GetSettlement(2001);
            Assert.Equal(14000.0, settlement.CapitalOutstanding);
            Assert.Equal(2000.0, settlement.TotalPaymentsReceived);
            Assert.Equal(22000.0, settlement.Moolah);
        }

        [Fact]
        public async Task DebtorsReportsThroughDebtorsReport()
        {
            // The two calls differ only in flags and dealer id: one yields agreement 2001 alone,
            // the other all four agreements.
            var debtors = await clsDebtorsReport.GetDebtorsReportAsync(From, To, false, 2, true);
            Assert.Equal(2001, Assert.Single(debtors).LayById);
            var allBranches = await clsDebtorsReport.GetDebtorsReportAsync(From, To, true, 0, false);
            Assert.Equal(4, allBranches.Count);

            // The by-date report takes only a date range; February matches 1001 and 2002, compared
            // after sorting.
            var february = await clsDebtorsReport.GetDebtorsByDateReportAsync(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29));
            Assert.Equal(new[] { 1001, 2002 }, february.Select(r => r.LayById).OrderBy(i => i));

            // The aged report is always asked for all branches, active agreements only.
            var aged = await clsDebtorsReport.GetAgedDebtorsReportAsync(From, To);
            Assert.Equal(new[] { 1001, 2001 }, aged.Select(r => r.LayById).OrderBy(i => i));
            // Aged rows also carry each agreement's firearm list and the customer ID number.
            Assert.Equal("SN12G-0042", aged.Single(r => r.LayById == 2001).firearms.Single().SerialNumber);
            Assert.Equal("7507075111084", aged.Single(r => r.LayById == 2001).CustomerIDNumber);
        }

        [Fact]
        public async Task DealerStatsThroughDebtorsReport()
        {
            // Dealer 1's figures cover both its agreements over the whole year, as the service
            // returns them.
            var stats = await clsDebtorsReport.GetDealerStatsReportAsync(From, To);
            var capeArms = stats.Single(s => s.DealerId == 1);
            Assert.Equal(2, capeArms.AgreementCount);
            Assert.Equal(1, capeArms.AgreementSettled);
            Assert.Equal(13000.0, capeArms.DealerAmount);
            Assert.Equal(15000.0, capeArms.InvoiceAmount);
            Assert.Equal(30.0, capeArms.AvgMarkup);
        }

        [Fact]
        public async Task ServiceNotAnsweringGivesEmptyListsAndSettlement()
        {
            await LayBy.WithServiceDown(async () =>
            {
                // With the service down, the list wrappers give empty lists and GetSettlement a
                // settlement with zero figures, while GetSettlementAsync hands back null.
                Assert.Empty(await clsDebtorsReport.GetDebtorsReportAsync(From, To, true, 0, false));
                Assert.Empty(await clsDebtorsReport.GetDebtorsByDateReportAsync(From, To));
                Assert.Empty(await clsDebtorsReport.GetAgedDebtorsReportAsync(From, To));
                Assert.Empty(await clsDebtorsReport.GetDealerStatsReportAsync(From, To));
                var settlement = await clsDebtorsReport.GetSettlement(1001);
                Assert.Equal(0.0, settlement.CapitalOutstanding);
                Assert.Null(await clsAgreements.GetSettlementAsync(1001));
            });
        }
    }
}
