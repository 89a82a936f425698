/*
 * Defines the request and response shapes that a lay-by finance service exchanges with its
 * callers. All of them are nested inside RestClasses, so outside code names them as RestClasses.X.
 * Every request derives from BaseRequest and so carries ApiKey and ByUser. Every response derives
 * from BaseResponse, whose status flag, message and error id report the outcome even when the
 * response adds no fields of its own. Requests wrap payload classes such as LayByCalcRequest,
 * LayByCreateRequest, DealerPayment and LayBySettlementPayment, and responses return result
 * objects or lists of report rows. The types hold no behaviour beyond property storage and a few
 * constructors that create empty lists.
 */
using FinDataLib;
using System;
using System.Collections.Generic;
using static FinDataLib.clsAgreements;

namespace FinAdmin
{
    /// <summary>
    /// These are the rest calls clasees
    /// </summary>
    public class RestClasses
    {
        /// <summary>
        /// Outcome carried on every response. Success is the first member and so has the value 0,
        /// which means a freshly constructed response reports Success until the flag is set to
        /// Failure or Accepted.
        /// </summary>
        public enum CallStatusFlag
        {
            Success,
            Failure,
            Accepted
        }

        /// <summary>
        /// Common header for every request. Because the class is abstract, only the concrete
        /// request types below can be built, and each of them inherits these two strings.
        /// </summary>
        public abstract class BaseRequest
        {
            public string ApiKey { get; set; }
            public string ByUser { get; set; }
        }

        /// <summary>
        /// Common result fields for every response. On a new instance ErrorId is 0 and Message is
        /// null until the service fills them in, and the flag starts at Success.
        /// </summary>
        public abstract class BaseResponse
        {
            public CallStatusFlag CallStatusFlag { get; set; }
            public string Message { get; set; }
            public int ErrorId { get; set; }
        }

        #region Start Calls Here

        /// <summary>
        /// Quote request: carries only the terms, invoice amount and deposit in LBRequest, and the
        /// computed figures come back in CalucateLayByRepaymentResponse.
        /// </summary>
        public class CalucateLayByRepaymentRequest : BaseRequest
        {
            public LayByCalcRequest LBRequest { get; set; }
        }

        /// <summary>
        /// Returns the quote as a LayByDetail. LayByDetail echoes the three request inputs and adds
        /// the calculated mark-up, totals, instalment and amortisation rows.
        /// </summary>
        public class CalucateLayByRepaymentResponse : BaseResponse
        {
            public LayByDetail LBDetail { get; set; }
        }

        /// <summary>
        /// Creation request whose LBRequest bundles the invoice, the customer, the address, the
        /// assets, the bank details and the signature images in a single LayByCreateRequest.
        /// </summary>
        public class CreateLayByAgreementRequest : BaseRequest
        {
            public LayByCreateRequest LBRequest { get; set; }
        }

        /// <summary>
        /// Returns the created agreement, including the LayById and LBAgreementNumber that the
        /// statement and settlement calls below use to identify it.
        /// </summary>
        public class CreateLayByAgreementResponse : BaseResponse
        {
            public LayByAgreement LBAgreement { get; set; }
        }

        /// <summary>
        /// Posts one dealer payment. The payload property is named LBRequest, as in the lay-by
        /// requests, although its type is DealerPayment.
        /// </summary>
        public class DealerPaymentRequest : BaseRequest
        {
            public DealerPayment LBRequest { get; set; }
        }

        /// <summary>
        /// Declares no fields of its own, so a caller learns the outcome only from the inherited
        /// status flag, message and error id.
        /// </summary>
        public class DealerPaymentResponse : BaseResponse
        {
        }
        #endregion

        /// <summary>
        /// Payment record that DealerPaymentRequest sends. It ties an amount and a date to a
        /// dealer, a journal record and an agreement by their integer ids.
        /// </summary>
        public class DealerPayment
        {
            public int DealerID { get; set; }          // dealer account to load
            public int RecordID { get; set; }          // journal the payment refers to
            public int LayByID { get; set; }           // agreement to which the payment belongs
            public DateTime PaymentDate { get; set; }  // date the funds were sent
            public double PaymentAmount { get; set; }  // amount paid
            /// <summary>
            /// PaymentType is a free string and is not checked against any list here, so any text
            /// the caller sends travels through unchanged.
            /// </summary>
            public string PaymentType { get; set; }    // payment type; EFT or OEFT - Offline EFT
        }

        #region request and response Get Lay By Statement

        /// <summary>
        /// Selects one agreement by LayById. Nothing else narrows the request, so there is no date
        /// range and the statement covers whatever the service chooses to include.
        /// </summary>
        public class GetLayByStatementRequest : BaseRequest
        {
            // request the statement for a specific lay by
            public int LayById { get; set; }
        }

        /// <summary>
        /// The statement comes back as a raw byte array, with no file name or content type sent
        /// alongside it.
        /// </summary>
        public class GetLayByStatementResponse : BaseResponse
        {
            // report
            public byte[] statement { get; set; }
        }

        #endregion

        #region request and response Get Lay By Settlement

        /// <summary>
        /// Identifies the agreement whose settlement figures are returned in
        /// GetLayBySettlementResponse as a LayBySettlement.
        /// </summary>
        public class GetLayBySettlementRequest : BaseRequest
        {
            // request the statement for a specific lay by
            public int LayById { get; set; }

        }

        /// <summary>
        /// The property name begins with a lower-case letter, unlike most others here, so a
        /// serializer that keeps property names as written will emit it in that form.
        /// </summary>
        public class GetLayBySettlementResponse : BaseResponse
        {
            // report
            public LayBySettlement layBySettlement { get; set; }
        }

