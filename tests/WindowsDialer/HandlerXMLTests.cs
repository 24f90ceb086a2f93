using System;
using System.Collections.Generic;
using System.IO;
using Themes.Enumerations;
using WindowsDialer;
using WindowsDialer.Screen.Logs.Model;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class HandlerXMLTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dialer-" + Guid.NewGuid().ToString("N"));

        public HandlerXMLTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string File(string name)
        {
            return Path.Combine(_folder, name);
        }

        [Fact]
        public void SavesAndLoadsConnections()
        {
            var connection = new Connections
            {
                Id = 3, ConnectionName = "Lobby", ConnectionIP = "COM4", ConnectionMethod = DialerConnectionMethod.enSerial,
                PhoneType = DialerPhoneType.enTelco, IsEPN = false, Telco_VoIP_Label = "TR1", DeviceUserName = "admin",
                DevicePassword = "secret", AutoConnect = true, SpearkerGroupName = "SPK", UseMicroGroup = false,
                MutePressCommand = "EP MIC LEVEL MUTE 2",
                LstVolumeControlCommands = new List<VolumeControlCommand>
                {
                    new VolumeControlCommand { CmdType = VolumeCommandType.enUp, VolumeCommandPress = "UP" },
                    new VolumeControlCommand { CmdType = VolumeCommandType.enDown, VolumeCommandRelease = "STOP" }
                },
                LstCustomCommands = new List<CustomCommand> { new CustomCommand { Id = 4, IsEnabled = true, CustomLabel = "Lights", CustomPressCommand = "GPIO 1" } }
            };
            var telnet = new Connections { Id = 4, ConnectionName = "Hall", ConnectionIP = "127.0.0.1", ConnectionMethod = DialerConnectionMethod.enTelnetIP };

            HandlerXML.SaveConnectionsList(File("Connections.xml"), new List<Connections> { connection, telnet });
            List<Connections> loaded;
            HandlerXML.LoadConnectionsList(File("Connections.xml"), out loaded);

            Assert.Equal(2, loaded.Count);
            Connections back = loaded[0];
            Assert.Equal(3, back.Id);
            Assert.Equal(DialerConnectionMethod.enSerial, back.ConnectionMethod);
            Assert.Equal(DialerPhoneType.enTelco, back.PhoneType);
            Assert.False(back.IsEPN);
            Assert.Equal("TR1", back.Telco_VoIP_Label);
            Assert.Equal("secret", back.DevicePassword);
            Assert.True(back.AutoConnect);
            Assert.False(back.UseMicroGroup);
            Assert.Equal("EP MIC LEVEL MUTE 2", back.MutePressCommand);
            Assert.Equal(2, back.LstVolumeControlCommands.Count);
            Assert.Equal(VolumeCommandType.enDown, back.LstVolumeControlCommands[1].CmdType);
            Assert.Equal("STOP", back.LstVolumeControlCommands[1].VolumeCommandRelease);
            Assert.Equal("Lights", Assert.Single(back.LstCustomCommands).CustomLabel);
            Assert.Equal(DialerConnectionMethod.enTelnetIP, loaded[1].ConnectionMethod);
            Assert.Equal(DialerPhoneType.enVoIP, loaded[1].PhoneType);
            Assert.Empty(loaded[1].LstCustomCommands);
        }

        [Fact]
        public void SavesAndLoadsContactsAndSplitsOutTheFavorites()
        {
            var ann = new Contact { Id = 5, FirstName = "Ann", LastName = "Lee", Company = "Acme", IsFavorite = true, CallFrequency = 3 };
            ann.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "200", EnPhoneType = PhoneType.enWork, SpdDial = 2, IsDefaultNumber = true });
            ann.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "555 1234", EnPhoneType = PhoneType.enMainMobile });
            var bob = new Contact { Id = 6, FirstName = "Bob" };
            bob.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "300", IsDefaultNumber = true });

            HandlerXML.SaveContactList(File("Contacts.xml"), new List<Contact> { ann, bob });
            List<Contact> contacts, favorites;
            HandlerXML.LoadContactList(File("Contacts.xml"), out contacts, out favorites);

            Assert.Equal(2, contacts.Count);
            Contact back = Assert.Single(favorites);
            Assert.Equal(5, back.Id);
            Assert.Equal(5, back.ParentId);
            Assert.Equal("Acme", back.Company);
            Assert.Equal(3, back.CallFrequency);
            Assert.Equal(2, back.LstPhoneEntries.Count);
            Assert.Equal(2, back.LstPhoneEntries[0].SpdDial);
            Assert.Equal(PhoneType.enMainMobile, back.LstPhoneEntries[1].EnPhoneType);
            Assert.Equal("200", back.PhoneNumber);
            Assert.Equal("300", contacts[1].PhoneNumber);
        }

        [Fact]
        public void SavesAndLoadsTheSettings()
        {
            var settings = new GeneralDialerSettings
            {
                EnSortPhoneBookBy = SortPhoneBookBy.enCompany, EnDateFormat = DateFormat.enDateFormat5, EnTimeFormat = TimeFormat.enTimeFormat4,
                EnDefaultHomeScreen = DefaultHomeScreen.enScreenPhoneBook, EnKeepFreqCallsNumbers = KeepFreqCallsNumbers.enTwenty,
                AutomaticalyManageFavorites = true, SecurityPassword = "1234", LanguageID = 2,
                EnCallForwardingType = CallForwardingType.enOnBusy, Theme = ETheme.LightBlue
            };

            HandlerXML.SaveDialerSettings(File("DialerSettings.xml"), settings);
            GeneralDialerSettings back;
            HandlerXML.LoadDialerSettings(File("DialerSettings.xml"), out back);

            Assert.Equal(SortPhoneBookBy.enCompany, back.EnSortPhoneBookBy);
            Assert.Equal(DateFormat.enDateFormat5, back.EnDateFormat);
            Assert.Equal(TimeFormat.enTimeFormat4, back.EnTimeFormat);
            Assert.Equal(DefaultHomeScreen.enScreenPhoneBook, back.EnDefaultHomeScreen);
            Assert.Equal(KeepFreqCallsNumbers.enTwenty, back.EnKeepFreqCallsNumbers);
            Assert.True(back.AutomaticalyManageFavorites);
            Assert.Equal("1234", back.SecurityPassword);
            Assert.Equal(2, back.LanguageID);
            Assert.Equal(CallForwardingType.enOnBusy, back.EnCallForwardingType);
            Assert.Equal(ETheme.LightBlue, back.Theme);
        }

        [Fact]
        public void SavesAndLoadsTheCallHistory()
        {
            var started = new DateTime(2024, 3, 14, 9, 5, 26);
            var entries = new List<LogHistoryEntry>
            {
                new LogHistoryEntry { Id = 1, ContactId = 5, CallerPhoneNumber = "200", CallDuration = 65, EnCallHistoryType = CallHistoryType.enIncoming, DtInitiationtime = started, CallerName = "Ann Lee", CompanyName = "Acme" },
                new LogHistoryEntry { Id = 2, ContactId = -1, CallerPhoneNumber = "300", EnCallHistoryType = CallHistoryType.enMissed, DtInitiationtime = started }
            };

            HandlerXML.SaveCallHistory(File("CallHistory.xml"), entries);
            List<LogHistoryEntry> back;
            HandlerXML.LoadCallHistory(File("CallHistory.xml"), out back);

            Assert.Equal(2, back.Count);
            Assert.Equal(CallHistoryType.enIncoming, back[0].EnCallHistoryType);
            Assert.Equal(65, back[0].CallDuration);
            Assert.Equal(started, back[0].DtInitiationtime);
            Assert.Equal("Ann Lee", back[0].CallerName);
            Assert.Equal(CallHistoryType.enMissed, back[1].EnCallHistoryType);
            Assert.Equal(-1, back[1].ContactId);
        }

        [Fact]
        public void AMissingFileLoadsNothingAndABrokenOneIsDroppedWhole()
        {
            List<Connections> connections;
            HandlerXML.LoadConnectionsList(File("none.xml"), out connections);
            Assert.Empty(connections);

            System.IO.File.WriteAllText(File("Broken.xml"), "<Connections><Connection><Id>1</Id></Connection><Connection><Id>x</Id></Connection></Connections>");
            HandlerXML.LoadConnectionsList(File("Broken.xml"), out connections);
            Assert.Empty(connections);
        }
    }
}
