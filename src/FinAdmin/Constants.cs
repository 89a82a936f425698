/*
 * Holds the web service endpoint URLs as static strings. All four share one host and port and
 * differ only in the last API path segment.
 */
using System;

namespace FinAdmin
{
    public class Constants
    {
        public Constants()
        {
            
        }

        public static String AgreementURL = "http://203.0.113.10:8081/api/agreement/";
        public static String TransactionsURL = "http://203.0.113.10:8081/api/transactions/";
        public static String SettlementsURL = "http://203.0.113.10:8081/api/settlements/";
        public static String DealersURL = "http://203.0.113.10:8081/api/dealers/";
    }
}
