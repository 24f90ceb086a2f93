/*
 * Declares the handler signature for box special notification events.
 */
namespace WindowsDialer
{
    public delegate void BoxSpecialNotificationsEventHandler(object sender, BoxSpecialNotificationsEventArgs e);
}
