/*
 * Stand-in for the lay-by finance web service, which can't be had here. A small HTTP server on
 * 127.0.0.1 answering the GET endpoints FinAdmin.RestService calls, as RestService builds them:
 *     /api/agreement/<Endpoint>?<name>=<request JSON>   and   /api/dealers/<Endpoint>?<name>=<request JSON>
 * Start:  dotnet run --project stubs/LayByService -- <port> <apiKey> <data.json>
 *
 * Every answer comes from the JSON data file given at start (stubs/LayByService/data.json says
 * what each list holds), filtered by the request's own fields, in the response shape that
 * FinAdmin.RestClasses declares (CallStatusFlag 0 = Success, 1 = Failure). A request whose ApiKey
 * is not the one given at start gets CallStatusFlag Failure and a Message; so does a LayById,
 * DealerID or dealer code the data does not hold. Dealer and dealer status updates are kept in
 * memory, and later answers show them (a report row's Branch is the dealer's TradingName). An
 * unknown path, a missing query value or a value that is not a JSON object gets a 404 or 400,
 * which RestService turns into null.
 */
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: dotnet run --project stubs/LayByService -- <port> <apiKey> <data.json>");
    return 2;
}
int port = int.Parse(args[0]);
string apiKey = args[1];
JsonObject data = JsonNode.Parse(File.ReadAllText(args[2])).AsObject();

// Names of FinDataLib.clsAgreements.AgreementStatus and PaymentMethod, by value; the service's
// report rows carry these names as ContractStatus and PaymentMethod.
string[] statusNames = { "New", "Approved", "AwaitingDocumentation", "DocumentationReceived", "AwaitingDebitOrderLoad",
    "AwaitingDebitOrderApproval", "DebitOrderLoaded", "Active", "PaymentDispute", "RequestedCancellation", "Cancelled",
    "RequestedRelease", "Settled", "Released", "Completed" };
string[] methodNames = { "DebitOrder", "BankTransfer", "DealerPay", "DealerAndBank", "DirectBank" };

// Row shapes of RestClasses built from a debtor row (the full debtor row is the AgedDebtorReport shape).
string[] debtorFields = { "Branch", "LayById", "AgreementNumber", "CustomerNumber", "TransactionDate", "ContractStatus",
    "DealerAmount", "Value", "Installment", "Terms", "PaymentMethod", "FirstPaymentDate", "BranchPaid", "PeriodDO", "DOStatus",
    "PeriodBS", "PeriodBranch", "TotalDO", "TotalBS", "TotalBranch", "TermsPaid", "TermsOuts", "TotalPaid", "Balance",
    "ActionRequired", "LastPaymentDate", "DaysSinceLastPayment" };
string[] byDateFields = { "LayById", "AgreementNumber", "TransactionDate", "ContractStatus", "DealerAmount", "Value",
    "BranchPaid", "TotalPaid", "Balance" };
string[] nonPaymentFields = { "Branch", "LayById", "AgreementNumber", "CustomerNumber", "TransactionDate", "DealerAmount",
    "Value", "Terms", "PaymentMethod", "FirstPaymentDate", "BranchPaid", "TotalDO", "TotalBS", "TotalBranch", "TermsPaid",
    "TermsOuts", "TotalPaid", "Balance", "LastPaymentDate", "DaysSinceLastPayment" };
string[] toPayFields = { "Branch", "LayById", "AgreementNumber", "ContractStatus", "TransactionDate", "DealerAmount", "Value",
    "Terms", "PaymentMethod", "BranchPaid", "TotalDO", "TotalBS", "TotalBranch", "TermsPaid", "TermsOuts", "TotalPaid", "Balance" };

