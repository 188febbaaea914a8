/*
 * Pairs a shell change notification type with two item strings, filled in by the constructor's
 * caller later.
 */
namespace ElviTor
{
    public struct NotifyInfos
    {
        public ShellNotifications.SHCNE Notification;
        public string Item1;
        public string Item2;

        public NotifyInfos(ShellNotifications.SHCNE notification)
        {
            Notification = notification;
            // Both items start as empty strings rather than null.
            Item1 = "";
            Item2 = "";
        }
    }
}
