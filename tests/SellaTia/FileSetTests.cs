using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RmrProtocol_V10;
using SellaTia;
using Xunit;

namespace Tests.SellaTia
{
    public class FileSetTests
    {
        [Fact]
        public void AKernelGoesToAFileSetAndItsLiveValuesComeBack()
        {
            var room = new Room();
            room.Microphone.Gain = -6m;
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            string folder = Path.Combine(Path.GetTempPath(), "SellaTia" + Guid.NewGuid().ToString("N"));
            try
            {
                CVTable vtable = room.VTable;
                uint error = 0;
                Assert.True(converter.ConvertToCSV(ref vtable, folder, ref error, false));
                Assert.Equal(0u, error);

                var commands = new List<IRCommand>();
                var vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(folder, ref commands, ref error, ref vtableCmd));

                var device = Assert.IsType<CVTableCmd>(commands[0]).VTable.VTableDevice.Single();
                Assert.Equal("SN0001", device.SerialNumber);
                Assert.Equal((uint)room.Device.DID, device.IDNode.ObjectID);
                var gain = commands.OfType<CSetValue>().Single(c => c.PropertyID == CMicrophone.Gain_PropertyID);
                Assert.Equal(room.Microphone.LocationID, gain.LocationID);
                Assert.Equal(-6m, C1Packet.BytesToObject(gain.PropertyTypeID, gain.ValueArray));
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