// Endpoint (after /api/) -> the query name RestService puts the request in, and its answer.
var routes = new Dictionary<string, (string Param, Func<JsonObject, JsonObject> Answer)>(StringComparer.OrdinalIgnoreCase)
{
    ["dealers/UpdateDealerStatus"] = ("dealerStatusUpdate", UpdateDealerStatus),
    ["dealers/UpdateDealer"] = ("dealerUpdate", UpdateDealer),
    ["agreement/RequestStatement"] = ("layByStatementRequest", q => Statement(q, false)),
    ["agreement/RequestStatementMHT"] = ("layByStatementMHTRequest", q => Statement(q, true)),
    ["agreement/RequestSettlement"] = ("requestSettlementRequest", Settlement),
    ["agreement/RequestAgreementList"] = ("layByListRequest", AgreementList),
    ["agreement/RequestDebtorsReport"] = ("debtorsReportRequest", q => Ok("debtorReports",
        Debtors().Where(r => InRange(r, "TransactionDate", q) && ForDealer(r, q) && (!Bool(q, "ActiveOnly") || IsActive(r)))
                 .Select(r => Pick(r, debtorFields)))),
    ["agreement/RequestDebtorsByDateReport"] = ("debtorsByDateReportRequest", q => Ok("debtorReports",
        Debtors().Where(r => InRange(r, "TransactionDate", q)).Select(r => Pick(r, byDateFields)))),
    ["agreement/RequestDebtorsNonPaymentReport"] = ("debtorsNonPaymentReportRequest", q => Ok("debtorReports",
        Debtors().Where(r => Int(r, "DealerId") == Int(q, "DealerID") && Int(r, "DaysSinceLastPayment") >= Int(q, "DaysOutstanding"))
                 .Select(r => Pick(r, nonPaymentFields)))),
    ["agreement/RequestAgedDebtorsReport"] = ("agedDebtorsReportRequest", q => Ok("agedDebtorReports",
        Debtors().Where(r => InRange(r, "TransactionDate", q) && ForDealer(r, q) && (!Bool(q, "ActiveOnly") || IsActive(r))))),
    ["agreement/RequestActiveContractSummaryReport"] = ("activeContractSummaryRequest", ActiveContractSummary),
    ["agreement/RequestAgreementsToPayReport"] = ("agreementsToPayRequest", q => Ok("agreementsToPayReport",
        Debtors().Where(r => ForDealer(r, q) && (!Bool(q, "Unpaid") || !Bool(r, "BranchPaid")) && (!Bool(q, "ByDate") || InRange(r, "TransactionDate", q)))
                 .Select(r => Pick(r, toPayFields)))),
    ["agreement/GetPromotionClientList"] = ("promotionClientsRequest", q => Ok("promotionClients", Rows("promotionClients"))),
    ["agreement/GetEarlySettleClientsList"] = ("earlySettleClientsRequest", q => Ok("earlySettleClients",
        Rows("earlySettleClients").Where(r => InRange(r, "SettleDate", q)))),
    ["agreement/GetDealerStatsreport"] = ("getBranchStatsRequest", DealerStats),
    ["agreement/RequestBranchPaymentAnalysis"] = ("branchPaymentAnalysisRequest", q => Ok("agreementsBranchBalances",
        Rows("branchBalances").Select(r => { r["Branch"] = BranchOf(Int(r, "LayById")); return r; }))),
    ["agreement/RequestVATReport"] = ("vatReportRequest", VATReport),
    ["agreement/RequestVATPaidReport"] = ("vatPaidReportRequest", q => Ok("vATReports",
        Rows("vatReports").Where(r => PaidUnder(Str(q, "ReferenceNumber")).Contains(Str(r, "AgreementNumber"))))),
    ["agreement/RequestVATPayableReport"] = ("vatPayableReportRequest", VATPayable),
};

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"LayByService stand-in listening on http://127.0.0.1:{port}/api/");
while (true)
{
    var ctx = listener.GetContext();
    int code;
    string body;
    try { (code, body) = Handle(ctx.Request.RawUrl); }
    catch (Exception e) { (code, body) = (400, e.Message); }
    Console.WriteLine($"GET {ctx.Request.RawUrl?.Split('?')[0]} -> {code}");
    var bytes = Encoding.UTF8.GetBytes(body);
    ctx.Response.StatusCode = code;
    ctx.Response.ContentType = "application/json; charset=utf-8";
    ctx.Response.ContentLength64 = bytes.Length;
    ctx.Response.OutputStream.Write(bytes);
    ctx.Response.Close();
}

(int, string) Handle(string rawUrl)
{
    var parts = rawUrl.Split('?', 2);
    var path = Uri.UnescapeDataString(parts[0]).TrimEnd('/');
    if (!path.StartsWith("/api/") || !routes.TryGetValue(path.Substring(5), out var route))
        return (404, "no such endpoint");
    string json = null;
    foreach (var pair in (parts.Length > 1 ? parts[1] : "").Split('&'))
    {
        var kv = pair.Split('=', 2);
        if (kv.Length == 2 && string.Equals(Uri.UnescapeDataString(kv[0]), route.Param, StringComparison.OrdinalIgnoreCase))
            json = Uri.UnescapeDataString(kv[1]);
    }
    if (json == null) return (400, "missing query value " + route.Param);
    if (JsonNode.Parse(json) is not JsonObject q) return (400, route.Param + " is not a JSON object");
    if (Str(q, "ApiKey") != apiKey) return (200, Fail("Invalid ApiKey", 1).ToJsonString());
    return (200, route.Answer(q).ToJsonString());
}

