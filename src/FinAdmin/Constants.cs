/*
 * Holds the web service endpoint URLs as static strings. All four share one host and port, read
 * from the LayByServiceURL setting, and differ only in the last API path segment.
 */
using System;

namespace FinAdmin
{
    public class Constants
    {
        public Constants()
        {
            
        }

        // The service root comes from the LayByServiceURL setting; the literal address is used only
        // when no setting is given.
        private static String ServiceURL = System.Configuration.ConfigurationManager.AppSettings["LayByServiceURL"] ?? "http://203.0.113.10:8081/api/";

        public static String AgreementURL = ServiceURL + "agreement/";
        public static String TransactionsURL = ServiceURL + "transactions/";
        public static String SettlementsURL = ServiceURL + "settlements/";
        public static String DealersURL = ServiceURL + "dealers/";
    }
}
