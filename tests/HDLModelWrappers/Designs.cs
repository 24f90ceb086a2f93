using System.IO;
using System.Linq;
using Model;
using RmrProtocol_V10;
using static Common.Utahsystem;
using Xunit;

namespace Tests.HDLModelWrappers
{
    /// <summary>
    /// Builds a small design: a processor in one room, with a microphone and an output on the
    /// processor and a gating group (ID 5) in the room's one partition.
    /// </summary>
    public static class Designs
    {
        public const uint GatingGroupID = 5;

        public static Kernel Build()
        {
            uint micID;
            return Build(out micID);
        }

        /// <summary>
        /// The same design, handing out the logical ID of its microphone.
        /// </summary>
        public static Kernel Build(out uint micID)
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            uint mic = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic", null, 10m, 10m, DeviceInfo.ProductID.TS128, main.ID, 0, true);
            room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_OUT, "Out", null, 20m, 10m, DeviceInfo.ProductID.TS128, main.ID, 0, true);
            micID = room.GetAllLogicalComponentsByPhysCompID(mic).Single().ID;
            Subroom partition = room.GetAllSubrooms()[0];
            room.AllocateResource(DeviceInfo.ProductID.TIC8F2A4P, 0, GatingGroupID, EModelResourceType.GatingGroup, partition.ID, main.ID, "Group");
            return kernel;
        }

        /// <summary>
        /// The system file of a design as the stack holds it.
        /// </summary>
        public static byte[] SystemFile(Kernel kernel)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            CKernel written;
            byte[] bytes = Serializer.GenerateSDFForFileSerializationII(kernel, EUtahConsoleApp.Huddle, 10, 1, file, out written);
            File.Delete(file);
            return bytes;
        }
    }

    /// <summary>
    /// VellaRel's file converter readies its tables on first use, from any thread at once, so the tests
    /// that read system files run alone.
    /// </summary>
    [CollectionDefinition("System file", DisableParallelization = true)]
    public class SystemFileCollection
    {
    }
}