        /// <summary>
        /// Settlement figures for one agreement. All money values are double, and the term counts
        /// are double as well, except SettmentTerm and DaysOutstanding, which are int.
        /// </summary>
        public class LayBySettlement
        {
            /// <summary>
            /// SettmentTerm is declared int while TermsPaid, PaidInFullTerms and TermsToPay are
            /// double, so a part term can appear in those three but not here.
            /// </summary>
            public int SettmentTerm { get; set; } // number of terms that have to be paid in to reach the settlement 
            public double CapitalOutstanding { get; set; } // capital that would have to be paid irrespective if settlement discount
            public double Discount { get; set; }  // discount amount out of the remaining interest portion
            public double Moolah { get; set; }    // amount remaining after discount
            public double TotalRepay { get; set; }  // total remaining capital and interest
            public double TotalPaymentsReceived { get; set; }
            public double TermsPaid { get; set; } // number of terms already paid
            public double PaidInFullTerms { get; set; }  // in full terms paid
            public double SpecialDiscount { get; set; }  // special discount
            public double IntPayments { get; set; }  // interest payment
            public double BankPayments { get; set; }  // bank payments
            public double BranchPayments { get; set; }  // branch payments
            public double Penalties { get; set; }  // penalty amounts
            public double CashDepFee { get; set; }  // cash deposit fee
            public double TermsToPay { get; set; }  // number of terms still to pay to complete agreement
            public int DaysOutstanding { get; set; } // number of days outstanding

        }

        #endregion

        #region request and response Get Lay By Settlement Payment

        /// <summary>
        /// Wraps one LayBySettlementPayment. The matching response adds nothing, so the result is
        /// read only from the inherited status fields.
        /// </summary>
        public class LayBySettlementPaymentRequest: BaseRequest
        {
            public LayBySettlementPayment LBSettlementPayment { get; set; }
        }

        public class LayBySettlementPaymentResponse : BaseResponse
        {
          
        }

        /// <summary>
        /// Settlement payment details. The amount, the discount and the bonus are separate doubles,
        /// and none of them is derived from the others in this type.
        /// </summary>
        public class LayBySettlementPayment
        {
            public int LayById { get; set; }             // agreement to which the settlement relates
            public int RecordID { get; set; }             // journal the settlement request
            public DateTime PaymentDate { get; set; }     // date the funds were/will be sent
            public double SettlementAmount { get; set; } // amount to settle paid
            public double DiscountAmount { get; set; } //  Discount amount (if any)
            public double BonusAmount { get; set; } // Credit adjustment amount (if any) - customer refund
            /// <summary>
            /// Decides who receives BonusAmount. When the flag is false the comment on the field
            /// implies the dealer is credited, and when it is true the debtor is.
            /// </summary>
            public bool BonusCreditToClient { get; set; } // bonus is not credited to dealer but to debtor
        }

        #endregion

        #region Common Classes Used

        #region Ammortisation Stuff

        /// <summary>
        /// object for ammoristaion information that is stored as Json string in the Lay By Agreement object
        /// </summary>
        public class AmmortRecord
        {
            /// <summary>
            /// One row of an amortisation schedule. Month is a plain int counter and DebitODate the
            /// date of that row, and both LayByDetail and LayByAgreement hold a list of these rows.
            /// </summary>
            public DateTime DebitODate { get; set; }
            public int Month { get; set; }
            public double OutstandingCaptial { get; set; }
            public double Discount { get; set; }
            public double AddDiscount { get; set; }
            public double Payment { get; set; }
            public double OutstandingBalance { get; set; }
            /// <summary>
            /// Status is a free string per row, with no enum to restrict its values.
            /// </summary>
            public string Status { get; set; }

        }

        #endregion

        #region LayBy Calc Classes and Objects

        /// <summary>
        /// Minimal quote input. An int number of terms and two doubles; nothing here checks that
        /// the deposit is below the invoice amount or that the terms are positive.
        /// </summary>
        public class LayByCalcRequest 
        {
            public int Terms { get; set; }
            public double InvoiceAmount { get; set; }
            public double Deposit { get; set; }
        }

        /// <summary>
        /// Quote result. The first three properties repeat the calculation inputs, so a caller can
        /// show the quote without keeping the request, and the rest are the calculated results.
        /// </summary>
        public class LayByDetail
        {
            public int Terms { get; set; } // quick quote
            public double InvoiceAmount { get; set; } // quick quote
            public double Deposit { get; set; } // quick quote

            /// <summary>
            /// Holds the percentage picked for the quote, not a computed amount; VarMU further down
            /// holds the money value of the mark-up.
            /// </summary>
            public double VarMUPerc { get; set; }  // value loaded up in the calculation using the available terms against the Service level; 15%, 25% or 40% MC amounts
            public double XFee { get; set; }  // fee to contact 
            public double PFInvoice { get; set; } // new total invoice amount PF invoice
            public double VarMU { get; set; } // calculated mark up with Variable Markup
            public double TotalCost { get; set; } // total cost
            public double DiscountOnMUPerc { get; set; } // amount of discount that is available in percentage
            public double OptAddDiscountAllocated { get; set; } //optional allocation of Additional discount on Mark up
            public double WMMoolaPayment { get; set; } // cost remaining after WM
            public double TotalRepayable { get; set; } // final amount that has to be paid over the terms specified
            public double MonthlyInstalment { get; set; } // installment per month