// ---- answers ----

JsonObject UpdateDealerStatus(JsonObject q)
{
    var dealer = Dealer(Int(q, "DealerID"));
    if (dealer == null) return Fail("No dealer with DealerID " + Int(q, "DealerID"), 2);
    dealer["DealerStatus"] = Int(q, "StatusId");
    return Ok("CurrentDealerStatus", Int(dealer, "DealerStatus"));
}

// The update names no DealerID: the dealer is the one with DealerInfoC.FADealerCode.
JsonObject UpdateDealer(JsonObject q)
{
    var info = q["DealerInfoC"] as JsonObject;
    var dealer = Dealers().FirstOrDefault(d => info != null && Str(d, "FADealerCode") == Str(info, "FADealerCode"));
    if (dealer == null) return Fail("No dealer with FADealerCode " + (info == null ? "" : Str(info, "FADealerCode")), 2);
    if (Str(info, "TradingName") != null) dealer["TradingName"] = Str(info, "TradingName");
    if (Str(info, "TelNumber") != null) dealer["TelNumber"] = Str(info, "TelNumber");
    foreach (var part in new[] { "DealerInfoC", "Person", "PhysicalAddress", "LicenseTerm" })
        dealer[part] = q[part]?.DeepClone();
    return Ok("CurrentDealerStatus", Int(dealer, "DealerStatus"));
}

