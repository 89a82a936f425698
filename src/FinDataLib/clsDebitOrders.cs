/*
 * Lists instalments of delivered lay-by agreements within a date range. GetDebitOrderList builds a
 * predicate on LayByAgreement: status Delivered, plus an InstalmentMethod code when the method is
 * debit order or bank transfer. It projects the matching agreements into ProcessingList rows. For
 * debit orders it then fetches each agreement's BralatroInstallments by agreement number, date
 * range and status, and flattens every instalment into a DebitOrderList row. Rows are added only
 * on the PaymentMethod.DebitOrder path, so every other method returns an empty list. All queries
 * share one FINDataContext, which is disposed before the list is returned.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace FinDataLib
{
    public static class clsDebitOrders
    {
        /// <summary>
        /// Completed, Incomplete and Disputed select instalments whose InstStatus text is
        /// "COMPLETED", "INCOMPLETE" or "DISPUTED"; Due selects no instalments.
        /// </summary>
        public enum DOFilter
        {
            Completed,
            Incomplete,
            Disputed,
            Due,
        }
        public enum BTFilter
        {
            Received,
            Outstanding,
            Due,
        }
        /// <summary>
        /// Working row for each agreement, projected from LayByAgreement. PromissoryId is always
        /// "NA" here; output rows take their PromissoryId from the instalment instead.
        /// </summary>
        public class ProcessingList
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public DateTime FirstInstDate { get; set; }
            public int Terms { get; set; }
            public double AgreementInstAmount { get; set; }
            public int AgreementStatus { get; set; }
            public string PromissoryId { get; set; }
        }
        /// <summary>
        /// One output row per matching instalment. AgreementInstAmount, Terms, AgreementStatus and
        /// the instalment day come from the agreement. InstDate, Status, PaymentReceivedAmount,
        /// PromissoryId and InstNumber come from the instalment.
        /// </summary>
        public class DebitOrderList
        {
            public int LayById { get; set; }
            public string AgreementNumber { get; set; }
            public string PromissoryId { get; set; }
            public DateTime InstDate { get; set; }
            public string Status { get; set; }
            public double AgreementInstAmount { get; set; }
            public double PaymentReceivedAmount { get; set; }
            public double OtherPaymentsAmount { get; set; }
            public double TotalPaid { get; set; }
            public double TotalOutstanding { get; set; }
            public int AgreementStatus { get; set; }
            public int AgreementInstalmentDay { get; set; }
            public int Terms { get; set; }
            public int TermsPaid { get; set; }
            public DateTime LastPaymentReceidDate { get; set; }
            public int  InstNumber { get; set; }

        }

        /// <summary>
        /// DateFrom and DateTo are both inclusive and are compared with InstDate as given, time of
        /// day included; dOFilter decides which instalment status is fetched.
        /// </summary>
        public static List<DebitOrderList> GetDebitOrderList(DateTime DateFrom, DateTime DateTo, DOFilter dOFilter, BTFilter BTF, clsAgreements.PaymentMethod PaymentMethod)
        {
            List<DebitOrderList> DL = new List<DebitOrderList>();
            using (FINDataContext dc = new FINDataContext())
            {
                // Starts from PredicateBuilder.True and narrows it with And, so only agreements in
                // the Active status are ever considered.
                var expressionD = PredicateBuilder.True<LayByAgreement>();
                expressionD = expressionD.And(I => I.LayByStatusId == (int)clsAgreements.AgreementStatus.Active);
                switch (PaymentMethod)
                {
                    case clsAgreements.PaymentMethod.DebitOrder:
                        // InstalmentMethod 0 marks debit-order agreements and 1 bank-transfer
                        // ones; the other payment methods keep every active agreement whatever
                        // its method.
                        expressionD = expressionD.And(I => I.InstalmentMethod == (int)clsAgreements.PaymentMethod.DebitOrder);
                        break;
                    case clsAgreements.PaymentMethod.BankTransfer:
                        expressionD = expressionD.And(I => I.InstalmentMethod == (int)clsAgreements.PaymentMethod.BankTransfer);
                        break;
                    case clsAgreements.PaymentMethod.DealerPay:
                        break;
                    case clsAgreements.PaymentMethod.DealerAndBank:
                        break;
                    case clsAgreements.PaymentMethod.DirectBank:
                        break;
                    case clsAgreements.PaymentMethod.All:
                        break;
                }

                if (PaymentMethod == clsAgreements.PaymentMethod.DebitOrder)
                {
                    switch (dOFilter)
                    {
                        case DOFilter.Completed:
                            break;
                        case DOFilter.Incomplete:
                            break;
                        case DOFilter.Disputed:
                            break;
                        case DOFilter.Due:
                            break;
                        default:
                            break;
                    }
                }

                List<ProcessingList> processingList = new List<ProcessingList>();
                // ToList materialises the agreements, so the per-agreement queries below run on dc
                // only after this result has been fully read.
                processingList = dc.LayByAgreements.Where(expressionD)
           .Select(x => new ProcessingList
           {
               LayById = x.LayById,
               AgreementInstAmount = Convert.ToDouble(x.InstalmentAmount),
               FirstInstDate = x.FirstInstallmentDate,
               PromissoryId = "NA",
               Terms = x.Terms,
               AgreementNumber = x.AgreementNumber,
               AgreementStatus = x.LayByStatusId
           }).ToList();
                if (PaymentMethod == clsAgreements.PaymentMethod.DebitOrder)
                {
                    foreach (ProcessingList PL in processingList)
                    {
                        List<BralatroInstallment> InstList = new List<BralatroInstallment>();
                        switch (dOFilter)
                        {
                            case DOFilter.Completed:
                                // Instalments are linked to an agreement through Reference equal
                                // to AgreementNumber, not through LayById, and each agreement gets
                                // its own query.
                                InstList = dc.BralatroInstallments.Where(I => I.Reference == PL.AgreementNumber && I.InstDate >= DateFrom && I.InstDate <= DateTo && I.InstStatus == "COMPLETED").ToList();
                                break;
                            case DOFilter.Incomplete:
                                InstList = dc.BralatroInstallments.Where(I => I.Reference == PL.AgreementNumber && I.InstDate >= DateFrom && I.InstDate <= DateTo && I.InstStatus == "INCOMPLETE").ToList();
                                break;
                            case DOFilter.Disputed:
                                InstList = dc.BralatroInstallments.Where(I => I.Reference == PL.AgreementNumber && I.InstDate >= DateFrom && I.InstDate <= DateTo && I.InstStatus == "DISPUTED").ToList();
                                break;
                            // Due leaves InstList empty, so this filter adds no rows.
                            case DOFilter.Due:
                                break;
                            default:
                                break;
                        }
                        foreach (BralatroInstallment I in InstList)
                        {
                            DebitOrderList DO = new DebitOrderList();
                            // The instalment day is the day of the month of the agreement's first
                            // instalment, e.g. a first instalment on the 25th gives 25.
                            DO.AgreementInstalmentDay = PL.FirstInstDate.Day;
                            DO.AgreementInstAmount = PL.AgreementInstAmount;
                            DO.AgreementNumber = I.Reference;
                            DO.AgreementStatus = PL.AgreementStatus;
                            DO.InstDate = I.InstDate;
                            // This holds the moment the list was built, not a date taken from any
                            // payment record.
                            DO.LastPaymentReceidDate = DateTime.Now;
                            DO.LayById = PL.LayById;
                            DO.PaymentReceivedAmount = I.Amount;
                            DO.PromissoryId = I.PromissoryID;
                            DO.Status = I.InstStatus;
                            DO.Terms = PL.Terms;
                            // TermsPaid, TotalOutstanding and TotalPaid are fixed at zero, and
                            // OtherPaymentsAmount keeps its default of zero.
                            DO.TermsPaid = 0;
                            DO.TotalOutstanding = 0;
                            DO.TotalPaid = 0;
                            DO.InstNumber = I.Installment;
                            DL.Add(DO);
                        }

                    }

                }
                if (PaymentMethod == clsAgreements.PaymentMethod.BankTransfer)
                {
                    foreach (ProcessingList PL in processingList)
                    {
                        switch (BTF)
                        {
                            case BTFilter.Received:
                                break;
                            case BTFilter.Outstanding:
                                break;
                            case BTFilter.Due:
                                break;
                            default:
                                break;
                        }

                    }
                }

            }
            return DL;
        }
    }
}
