/*
 * Records bank statement lines at head office and checks whether a matching line is already
 * stored, so a caller can test with IsInBankStatement before calling InsertBankStatement. Each
 * call opens and disposes its own FINDataContext. DebitMapping is a plain holder that links a
 * dealer, a lay-by and a statement line to a payment.
 */
using System;
using System.Linq;

namespace FinDataLib
{
    public static class clsBankstatement
    {
        public static bool IsInBankStatement(string TransID, double Credit, double Debit, DateTime TransactionDate, string TransDesc)
        {
            using (var context = new FINDataContext())
            {
                // A line counts as present when credit, debit and description match and the
                // transaction falls on the same calendar day; the time of day is ignored.
                return (context.BankStatements.Any(x => x.Credit == Credit && x.Debit == Debit && x.TransactionDate.Date == TransactionDate.Date && x.TransactionDescription == TransDesc));
            }

        }

        public static void InsertBankStatement(BankStatement BS)
        {
            using (var context = new FINDataContext())
            {
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                context.BankStatements.InsertOnSubmit(BS);
                context.SubmitChanges();


            }

            return;

        }

        public class DebitMapping
        {
            public int DealerID { get; set; }
            public int LayByID { get; set; }
            public int MappingID { get; set; }
            public int BankStatementID { get; set; }
            public string LBNumber { get; set; }
            public DateTime PaymentDate { get; set; }
            public double Amount { get; set; }
        }
    }

}