            /// <summary>
            /// Amortisation rows for the quote. The constructor creates this list, so a new
            /// LayByDetail starts with an empty list rather than null and callers can Add to it
            /// straight away.
            /// </summary>
            public List<AmmortRecord> AList { get; set; } // ammorisation list

            public LayByDetail()
            {
                AList = new List<AmmortRecord>();
            }
        }

        #endregion

        #region LayBy Create Classes and Objects

        /// <summary>
        /// Document categories numbered from 0, IdDocument, up to 4, Invoice. No type shown in this
        /// code uses the enum as a property.
        /// </summary>
        public enum DocumentType
        {
            IdDocument,
            ProofOfAddress,
            SignedContract,
            SignedQuote,
            Invoice
        }

        /// <summary>
        /// Full creation payload. It reuses the quote inputs (Terms, InvoiceAmount, Deposit), adds
        /// invoice references and dates, and nests Person, Address, a list of AssetDetail and a
        /// BankAccount.
        /// </summary>
        public class LayByCreateRequest 
        {
            public int Terms { get; set; }
            public double InvoiceAmount { get; set; }
            public DateTime InvoiceDate { get; set; }
            public double Deposit { get; set; }
            public string InvoiceNumber { get; set; }  // data from the customer invoice note, used as reference number
            public string CustomerNumber { get; set; }  // data from the customer invoice note, used as reference number
            public DateTime FirstInstalment { get; set; } // start date for the lay by based on the customer
            /// <summary>
            /// Despite the word interest in the comment on this field, the property is a plain flag
            /// named InsuranceRequired, and its default is false when the caller leaves it out.
            /// </summary>
            public bool InsuranceRequired { get; set; } // a flag to indicate interest required for the settlement

            /// <summary>
            /// Both signature fields carry image bytes. No length or format is fixed here, so an
            /// empty or null array travels as given.
            /// </summary>
            public byte[] CustomerSignature { get; set; }  // image data from the signature
            public byte[] RepSignature { get; set; }  // image data of the rep signature
            public Person Person { get; set; }
            public Address PhysicalAddress { get; set; }
            /// <summary>
            /// List of asset lines with no initialiser, so it is null unless the caller supplies
            /// one.
            /// </summary>
            public List<AssetDetail> AssetDetail { get; set; }

            public BankAccount BankAccount { get; set; }
        }

        /// <summary>
        /// Created agreement returned by CreateLayByAgreementResponse. It carries the quote inputs
        /// and the totals that LayByDetail also has, drops the mark-up breakdown, and adds
        /// LBAgreementNumber and LayById.
        /// </summary>
        public class LayByAgreement
        {
            public int Terms { get; set; }
            public double InvoiceAmount { get; set; }
            public double Deposit { get; set; }

            public double TotalCost { get; set; } // total cost
            public double DiscountOnMUPerc { get; set; } // amount of discount that is available in percentage
            public double OptAddDiscountAllocated { get; set; } //optional allocation of Additional discount on Mark up
            public double WMMoolaPayment { get; set; } // cost remaining after WM
            public double TotalRepayable { get; set; } // final amount that has to be paid over the terms specified
            public double MonthlyInstalment { get; set; } // installment per month

            public List<AmmortRecord> AList { get; set; } // ammorisation list

            /// <summary>
            /// Creates the empty amortisation list, as LayByDetail does, so AList is non-null on a
            /// fresh instance. The property setter can still replace it with null.
            /// </summary>
            public LayByAgreement()
            {
                AList = new List<AmmortRecord>();
            }

            public string LBAgreementNumber { get; set; }

            public int LayById { get; set; }
        }

        #endregion

        #region Get Lay By List

        /// <summary>
        /// List query. LastLayById gives an incremental fetch, and the status, branch, dealer, term
        /// and payment-method filters narrow the result set.
        /// </summary>
        public class GetLayByListRequest : BaseRequest
        {
            public int LastLayById { get; set; } // get all records since the last LayById passed
            public int StatusFilter { get; set; } // filter the list by current status
            public bool AllBranchFilter { get; set; } // all branch filter
            public int DealerID { get; set; } // dealer filter
            /// <summary>
            /// Qualified with clsAgreements, so this is the library's CTerms and not the CTerms
            /// enum declared later in this class. The two are distinct types and do not convert
            /// implicitly.
            /// </summary>
            public clsAgreements.CTerms Terms { get; set; }
            /// <summary>
            /// PaymentMethod is not declared in RestClasses, so it resolves through the FinDataLib
            /// imports at the top, including the static import of clsAgreements.
            /// </summary>
            public PaymentMethod paymentMethod { get; set; }
        }

        public class GetLayByListResponse : BaseResponse
        {
            /// <summary>
            /// Again qualified to the library's AgreementLookupList, not the nested class of the
            /// same name further down. The list has no initialiser and is null until the service
            /// sets it.
            /// </summary>
            public List<clsAgreements.AgreementLookupList> agreementLookups { get; set; }
        }

        #endregion

        #region Dealer Registration

        /// <summary>
        /// Monthly is pinned to 1, so Annual is 2 and Trial is 3. A request that never sets the
        /// property carries 0, which matches no named member.
        /// </summary>
        public enum LicenseTerm
        {
            Monthly = 1,
            Annual,
            Trial
        }

        /// <summary>
        /// Registration bundles company details, a contact person, an address and the chosen
        /// licence term. The response returns keys, an expiry date and the resulting DealerStatus.
        /// </summary>
        public class DealerRegistrationRequest : BaseRequest
        {
            public DealerInfoClass DealerInfoC { get; set; }
            public Person Person { get; set; }
            public Address PhysicalAddress { get; set; }
            public LicenseTerm LicenseTerm { get; set; }
        }

