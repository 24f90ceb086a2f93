using System.Linq;
using Common.Devices;
using GRCommMgr;
using GRKernelManager;
using GRModelWrappers;
using Model;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace Tests.GRModelWrappers
{
    /// <summary>
    /// A project whose system room holds the microphones "Mic1" and "Mic2" in the group "Mics",
    /// the output "Out1" and the route Mic1 to Out1 at -3 dB, loaded as the active plan of a
    /// kernel manager; the macro recorder's copy of it, recording in subroom 10001's first
    /// configuration, and a GreenRiver basic microphone that its configuration holds as a GR
    /// file's configuration loads it.
    /// </summary>
    public class GRRoom
    {
        public GRRoom()
        {
            var kernel = new Kernel();
            PhysicalRoom room = kernel.GetSystemRoom();
            foreach (var channel in new[] { "Mic1", "Mic2", "Out1" })
            {
                room.AddPhysicalComponent(channel == "Out1" ? EPhysicalComponentType.AUDIO_OUT : EPhysicalComponentType.AUDIO_MIC, channel, null, 0m, 0m, DeviceInfo.ProductID.TS128, 1u, channel == "Mic2" ? 1 : 0, true);
            }
            ComponentGroup mics = room.AddComponentGroup("Mics", 10001u, ERoutableType.Microphone);
            mics.AddComponent(room.GetLogicalComponent("Mic1").ID);
            mics.AddComponent(room.GetLogicalComponent("Mic2").ID);
            room.GetSubroom(10001u).GetFirstAudioConfiguration().AddCrosspoint(room.GetLogicalComponent("Mic1").ID, ERoutableType.Microphone, room.GetLogicalComponent("Out1").ID, ERoutableType.AudioOutput, "-3", false, CrosspointType.Crosspoint, false);

            Manager = new KernelMgr(10, new GRCommunicationManager());
            Manager.AddKernelWrapper(kernel, EKernelType.Planning, true);
            Recorder = (GRMacroRecorderKernelWrapper)Manager.GetMacroRecorderWrapper(null);
            Room = Recorder.TheKernel.GetSystemRoom();
            Config = Room.GetSubroom(10001u).GetFirstAudioConfiguration();
            Recorder.SetRecorderContext(Room.ID, 10001u, Config.ID);
            BasicMic = (CBasicMicrophone)DeviceChannelPropertyObjectFactory.GetPropertyObject(DeviceInfo.ProductID.GreenRiverLocationIDDevice, 1u, ERoutableType.BasicMicrophone, 2);
            Config.GenerateBasicMicrophoneWrapperObject(BasicMic);
        }

        public KernelMgr Manager { get; }

        public GRMacroRecorderKernelWrapper Recorder { get; }

        public PhysicalRoom Room { get; }

        public AudioConfiguration Config { get; }

        public CBasicMicrophone BasicMic { get; }

        public LogicalComponent Channel(string name)
        {
            return Room.GetLogicalComponent(name);
        }

        public CMicrophone Mic(string name)
        {
            return (CMicrophone)Config.GetPropertyObject(Channel(name).ID).GetRoomRObject();
        }

        /// <summary>
        /// The configuration's routes as "input>output attenuation", in order.
        /// </summary>
        public string[] Routes(AudioConfiguration config)
        {
            return config.GetAllCrosspoints().Select(c => Room.GetLogicalComponent(c.InputID).Name + ">" + Room.GetLogicalComponent(c.OutputID).Name + " " + c.Attenuation).OrderBy(r => r).ToArray();
        }

        public static CMatrixCmd Route(LogicalComponent input, LogicalComponent output, CrosspointType type, decimal attenuation)
        {
            return new CMatrixCmd
            {
                UseAttenuation = true,
                Crosspoint = new CCrosspoint { InputChannelID = input.ID, InputRoutableType = (uint)input.RoutableType, OutputChannelID = output.ID, OutputRoutableType = (uint)output.RoutableType, CrosspointType = (ushort)type, Attenuation = attenuation }
            };
        }
    }
}
