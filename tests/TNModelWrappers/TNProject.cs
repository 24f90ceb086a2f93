using System.Linq;
using Model;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace Tests.TNModelWrappers
{
    /// <summary>
    /// A TN project: a TIMP unit with a microphone, an output and a Dante input in a room.
    /// </summary>
    public class TNProject
    {
        public Kernel Kernel { get; } = new Kernel { ProjectName = "Project" };
        public Device Unit { get; }
        public PhysicalRoom Room { get; }
        public Subroom Subroom { get; }
        public AudioConfiguration Config { get; }
        public LogicalComponent Mic { get; }
        public LogicalComponent Output { get; }

        public TNProject()
        {
            Unit = Kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            Room = Kernel.AddPhysicalRoom("Room");
            Mic = Channel(EPhysicalComponentType.AUDIO_MIC, "Mic");
            Output = Channel(EPhysicalComponentType.AUDIO_OUT, "Out");
            Room.AddPhysicalComponent(EPhysicalComponentType.DanteLineInput, "Dante 1", null, 30m, 10m, DeviceInfo.ProductID.TS128VD, Unit.ID, 0, true, danteIndex: 1);
            Subroom = Room.GetAllSubrooms()[0];
            Config = Subroom.AudioConfigs.Values.First();
        }

        private LogicalComponent Channel(EPhysicalComponentType type, string name)
        {
            // The channels' property objects come from the factory's TS128VD, which serves them for the unit.
            uint physCompID = Room.AddPhysicalComponent(type, name, null, 10m, 10m, DeviceInfo.ProductID.TS128VD, Unit.ID, 0, true);
            return Room.GetAllLogicalComponentsByPhysCompID(physCompID).First();
        }

        public byte[] Sdf()
        {
            return Serializer.GenerateSDFForFileSerialization(Kernel, EUtahConsoleApp.TelvevanNR, 10, 1);
        }

        public CLocationID MicLocation => Config.GetPropertyObject(Mic.ID).LocationID;

        public static CMicrophone MicOf(Kernel kernel, uint micID)
        {
            return (CMicrophone)kernel.GetFirstPhysicalRoom().GetAllSubrooms()[0].AudioConfigs.Values.First().GetPropertyObject(micID).GetRoomRObject();
        }
    }
}
