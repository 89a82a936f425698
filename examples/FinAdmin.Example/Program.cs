/*
 * The library's example: does for a few jobs what the forms that call this library do. It logs a
 * user in and sets PubClass.UserName, lists the agreements, and asks the lay-by finance service for
 * an agreement's settlement. examples/run.sh starts the stand-ins and loads its demo rows.
 * Usage: FinAdmin.Example.exe [user] [password] [LayById]
 */
using System;
using FinAdmin;
using FinDataLib;

namespace FinAdmin.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string user = args.Length > 0 ? args[0] : "demo";
            string password = args.Length > 1 ? args[1] : "demo";
            int layById = args.Length > 2 ? int.Parse(args[2]) : 1001;

            if (!clsUsers.AuthenticateUser(user, password))
            {
                Console.WriteLine("Login refused for " + user);
                return 1;
            }
            PubClass.UserName = user;
            PubClass.UserID = clsUsers.GetUserID(user);
            Console.WriteLine("Logged in as " + user + " (user id " + PubClass.UserID + ")");

            Console.WriteLine("Agreements:");
            foreach (var a in clsAgreements.RefreshLookupListFromServer())
                Console.WriteLine("  " + a.LayById + "  " + a.AgreementNumber + "  " + a.ClientSurname + "  " + (clsAgreements.AgreementStatus)a.AgreementStatus + "  " + a.Terms + " terms");

            var reply = clsAgreements.GetSettlementAsync(layById).Result;
            if (reply == null)
            {
                Console.WriteLine("The lay-by finance service did not answer");
                return 1;
            }
            var s = reply.layBySettlement;
            Console.WriteLine("Settlement of agreement " + layById + ": " + s.Moolah.ToString("0.00") + " after a discount of " + s.Discount.ToString("0.00")
                + ", capital outstanding " + s.CapitalOutstanding.ToString("0.00") + ", " + s.TermsToPay + " terms still to pay");
            return 0;
        }
    }
}