        /// <summary>
        /// Besides the inherited status fields, this response returns an ApiKey and a LicenseKey.
        /// The ApiKey is the same field name that every later request sends in BaseRequest.
        /// </summary>
        public class DealerRegistrationResponse : BaseResponse
        {
            public string ApiKey { get; set; }
            public string LicenseKey { get; set; }
            public DateTime ExpiryDate { get; set; }
            public DealerStatus CurrentDealerStatus { get; set; }
        }

        #endregion

        #region Dealer Update
        /// <summary>
        /// Same shape as DealerRegistrationRequest, but the response returns only the dealer's
        /// current status and no new keys or expiry date.
        /// </summary>
        public class DealerUpdateRequest : BaseRequest
        {
            public DealerInfoClass DealerInfoC { get; set; }
            public Person Person { get; set; }
            public Address PhysicalAddress { get; set; }
            public LicenseTerm LicenseTerm { get; set; }
        }

        /// <summary>
        /// Reports the dealer status after the update, using the DealerStatus enum defined in this
        /// class.
        /// </summary>
        public class DealerUpdateResponse : BaseResponse
        {
            public DealerStatus CurrentDealerStatus { get; set; }
        }

        #endregion

        #region Client Update
        /// <summary>
        /// Replaces a client's person, address and bank details. Nothing in the request names an
        /// agreement or a client id, so the target must be resolved by the service from other data.
        /// </summary>
        public class ClientUpdateRequest : BaseRequest
        {
            public Person Person { get; set; }
            public Address PhysicalAddress { get; set; }
            public BankAccount BankAccount { get; set; }
        }

        public class ClientUpdateResponse : BaseResponse
        {
        }

        #endregion

        #region Common Data Classes

        /// <summary>
        /// Company details shared by the dealer registration and update requests.
        /// </summary>
        public class DealerInfoClass
        {
            public string RegisteredName { get; set; }
            public string TradingName { get; set; }
            public string CompanyRegistration { get; set; }
            public string VATNumber { get; set; }
            public string FADealerCode { get; set; }
            public string TelNumber { get; set; }
            /// <summary>
            /// AnnualGrossIncome is a float, unlike the double money fields elsewhere, so it keeps
            /// only about seven significant digits.
            /// </summary>
            public float AnnualGrossIncome { get; set; }
            public bool ReadTCs { get; set; }
            public string Designation { get; set; }
            public string SoftwarePackage { get; set; }
        }

        /// <summary>
        /// Dealer lifecycle states numbered from 0, NotRegistered, to 8, LicenseExpired. The
        /// trailing comma after the last member is allowed by C# and adds no member.
        /// </summary>
        public enum DealerStatus
        {
            NotRegistered,
            Registered,
            AwaitingApproval,
            Approved,
            Declined,
            Canceled,
            Licensed, 
            LicenseExpireSoon,
            LicenseExpired,
        }

        /// <summary>
        /// Carries only the inherited ApiKey and ByUser, so every call returns the same unfiltered
        /// list for the caller.
        /// </summary>
        public class DealerListRequest : BaseRequest
        { 
        }

        public class DealerListResponse:BaseResponse
        {
            public List<DealerList> DealerList { get; set; }

            /// <summary>
            /// Starts with an empty list, so a response that finds no dealers still serialises a
            /// list rather than null, unless the service replaces it.
            /// </summary>
            public DealerListResponse()
            {
                DealerList = new List<DealerList>();
            }
        }

        public class DealerList
        {
            public int DealerID { get; set; }
            public string TradingName { get; set; }
            public string FADealerCode { get; set; }
            public string TelNumber { get; set; }
            /// <summary>
            /// Status is held as a plain int, not as DealerStatus, so a value outside 0 to 8 passes
            /// through without an error and any mapping to the enum is left to the caller.
            /// </summary>
            public int DealerStatus { get; set; }
        }

        public class DealerStatusUpdateRequest:BaseRequest
        {
            public int DealerID { get; set; }
            /// <summary>
            /// StatusId is an int like DealerList.DealerStatus. The response hands the result back
            /// as the DealerStatus enum in CurrentDealerStatus.
            /// </summary>
            public int StatusId { get; set; }
        }

        public class DealerStatusUpdateResponse : BaseResponse
        {
            public DealerStatus CurrentDealerStatus { get; set; }
        }

        /// <summary>
        /// Postal address shared by the creation, registration, dealer update and client update
        /// requests. All its parts are optional strings.
        /// </summary>
        public class Address
        {
            public string Addressline1 { get; set; }
            public string Addressline2 { get; set; }
            public string PostalCode { get; set; }
            public string Suburb { get; set; }
            public string Town { get; set; }
        }

        /// <summary>
        /// Contact and identity details shared by several requests. No field is validated here.
        /// </summary>
        public class Person
        {
            public string Cellphone { get; set; }
            public string Email { get; set; }
            public string FullName { get; set; }
            public string IdNumber { get; set; }
            public string LastName { get; set; }
            public string Title { get; set; }
            public string Gender { get; set; }
        }
        /// <summary>
        /// Numbering starts at 2 for BankOfAthens and rises by one per member, so StandardBank is 6
        /// and AbsaBank is 10. A value of 0 or 1 matches no member.
        /// </summary>
        public enum Bank
        {
            BankOfAthens = 2,
            BidvestBank,
            InvestecBank,
            PostBank,
            StandardBank,
            Nedbank,
            FirstNationalBank,
            CapitecBank,
            AbsaBank
        }

