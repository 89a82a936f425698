/*
 * Builds the month-by-month report rows for the turnover and cash-flow screens, and the dealer
 * journal and bank statement lists used to reconcile payments. The two report methods load lay-by
 * agreements once through FINDataContext into in-memory LayByTransaction rows. They then walk
 * consecutive monthly windows starting at FromDate, summing one amount per window into the
 * matching AmountM column of a CashFlowTransaction and into its running AmountMTotal. Outflows
 * such as dealer payouts, XFee and loyalty bonuses are stored as negative numbers. The journal and
 * bank statement methods each open their own data context, query by dealer, agreement or amount,
 * and copy rows into the plain DTO classes declared here so grids can bind to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Linq.Expressions;
using System.Data.Linq;

namespace FinDataLib
{
    /// <summary>
    /// Static holder for the report and reconciliation queries and their row types; it keeps no
    /// state, and every method opens and disposes its own FINDataContext.
    /// </summary>
    public static class clsFinancials
    {
        /// <summary>
        /// One report line: a description plus up to twelve monthly amounts and their total, filled
        /// by GetMonthlyTurnover or GetCashFlow.
        /// </summary>
        public class CashFlowTransaction
        {
            public int DealerID { get; set; }
           public DateTime TransDate { get; set; }
           /// <summary>
           /// Every row built here sets Debit to true, including the payout and fee rows, so the
           /// sign of the amounts is what separates inflows from outflows.
           /// </summary>
           public bool Debit { get; set; }
           public string Description { get; set; }
           /// <summary>
           /// AmountM1 holds the first window, the one starting at FromDate; AmountM2 holds the
           /// window starting one calendar month later, and so on up to AmountM12.
           /// </summary>
           public double AmountM1 { get; set; }
           public double AmountM2 { get; set; }
           public double AmountM3 { get; set; }
           public double AmountM4 { get; set; }
           public double AmountM5 { get; set; }
           public double AmountM6 { get; set; }
           public double AmountM7 { get; set; }
           public double AmountM8 { get; set; }
           public double AmountM9 { get; set; }
           public double AmountM10 { get; set; }
            public double AmountM11 { get; set; }
           public double AmountM12 { get; set; }
           /// <summary>
           /// Accumulated in each loop pass with the same sum that went into that month's column,
           /// so it equals the sum of the filled month columns.
           /// </summary>
           public double AmountMTotal { get; set; }
        }

    /// <summary>
    /// In-memory copy of one lay-by agreement's dates and amounts, projected from LayByAgreements
    /// so the monthly windows can be filtered repeatedly without further database calls.
    /// </summary>
    public class LayByTransaction
    {
        public int DealerID {get; set; }
        public DateTime CreateDate {get; set; }
        public int StatusID { get; set; }
        public int Terms { get; set; }
        /// <summary>
        /// Always set to 1 by the projections in this class and not read by any method here.
        /// </summary>
        public int InstNumber { get; set; }
        public DateTime FirstInstDate { get; set; }
        /// <summary>
        /// Filled only by GetCashFlow, as the first instalment date plus Terms months;
        /// GetMonthlyTurnover leaves it at DateTime's default.
        /// </summary>
        public DateTime FinalInstDate { get; set; }
        public double TotalRepayAmount { get; set; }
        public double InstalmentAmount { get; set; }
        public double DealerAmount { get; set; }
        public double XFee { get; set; }
        public double BonusAmount { get; set; }
    }

/// <summary>
/// A DealerJournal row copied for display, with three extra values taken from its lay-by agreement:
/// IsDue, Status and ClientName.
/// </summary>
public class DealerJournalPaymentProcess
    {
        
        public int ID { get; set; }
       
        public int DealerID { get; set; }
       
        public int LayByID { get; set; }
      
        public DateTime JournalDate { get; set; }
      
        public string Reference { get; set; }
      
        public double Debit { get; set; }
        
        public double Credit { get; set; }
     
        public double AccBalance { get; set; }
        
        public string JournalType { get; set; }
       
        public bool Paid { get; set; }
       
        public string PaymentRef { get; set; }
       
        public bool Posted { get; set; }
      
        public string ByUser { get; set; }
     
        public int BankStatementID { get; set; }
       
        /// <summary>
        /// True only when the linked agreement's LayByStatusId is 7.
        /// </summary>
        public bool IsDue { get; set; }
       
        /// <summary>
        /// Readable status text, produced by turning the agreement's status id into a
        /// clsAgreements.AgreementStatus value and passing its name through
        /// clsGeneral.SplitOnCapitalLetters3.
        /// </summary>
        public string Status { get; set; }
      
        public string ClientName { get; set; }
    }

/// <summary>
/// A BankStatement row copied for a selection grid, with Selected and DealerJournalref added to
/// pair it with dealer journals.
/// </summary>
public class BankStatementPaymentProcess
    {
        public int ID { get; set; }
       
        public int AccountID { get; set; }
       
        public DateTime TransactionDate { get; set; }
       
        public string TransactionDescription { get; set; }
      
        public double Debit { get; set; }
     
        public double Credit { get; set; }
      
        /// <summary>
        /// False for candidate lists from the GetBankStatements methods, and true for statements
        /// already linked to journals in GetPaymentBankStatements.
        /// </summary>
        public bool Selected { get; set; }
       
        /// <summary>
        /// Zero for unmatched candidates; in the list overload of GetPaymentBankStatements it is
        /// the position of the owning journal in the input list.
        /// </summary>
        public int DealerJournalref { get; set; }
       
        public string TransactionID { get; set; }
    }


/// <summary>
/// Returns two rows, "Total Repay" then "Dealer Payment", for agreements created in the year from
/// FromDate. Each agreement's full repay amount and its dealer payout are counted once, in the
/// month window that contains its CreateDate. The dealer figures are negated.
/// </summary>
public static List<clsFinancials.CashFlowTransaction> GetMonthlyTurnover(DateTime FromDate)
        {
            // Number of monthly windows the loop fills. YearMonthDiff counts both end months, so it
            // reports 13 for the one-year span and Months is 12, covering cases 0 to 11.
            int Months = clsDateFunctions.YearMonthDiff(FromDate, FromDate.AddYears(1)).TotalMonths-1;
            DateTime StartDate = FromDate;
            DateTime EndDate = DateTime.Now;

            List<clsFinancials.LayByTransaction> LayByTransactions = new List<LayByTransaction>();
            List<LayByTransaction> ValidLayByTransactions = new List<LayByTransaction>();
            List<CashFlowTransaction> ValidCashFlowTransactions = new List<CashFlowTransaction>();

            CashFlowTransaction TotalRepaybyCFT;
            CashFlowTransaction DealerPaidbyCFT;

            using (FINDataContext dc = new FINDataContext())
            {


              // Runs a single query for agreements created from FromDate through one year later,
              // inclusive, skipping status 10, and materialises it with ToList. The per-month
              // filtering below then runs over this list in memory.
              LayByTransactions = dc.LayByAgreements.Where(x => x.CreateDate >= StartDate && x.CreateDate <= StartDate.AddYears(1) && x.LayByStatusId != (int)clsAgreements.AgreementStatus.Cancelled).Select(x => new clsFinancials.LayByTransaction
                {
                    
                    CreateDate = x.CreateDate,
                    StatusID = x.LayByStatusId,
                    Terms = x.Terms,
                    InstNumber = 1,
                    FirstInstDate = x.FirstInstallmentDate,
                
                    TotalRepayAmount = (double)x.TotalCostInclMarkup,
                    InstalmentAmount = (double)x.InstalmentAmount,
                    DealerAmount = (double)x.DealerAmountPayable,
                    XFee = (double)x.XFeePayable,
                    BonusAmount = (double)x.WMMoolahPayable,
                    DealerID = x.DealerId
                   
                    
                }).ToList() ;

                // Both report rows are zeroed before the loop, because the switch writes only one
                // month column per pass and AmountMTotal is added to, not assigned.
                TotalRepaybyCFT = new CashFlowTransaction();
                TotalRepaybyCFT.DealerID = 0;
                TotalRepaybyCFT.Debit = true;
                TotalRepaybyCFT.TransDate = DateTime.Now;
                TotalRepaybyCFT.Description = "Total Repay";
                TotalRepaybyCFT.AmountM1 = 0;
                TotalRepaybyCFT.AmountM2 = 0;
                TotalRepaybyCFT.AmountM3 = 0;
                TotalRepaybyCFT.AmountM4 = 0;
                TotalRepaybyCFT.AmountM5 = 0;
                TotalRepaybyCFT.AmountM6 = 0;
                TotalRepaybyCFT.AmountM7 = 0;
                TotalRepaybyCFT.AmountM8 = 0;
                TotalRepaybyCFT.AmountM9 = 0;
                TotalRepaybyCFT.AmountM10 = 0;
                TotalRepaybyCFT.AmountM11 = 0;
                TotalRepaybyCFT.AmountM12 = 0;
                TotalRepaybyCFT.AmountMTotal = 0;
                DealerPaidbyCFT = new CashFlowTransaction();
                DealerPaidbyCFT.DealerID = 0;
                DealerPaidbyCFT.Debit = true;
                DealerPaidbyCFT.TransDate = DateTime.Now;
                DealerPaidbyCFT.Description = "Dealer Payment";
                DealerPaidbyCFT.AmountM1 = 0;
                DealerPaidbyCFT.AmountM2 = 0;
                DealerPaidbyCFT.AmountM3 = 0;
                DealerPaidbyCFT.AmountM4 = 0;
                DealerPaidbyCFT.AmountM5 = 0;
                DealerPaidbyCFT.AmountM6 = 0;
                DealerPaidbyCFT.AmountM7 = 0;
                DealerPaidbyCFT.AmountM8 = 0;
                DealerPaidbyCFT.AmountM9 = 0;
                DealerPaidbyCFT.AmountM10 = 0;
                DealerPaidbyCFT.AmountM11 = 0;
                DealerPaidbyCFT.AmountM12 = 0;
                DealerPaidbyCFT.AmountMTotal = 0;



                // Each pass handles one window, from StartDate up to the last day of StartDate's
                // month, then moves StartDate on to the first of the next month.
                for (int i = 0; i < Months; i++)
                {
                   

                    
                     // The window end is the date from GetTheLastDayOfMonth moved to the last tick
                     // of that day, so that creation times later on that day still pass the
                     // inclusive upper bound.
                     EndDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate);
                     EndDate = EndDate.AddDays(1);
                     EndDate = EndDate.AddTicks(-1);

                    ValidLayByTransactions.Clear();
                    // Window test on CreateDate, with both ends inclusive. If FromDate is 15 Jan,
                    // the windows are 15 Jan to the end of 31 Jan, then 1 Feb to the end of
                    // February, and so on; only the first window starts on FromDate's day.
                    ValidLayByTransactions = LayByTransactions.Where(x => x.CreateDate >= StartDate && x.CreateDate <= EndDate).ToList();

                    // The index i picks the month column, so case 0 goes to AmountM1 and case 11
                    // to AmountM12. If no agreement falls in the window, Sum returns 0.
                    switch (i)
                    {
                        case 0:
                            TotalRepaybyCFT.AmountM1 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 1:
                            TotalRepaybyCFT.AmountM2 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 2:
                            TotalRepaybyCFT.AmountM3 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 3:
                            TotalRepaybyCFT.AmountM4 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 4:
                            TotalRepaybyCFT.AmountM5 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 5:
                            TotalRepaybyCFT.AmountM6 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 6:
                            TotalRepaybyCFT.AmountM7 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 7:
                            TotalRepaybyCFT.AmountM8 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 8:
                            TotalRepaybyCFT.AmountM9 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 9:
                            TotalRepaybyCFT.AmountM10 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 10:
                            TotalRepaybyCFT.AmountM11 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                        case 11:
                            TotalRepaybyCFT.AmountM12 = ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                            break;
                    }

                    // The same window sum is added to the running total, so after the loop
                    // AmountMTotal equals AmountM1 plus the later filled columns.
                    TotalRepaybyCFT.AmountMTotal = TotalRepaybyCFT.AmountMTotal + ValidLayByTransactions.Sum(x => x.TotalRepayAmount);
                    switch (i)
                    {
                        case 0:
                            // Dealer payouts are money paid out, so the window's summed
                            // DealerAmount is stored as a negative figure.
                            DealerPaidbyCFT.AmountM1 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 1:
                            DealerPaidbyCFT.AmountM2 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 2:
                            DealerPaidbyCFT.AmountM3 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 3:
                            DealerPaidbyCFT.AmountM4 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 4:
                            DealerPaidbyCFT.AmountM5 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 5:
                            DealerPaidbyCFT.AmountM6 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 6:
                            DealerPaidbyCFT.AmountM7 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 7:
                            DealerPaidbyCFT.AmountM8 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 8:
                            DealerPaidbyCFT.AmountM9 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 9:
                            DealerPaidbyCFT.AmountM10 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 10:
                            DealerPaidbyCFT.AmountM11 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                        case 11:
                            DealerPaidbyCFT.AmountM12 = ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                            break;
                    }

                    DealerPaidbyCFT.AmountMTotal = DealerPaidbyCFT.AmountMTotal + ValidLayByTransactions.Sum(x => x.DealerAmount) * -1;
                    
                        // The next window starts on the first of the following month, so no day
                        // between two windows is left out.
                        StartDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate).AddDays(1);
                    
                    
                }

                // Callers receive the rows in this fixed order: Total Repay first, then Dealer
                // Payment.
                ValidCashFlowTransactions.Add(TotalRepaybyCFT);
                ValidCashFlowTransactions.Add(DealerPaidbyCFT);

            }
            return ValidCashFlowTransactions;
        }

/// <summary>
/// Returns three rows in order: "Monthly Payments", "XFee Payments" and "Loyalty Payments". It uses
/// every agreement except status 10, with no creation-date limit. Instalments count as income in
/// each window in which the agreement is running. The XFee and bonus amounts are shown as negative
/// outflows in the window that holds the agreement's final instalment date.
/// </summary>
public static List<clsFinancials.CashFlowTransaction> GetCashFlow(DateTime FromDate)
        {
            int Months = clsDateFunctions.YearMonthDiff(FromDate, FromDate.AddYears(1)).TotalMonths-1;
            DateTime StartDate = FromDate;
            DateTime EndDate = DateTime.Now;

            List<clsFinancials.LayByTransaction> LayByTransactions = new List<LayByTransaction>();
            List<LayByTransaction> ValidLayByTransactions = new List<LayByTransaction>();
            List<CashFlowTransaction> ValidCashFlowTransactions = new List<CashFlowTransaction>();

            CashFlowTransaction MonthlyPaymentsbyCFT;
             CashFlowTransaction XFeePaymentsbyCFT;
            CashFlowTransaction LoyaltyPaymentsbyCFT;

            using (FINDataContext dc = new FINDataContext())
            {


                // Unlike the turnover query, there is no CreateDate filter here. FinalInstDate is
                // computed as FirstInstallmentDate plus Terms months; for example, a first
                // instalment on 10 Mar with 3 terms gives 10 Jun.
                LayByTransactions = dc.LayByAgreements.Where(x =>  x.LayByStatusId != (int)clsAgreements.AgreementStatus.Cancelled).Select(x => new clsFinancials.LayByTransaction
                {
                    
                    CreateDate = x.CreateDate,
                    StatusID = x.LayByStatusId,
                    Terms = x.Terms,
                    InstNumber = 1,
                    DealerID = x.DealerId,
                    FirstInstDate = x.FirstInstallmentDate,
                    FinalInstDate = x.FirstInstallmentDate.AddMonths(x.Terms),
                    TotalRepayAmount = (double)x.TotalCostInclMarkup,
                    InstalmentAmount = (double)x.InstalmentAmount,
                    DealerAmount = (double)x.DealerAmountPayable,
                    XFee = (double)x.XFeePayable,
                    BonusAmount = (double)x.WMMoolahPayable
                    
                }).ToList() ;

                MonthlyPaymentsbyCFT = new CashFlowTransaction();
                MonthlyPaymentsbyCFT.DealerID = 0;
                MonthlyPaymentsbyCFT.Debit = true;
                MonthlyPaymentsbyCFT.TransDate = DateTime.Now;
                MonthlyPaymentsbyCFT.Description = "Monthly Payments";
                MonthlyPaymentsbyCFT.AmountM1 = 0;
                MonthlyPaymentsbyCFT.AmountM2 = 0;
                MonthlyPaymentsbyCFT.AmountM3 = 0;
                MonthlyPaymentsbyCFT.AmountM4 = 0;
                MonthlyPaymentsbyCFT.AmountM5 = 0;
                MonthlyPaymentsbyCFT.AmountM6 = 0;
                MonthlyPaymentsbyCFT.AmountM7 = 0;
                MonthlyPaymentsbyCFT.AmountM8 = 0;
                MonthlyPaymentsbyCFT.AmountM9 = 0;
                MonthlyPaymentsbyCFT.AmountM10 = 0;
                MonthlyPaymentsbyCFT.AmountM11 = 0;
                MonthlyPaymentsbyCFT.AmountM12 = 0;
                MonthlyPaymentsbyCFT.AmountMTotal = 0;
            


                // First of three passes over the same windows. Each pass advances StartDate, so
                // the later passes must reset it to FromDate before they start.
                for (int i = 0; i < Months; i++)
                {
                   

                    
                     EndDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate);
                     EndDate = EndDate.AddDays(1);
                     EndDate = EndDate.AddTicks(-1);

                    ValidLayByTransactions.Clear();
                    // IsValidInstalment picks the agreements that have started by the window end
                    // and whose final instalment is not before it; each one adds one
                    // InstalmentAmount to this window.
                    ValidLayByTransactions = IsValidInstalment(LayByTransactions, StartDate, EndDate);

                    switch (i)
                    {
                        case 0:
                            // Instalments are incoming money, so this row keeps positive sums,
                            // unlike the two rows that follow.
                            MonthlyPaymentsbyCFT.AmountM1 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 1:
                            MonthlyPaymentsbyCFT.AmountM2 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 2:
                            MonthlyPaymentsbyCFT.AmountM3 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 3:
                            MonthlyPaymentsbyCFT.AmountM4 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 4:
                            MonthlyPaymentsbyCFT.AmountM5 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 5:
                            MonthlyPaymentsbyCFT.AmountM6 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 6:
                            MonthlyPaymentsbyCFT.AmountM7 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 7:
                            MonthlyPaymentsbyCFT.AmountM8 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 8:
                            MonthlyPaymentsbyCFT.AmountM9 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 9:
                            MonthlyPaymentsbyCFT.AmountM10 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 10:
                            MonthlyPaymentsbyCFT.AmountM11 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                        case 11:
                            MonthlyPaymentsbyCFT.AmountM12 = ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                            break;
                    }

                    MonthlyPaymentsbyCFT.AmountMTotal = MonthlyPaymentsbyCFT.AmountMTotal + ValidLayByTransactions.Sum(x => x.InstalmentAmount);
                  
                    
                        StartDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate).AddDays(1);
                    
                    
                }

                XFeePaymentsbyCFT = new CashFlowTransaction();
                XFeePaymentsbyCFT.DealerID = 0;
                XFeePaymentsbyCFT.Debit = true;
                XFeePaymentsbyCFT.TransDate = DateTime.Now;
                XFeePaymentsbyCFT.Description = "XFee Payments";
                XFeePaymentsbyCFT.AmountM1 = 0;
                XFeePaymentsbyCFT.AmountM2 = 0;
                XFeePaymentsbyCFT.AmountM3 = 0;
                XFeePaymentsbyCFT.AmountM4 = 0;
                XFeePaymentsbyCFT.AmountM5 = 0;
                XFeePaymentsbyCFT.AmountM6 = 0;
                XFeePaymentsbyCFT.AmountM7 = 0;
                XFeePaymentsbyCFT.AmountM8 = 0;
                XFeePaymentsbyCFT.AmountM9 = 0;
                XFeePaymentsbyCFT.AmountM10 = 0;
                XFeePaymentsbyCFT.AmountM11 = 0;
                XFeePaymentsbyCFT.AmountM12 = 0;
                XFeePaymentsbyCFT.AmountMTotal = 0;

                // Resetting StartDate is required, because the instalment loop left it Months
                // calendar months after FromDate. The EndDate assignment is replaced on the first
                // pass anyway.
                StartDate = FromDate;
                EndDate = DateTime.Now;

                for (int i = 0; i < Months; i++)
                {



                    EndDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate);
                    EndDate = EndDate.AddDays(1);
                    EndDate = EndDate.AddTicks(-1);

                    ValidLayByTransactions.Clear();
                    // Here the window test uses FinalInstDate instead of CreateDate, so each
                    // agreement's fee lands in exactly one month: the one in which its last
                    // instalment falls.
                    ValidLayByTransactions = LayByTransactions.Where(x => x.FinalInstDate >= StartDate && x.FinalInstDate <= EndDate).ToList();

                    switch (i)
                    {
                        case 0:
                            // The fee is recorded as an outflow, so the window's summed XFee is
                            // negated.
                            XFeePaymentsbyCFT.AmountM1 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 1:
                            XFeePaymentsbyCFT.AmountM2 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 2:
                            XFeePaymentsbyCFT.AmountM3 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 3:
                            XFeePaymentsbyCFT.AmountM4 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 4:
                            XFeePaymentsbyCFT.AmountM5 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 5:
                            XFeePaymentsbyCFT.AmountM6 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 6:
                            XFeePaymentsbyCFT.AmountM7 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 7:
                            XFeePaymentsbyCFT.AmountM8 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 8:
                            XFeePaymentsbyCFT.AmountM9 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 9:
                            XFeePaymentsbyCFT.AmountM10 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 10:
                            XFeePaymentsbyCFT.AmountM11 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                        case 11:
                            XFeePaymentsbyCFT.AmountM12 = ValidLayByTransactions.Sum(x => x.XFee) * -1;
                            break;
                    }

                    XFeePaymentsbyCFT.AmountMTotal = XFeePaymentsbyCFT.AmountMTotal + ValidLayByTransactions.Sum(x => x.XFee) * -1;


                    StartDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate).AddDays(1);


                }

                LoyaltyPaymentsbyCFT = new CashFlowTransaction();
                LoyaltyPaymentsbyCFT.DealerID = 0;
                LoyaltyPaymentsbyCFT.Debit = true;
                LoyaltyPaymentsbyCFT.TransDate = DateTime.Now;
                LoyaltyPaymentsbyCFT.Description = "Loyalty Payments";
                LoyaltyPaymentsbyCFT.AmountM1 = 0;
                LoyaltyPaymentsbyCFT.AmountM2 = 0;
                LoyaltyPaymentsbyCFT.AmountM3 = 0;
                LoyaltyPaymentsbyCFT.AmountM4 = 0;
                LoyaltyPaymentsbyCFT.AmountM5 = 0;
                LoyaltyPaymentsbyCFT.AmountM6 = 0;
                LoyaltyPaymentsbyCFT.AmountM7 = 0;
                LoyaltyPaymentsbyCFT.AmountM8 = 0;
                LoyaltyPaymentsbyCFT.AmountM9 = 0;
                LoyaltyPaymentsbyCFT.AmountM10 = 0;
                LoyaltyPaymentsbyCFT.AmountM11 = 0;
                LoyaltyPaymentsbyCFT.AmountM12 = 0;
                LoyaltyPaymentsbyCFT.AmountMTotal = 0;

                // The second reset to FromDate has the same purpose: the XFee loop also left
                // StartDate advanced.
                StartDate = FromDate;
                EndDate = DateTime.Now;

                for (int i = 0; i < Months; i++)
                {



                    EndDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate);
                    EndDate = EndDate.AddDays(1);
                    EndDate = EndDate.AddTicks(-1);

                    ValidLayByTransactions.Clear();
                    // The loyalty bonus uses the same final-instalment window as the fee, so both
                    // outflows appear in the same month for a given agreement.
                    ValidLayByTransactions = LayByTransactions.Where(x => x.FinalInstDate >= StartDate && x.FinalInstDate <= EndDate).ToList();

                    switch (i)
                    {
                        case 0:
                            // Bonus amounts come from WMMoolahPayable and are negated in the same
                            // way as the fee.
                            LoyaltyPaymentsbyCFT.AmountM1 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 1:
                            LoyaltyPaymentsbyCFT.AmountM2 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 2:
                            LoyaltyPaymentsbyCFT.AmountM3 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 3:
                            LoyaltyPaymentsbyCFT.AmountM4 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 4:
                            LoyaltyPaymentsbyCFT.AmountM5 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 5:
                            LoyaltyPaymentsbyCFT.AmountM6 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 6:
                            LoyaltyPaymentsbyCFT.AmountM7 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 7:
                            LoyaltyPaymentsbyCFT.AmountM8 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 8:
                            LoyaltyPaymentsbyCFT.AmountM9 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 9:
                            LoyaltyPaymentsbyCFT.AmountM10 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 10:
                            LoyaltyPaymentsbyCFT.AmountM11 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                        case 11:
                            LoyaltyPaymentsbyCFT.AmountM12 = ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;
                            break;
                    }

                    LoyaltyPaymentsbyCFT.AmountMTotal = LoyaltyPaymentsbyCFT.AmountMTotal + ValidLayByTransactions.Sum(x => x.BonusAmount) * -1;


                    StartDate = clsDateFunctions.GetTheLastDayOfMonth(StartDate).AddDays(1);


                }
                // The rows are added in the order Monthly Payments, XFee Payments, Loyalty
                // Payments; callers that index the list rely on this order.
                ValidCashFlowTransactions.Add(MonthlyPaymentsbyCFT);
                ValidCashFlowTransactions.Add(XFeePaymentsbyCFT);
                ValidCashFlowTransactions.Add(LoyaltyPaymentsbyCFT);

            }
            return ValidCashFlowTransactions;
        
    }

/// <summary>
/// Filters agreements to those collecting an instalment in the window from StartDate to EndDate,
/// returning a new list and leaving LBT unchanged. Using the 10 Mar, 3-term example with final date
/// 10 Jun, the agreement qualifies for the March, April and May windows. It does not qualify for
/// June, because 10 Jun is earlier than the end of the 30 Jun window.
/// </summary>
public static List<clsFinancials.LayByTransaction> IsValidInstalment(List<clsFinancials.LayByTransaction> LBT, DateTime StartDate, DateTime EndDate)
        {
            List<clsFinancials.LayByTransaction> ValidLBT = new List<LayByTransaction>();
            foreach(clsFinancials.LayByTransaction item in LBT)
            {
              // In the callers StartDate never comes after EndDate, so this test amounts to the
              // first instalment falling on or before the window end; agreements starting after
              // the window are dropped.
              if (item.FirstInstDate <= StartDate || item.FirstInstDate <= EndDate)
                {
                    // The final instalment must be on or after the window end, so an agreement is
                    // not counted in the month that contains its final instalment date.
                    if (item.FinalInstDate >= EndDate)
                    {
                        ValidLBT.Add(item);
                    }
                }

            }

            return ValidLBT;
        }


/// <summary>
/// Lists a dealer's "Lay-by Agreement" journals in ID order, each enriched from its agreement. When
/// Paid is true, only rows with that exact PaymentRef are returned, which gives the journals of one
/// payment batch. When Paid is false, PaymentRef is ignored and all unpaid rows come back.
/// </summary>
public static List<clsFinancials.DealerJournalPaymentProcess> GetDealerJournals(int DealerID, bool Paid, string PaymentRef)
    {
        List<clsFinancials.DealerJournalPaymentProcess> ValidDealerJournals = new List<DealerJournalPaymentProcess>();
        List<DealerJournal> DealerJournals = new List<DealerJournal>();

        using (FINDataContext dc = new FINDataContext())
            {
            // The paid branch adds the PaymentRef match; without it every historic paid journal of
            // the dealer would be returned.
            if(Paid == true)
            {
                DealerJournals = dc.DealerJournals.Where(x => x.DealerID == DealerID && x.Paid == Paid && x.JournalType == "Lay-by Agreement" && x.PaymentRef == PaymentRef).OrderBy(x => x.ID).ToList();
            }
            else
            {
                DealerJournals = dc.DealerJournals.Where(x => x.DealerID == DealerID && x.Paid == Paid && x.JournalType == "Lay-by Agreement").OrderBy(x => x.ID).ToList();
            }

            
                foreach (DealerJournal item in DealerJournals)
                {
                    
                // This and the next line are separate queries run for each journal. If no
                // agreement has that LayById, FirstOrDefault gives a status id of 0 and a null
                // client name.
                int LayByStatusID = dc.LayByAgreements.Where(x => x.LayById == item.LayByID).Select(x=> x.LayByStatusId).FirstOrDefault();
                // The client name is built as Title, FirstName and LastName joined by single
                // spaces, through the agreement's ClientUser.
                string ClientName = dc.LayByAgreements.Where(x => x.LayById == item.LayByID).Select(x => x.ClientUser.Title + " " + x.ClientUser.FirstName + " " + x.ClientUser.LastName).FirstOrDefault();
                    // The journal fields are copied across one to one; only IsDue, Status and
                    // ClientName come from the agreement lookups above.
                    var validItem = new DealerJournalPaymentProcess
                    {
                        ID = item.ID,
                        DealerID = item.DealerID,
                        LayByID = item.LayByID,
                        JournalDate = item.JournalDate,
                        Reference = item.Reference,
                        Debit = item.Debit,
                        Credit = item.Credit,
                        AccBalance = item.AccBalance,
                        JournalType = item.JournalType,
                        Paid = item.Paid,
                        PaymentRef = item.PaymentRef,
                        Posted = item.Posted,
                        ByUser = item.ByUser,
                        BankStatementID = item.BankStatementID,
                        IsDue = (LayByStatusID == (int)clsAgreements.AgreementStatus.Active) ? true : false,
                        Status = clsGeneral.SplitOnCapitalLetters3(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(LayByStatusID).ToString()),
                        ClientName = ClientName

                    };
                    // Rows are added in the order of the ID-sorted query, so the output keeps
                    // journal ID order.
                    ValidDealerJournals.Add(validItem);
                }

            }
            
         return ValidDealerJournals;
     }


 /// <summary>
 /// Lists a dealer's "Lay-by Bonus" journals in ID order, with the flags choosing one of three
 /// stages. Posted with Processed false gives posted, unpaid bonuses of one BonusPostID. Processed
 /// true gives paid bonuses of one PaymentRef, whatever Posted is. Any other combination gives
 /// bonuses that are not yet posted, not recon-posted and not paid.
 /// </summary>
 public static List<clsFinancials.DealerJournalPaymentProcess> GetDealerBonusJournals(int DealerID, bool Posted, bool Processed, string PaymentRef, int BonusPostID)
    {
        List<clsFinancials.DealerJournalPaymentProcess> ValidDealerJournals = new List<DealerJournalPaymentProcess>();
        List<DealerJournal> DealerJournals = new List<DealerJournal>();

        using (FINDataContext dc = new FINDataContext())
            {
            // Posted stage: filters on the journal's BonusPosted flag and BonusPostID; PaymentRef
            // is not used here.
            if(Posted == true && Processed == false)
            {
                DealerJournals = dc.DealerJournals.Where(x => x.DealerID == DealerID && x.BonusPosted == true && x.Paid == false && x.JournalType == "Lay-by Bonus" && x.BonusPostID == BonusPostID).OrderBy(x => x.ID).ToList();
            }
            else if(Processed == true){
                // Processed is checked before Posted is considered, so Processed true always
                // selects paid bonuses of the given PaymentRef, and BonusPostID is ignored.
                DealerJournals = dc.DealerJournals.Where(x => x.DealerID == DealerID && x.BonusPosted == true && x.Paid == true && x.JournalType == "Lay-by Bonus" && x.PaymentRef == PaymentRef).OrderBy(x => x.ID).ToList();
            }
            else
            {
                // Fallback stage: journals still waiting to be posted. ReconPosted must also be
                // false, so recon-posted rows are left out even though they are unpaid.
                DealerJournals = dc.DealerJournals.Where(x => x.DealerID == DealerID && x.BonusPosted == false && x.ReconPosted == false && x.Paid == false && x.JournalType == "Lay-by Bonus").OrderBy(x => x.ID).ToList();
            }

            
                foreach (DealerJournal item in DealerJournals)
                {

                // The enrichment is the same as in GetDealerJournals: two lookups per journal by
                // LayByID, with a status id of 0 and a null name when no agreement matches.
                int LayByStatusID = dc.LayByAgreements.Where(x => x.LayById == item.LayByID).Select(x=> x.LayByStatusId).FirstOrDefault();
                string ClientName = dc.LayByAgreements.Where(x => x.LayById == item.LayByID).Select(x => x.ClientUser.Title + " " + x.ClientUser.FirstName + " " + x.ClientUser.LastName).FirstOrDefault();
                    // Posted is copied from the journal's Posted column, not from BonusPosted,
                    // which the queries above filter on.
                    var validItem = new DealerJournalPaymentProcess
                    {
                        ID = item.ID,
                        DealerID = item.DealerID,
                        LayByID = item.LayByID,
                        JournalDate = item.JournalDate,
                        Reference = item.Reference,
                        Debit = item.Debit,
                        Credit = item.Credit,
                        AccBalance = item.AccBalance,
                        JournalType = item.JournalType,
                        Paid = item.Paid,
                        PaymentRef = item.PaymentRef,
                        Posted = item.Posted,
                        ByUser = item.ByUser,
                        BankStatementID = item.BankStatementID,
                        IsDue = (LayByStatusID == (int)clsAgreements.AgreementStatus.Active) ? true : false,
                        Status = clsGeneral.SplitOnCapitalLetters3(clsEnums.GetEnumValue<clsAgreements.AgreementStatus>(LayByStatusID).ToString()),
                        ClientName = ClientName

                    };
                    ValidDealerJournals.Add(validItem);
                }

            }
            
         return ValidDealerJournals;
     }

    /// <summary>
    /// Lists a dealer's unmapped bank statement lines. A line counts as the dealer's when its
    /// description contains the dealer's FADealerCode. Every row is returned with Selected false
    /// and DealerJournalref 0.
    /// </summary>
    public static List<clsFinancials.BankStatementPaymentProcess> GetBankStatements(int dealerID, DateTime FromDate)
    {
        List<clsFinancials.BankStatementPaymentProcess> BankStatementPayments = new List<BankStatementPaymentProcess>();
        using (FINDataContext dc = new FINDataContext())
        {
            // The dealer code is the only link between a statement line and a dealer; the first
            // DealerInfos row with this DealerId supplies it.
            string MappingString = dc.DealerInfos.Where(x => x.DealerId == dealerID).Select(x=> x.FADealerCode).FirstOrDefault();
            // Contains is a substring match, so any description containing the code qualifies.
            // Only lines with Mapped false are returned, so lines already reconciled never
            // reappear.
            foreach(BankStatement item in dc.BankStatements.Where(x=> x.TransactionDescription.Contains(MappingString) && x.Mapped == false).ToList())
            {
                var item1 = new clsFinancials.BankStatementPaymentProcess
                {
                    AccountID = item.AccountID,
                    Credit = item.Credit,
                    Debit = item.Debit,
                    ID = item.ID,
                    Selected = false,
                    TransactionDate = item.TransactionDate,
                    TransactionDescription = item.TransactionDescription,
                    DealerJournalref = 0,
                    TransactionID = item.TransactionID
                    };
                BankStatementPayments.Add(item1);
            }
        }
        return BankStatementPayments;
    }

  /// <summary>
  /// Narrows the dealer's unmapped statement lines to debits of exactly Amount dated strictly after
  /// FromDate, giving the candidates for one outgoing dealer payment.
  /// </summary>
  public static List<clsFinancials.BankStatementPaymentProcess> GetBankStatementsDebits(int dealerID, DateTime FromDate, double Amount)
    {
        List<clsFinancials.BankStatementPaymentProcess> BankStatementPayments = new List<BankStatementPaymentProcess>();
        using (FINDataContext dc = new FINDataContext())
        {
            string MappingString = dc.DealerInfos.Where(x => x.DealerId == dealerID).Select(x=> x.FADealerCode).FirstOrDefault();
            // The debit test is exact double equality against the stored value, so amounts that
            // differ only in a cent fraction do not match. The date test excludes lines dated
            // exactly at FromDate.
            foreach(BankStatement item in dc.BankStatements.Where(x=> x.TransactionDescription.Contains(MappingString) && x.Mapped == false && x.Debit == Amount && x.TransactionDate > FromDate).ToList())
            {
                var item1 = new clsFinancials.BankStatementPaymentProcess
                {
                    AccountID = item.AccountID,
                    Credit = item.Credit,
                    Debit = item.Debit,
                    ID = item.ID,
                    Selected = false,
                    TransactionDate = item.TransactionDate,
                    TransactionDescription = item.TransactionDescription,
                    DealerJournalref = 0,
                    TransactionID = item.TransactionID
                    };
                BankStatementPayments.Add(item1);
            }
        }
        return BankStatementPayments;
    }


    /// <summary>
    /// Finds unmapped incoming credits for one agreement. A credit matches when its description
    /// carries "LB" followed by the agreement id and its Credit equals Amount exactly.
    /// </summary>
    public static List<clsFinancials.BankStatementPaymentProcess> GetBankStatementsCredit(int LayById, DateTime FromDate, double Amount)
    {
        List<clsFinancials.BankStatementPaymentProcess> BankStatementPayments = new List<BankStatementPaymentProcess>();
        using (FINDataContext dc = new FINDataContext())
        {
            
            // Matching is by substring. For LayById 42 the search text is "LB42"; a digit right
            // after it, as in "LB420" or "LB4215", rules the line out.
            foreach(BankStatement item in dc.BankStatements.Where(x=> x.TransactionDescription.Contains("LB" + LayById.ToString()) && x.Mapped == false && x.Credit == Amount).ToList().Where(x => System.Text.RegularExpressions.Regex.IsMatch(x.TransactionDescription, "LB" + LayById + "(?![0-9])")))
            {
                var item1 = new clsFinancials.BankStatementPaymentProcess
                {
                    AccountID = item.AccountID,
                    Credit = item.Credit,
                    Debit = item.Debit,
                    ID = item.ID,
                    Selected = false,
                    TransactionDate = item.TransactionDate,
                    TransactionDescription = item.TransactionDescription,
                    DealerJournalref = 0,
                    TransactionID = item.TransactionID
                    };
                BankStatementPayments.Add(item1);
            }
        }
        return BankStatementPayments;
    }

/// <summary>
/// Returns the bank statement linked to each journal through its BankStatementID, in the same order
/// as the input, marked Selected so that a grid shows them as already chosen. DealerJournalref
/// numbers the rows 0, 1, 2 and so on, matching each row's journal position.
/// </summary>
public static List<clsFinancials.BankStatementPaymentProcess> GetPaymentBankStatements(List<clsFinancials.DealerJournalPaymentProcess> dealerJournalPayments)
    {
        List<clsFinancials.BankStatementPaymentProcess> ValidBankStatements = new List<BankStatementPaymentProcess>();
        BankStatement BankStatement = new BankStatement();
        using (FINDataContext dc = new FINDataContext())
            {
            int DealerJournalref = 0;
                foreach (clsFinancials.DealerJournalPaymentProcess item in dealerJournalPayments)
                {
                    BankStatement = new BankStatement();
                    // This is one lookup per journal. If no statement has that ID, BankStatement
                    // is null and the field reads below throw a NullReferenceException.
                    BankStatement = dc.BankStatements.Where(x => x.ID == item.BankStatementID).FirstOrDefault();
                    var validItem = new clsFinancials.BankStatementPaymentProcess
                    {
                        AccountID = BankStatement.AccountID,
                        Credit = BankStatement.Credit,
                        Debit = BankStatement.Debit,
                        ID = BankStatement.ID,
                        Selected = true,
                        TransactionDate = BankStatement.TransactionDate,
                        TransactionDescription = BankStatement.TransactionDescription,
                        DealerJournalref = DealerJournalref,
                        TransactionID = BankStatement.TransactionID
                    };
                ValidBankStatements.Add(validItem);
                // The counter advances once per journal, so for three journals the refs are 0, 1
                // and 2, matching their positions in dealerJournalPayments.
                DealerJournalref = DealerJournalref + 1;
        }

            }
            
         return ValidBankStatements;
     }

 /// <summary>
 /// Single-journal form of the lookup above: returns a one-row list holding the statement linked
 /// through BankStatementID.
 /// </summary>
 public static List<clsFinancials.BankStatementPaymentProcess> GetPaymentBankStatements(clsFinancials.DealerJournalPaymentProcess dealerJournalPayment)
    {
        List<clsFinancials.BankStatementPaymentProcess> ValidBankStatements = new List<BankStatementPaymentProcess>();
        BankStatement BankStatement = new BankStatement();
        using (FINDataContext dc = new FINDataContext())
            {
              
                    BankStatement = new BankStatement();
                    // As in the list overload, a missing statement ID leaves BankStatement null,
                    // and the reads below then throw.
                    BankStatement = dc.BankStatements.Where(x => x.ID == dealerJournalPayment.BankStatementID).FirstOrDefault();
                    // Here DealerJournalref is always 1, whereas the list overload gives its first
                    // row 0, so the two overloads number a lone journal differently.
                    var validItem = new clsFinancials.BankStatementPaymentProcess
                    {
                        AccountID = BankStatement.AccountID,
                        Credit = BankStatement.Credit,
                        Debit = BankStatement.Debit,
                        ID = BankStatement.ID,
                        Selected = true,
                        TransactionDate = BankStatement.TransactionDate,
                        TransactionDescription = BankStatement.TransactionDescription,
                        DealerJournalref = 1,
                        TransactionID = BankStatement.TransactionID
                    };
                ValidBankStatements.Add(validItem);

            }
            
         return ValidBankStatements;
     }

    }
}
