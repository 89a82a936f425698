/*
 * Builds notification records and reports whether any are still unattended. The check first
 * converts unprocessed reply rows of one response type into Notification rows, then asks whether
 * any notification is unattended. Both methods open their own FINDataContext, so each commits its
 * own changes independently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FinAdmin;
using System.Data.Linq;

namespace FinDataLib
{
    public static class clsNotifications
    {
        public static bool AnyNotifications()
        {
            bool Notifications = false;
            try
            {
                using (var fdc = new FINDataContext())
                {
                    // Pending replies are converted before the count, so a reply that has just
                    // arrived is already counted as unattended; any exception here, or in the
                    // query below, is swallowed and the method returns false.
                    GetNextReplyAuth();

                    if (fdc.Notifications.Any(x => x.Attended == false)) { Notifications = true; }
                }
            }
            catch (Exception)
            {
            }
            return Notifications;
        }

        public static void GetNextReplyAuth()
        {
            using (FINDataContext db = new FINDataContext())
            {

                List<NextReply> repliesList = new List<NextReply>();
                // Only replies that are not yet processed and have response_type "555" are loaded;
                // ToList materialises them before any changes are made.
                repliesList = (db.NextReplies.Where(x => x.processed == false && x.response_type == "555").ToList());

                foreach (NextReply item in repliesList)
                {
                    // Marking the reply processed in the same context as the insert means the
                    // SubmitChanges below saves both, so a reply is not turned into a second
                    // notification on the next call.
                    item.processed = true;

                    Notification Notification = new Notification();
                    Notification.Amount = 0;
                    Notification.Attended = false;
                    Notification.AttendedBy = "NA";
                    Notification.CreatedBy = item.user_id;
                    Notification.DateCreate = DateTime.Now;
                    Notification.DateFinalized = DateTime.Now;
                    Notification.DealerID = 0;
                    Notification.LayByID = clsAgreements.GetLayByID(item.loan_ref_no);
                    Notification.NotificationType = (int)FinDataLib.Classes.clsNotifications.NotificationType.MicroCreditRequest;
                    Notification.RecordID = item.Id; 

                    db.Notifications.InsertOnSubmit(Notification);
                    // Changes are submitted once per reply, so if a later reply fails, the replies
                    // already handled stay saved and processed.
                    db.SubmitChanges();
                }
            }
        }

    }
}