        /// <summary>
        /// Savings is 1 and Current is 2. An unset AccountType stays 0, which names no member.
        /// </summary>
        public enum AccountType
        {
            Savings=1,
            Current
        }

        /// <summary>
        /// Bank account details used in the creation and client update requests. Bank and
        /// AccountType use the enums above, whose unset value of 0 names no member.
        /// </summary>
        public class BankAccount
        {
            public string AccountHolderName { get; set; }
            public string AccountNumber { get; set; }
            public string BranchCode { get; set; }
            public AccountType AccountType { get; set; }
            public Bank Bank { get; set; }
        }

        /// <summary>
        /// Numbered from 1, so Firearm is 1, Optics 2 and Other 3. An asset line sent without a
        /// type carries 0.
        /// </summary>
        public enum AssetType
        {
            Firearm = 1,
            Optics,
            Other
        }

        /// <summary>
        /// One invoice line in LayByCreateRequest.AssetDetail. IsSerialItem marks whether
        /// AssetSerialNumber is meaningful, and nothing here enforces that a serial number is
        /// present when the flag is set.
        /// </summary>
        public class AssetDetail
        {
            public AssetType AssetType { get; set; }
            public string AssetItemCode { get; set; }
            public string AssetDescription { get; set; }
            public double LineQty { get; set; }
            public string AssetSerialNumber { get; set; }
            public bool IsSerialItem { get; set; }

            /// <summary>
            /// The prices are float while LineQty is double. Multiplying them widens to double, and
            /// SellingTotal is stored as given, not computed from the other fields.
            /// </summary>
            public float SellingPrice { get; set; }

            public float SellingTotal { get; set; }
        }

        /// <summary>
        /// Holds the same two signature arrays as LayByCreateRequest, on their own, with no
        /// agreement id attached.
        /// </summary>
        public class LayByAgreementsignatures
        {
            public byte[] CustomerSignature { get; set; }  // image data from the signature
            public byte[] RepSignature { get; set; }  // image data of the rep signature
        }

        /// <summary>
        /// Side-by-side quote for three fixed term lengths. Each group of four properties (Terms,
        /// TotalCost, MoolaRepayable, MonthlyInstalment) ends in 3, 6 or 12, and the Terms fields
        /// still need to be set explicitly.
        /// </summary>
        public class AllTermsQuote
        {
            public string Title { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string IdNumber { get; set; }
            public string Cellphone { get; set; }
            public string Email { get; set; }
            public double InvoiceAmount { get; set; }
            public double Deposit { get; set; }
            public int Terms3 { get; set; }
            public double TotalCost3 { get; set; }
            public double MoolaRepayable3 { get; set; }
            public double MonthlyInstalment3 { get; set; }
            public int Terms6 { get; set; }
            public double TotalCost6 { get; set; }
            public double MoolaRepayable6 { get; set; }
            public double MonthlyInstalment6 { get; set; }
            public int Terms12 { get; set; }
            public double TotalCost12 { get; set; }
            public double MoolaRepayable12 { get; set; }
            public double MonthlyInstalment12 { get; set; }
        }

        /// <summary>
        /// Term filter numbered All = 0, M3 = 1, M6 = 2 and M12 = 3. GetLayByListRequest uses the
        /// clsAgreements version, not this one.
        /// </summary>
        public enum CTerms
        {
            All,
            M3,
            M6,
            M12
        }

        /// <summary>
        /// Row shape for listing agreements, declared alongside the clsAgreements type that the
        /// list response actually uses.
        /// </summary>
        public class AgreementLookupList
        {
            public int LayById { get; set; }
            public int DealerId { get; set; }
            public string AgreementNumber { get; set; }
            public string ClientSurname { get; set; }
            public string ClientID { get; set; }
            public string ClientCell { get; set; }
            /// <summary>
            /// PaymentMethod and AgreementStatus are raw ints here, so their numeric codes pass
            /// through without a check against any enum.
            /// </summary>
            public int PaymentMethod { get; set; } // LayBy, Cash or Wholesale
            public int AgreementStatus { get; set; }

            public int Terms { get; set; }
        }

        #region GetDebtorsReport

        /// <summary>
        /// Debtor report filter. A date range plus AllBranches or a DealerID, and ActiveOnly to
        /// limit the result to current agreements. Nothing in the type stops AllBranches and
        /// DealerID from being set together.
        /// </summary>
        public class GetDebtorsReportRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
            public bool AllBranches { get; set; }
            public int DealerID { get; set; }
            public bool ActiveOnly { get; set; }
        }

        public class GetDebtorsReportResponse : BaseResponse
        {
            public List<DebtorReport> debtorReports { get; set; }
        }

        /// <summary>
        /// One debtor row. The Period fields cover the requested range and the Total fields the
        /// life of the agreement, split three ways as DO, BS and Branch, with TermsPaid and
        /// TermsOuts as doubles.
        /// </summary>
        public class DebtorReport
        {
            public string Branch { get; set; }
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string CustomerNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public string ContractStatus { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public double Installment { get; set; }
            public double Terms { get; set; }
            public string PaymentMethod { get; set; }
            public DateTime FirstPaymentDate { get; set; }
            public bool BranchPaid { get; set; }
            public double PeriodDO { get; set; }
            public string DOStatus { get; set; }
            public double PeriodBS { get; set; }
            public double PeriodBranch { get; set; }
            public double TotalDO { get; set; }
            public double TotalBS { get; set; }
            public double TotalBranch { get; set; }
            public double TermsPaid { get; set; }
            public double TermsOuts { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
            /// <summary>
            /// ActionRequired is a flag computed by the service. DaysSinceLastPayment is derived
            /// from LastPaymentDate, which stays DateTime.MinValue if it is never set.
            /// </summary>
            public bool ActionRequired { get; set; }
            public DateTime LastPaymentDate { get; set; }
            public int DaysSinceLastPayment { get; set; }
        }
        #endregion

        #region GetDebtorsByDateReport

        /// <summary>
        /// Narrower debtor query that takes only a date range, with no branch, dealer or active
        /// filter.
        /// </summary>
        public class GetDebtorsByDateReportRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
        }

