/*
 * Event argument types that carry a message plus dialer state, line, online and call-forwarding
 * flags, or a special box notification value and message, to event subscribers.
 */
using System;
using WindowsDialer.Utils;
using CommonResources;
using WindowsDialer.ShareModel;
using WindowsDialer.Screen.Logs.Model;

namespace WindowsDialer
{     
    /// <summary>
    /// Each property is a plain settable value with no validation.
    /// </summary>
    public class TelvevanManagerEventArgs : EventArgs 
    {
        public string sMessage { get; set; }
        public AppDialerState enAppState { get; set; }
        public Line lineInfo { get; set; }
        public bool bOnline { get; set; }
        public bool bCallFrwrdNotification { get; set; }
    }

    /// <summary>
    /// Pairs a BoxSpecialNotifications value with its message text.
    /// </summary>
    public class BoxSpecialNotificationsEventArgs : EventArgs
    {
        public BoxSpecialNotifications enBoxSpecialNotifications { get; set; }
        public string sMessage { get; set; }
    }
}
