/*
 * Reads system administrator records for login checks, user lookups and mail settings. Most
 * methods open a FINDataContext and dispose it before returning, and several match the user name
 * ignoring case and surrounding spaces, but GetUser, GetUserID and AuthenticateUser compare it
 * differently, so the same input can match in one method and not in another. Missing users come
 * back as null, false or zero rather than as an exception.
 */
using FinAdmin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FinDataLib
{
    public static class clsUsers
    {

        public static bool CheckUserName(string UserName)
        {
            bool UserNameFound = false;

            try
            {

                using (FINDataContext fdc = new FINDataContext())
                {
                    // The match ignores case and spaces at both ends, so " admin " finds "Admin".
                    UserNameFound = fdc.SystemAdministrators.Where(U => U.UserName.ToUpper().Trim() == UserName.ToUpper().Trim()).FirstOrDefault() != null ? true : false;

                }
            }
            catch (Exception ex)
            {
                // On any failure the user sees a message box and the method returns false, so
                // callers cannot tell a failed connection from an unknown name.
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not connect to the database. Please contact your system administrator", "System Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return UserNameFound;
        }

        public static string GetUserPassword(string UserName)
        {
            string UserPassByUserName = "";
            using (FINDataContext fdc = new FINDataContext())
            {

                // Returns the stored password, or null when no name matches, because
                // FirstOrDefault overwrites the empty string.
                UserPassByUserName = fdc.SystemAdministrators.Where(T => T.UserName.ToUpper().Trim() == UserName.ToUpper().Trim()).Select(T => T.Password).FirstOrDefault();

            }
            return UserPassByUserName;
        }

        public static bool AuthenticateUser(string UserName, string Password)
        {
            using (FINDataContext fdc = new FINDataContext())
            {
                // The name ignores case but not surrounding spaces, and the password is compared
                // in the query itself, so no stored password is returned to the caller.
                return fdc.SystemAdministrators.Any(x => x.UserName.ToUpper() == UserName.ToUpper() && x.Password == Password);
            }
        }

        public static SystemAdministrator GetUser(int UserID)
        {
            // The context is not disposed, so the returned entity stays attached to a live
            // context; null is returned when no user has this ID.
            FINDataContext db = new FINDataContext();
            return db.SystemAdministrators.Where(x => x.AdminId == UserID).FirstOrDefault();
        }

        public static SystemAdministrator GetUser(string UserName)
        {
            FINDataContext db = new FINDataContext();
            // The name is compared as given, without trimming or case folding in code.
            return db.SystemAdministrators.Where(x => x.UserName == UserName).FirstOrDefault();
        }

        public static int GetUserID(string UserName)
        {
            using FINDataContext db = new FINDataContext();
            // Returns 0 when no user has this name, the default for int.
            return db.SystemAdministrators.Where(x => x.UserName == UserName).Select(x => x.AdminId).FirstOrDefault();
        }

        public static string GetUserEmail(string UserName)
        {
            string UserEmailByUserName = "";
            using (FINDataContext fdc = new FINDataContext())
            {

                // Same trimmed, case-insensitive match as CheckUserName; null when nothing
                // matches.
                UserEmailByUserName = fdc.SystemAdministrators.Where(T => T.UserName.ToUpper().Trim() == UserName.ToUpper().Trim()).Select(T => T.Email).FirstOrDefault();
            }
            return UserEmailByUserName;
        }


        public static List<UsernameList> GetUserList()
        {
            List<UsernameList> UserNames = new List<UsernameList>();
            using (FINDataContext db = new FINDataContext())
            {
                // The display name is name and surname joined by a space, and the list is sorted
                // by that combined text.
                UserNames =  db.SystemAdministrators.Select(U => new UsernameList { UserName = U.Name + " " + U.Surname, UserID = U.AdminId}).OrderBy(x => x.UserName).ToList();
            }

            return UserNames;
        }

        public static clsUsers.UserMailSettings GetUserMailSettings(int UserID)
        {
            clsUsers.UserMailSettings MailSettings = new clsUsers.UserMailSettings();
            using (FINDataContext fdc = new FINDataContext())
            {
                // Returns null when no user has this ID; otherwise every SMTP field comes from
                // that user's record, with the user's own email as the sender address.
                MailSettings = (fdc.SystemAdministrators.Where(x=>x.AdminId == UserID).Select(x => new clsUsers.UserMailSettings
                {
                    SMTPServer = x.SMTPServer,
                    AuthReq = x.SMTPrequireAuth, 
                    MailFromAddress = x.Email,
                    Password = x.SMTPPassword,
                    SMTPServerPort = x.SMTPServerPort,
                    SSL = x.SMTPSSL,
                    User = x.SMTPUser,
                })).FirstOrDefault();

            }
            
            return MailSettings;

        }

        public class UsernameList
        {
            public int UserID { get; set; }
            public string UserName { get; set; }
        }

        public class UserMailSettings
        {
            public string SMTPServer { get; set; }
            public int SMTPServerPort { get; set; }
            public bool AuthReq { get; set; }
            public string User { get; set; }
            public string Password { get; set; }
            public bool SSL { get; set; }
            public string MailFromAddress { get; set; }
        }

    }
}
