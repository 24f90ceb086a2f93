using System.Collections.Generic;
using WindowsDialer;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class CmdProviderTests
    {
        [Fact]
        public void BuildsTheKeyCommandsOfAVoipAndATelcoLine()
        {
            Assert.Equal("EP UA 1 KEY KEY_CALL", CmdProvider.getKeyCallCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 2 KEY KEY_PARTY", CmdProvider.getKeyPartyCmd(2, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_HOLD", CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_TRANSFER", CmdProvider.getKeyTransferCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_BLIND_TRANSFER", CmdProvider.getKeyBlindTransferCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_CONFERENCE", CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_DO_NOT_DISTURB", CmdProvider.getKeyDNDCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_MUTE", CmdProvider.getKeyMuteCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 KEY KEY_HOOK", CmdProvider.getKeyHookCmd(1, DialerPhoneType.enVoIP));
            Assert.Equal("EP UA 1 SETTINGS DISPLAY_NAME", CmdProvider.getDisplayNameCmd(1, DialerPhoneType.enVoIP));

            Assert.Equal("EP TELCO_RX 1 KEY KEY_CALL", CmdProvider.getKeyCallCmd(1, DialerPhoneType.enTelco));
            Assert.Equal("EP TELCO_RX 1 KEY KEY_HOOK", CmdProvider.getDialerHookCmd());
            Assert.Equal("EP TELCO_RX 1 KEY KEY_HOOK_FLASH", CmdProvider.getDialerHookFlashCmd());
            Assert.Equal("EP TELCO_RX 1 SETTINGS LOCAL_NUMBER", CmdProvider.getDisplayNameCmd(1, DialerPhoneType.enTelco));
            Assert.Equal("EP TELCO_RX 1 INQUIRE CALLER_ID", CmdProvider.getInquireCallerIdCmd());
        }
    }

    public class ParseBoxMessageTests
    {
        private static List<Line> Lines()
        {
            var line = new Line { ID = 1 };
            for (int i = 0; i < 5; i++)
                line.AddNewLineParty();
            return new List<Line> { line };
        }

        private static readonly Connections Epn = new Connections { IsEPN = true, Telco_VoIP_EPN_Label = "1", PhoneType = DialerPhoneType.enVoIP };

        private static bool Parse(string message, List<Line> lines)
        {
            int lineNumber;
            bool updateIndicator;
            return CmdProvider.parseBoxMessage(message, lines, Epn, out lineNumber, out updateIndicator);
        }

        [Fact]
        public void TurnsTheBoxsPartyMessagesIntoRingingConnectedHeldAndEnded()
        {
            var lines = Lines();
            LineParty first = lines[0].LstLineParties[0];

            Assert.True(Parse("EP UA 1 NOTIFICATION STATE_CHANGE  1;RINGING:sip:200", lines));
            Assert.Equal(LinePartyState.enRINGING, first.EnLinePartyState);
            Assert.Equal("200", first.CallParty);

            Assert.True(Parse("EP UA 1 INQUIRE_RESULT ACTIVE_PARTIES ACTIVE:sip:200:35:0;HOLD:sip:300:60:20;IDLE;IDLE;IDLE", lines));
            Assert.Equal(LinePartyState.enACTIVE, first.EnLinePartyState);
            Assert.Equal(35, first.LinePartyActiveDuration);
            LineParty second = lines[0].LstLineParties[1];
            Assert.Equal(LinePartyState.enHOLD, second.EnLinePartyState);
            Assert.Equal(20, second.LinePartyHoldDuration);
            Assert.False(lines[0].IsActivePartiesUnknown);

            Assert.True(Parse("EP UA 1 NOTIFICATION STATE_CHANGE  1;IDLE", lines));
            Assert.Equal(LinePartyState.enIDLE, first.EnLinePartyState);
            Assert.Equal(LinePartyState.enACTIVE, first.EnLinePartyStatePreviouse);
        }

        [Fact]
        public void TakesTheCallPartyFromThePartysSecondField()
        {
            var lines = Lines();

            Assert.True(Parse("EP UA 1 INQUIRE_RESULT ACTIVE_PARTIES ACTIVE:5551234:35:0;IDLE;IDLE;IDLE;IDLE", lines));
            Assert.Equal("5551234", lines[0].LstLineParties[0].CallParty);
        }

        [Fact]
        public void ReadsRegistrationForwardingAndTheDisplayName()
        {
            var lines = Lines();
            int lineNumber;
            bool updateIndicator;

            Assert.True(CmdProvider.parseBoxMessage("EP UA 1 INQUIRE_RESULT REG_STATUS REGISTERED_PRIMARY", lines, Epn, out lineNumber, out updateIndicator));
            Assert.Equal(LineRegistryStatus.enRegistered, lines[0].EnLineRegistryStatus);
            Assert.True(updateIndicator);
            Assert.Equal(1, lineNumber);

            Assert.True(Parse("EP UA 1 INQUIRE_RESULT CFW_STATUS ACTIVE;CFW-BUSY;sip:1001@host", lines));
            Assert.Equal(CallForwardingType.enOnBusy, lines[0].EnCallForwardingType);
            Assert.Equal("1001@host", lines[0].CallForwardingNumber);
            Assert.True(lines[0].CallForwardingNotification);

            Assert.True(Parse("EP UA 1 SETTINGS DISPLAY_NAME Room42", lines));
            Assert.Equal("Room42", lines[0].RegisteredName);
            Assert.False(lines[0].IsRegnameUnknown);
        }

        [Fact]
        public void RefusesShortMessagesAndOtherEndpoints()
        {
            var lines = Lines();
            Assert.False(Parse("EP UA 1 NOTIFICATION", lines));
            Assert.False(Parse("EP TELCO_RX 1 NOTIFICATION RING 1", lines));
            Assert.False(Parse("EP UA 1 INQUIRE_RESULT ACTIVE_PARTIES ACTIVE:sip:200:35:0;IDLE", lines));
            Assert.Equal(LinePartyState.enNOTINITIALIZED, lines[0].LstLineParties[0].EnLinePartyState);
        }

        [Fact]
        public void TakesATelcoLineFromRingingThroughTheCallToItsEnd()
        {
            var lines = Lines();
            var telco = new Connections { IsEPN = true, Telco_VoIP_EPN_Label = "1", PhoneType = DialerPhoneType.enTelco };
            LineParty party = lines[0].LstLineParties[0];

            Assert.True(CmdProvider.parseBoxMessageTelco("EP TELCO_RX 1 NOTIFICATION RING 1", lines, telco));
            Assert.Equal(LinePartyState.enINCOMING, party.EnLinePartyState);

            Assert.True(CmdProvider.parseBoxMessageTelco("EP TELCO_RX 1 NOTIFICATION CALLER_ID 3/14 9:05 5551234 Front Desk", lines, telco));
            Assert.Equal("\"Front Desk\" <5551234>", party.CallParty);

            Assert.True(CmdProvider.parseBoxMessageTelco("EP TELCO_RX 1 NOTIFICATION HOOK 1", lines, telco));
            Assert.Equal(LinePartyState.enACTIVE, party.EnLinePartyState);

            Assert.True(CmdProvider.parseBoxMessageTelco("EP TELCO_RX 1 NOTIFICATION CALL_DURATION 42", lines, telco));
            Assert.Equal(LinePartyState.enIDLE, party.EnLinePartyState);
            Assert.Equal(42, party.LinePartyActiveDuration);
        }
    }
}