        public class GetDebtorsByDateReportResponse : BaseResponse
        {
            public List<DebtorByDateReport> debtorReports { get; set; }
        }

        /// <summary>
        /// Slimmed debtor row that keeps the identifiers, the amounts and the totals but drops the
        /// period and term breakdown.
        /// </summary>
        public class DebtorByDateReport
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public string ContractStatus { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public bool BranchPaid { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
        }

        #endregion

        #region Get Aged Debtors Report

        /// <summary>
        /// Same filter fields as GetDebtorsReportRequest, applied to the aged debtor report.
        /// </summary>
        public class GetAgedDebtorsReportRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
            public bool AllBranches { get; set; }
            public int DealerID { get; set; }
            public bool ActiveOnly { get; set; }
        }

        public class GetAgedDebtorsReportResponse : BaseResponse
        {
            public List<AgedDebtorReport> agedDebtorReports { get; set; }
        }

        /// <summary>
        /// Extends the DebtorReport fields with DealerId, CustomerIDNumber and a nested list of
        /// firearm items for the agreement.
        /// </summary>
        public class AgedDebtorReport
        {
            public string Branch { get; set; }
            public int DealerId { get; set; }
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerIDNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public string ContractStatus { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public double Installment { get; set; }
            public double Terms { get; set; }
            public string PaymentMethod { get; set; }
            public DateTime FirstPaymentDate { get; set; }
            public bool BranchPaid { get; set; }
            public double PeriodDO { get; set; }
            public string DOStatus { get; set; }
            public double PeriodBS { get; set; }
            public double PeriodBranch { get; set; }
            public double TotalDO { get; set; }
            public double TotalBS { get; set; }
            public double TotalBranch { get; set; }
            public double TermsPaid { get; set; }
            public double TermsOuts { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
            public bool ActionRequired { get; set; }
            public DateTime LastPaymentDate { get; set; }
            public int DaysSinceLastPayment { get; set; }
            public List<AgedDebtorReportFirearms> firearms { get; set; }
            /// <summary>
            /// Creates the firearms list up front, so an agreement with no firearm items serialises
            /// as an empty list and callers can Add to it without a null check.
            /// </summary>
            public AgedDebtorReport()
            {
                firearms = new List<AgedDebtorReportFirearms>();
            }
        }

        /// <summary>
        /// One firearm item on an aged debtor row. AtBranch is a flag, and LicenseStatus is free
        /// text with no enum behind it.
        /// </summary>
        public class AgedDebtorReportFirearms
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public string SerialNumber { get; set; }
            public bool AtBranch { get; set; }
            public string LicenseStatus { get; set; }
        }
        #endregion

        #region Get Debtors Non Payment Report

        public class GetDebtorsNonPaymentReportRequest : BaseRequest
        {
            public int DealerID { get; set; }
            /// <summary>
            /// Threshold in days for a non-payment listing, sent together with a single DealerID.
            /// The request has no all-branches flag.
            /// </summary>
            public int DaysOutstanding { get; set; }
        }

        public class GetDebtorsNonPaymentReportResponse : BaseResponse
        {
            public List<DebtorNonPaymentReport> debtorReports { get; set; }
        }

        public class DebtorNonPaymentReport
        {
            public string Branch { get; set; }
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string CustomerNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public double Terms { get; set; }
            public string PaymentMethod { get; set; }
            public DateTime FirstPaymentDate { get; set; }
            public bool BranchPaid { get; set; }
            public double TotalDO { get; set; }
            public double TotalBS { get; set; }
            public double TotalBranch { get; set; }
            public double TermsPaid { get; set; }
            public double TermsOuts { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
            public DateTime LastPaymentDate { get; set; }
            public int DaysSinceLastPayment { get; set; }

            // cannot send back
            public bool Selected { get; set; }
            /// <summary>
            /// Selected and ReconBalance come after the marked line, unlike the report fields above
            /// them.
            /// </summary>
            public double ReconBalance { get; set; }
        }
        #endregion

        #region Active Contract Summary Report

        /// <summary>
        /// Summary filter with only an all-branches flag or a DealerID, and no date range.
        /// </summary>
        public class GetActiveContratSummaryRequest : BaseRequest
        {
            public bool AllBranches { get; set; }
            public int DealerID { get; set; }
        }

        public class GetActiveContratSummaryResponse : BaseResponse
        {
            public List<ActiveContratSummary> contratSummaries{ get; set; }
        }