// The statement is the data file's text for the agreement: as UTF-8 bytes, or for MHT wrapped in
// a one-part MIME HTML archive.
JsonObject Statement(JsonObject q, bool mht)
{
    var text = data["statements"]?[Int(q, "LayById").ToString()]?.GetValue<string>();
    if (text == null) return Fail("No agreement with LayById " + Int(q, "LayById"), 2);
    if (mht)
        text = "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"statement\"; type=\"text/html\"\r\n\r\n"
             + "--statement\r\nContent-Type: text/html; charset=utf-8\r\nContent-Location: statement.html\r\n\r\n"
             + "<html><body><pre>" + WebUtility.HtmlEncode(text) + "</pre></body></html>\r\n--statement--\r\n";
    return Ok("statement", Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
}

JsonObject Settlement(JsonObject q)
{
    var settlement = data["settlements"]?[Int(q, "LayById").ToString()];
    if (settlement == null) return Fail("No agreement with LayById " + Int(q, "LayById"), 2);
    return Ok("layBySettlement", settlement.DeepClone());
}

// Filters as FinDataLib's GetAlist does: StatusFilter 15 (All) or more and paymentMethod 5 (All)
// add no condition, Terms 1/2/3 mean 3/6/12 months, LastLayById above 0 picks that agreement.
JsonObject AgreementList(JsonObject q)
{
    int status = Int(q, "StatusFilter"), method = Int(q, "paymentMethod"), last = Int(q, "LastLayById");
    int months = Int(q, "Terms") switch { 1 => 3, 2 => 6, 3 => 12, _ => 0 };
    return Ok("agreementLookups", Rows("agreements")
        .Where(a => status >= 15 || Int(a, "AgreementStatus") == status)
        .Where(a => Bool(q, "AllBranchFilter") || Int(a, "DealerID") == Int(q, "DealerID"))
        .Where(a => months == 0 || Int(a, "Terms") == months)
        .Where(a => method >= 5 || Int(a, "PaymentMethod") == method)
        .Where(a => last <= 0 || Int(a, "LayById") == last)
        .OrderBy(a => Str(a, "AgreementNumber"), StringComparer.Ordinal));
}

// Active agreements grouped by branch and payment method, with their totals.
JsonObject ActiveContractSummary(JsonObject q) => Ok("contratSummaries", Debtors()
    .Where(r => IsActive(r) && ForDealer(r, q))
    .GroupBy(r => (Str(r, "Branch"), Str(r, "PaymentMethod")))
    .Select(g => new JsonObject
    {
        ["Branch"] = g.Key.Item1,
        ["PaymentMethod"] = g.Key.Item2,
        ["DealerAmount"] = Sum(g, "DealerAmount"),
        ["Value"] = Sum(g, "Value"),
        ["Installment"] = Sum(g, "Installment"),
        ["TotalPaid"] = Sum(g, "TotalPaid"),
        ["Balance"] = Sum(g, "Balance"),
        ["Count"] = g.Count(),
    }));

// Per dealer, the agreements made in the date range: counts by term and status, and the dealer
// and lay-by amounts, the invoice, deposit and bonus totals, and the mean mark-up.
JsonObject DealerStats(JsonObject q) => Ok("branchStatsReports", Debtors()
    .Where(r => InRange(r, "TransactionDate", q))
    .GroupBy(r => Int(r, "DealerId"))
    .OrderBy(g => g.Key)
    .Select(g => new JsonObject
    {
        ["Branch"] = Str(g.First(), "Branch"),
        ["DealerId"] = g.Key,
        ["AgreementCount"] = g.Count(),
        ["AgreementThree"] = g.Count(r => Int(r, "Terms") == 3),
        ["AgreementSix"] = g.Count(r => Int(r, "Terms") == 6),
        ["AgreementTwelve"] = g.Count(r => Int(r, "Terms") == 12),
        ["AgreementCancelled"] = g.Count(r => Str(r, "ContractStatus") == "Cancelled"),
        ["AgreementSettled"] = g.Count(r => Str(r, "ContractStatus") == "Settled"),
        ["AgreementActive"] = g.Count(IsActive),
        ["DealerAmount"] = Sum(g, "DealerAmount"),
        ["LayByAmount"] = Sum(g, "Value"),
        ["InvoiceAmount"] = Sum(g, "InvoiceAmount"),
        ["Deposito"] = Sum(g, "Deposit"),
        ["BonusPayable"] = Sum(g, "BonusPayable"),
        ["BonusPaid"] = Sum(g, "BonusPaid"),
        ["AvgMarkup"] = Math.Round(g.Average(r => Num(r, "Markup")), 2),
    }));

// ByDate limits CreateDate to the range; unless All is set, Paid alone keeps paid rows and UnPaid
// alone unpaid ones.
JsonObject VATReport(JsonObject q)
{
    bool paidOnly = !Bool(q, "All") && Bool(q, "Paid") && !Bool(q, "UnPaid");
    bool unpaidOnly = !Bool(q, "All") && Bool(q, "UnPaid") && !Bool(q, "Paid");
    return Ok("vATReports", Rows("vatReports")
        .Where(r => !Bool(q, "ByDate") || InRange(r, "CreateDate", q))
        .Where(r => (!paidOnly || Bool(r, "Paid")) && (!unpaidOnly || !Bool(r, "Paid"))));
}

// VatPaid: the paid rows (of ReferenceNumber's VAT payment when one is given); otherwise the unpaid
// rows. Either way CreateDate from DateFrom (when given) to DateTo.
JsonObject VATPayable(JsonObject q)
{
    bool vatPaid = Bool(q, "VatPaid");
    var reference = Str(q, "ReferenceNumber");
    DateTime from = q["DateFrom"] == null ? DateTime.MinValue : Date(q, "DateFrom");
    return Ok("vATPayableReports", Rows("vatReports")
        .Where(r => vatPaid ? Bool(r, "Paid") && (string.IsNullOrEmpty(reference) || PaidUnder(reference).Contains(Str(r, "AgreementNumber"))) : !Bool(r, "Paid"))
        .Where(r => Date(r, "CreateDate") >= from && Date(r, "CreateDate") <= Date(q, "DateTo"))
        .Select(r => new JsonObject
        {
            ["LayById"] = Int(Rows("agreements").FirstOrDefault(a => Str(a, "AgreementNumber") == Str(r, "AgreementNumber")), "LayById"),
            ["CreateDate"] = r["CreateDate"]?.DeepClone(),
            ["Terms"] = r["Terms"]?.DeepClone(),
            ["TermsPaid"] = r["TermsPaid"]?.DeepClone(),
            ["VATPayable"] = r["VATPayable"]?.DeepClone(),
            ["FinalDate"] = r["FinalDate"]?.DeepClone(),
            ["PaidUpDate"] = r["PaidUpDate"]?.DeepClone(),
        }));
}

// ---- data helpers ----

// A copy of each row of a data list (answers may change their copies).
IEnumerable<JsonObject> Rows(string list) =>
    (data[list] as JsonArray ?? new JsonArray()).Select(n => n.DeepClone().AsObject()).ToList();

// The dealer rows themselves (not copies), so that updates stay.
IEnumerable<JsonObject> Dealers() => (data["dealers"] as JsonArray ?? new JsonArray()).Select(n => n.AsObject());

JsonObject Dealer(int dealerId) => Dealers().FirstOrDefault(d => Int(d, "DealerID") == dealerId);

JsonObject Agreement(int layById) => Rows("agreements").FirstOrDefault(a => Int(a, "LayById") == layById);

string BranchOf(int layById)
{
    var agreement = Agreement(layById);
    return agreement == null ? null : Str(Dealer(Int(agreement, "DealerID")), "TradingName");
}

// The debtor rows in AgedDebtorReport shape: the data's figures for each agreement, with the
// branch (dealer's TradingName), dealer, agreement number, client ID number, status, terms and
// payment method taken from the agreement and its dealer.
IEnumerable<JsonObject> Debtors() => Rows("debtors").Select(r =>
{
    var agreement = Agreement(Int(r, "LayById")) ?? new JsonObject();
    int status = Int(agreement, "AgreementStatus"), method = Int(agreement, "PaymentMethod");
    r["Branch"] = Str(Dealer(Int(agreement, "DealerID")), "TradingName");
    r["DealerId"] = Int(agreement, "DealerID");
    r["AgreementNumber"] = Str(agreement, "AgreementNumber");
    r["CustomerIDNumber"] = Str(agreement, "ClientID");
    r["ContractStatus"] = status < statusNames.Length ? statusNames[status] : status.ToString();
    r["Terms"] = Int(agreement, "Terms");
    r["PaymentMethod"] = method < methodNames.Length ? methodNames[method] : method.ToString();
    r["firearms"] ??= new JsonArray();
    return r;
}).ToList();

bool IsActive(JsonObject row) => Str(row, "ContractStatus") == "Active";

bool ForDealer(JsonObject row, JsonObject q) => Bool(q, "AllBranches") || Int(row, "DealerId") == Int(q, "DealerID");

bool InRange(JsonObject row, string field, JsonObject q) =>
    Date(row, field) >= Date(q, "DateFrom") && Date(row, field) <= Date(q, "DateTo");

// Agreement numbers whose VAT was paid under a reference (data "vatPayments").
HashSet<string> PaidUnder(string reference) =>
    (data["vatPayments"]?[reference ?? ""] as JsonArray ?? new JsonArray()).Select(n => n.GetValue<string>()).ToHashSet();

JsonObject Pick(JsonObject row, string[] fields)
{
    var picked = new JsonObject();
    foreach (var f in fields) picked[f] = row[f]?.DeepClone();
    return picked;
}

double Sum(IEnumerable<JsonObject> rows, string field) => Math.Round(rows.Sum(r => Num(r, field)), 2);

JsonObject Ok(string field, object value)
{
    JsonNode node = value switch
    {
        IEnumerable<JsonObject> rows => new JsonArray(rows.Select(r => (JsonNode)r).ToArray()),
        JsonNode n => n,
        int i => JsonValue.Create(i),
        string s => JsonValue.Create(s),
        _ => throw new ArgumentException("unexpected answer value"),
    };
    return new JsonObject { ["CallStatusFlag"] = 0, ["Message"] = null, ["ErrorId"] = 0, [field] = node };
}

JsonObject Fail(string message, int errorId) =>
    new JsonObject { ["CallStatusFlag"] = 1, ["Message"] = message, ["ErrorId"] = errorId };

// Plain readers of a JSON object's field; a missing field reads as 0, false, null or MinValue.
string Str(JsonObject o, string field) => o?[field] is JsonValue v ? v.ToString() : null;
double Num(JsonObject o, string field) => o?[field] is JsonValue v ? double.Parse(v.ToJsonString(), CultureInfo.InvariantCulture) : 0;
int Int(JsonObject o, string field) => (int)Num(o, field);
bool Bool(JsonObject o, string field) => o?[field] is JsonValue v && v.ToJsonString() == "true";
DateTime Date(JsonObject o, string field) => o?[field] is JsonValue v
    ? DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : DateTime.MinValue;
