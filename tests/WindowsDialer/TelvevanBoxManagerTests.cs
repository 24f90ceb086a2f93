using System.Collections.Concurrent;
using System.Threading;
using WindowsDialer;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class TelvevanBoxManagerTests
    {
        private static Connections Profile(int port, string password)
        {
            return new Connections
            {
                ConnectionName = "Lobby",
                ConnectionMethod = DialerConnectionMethod.enTelnetIP,
                ConnectionIP = "127.0.0.1",
                ConnectionPort = port,
                DeviceUserName = "admin",
                DevicePassword = password,
                PhoneType = DialerPhoneType.enVoIP,
                IsEPN = true,
                Telco_VoIP_EPN_Label = "7"
            };
        }

        [Fact]
        public void LogsInWithItsPasswordSendsACommandAndFollowsTheCall()
        {
            using (var box = new Box("admin", "secret"))
            {
                var manager = new TelvevanBoxManager();
                manager.AddNewLine(5);
                var online = new ManualResetEventSlim();
                var states = new BlockingCollection<TelvevanManagerEventArgs>();
                manager._onlineStateChanged += (sender, e) => { if (e.bOnline) online.Set(); };
                manager._messageReceived += (sender, e) => states.Add(e);

                Assert.True(manager._Socket_Connect(Profile(box.Port, "secret")));
                Assert.True(online.Wait(5000));

                Assert.True(manager._Socket_SendMessage(CmdProvider.getKeyCallCmd(1, DialerPhoneType.enVoIP) + " 200"));
                Assert.Equal("EP UA 7 KEY KEY_CALL 200", box.NextCommand());

                box.Send("EP UA 7 NOTIFICATION STATE_CHANGE  1;RINGING:sip:200\r\n");
                box.Send("=>");
                TelvevanManagerEventArgs args;
                Assert.True(states.TryTake(out args, 15000));
                Assert.Equal(AppDialerState.enInCall, args.enAppState);
                Assert.Equal(LinePartyState.enRINGING, args.lineInfo.LstLineParties[0].EnLinePartyState);

                manager._Socket_Disconnect(null);
            }
        }

        [Fact]
        public void AWrongPasswordIsReportedAndNeverGoesOnline()
        {
            using (var box = new Box("admin", "secret"))
            {
                var manager = new TelvevanBoxManager();
                manager.AddNewLine(5);
                bool wentOnline = false;
                var error = new ManualResetEventSlim();
                manager._onlineStateChanged += (sender, e) => wentOnline |= e.bOnline;
                manager._errorMessageReceived += (sender, e) => error.Set();

                Assert.True(manager._Socket_Connect(Profile(box.Port, "wrong")));
                Assert.True(error.Wait(5000));
                Assert.False(wentOnline);
                Assert.False(manager._Socket_SendMessage(CmdProvider.getKeyHookCmd()));
            }
        }

        /// <summary>
        /// The 0.0.0.0 profile connects nothing, so the box's replies are handed in directly.
        /// </summary>
        private static TelvevanBoxManager Offline(BlockingCollection<TelvevanManagerEventArgs> states, BlockingCollection<BoxSpecialNotificationsEventArgs> notices)
        {
            var manager = new TelvevanBoxManager();
            manager.AddNewLine(5);
            manager._messageReceived += (sender, e) => states.Add(e);
            manager._specialNotificationReceived += (sender, e) => notices.Add(e);
            var profile = Profile(0, "secret");
            profile.ConnectionIP = "0.0.0.0";
            profile.MuteActiveNotification = "EP MIC LEVEL MUTE 1";
            Assert.True(manager._Socket_Connect(profile));
            return manager;
        }

        [Fact]
        public void DecidesTheDialerStateFromEachReplyOfAMessage()
        {
            var states = new BlockingCollection<TelvevanManagerEventArgs>();
            var notices = new BlockingCollection<BoxSpecialNotificationsEventArgs>();
            var manager = Offline(states, notices);

            manager.AnalyzeTelvevanBoxMessage("EP UA 7 NOTIFICATION STATE_CHANGE  1;DIAL_TONE=>");
            Assert.Equal(AppDialerState.enOffHook, manager.EnAppState);
            Assert.Equal(1, manager.OffHookLinePartyId);

            manager.AnalyzeTelvevanBoxMessage("EP UA 7 NOTIFICATION STATE_CHANGE  1;ACTIVE:sip:200=>EP UA 3 NOTIFICATION STATE_CHANGE  2;ACTIVE:sip:300=>");
            Assert.Equal(AppDialerState.enInCall, manager.EnAppState);
            // The reply for endpoint 3 is another connection's and leaves the second party alone.
            Line line = states.ToArray()[1].lineInfo;
            Assert.Equal(LinePartyState.enACTIVE, line.LstLineParties[0].EnLinePartyState);
            Assert.Equal(LinePartyState.enNOTINITIALIZED, line.LstLineParties[1].EnLinePartyState);

            manager.AnalyzeTelvevanBoxMessage("EP UA 7 NOTIFICATION STATE_CHANGE  1;IDLE=>");
            Assert.Equal(AppDialerState.enIdle, manager.EnAppState);
            Assert.Equal(3, states.Count);

            manager.AnalyzeTelvevanBoxMessage("EP MIC LEVEL MUTE 1=>EP UA 7 KEY KEY_DO_NOT_DISTURB 2=>");
            BoxSpecialNotificationsEventArgs notice;
            Assert.True(notices.TryTake(out notice));
            Assert.Equal(BoxSpecialNotifications.enMicMuted, notice.enBoxSpecialNotifications);
            Assert.True(notices.TryTake(out notice));
            Assert.Equal(BoxSpecialNotifications.enDNDReject, notice.enBoxSpecialNotifications);
            Assert.Equal(3, states.Count);
        }
    }
}
