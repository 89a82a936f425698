/*
 * Wraps each web-service operation as a static async method that returns a typed reply, or null on
 * any failure. Every Request or Update method takes the same path: its matching Build method turns
 * the request object into JSON, the JSON is percent-escaped and appended as the only query-string
 * value to a base URL from Constants plus an endpoint name, and GetResponse sends an HTTP GET and
 * deserializes the body. Calls share no state, and each one creates its own HttpClient. Timeouts,
 * network errors, non-200 replies and malformed bodies all come back as null, so callers must
 * null-check every result.
 */
using Newtonsoft.Json;
using static FinAdmin.RestClasses;
using System;
using FinAdmin;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net;
using System.Windows;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace FinAdmin
{
    public static class RestService
    {

        /// <summary>
        /// Sends a dealer status change as a GET to the dealers base URL. The whole request travels
        /// in the dealerStatusUpdate query value, so that parameter name must match the service
        /// exactly.
        /// </summary>
        public static async Task<DealerStatusUpdateResponse> UpdateDealerStatus(DealerStatusUpdateRequest request)
        {

            // GetResponse already turns its own failures into null, so this outer handler only
            // catches failures before the network call, such as serialization or escaping
            // throwing.
            try
            {
                string updateDelStatus = BuildDealerStatusUpdate(request);

                // Uri.EscapeDataString percent-encodes every reserved character, so JSON such as
                // {"A":1} is sent as %7B%22A%22%3A1%7D and reaches the service as a single query
                // value. The base URL is joined with no separator, so it must already end where
                // the endpoint name can follow.
                return await GetResponse<DealerStatusUpdateResponse>(Constants.DealersURL + "UpdateDealerStatus?dealerStatusUpdate=" + Uri.EscapeDataString(updateDelStatus));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Uses Newtonsoft's default settings, so null-valued properties are written out rather
        /// than left out. A null request serializes to the text null and is still sent.
        /// </summary>
        public static string BuildDealerStatusUpdate(RestClasses.DealerStatusUpdateRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }
        

        /// <summary>
        /// Takes the same path as UpdateDealerStatus, but sends a full dealer update through the
        /// dealerUpdate parameter and returns a DealerUpdateResponse.
        /// </summary>
        public static async Task<DealerUpdateResponse> UpdateDealer(DealerUpdateRequest request)
        {

            try
            {
                string dealerUpdateReq = BuildUpdateDealer(request);

                return await GetResponse<DealerUpdateResponse>(Constants.DealersURL + "UpdateDealer?dealerUpdate=" + Uri.EscapeDataString(dealerUpdateReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Like every Build method here, this is plain serialization. Because it is public, it can
        /// also produce the exact payload for a request without calling the service.
        /// </summary>
        public static string BuildUpdateDealer(RestClasses.DealerUpdateRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }
               

        /// <summary>
        /// Shared GET helper used by every request method. T is limited to reference types so that
        /// null can stand for every kind of failure.
        /// </summary>
        public static async Task<T> GetResponse<T>(string weburl) where T : class
        {
           
            try
            {
                using var httpClient = new HttpClient();
                // A call can keep its awaiting caller waiting for up to 45 minutes. When the
                // timeout expires, GetAsync throws and the outer catch returns null.
                httpClient.Timeout = TimeSpan.FromMinutes(45);
                // Accepts any media type. The body is parsed as JSON whatever content type the
                // server reports.
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("*/*"));
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");

                // The request is a GET with no body, so everything the service needs must already
                // be in weburl.
                using HttpResponseMessage response = await httpClient.GetAsync(weburl);

                // Only 200 counts as success. Any other status, including other 2xx codes such as
                // 204, skips this block without an exception and reaches the final return null.
                // For example, a 500 reply gives the same null as a malformed body.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Result waits for the body on the current thread. A failure while reading
                    // raises an AggregateException, which the outer catch turns into null.
                    string responseString = response.Content.ReadAsStringAsync().Result;
                    try
                    {
                        // A body that is not JSON, or does not fit T's shape, throws here and
                        // gives null. A body holding the literal null also deserializes to null.
                        return JsonConvert.DeserializeObject<T>(responseString);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                // DNS and connection failures, timeouts and invalid URLs all end here, so callers
                // cannot tell these causes apart from a non-200 reply.
                return null;
            }
            // Reached only when the status was something other than 200.
            return null;
        }

        /// <summary>
        /// Fetches a lay-by statement from the RequestStatement endpoint of the agreement base URL,
        /// passing the request in layByStatementRequest.
        /// </summary>
        public static async Task<GetLayByStatementResponse> RequestStatement(RestClasses.GetLayByStatementRequest request)
        {

            try
            {
                string statementReq = BuildStatementRequest(request);

                return await GetResponse<GetLayByStatementResponse>(Constants.AgreementURL + "RequestStatement?layByStatementRequest=" + Uri.EscapeDataString(statementReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Uses the same builder and response type as RequestStatement. Only the endpoint and the
        /// query parameter name differ, so both methods accept the same request fields.
        /// </summary>
        public static async Task<GetLayByStatementResponse> RequestStatementMHT(RestClasses.GetLayByStatementRequest request)
        {

            try
            {
                string statementReq = BuildStatementRequest(request);

                return await GetResponse<GetLayByStatementResponse>(Constants.AgreementURL + "RequestStatementMHT?layByStatementMHTRequest=" + Uri.EscapeDataString(statementReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildStatementRequest(RestClasses.GetLayByStatementRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches a settlement from the RequestSettlement endpoint, passing the request in
        /// requestSettlementRequest. On any failure it returns null, like the other methods.
        /// </summary>
        public static async Task<GetLayBySettlementResponse> RequestSettlement(RestClasses.GetLayBySettlementRequest request)
        {

            try
            {
                string settlementReq = BuildSettlementRequest(request);

                return await GetResponse<GetLayBySettlementResponse>(Constants.AgreementURL + "RequestSettlement?requestSettlementRequest=" + Uri.EscapeDataString(settlementReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildSettlementRequest(RestClasses.GetLayBySettlementRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the agreement list. The request goes in layByListRequest, and the reply is
        /// parsed as GetLayByListResponse.
        /// </summary>
        public static async Task<GetLayByListResponse> RequestAgreementList(RestClasses.GetLayByListRequest request)
        {

            try
            {
                string agreementListReq = BuildAgreementListRequest(request);

                return await GetResponse<GetLayByListResponse>(Constants.AgreementURL + "RequestAgreementList?layByListRequest=" + Uri.EscapeDataString(agreementListReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildAgreementListRequest(RestClasses.GetLayByListRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Each debtors method below has its own request type, response type, endpoint and
        /// parameter name, so a request object for one cannot be passed to another.
        /// </summary>
        public static async Task<GetDebtorsReportResponse> RequestDeptorsReport(RestClasses.GetDebtorsReportRequest request)
        {

            try
            {
                string debtorsReq = BuildDebtorsReportRequest(request);

                return await GetResponse<GetDebtorsReportResponse>(Constants.AgreementURL + "RequestDebtorsReport?debtorsReportRequest=" + Uri.EscapeDataString(debtorsReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildDebtorsReportRequest(RestClasses.GetDebtorsReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the debtors-by-date report from RequestDebtorsByDateReport, passing the request
        /// in debtorsByDateReportRequest.
        /// </summary>
        public static async Task<GetDebtorsByDateReportResponse> RequestDeptorsByDateReport(RestClasses.GetDebtorsByDateReportRequest request)
        {

            try
            {
                string debtorsByDateReq = BuildDebtorsByDateReportRequest(request);

                return await GetResponse<GetDebtorsByDateReportResponse>(Constants.AgreementURL + "RequestDebtorsByDateReport?debtorsByDateReportRequest=" + Uri.EscapeDataString(debtorsByDateReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildDebtorsByDateReportRequest(RestClasses.GetDebtorsByDateReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }
        /// <summary>
        /// Fetches the debtors non-payment report. The endpoint and parameter text must match the
        /// service exactly, or the reply will not be 200 and the result is null.
        /// </summary>
        public static async Task<GetDebtorsNonPaymentReportResponse> RequestDeptorsNonPaymentReport(RestClasses.GetDebtorsNonPaymentReportRequest request)
        {

            try
            {
                string debtorsNonPaymentReq = BuildDebtorsNonPaymentReportRequest(request);

                return await GetResponse<GetDebtorsNonPaymentReportResponse>(Constants.AgreementURL + "RequestDebtorsNonPaymentReport?debtorsNonPaymentReportRequest=" + Uri.EscapeDataString(debtorsNonPaymentReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildDebtorsNonPaymentReportRequest(RestClasses.GetDebtorsNonPaymentReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }
        /// <summary>
        /// Fetches the aged debtors report through agedDebtorsReportRequest on the agreement base
        /// URL.
        /// </summary>
        public static async Task<GetAgedDebtorsReportResponse> RequestAgedDeptorsReport(RestClasses.GetAgedDebtorsReportRequest request)
        {

            try
            {
                string agedDebtorsReq = BuildAgedDebtorsReportRequest(request);

                return await GetResponse<GetAgedDebtorsReportResponse>(Constants.AgreementURL + "RequestAgedDebtorsReport?agedDebtorsReportRequest=" + Uri.EscapeDataString(agedDebtorsReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildAgedDebtorsReportRequest(RestClasses.GetAgedDebtorsReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// The URL carries the endpoint and parameter text written here, not the C# type names, and
        /// that text is what the service must recognise.
        /// </summary>
        public static async Task<GetActiveContratSummaryResponse> RequestActiveContratSummaryReport(RestClasses.GetActiveContratSummaryRequest request)
        {

            try
            {
                string activeContratSummaryReq = BuildActiveContratSummaryReportRequest(request);

                return await GetResponse<GetActiveContratSummaryResponse>(Constants.AgreementURL + "RequestActiveContractSummaryReport?activeContractSummaryRequest=" + Uri.EscapeDataString(activeContratSummaryReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildActiveContratSummaryReportRequest(RestClasses.GetActiveContratSummaryRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the agreements-to-pay report for a branch through agreementsToPayRequest.
        /// </summary>
        public static async Task<GetBranchAgreementsToPayResponse> RequestAgreementsToPayReport(RestClasses.GetBranchAgreementsToPayRequest request)
        {

            try
            {
                string agreementsToPayReq = BuildAgreementsToPayReportRequest(request);

                return await GetResponse<GetBranchAgreementsToPayResponse>(Constants.AgreementURL + "RequestAgreementsToPayReport?agreementsToPayRequest=" + Uri.EscapeDataString(agreementsToPayReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildAgreementsToPayReportRequest(RestClasses.GetBranchAgreementsToPayRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// The promotion and early-settle lists use Get-prefixed endpoint names, but they go
        /// through the same agreement base URL and GET path.
        /// </summary>
        public static async Task<GetPromotionClientsResponse> RequestPromotionReport(RestClasses.GetPromotionClientsRequest request)
        {

            try
            {
                string promotionRequest = BuildPromotionRequest(request);

                return await GetResponse<GetPromotionClientsResponse>(Constants.AgreementURL + "GetPromotionClientList?promotionClientsRequest=" + Uri.EscapeDataString(promotionRequest));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildPromotionRequest(RestClasses.GetPromotionClientsRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the early-settle client list. The request goes in earlySettleClientsRequest.
        /// </summary>
        public static async Task<GetEarlySettleClientsResponse> RequestEarlySettleClientsReport(RestClasses.GetEarlySettleClientsRequest request)
        {

            try
            {
                string earlySettleClientsRequest = BuildEarlySettleClientsRequest(request);

                return await GetResponse<GetEarlySettleClientsResponse>(Constants.AgreementURL + "GetEarlySettleClientsList?earlySettleClientsRequest=" + Uri.EscapeDataString(earlySettleClientsRequest));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildEarlySettleClientsRequest(RestClasses.GetEarlySettleClientsRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }


        /// <summary>
        /// Fetches branch statistics from the GetDealerStatsreport endpoint, passing the request in
        /// getBranchStatsRequest.
        /// </summary>
        public static async Task<GetBranchStatsResponse> RequestBranchReport(RestClasses.GetBranchStatsRequest request)
        {

            try
            {
                string branchReq = BuildBranchReportRequest(request);

                return await GetResponse<GetBranchStatsResponse>(Constants.AgreementURL + "GetDealerStatsreport?getBranchStatsRequest=" + Uri.EscapeDataString(branchReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildBranchReportRequest(RestClasses.GetBranchStatsRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the branch payment balance from the RequestBranchPaymentAnalysis endpoint,
        /// passing the request in branchPaymentAnalysisRequest.
        /// </summary>
        public static async Task<GetBranchPaymentBalanceResponse> RequestBranchPaymentBalance(RestClasses.GetBranchPaymentBalanceRequest request)
        {

            try
            {
                string branchPaymentBalanceReq = BuildBranchPaymentBalanceRequest(request);

                return await GetResponse<GetBranchPaymentBalanceResponse>(Constants.AgreementURL + "RequestBranchPaymentAnalysis?branchPaymentAnalysisRequest=" + Uri.EscapeDataString(branchPaymentBalanceReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildBranchPaymentBalanceRequest(RestClasses.GetBranchPaymentBalanceRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }


        /// <summary>
        /// The three VAT methods follow the shared pattern, but each uses its own request type,
        /// endpoint and parameter name.
        /// </summary>
        public static async Task<GetVATReportResponse> RequesVATReport(RestClasses.GetVATReportRequest request)
        {

            try
            {
                string vatReq = BuildVATReportRequest(request);

                return await GetResponse<GetVATReportResponse>(Constants.AgreementURL + "RequestVATReport?vatReportRequest=" + Uri.EscapeDataString(vatReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildVATReportRequest(RestClasses.GetVATReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the VAT paid report through vatPaidReportRequest.
        /// </summary>
        public static async Task<GetVATPaidReportResponse> RequesVATPaidReport(RestClasses.GetVATPaidReportRequest request)
        {

            try
            {
                string vatPaidReq = BuildVATPaidReportRequest(request);

                return await GetResponse<GetVATPaidReportResponse>(Constants.AgreementURL + "RequestVATPaidReport?vatPaidReportRequest=" + Uri.EscapeDataString(vatPaidReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        public static string BuildVATPaidReportRequest(RestClasses.GetVATPaidReportRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }

        /// <summary>
        /// Fetches the VAT payable report through vatPayableReportRequest.
        /// </summary>
        public static async Task<GetVATPayableResponse> RequesVATPayableReport(RestClasses.GetVATPayableRequest request)
        {

            try
            {
                string vatPayableReq = BuildVATPayableReportRequest(request);

                return await GetResponse<GetVATPayableResponse>(Constants.AgreementURL + "RequestVATPayableReport?vatPayableReportRequest=" + Uri.EscapeDataString(vatPayableReq));
            }
            catch (Exception ex)
            {

                return null;
            }
        }

        /// <summary>
        /// Returns exactly the JSON that RequesVATPayableReport escapes and sends.
        /// </summary>
        public static string BuildVATPayableReportRequest(RestClasses.GetVATPayableRequest request)
        {
            return JsonConvert.SerializeObject(request);
        }
    }
}
