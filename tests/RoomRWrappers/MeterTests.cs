using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RmrProtocol_V10;
using RoomRWrappers;
using Tests.TNModelWrappers;
using Xunit;

namespace Tests.RoomRWrappers
{
    /// <summary>
    /// A channel's meters as its panel switches them on and the unit reports them.
    /// </summary>
    public class MeterTests
    {
        /// <summary>
        /// TNCmdHandlerWrapperBase finds each reported meter's channel in the configuration by its
        /// location and hands it the meter; the handler itself doesn't load under Mono (its routing
        /// dialogs name WPF), so the test makes its calls.
        /// </summary>
        [Fact]
        public void AMeterReplySetsTheLevelsOfTheMicAndTheOutput()
        {
            var project = new TNProject();
            var mic = (CMicrophone)project.Config.GetPropertyObject(project.Mic.ID).GetRoomRObject();
            var output = (COutput)project.Config.GetPropertyObject(project.Output.ID).GetRoomRObject();
            var reply = new CMeterCmd
            {
                SuccessStatus = true,
                Count = 2,
                Meter = new[]
                {
                    new CMeter { LocationID = output.LocationID, MeterType = 3, Level = -18.5m },
                    new CMeter { LocationID = mic.LocationID, MeterType = 1, Level = -42.25m }
                }
            };

            var changed = new List<string>();
            output.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            foreach (CMeter meter in reply.Meter)
            {
                project.Config.GetPropertyObject(meter.LocationID).SetMeter(meter);
            }

            Assert.Equal(-18.5m, output.PostProcessMeter.Level);
            Assert.Equal(-42.25m, mic.PreGainMeter.Level);
            Assert.Equal(0m, output.PreGainMeter.Level);
            // OutputVM follows it so.
            Assert.Equal(new[] { "PostProcessMeterLevel" }, changed);
        }

        /// <summary>
        /// OutputVM switches the shown output's meters and audio presence so; a level the unit
        /// reported in between doesn't keep the meters running.
        /// </summary>
        [Fact]
        public void TheOutputPanelsSwitchStartsAndStopsItsMetersAndPresence()
        {
            var device = new Device();
            var wrapper = new WOutput(new COutput { LocationID = Device.Location(7, 1) }) { CommandConsumer = device };
            var output = (COutput)wrapper.GetRoomRObject();

            output.MetersEnable = true;
            output.AudioPresence.Enable = true;
            Assert.True(SpinWait.SpinUntil(() => device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p)).Count == 1, 15000));
            CMeterCmd started = device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p))[0];
            Assert.Equal(1, started.Enable);
            Assert.Contains(started.Meter, m => m.MeterType == 3 && m.LocationID.Equals(Device.Location(7, 1)));
            CAudioPresenceCmd presence = Assert.Single(device.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p)));
            Assert.Equal(Device.Location(7, 1), presence.AudioPresence[0].LocationID);

            wrapper.SetMeter(new CMeter { LocationID = Device.Location(7, 1), MeterType = 3, Level = -18.5m });
            output.MetersEnable = false;
            output.AudioPresence.Enable = false;

            Assert.True(SpinWait.SpinUntil(() => device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p)).Count == 2, 15000));
            Assert.False(SpinWait.SpinUntil(() => device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p)).Count > 2, 1000));
            Assert.Equal(0, device.Commands<CMeterCmd>((c, p) => c.SetPacketData(p))[1].Enable);
            Assert.Equal(0, device.Commands<CAudioPresenceCmd>((c, p) => c.SetPacketData(p)).Last().Enable);
        }
    }
}
