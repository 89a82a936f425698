/*
 * The notification type enum continues the types 0 to 11 already stored in
 * Notification.NotificationType, so its members never clash with them.
 */

namespace FinDataLib.Classes
{
    public static class clsNotifications
    {
        public enum NotificationType
        {
            MicroCreditRequest = 12
        }

    }
}