        public class ActiveContratSummary
        {
            public string Branch { get; set; }
            public string PaymentMethod { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public double Installment { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
            /// <summary>
            /// Count is the number of agreements in the group, and the money fields alongside it
            /// are group totals as the service returns them.
            /// </summary>
            public int Count { get; set; }
        }
        #endregion

        #region Get Branch Agreements to Pay

        public class GetBranchAgreementsToPayRequest : BaseRequest
        {
            /// <summary>
            /// Unpaid, ByDate and AllBranches are independent flags. DateFrom and DateTo are
            /// non-nullable, so they always travel and default to DateTime.MinValue when unset.
            /// </summary>
            public bool Unpaid { get; set; }
            public bool ByDate { get; set; }
            public bool AllBranches { get; set; }
            public int DealerID { get; set; }
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
        }

        public class GetBranchAgreementsToPayResponse : BaseResponse
        {
            public List<AgreementsToPayReport> agreementsToPayReport { get; set; }
        }

        /// <summary>
        /// Row of agreements owed to a branch. BranchPaid marks whether the branch has been paid,
        /// and the totals repeat the DO, BS and Branch split used by the debtor rows.
        /// </summary>
        public class AgreementsToPayReport
        {
            public string Branch { get; set; }
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string ContractStatus { get; set; }
            public DateTime TransactionDate { get; set; }
            public double DealerAmount { get; set; }
            public double Value { get; set; }
            public double Terms { get; set; }
            public string PaymentMethod { get; set; }
            public bool BranchPaid { get; set; }
            public double TotalDO { get; set; }
            public double TotalBS { get; set; }
            public double TotalBranch { get; set; }
            public double TermsPaid { get; set; }
            public double TermsOuts { get; set; }
            public double TotalPaid { get; set; }
            public double Balance { get; set; }
        }
        #endregion

        #region Get Promotion Clients

        /// <summary>
        /// No filter fields, so the promotion list depends only on the caller's credentials.
        /// </summary>
        public class GetPromotionClientsRequest : BaseRequest
        {
 
        }

        public class GetPromotionClientsResponse : BaseResponse
        {
            public List<PromotionClients> promotionClients { get; set; }
        }

        /// <summary>
        /// Client contact details joined with the agreement's terms paid, balance and term count.
        /// </summary>
        public class PromotionClients
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string EMail { get; set; }
            public string CellPhone { get; set; }
            public string IdNumber { get; set; }
            public string Initials { get; set; }
            public string Title { get; set; }
            public double TermsPaid { get; set; }
            public double Balance { get; set; }
            public double Terms { get; set; }
        }
        #endregion

        #region Get Early Settle Clients

        /// <summary>
        /// Date range for clients who settled early. Each row holds FirstDate, SettleDate and
        /// SettleInTerms.
        /// </summary>
        public class GetEarlySettleClientsRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
        }

        public class GetEarlySettleClientsResponse : BaseResponse
        {
            public List<EarlySettleClients> earlySettleClients { get; set; }
        }

        public class EarlySettleClients
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string EMail { get; set; }
            public string CellPhone { get; set; }
            public string IdNumber { get; set; }
            public string Initials { get; set; }
            public string Title { get; set; }
            public double SettleInTerms { get; set; }
            public double Terms { get; set; }
            public DateTime FirstDate { get; set; }
            public DateTime SettleDate { get; set; }
        }
        #endregion

        #region Get All Branch Stats

        /// <summary>
        /// Per-branch statistics over a date range. Each row counts agreements by term (three, six,
        /// twelve) and by outcome, alongside money totals.
        /// </summary>
        public class GetBranchStatsRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
        }

        public class GetBranchStatsResponse : BaseResponse
        {
            public List<BranchStatsReport> branchStatsReports { get; set; }
        }

        /// <summary>
        /// AgreementCount sits beside the per-term and per-status counts. Nothing in the type
        /// requires the per-term counts to add up to AgreementCount.
        /// </summary>
        public class BranchStatsReport
        {
            public string Branch { get; set; }
            public int DealerId { get; set; }
            public int AgreementCount { get; set; }
            public int AgreementThree { get; set; }
            public int AgreementSix { get; set; }
            public int AgreementTwelve { get; set; }
            public int AgreementCancelled { get; set; }
            public int AgreementSettled { get; set; }
            public int AgreementActive { get; set; }
            public double InvoiceAmount { get; set; }
            public double Deposito { get; set; }
            public double DealerAmount { get; set; }
            public double LayByAmount { get; set; }
            public double BonusPayable { get; set; }
            public double BonusPaid { get; set; }
            public double AvgMarkup { get; set; }
        }

        #endregion

        #region Get All Branch Payments and Balance

        /// <summary>
        /// No filter fields; the journal-level balance list comes back for the caller as a whole.
        /// </summary>
        public class GetBranchPaymentBalanceRequest : BaseRequest
        {
        }

        public class GetBranchPaymentBalanceResponse : BaseResponse
        {
            public List<AgreementsBranchBalances> agreementsBranchBalances { get; set; }
        }

        /// <summary>
        /// One journal line with Debit and Credit, plus optional links to a bank entry, a bonus and
        /// a reconciliation. Each link is an int id with a non-nullable date that stays
        /// DateTime.MinValue when there is no link.
        /// </summary>
        public class AgreementsBranchBalances
        {
            public int JournalId { get; set; }
            public string Branch { get; set; }
            public int LayById { get; set; }
            public string Reference { get; set; }
            public string ContractStatus { get; set; }
            public DateTime JournalDate { get; set; }
            public double Debit { get; set; }
            public double Credit { get; set; }
            public string JournalType { get; set; }
            public bool Paid { get; set; }
            public string PaymentRef { get; set; }
            public int BankID { get; set; }
            public string Bank { get; set; }
            public DateTime BankDate { get; set; }
            public int BonusID { get; set; }
            public DateTime BonusDate { get; set; }
            public int ReconID { get; set; }
            public DateTime ReconDate { get; set; }

        }
        #endregion

        #region Get Branch Creditor Balance Report

        /// <summary>
        /// No filter fields; returns a BranchCreditorBalances row for each payment the service
        /// includes.
        /// </summary>
        public class GetBranchCreditorBalanceRequest : BaseRequest
        {
        }

