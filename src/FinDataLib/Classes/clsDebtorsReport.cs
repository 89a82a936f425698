/*
 * Builds report and settlement requests for a REST service from the caller's arguments, the API
 * key in the first stored LBConfigs row and the user name held in PubClass, then awaits the
 * matching RestService call and unwraps the result. Each public Get method opens its own
 * FINDataContext, fills a request and sends it through a thin wrapper that only awaits
 * RestService; GetSettlement calls RestService directly. PubClass.UserName is the only shared
 * state, and it is sent as ByUser, so it holds null unless set beforehand. A null response yields
 * an empty list or settlement instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

using FinAdmin;
using static FinAdmin.RestClasses;
using Newtonsoft.Json;
using DevExpress.XtraEditors;


namespace FinDataLib.Classes
{
    public static class clsDebtorsReport
    {


        /// <summary>
        /// Sends one debtor-report request built from the arguments and returns the response's
        /// debtorReports list. It needs at least one LBConfigs row, because APIKey is read without
        /// a null check. The empty list comes back only when the response itself is null; a
        /// non-null response hands back its list as it is, even if that list is null.
        /// </summary>
        public static async Task<List<DebtorReport>> GetDebtorsReportAsync(DateTime DateFrom, DateTime DateTo, bool AllBranches, int DealerID, bool ActiveOnly)
        {
            List<DebtorReport> debtorReports = new List<DebtorReport>();

            GetDebtorsReportRequest debtorsReportRequest = new GetDebtorsReportRequest();
            GetDebtorsReportResponse debtorsReportResponse = new GetDebtorsReportResponse();

            using FINDataContext context = new FINDataContext();
            LBConfig lBConfig = new LBConfig();

            lBConfig = context.LBConfigs.FirstOrDefault();

            debtorsReportRequest.ApiKey = lBConfig.APIKey;
            debtorsReportRequest.AllBranches = AllBranches;
            debtorsReportRequest.DealerID = DealerID;
            debtorsReportRequest.DateFrom = DateFrom;
            debtorsReportRequest.DateTo = DateTo;
            // ByUser is read from static state, so the request records whatever user name PubClass
            // holds at the moment of the call.
            debtorsReportRequest.ByUser = PubClass.UserName;
            debtorsReportRequest.ActiveOnly = ActiveOnly;

            debtorsReportResponse = await DebtorsReport(debtorsReportRequest);
            if (debtorsReportResponse != null)
            {
                debtorReports = debtorsReportResponse.debtorReports;

            }

            return debtorReports;

        }
        /// <summary>
        /// Awaits RestService.RequestDeptorsReport and returns its response unchanged, so the
        /// caller must handle a null result.
        /// </summary>
        public static async Task<GetDebtorsReportResponse> DebtorsReport(GetDebtorsReportRequest request)
        {
            return await RestService.RequestDeptorsReport(request);
        }

        /// <summary>
        /// Follows the same flow as GetDebtorsReportAsync but sends only the date range and user
        /// name, with no branch, dealer or active-only filter.
        /// </summary>
        public static async Task<List<DebtorByDateReport>> GetDebtorsByDateReportAsync(DateTime DateFrom, DateTime DateTo)
        {
            List<DebtorByDateReport> debtorReports = new List<DebtorByDateReport>();

            GetDebtorsByDateReportRequest debtorsReportRequest = new GetDebtorsByDateReportRequest();
            GetDebtorsByDateReportResponse debtorsReportResponse = new GetDebtorsByDateReportResponse();

            using FINDataContext context = new FINDataContext();
            LBConfig lBConfig = new LBConfig();

            lBConfig = context.LBConfigs.FirstOrDefault();

            debtorsReportRequest.ApiKey = lBConfig.APIKey;
            debtorsReportRequest.DateFrom = DateFrom;
            debtorsReportRequest.DateTo = DateTo;
            debtorsReportRequest.ByUser = PubClass.UserName;

            debtorsReportResponse = await DebtorsByDateReport(debtorsReportRequest);
            if (debtorsReportResponse != null)
            {
                debtorReports = debtorsReportResponse.debtorReports;

            }

            return debtorReports;

        }
        /// <summary>
        /// Awaits RestService.RequestDeptorsByDateReport and returns its response as it is.
        /// </summary>
        public static async Task<GetDebtorsByDateReportResponse> DebtorsByDateReport(GetDebtorsByDateReportRequest request)
        {
            return await RestService.RequestDeptorsByDateReport(request);
        }

        /// <summary>
        /// Fetches the settlement for one lay-by by sending the API key, the given LayById and the
        /// current user straight to RestService.RequestSettlement. If the response is null, the
        /// caller gets a newly constructed LayBySettlement with default field values rather than
        /// null.
        /// </summary>
        public static async Task<LayBySettlement> GetSettlement(int LayByID)
        {
            LayBySettlement layBySettlement = new LayBySettlement();
            GetLayBySettlementResponse getLayBySettlementResponse = new GetLayBySettlementResponse();
            GetLayBySettlementRequest getLayBySettlementRequest = new GetLayBySettlementRequest();
            string apiKey = "";

            using FINDataContext context = new FINDataContext();
            LBConfig lBConfig = new LBConfig();
            // Reads the first LBConfigs row; if the table has no row, reading APIKey throws.
            lBConfig = context.LBConfigs.FirstOrDefault();
            apiKey = lBConfig.APIKey;

            getLayBySettlementRequest.ApiKey = apiKey;
            getLayBySettlementRequest.LayById = LayByID;
            getLayBySettlementRequest.ByUser = PubClass.UserName;

            getLayBySettlementResponse = await RestService.RequestSettlement(getLayBySettlementRequest);

            if (getLayBySettlementResponse != null)
            {
                layBySettlement = getLayBySettlementResponse.layBySettlement;
            }

            return layBySettlement;

        }



        /// <summary>
        /// Despite its name, this builds a GetBranchStatsRequest and returns branch statistics
        /// rows. Only the dates and user are sent, and a null response yields an empty list.
        /// </summary>
        public static async Task<List<BranchStatsReport>> GetDealerStatsReportAsync(DateTime DateFrom, DateTime DateTo)
        {
            List<BranchStatsReport> branchStatsReports = new List<BranchStatsReport>();

            GetBranchStatsRequest branchStatsRequest = new GetBranchStatsRequest();
            GetBranchStatsResponse branchStatsResponse = new GetBranchStatsResponse();

            using FINDataContext context = new FINDataContext();
            LBConfig lBConfig = new LBConfig();

            lBConfig = context.LBConfigs.FirstOrDefault();

            branchStatsRequest.ApiKey = lBConfig.APIKey;
            branchStatsRequest.DateFrom = DateFrom;
            branchStatsRequest.DateTo = DateTo;
            branchStatsRequest.ByUser = PubClass.UserName;


            branchStatsResponse = await BranchReport(branchStatsRequest);
            if (branchStatsResponse != null)
            {
                branchStatsReports = branchStatsResponse.branchStatsReports;

            }
            return branchStatsReports;

        }
        /// <summary>
        /// Awaits RestService.RequestBranchReport and returns the response unchanged.
        /// </summary>
        public static async Task<GetBranchStatsResponse> BranchReport(GetBranchStatsRequest request)
        {
            return await RestService.RequestBranchReport(request);
        }

        /// <summary>
        /// Builds the aged-debtor report over a date range. The caller does not supply the branch,
        /// dealer or active-only filters: every request is sent with AllBranches true, DealerID 1
        /// and ActiveOnly true. Changing those values here therefore changes every aged-debtor
        /// report.
        /// </summary>
        public static async Task<List<AgedDebtorReport>> GetAgedDebtorsReportAsync(DateTime dateFrom, DateTime DateTo)
        {
            List<AgedDebtorReport> debtorReports = new List<AgedDebtorReport>();

            GetAgedDebtorsReportRequest debtorsReportRequest = new GetAgedDebtorsReportRequest();
            GetAgedDebtorsReportResponse debtorsReportResponse = new GetAgedDebtorsReportResponse();

            using FINDataContext context = new FINDataContext();
            LBConfig lBConfig = new LBConfig();

            lBConfig = context.LBConfigs.FirstOrDefault();

            debtorsReportRequest.ApiKey = lBConfig.APIKey;
            debtorsReportRequest.AllBranches = true;
            debtorsReportRequest.DealerID = 1;
            debtorsReportRequest.DateFrom = dateFrom;
            debtorsReportRequest.DateTo = DateTo;
            debtorsReportRequest.ByUser = PubClass.UserName;
            debtorsReportRequest.ActiveOnly = true;

            debtorsReportResponse = await AgedDebtorsReport(debtorsReportRequest);
            if (debtorsReportResponse != null)
            {
                // The list comes from agedDebtorReports, not from debtorReports as in the other
                // report methods.
                debtorReports = debtorsReportResponse.agedDebtorReports;

            }

            return debtorReports;

        }
        /// <summary>
        /// Awaits RestService.RequestAgedDeptorsReport and returns its response unchanged.
        /// </summary>
        public static async Task<GetAgedDebtorsReportResponse> AgedDebtorsReport(GetAgedDebtorsReportRequest request)
        {
            return await RestService.RequestAgedDeptorsReport(request);
        }

    }

}
