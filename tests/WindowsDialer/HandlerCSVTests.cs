using System;
using System.Collections.Generic;
using System.IO;
using WindowsDialer;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class HandlerCSVTests
    {
        [Fact]
        public void ExportedContactsAndConnectionsImportAgainUnderNewIds()
        {
            string file = Path.Combine(Path.GetTempPath(), "dialer-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                var ann = new Contact { Id = 5, FirstName = "Ann", LastName = "Lee, Jr.", Company = "Acme \"East\"" };
                ann.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "200", EnPhoneType = PhoneType.enWork, SpdDial = 3, IsDefaultNumber = true });
                ann.LstPhoneEntries.Add(new PhoneEntry { PhoneNumber = "555 1234", EnPhoneType = PhoneType.enMainMobile });
                HandlerCSV.ExportContacts(file, "1.0", new List<Contact> { ann });
                List<Contact> contacts;
                HandlerCSV.ImportContacts(file, 10, out contacts);

                Contact back = Assert.Single(contacts);
                Assert.Equal(11, back.Id);
                Assert.Equal("Lee, Jr.", back.LastName);
                Assert.Equal("Acme \"East\"", back.Company);
                Assert.Equal(2, back.LstPhoneEntries.Count);
                Assert.Equal(3, back.LstPhoneEntries[0].SpdDial);
                Assert.True(back.LstPhoneEntries[0].IsDefaultNumber);
                Assert.Equal(PhoneType.enMainMobile, back.LstPhoneEntries[1].EnPhoneType);

                var lobby = new Connections { Id = 2, ConnectionName = "Lobby", ConnectionIP = "COM3", ConnectionMethod = DialerConnectionMethod.enSerial, PhoneType = DialerPhoneType.enTelco, DevicePassword = "p,w" };
                HandlerCSV.ExportConnections(file, "3.0", new List<Connections> { lobby });
                List<Connections> connections;
                HandlerCSV.ImportConnections(file, 4, out connections);

                Connections conn = Assert.Single(connections);
                Assert.Equal(5, conn.Id);
                Assert.Equal(DialerConnectionMethod.enSerial, conn.ConnectionMethod);
                Assert.Equal(DialerPhoneType.enTelco, conn.PhoneType);
                Assert.Equal("p,w", conn.DevicePassword);
                Assert.Equal(2, conn.LstVolumeControlCommands.Count);
                Assert.Equal(5, conn.LstCustomCommands.Count);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