        public class GetBranchCreditorBalanceResponse : BaseResponse
        {
            public List<BranchCreditorBalances> branchCreditorBalances { get; set; }
        }

        /// <summary>
        /// One lay-by payment row. PaidToPF, Mapped, PaymentVoid and PaymentSplit are independent
        /// flags, and SplitID links the row to its split when PaymentSplit is set.
        /// </summary>
        public class BranchCreditorBalances
        {
            public int LBPaymentId { get; set; }
            public string Branch { get; set; }
            public int LayById { get; set; }
            public string ContractStatus { get; set; }
            public DateTime PaymentDate { get; set; }
            public double Amount { get; set; }
            public DateTime DatePaid { get; set; }
            public bool PaidToPF { get; set; }
            public bool Mapped { get; set; }
            public bool PaymentVoid { get; set; }
            public bool PaymentSplit { get; set; }
            public int SplitID { get; set; }
            public string PaymentRef { get; set; }
            public int BankID { get; set; }
            public string Bank { get; set; }
            public DateTime BankDate { get; set; }
            public int ReconID { get; set; }
            public DateTime ReconDate { get; set; }
            public double ReconBalance { get; set; }
        }
        #endregion

        #region Get VAT Report

        /// <summary>
        /// ByDate, Paid, UnPaid and All are four independent flags, and nothing in the type
        /// requires only one of them to be true.
        /// </summary>
        public class GetVATReportRequest : BaseRequest
        {
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
            public bool ByDate { get; set; }
            public bool Paid { get; set; }
            public bool UnPaid { get; set; }
            public bool All { get; set; }
        }


        public class GetVATReportResponse : BaseResponse
        {
            public List<VATReport> vATReports { get; set; }
        }

        #endregion

        #region Get VAT Paid Report

        /// <summary>
        /// Looks up the VAT report rows tied to a single reference number, with no date range.
        /// </summary>
        public class GetVATPaidReportRequest : BaseRequest
        {
            public string ReferenceNumber { get; set; }
        }


        public class GetVATPaidReportResponse : BaseResponse
        {
            public List<VATReport> vATReports { get; set; }
        }

        /// <summary>
        /// VAT row shared by both VAT report responses. PaidUpDate is nullable, so it is null for
        /// rows with no paid-up date, while the other dates are always present.
        /// </summary>
        public class VATReport
        {
            public string Name { get; set; }
            public string SurName { get; set; }
            public string IDNumber { get; set; }
            public DateTime CreateDate { get; set; }
            public DateTime FirstDate { get; set; }
            public DateTime FinalDate { get; set; }
            public string PFInvoiceNumber { get; set; }
            public string AgreementNumber { get; set; }
            public int Terms { get; set; }
            public double DealerAmount { get; set; }
            public double InvoiceAmountPF { get; set; }
            public double VATPF { get; set; }
            public double VATPayable { get; set; }
            public double PFProfitExcl { get; set; }
            public double PFProfitIncl { get; set; }
            public double TermsPaid { get; set; }
            public bool Paid { get; set; }
            public DateTime? PaidUpDate { get; set; }
        }
        #endregion

        #region Get VAT Payable

        /// <summary>
        /// DateFrom is nullable and DateTo is not, so the lower bound can be left out while the
        /// upper bound always has a value.
        /// </summary>
        public class GetVATPayableRequest : BaseRequest
        {
            public bool VatPaid { get; set; }
            public string ReferenceNumber { get; set; }
            public DateTime? DateFrom { get; set; }
            public DateTime DateTo { get; set; }
        }


        public class GetVATPayableResponse : BaseResponse
        {
            public List<VATPayableReport> vATPayableReports { get; set; }
        }

        /// <summary>
        /// Compact VAT payable row keyed by LayById. Like VATReport, it uses a nullable PaidUpDate.
        /// </summary>
        public class VATPayableReport
        {
            public int LayById { get; set; }
            public DateTime CreateDate { get; set; }
            public int Terms { get; set; }
            public double TermsPaid { get; set; }
            public double VATPayable { get; set; }
            public DateTime FinalDate { get; set; }
            public DateTime? PaidUpDate { get; set; }
        }

        /// <summary>
        /// Same name, identity and date fields as VATReport but only two money fields: PFProfitIncl
        /// and VATPayable.
        /// </summary>
        public class VATPaidReport
        {
            public string Name { get; set; }
            public string SurName { get; set; }
            public string IDNumber { get; set; }
            public DateTime CreateDate { get; set; }
            public DateTime FirstDate { get; set; }
            public DateTime FinalDate { get; set; }
            public string PFInvoiceNumber { get; set; }
            public string AgreementNumber { get; set; }
            public int Terms { get; set; }
            public double DealerAmount { get; set; }
            public double PFProfitIncl { get; set; }
            public double VATPayable { get; set; }
        }
        #endregion

        #endregion

        #region Notification Types

        /// <summary>
        /// Notification kinds numbered from NewLayBy = 0 to AllowPreRelease = 11, in declaration
        /// order. Reordering or inserting members changes the numbers of those that follow.
        /// </summary>
        public enum NotificationTypes
        {
            NewLayBy,
            NewFinance,
            BranchPayment,
            BranchPaymentRefund,
            SettlementRequest,
            CancellationRequest,
            ReleaseRequest,
            BankStatementImport,
            NewDealerRequest,
            SettlementPayment,
            OrderAuthentication,
            AllowPreRelease
        }

        #endregion
        #endregion
    }

}
