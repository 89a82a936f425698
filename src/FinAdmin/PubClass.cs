/*
 * Holds process-wide static state for the logged-in user and the SMTP mail settings; every report
 * request reads UserName as its ByUser value.
 */
using System;
using System.Windows.Forms;

namespace FinAdmin
{
    public static class PubClass
    {
        // Security - Login in user
        public static string UserName;
        public static int UserID;

        // Email
        public static string SMTPServer;
        public static int SMTPServerPort;
        public static Boolean SMTPAuthReq;
        public static string SMTPUser;
        public static string SMTPPassword;
        public static Boolean SMTPSSL;
        public static string MailFromAddress;
    }


}
