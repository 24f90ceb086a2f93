using System.ComponentModel;
using System.Linq;
using BriteNia;
using Model;
using RmrProtocol_V10;
using TaldeNo.ViewModel;
using Tests.HDLModelWrappers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TaldeNo
{
    // Documents are read through 048's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class NamingVMTests
    {
        /// <summary>
        /// A project as it is read from its file: two mics and an output on a processor, a gating
        /// group in the room's partition and a processing block (which only a file brings).
        /// </summary>
        private static Kernel Project()
        {
            var kernel = new Kernel();
            Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            room.AddPhysicalComponent(EPhysicalComponentType.Microphone, "Lectern", null, 10m, 10m, DeviceInfo.ProductID.TS128, main.ID, 0, true);
            room.AddPhysicalComponent(EPhysicalComponentType.Microphone, "Aisle", null, 12m, 10m, DeviceInfo.ProductID.TS128, main.ID, 1, true);
            room.AddPhysicalComponent(EPhysicalComponentType.Output, "Lobby", null, 20m, 10m, DeviceInfo.ProductID.TS128, main.ID, 0, true);
            Subroom partition = room.GetAllSubrooms()[0];
            room.AllocateResource(DeviceInfo.ProductID.TIC8F2A4P, 0, 5, EModelResourceType.GatingGroup, partition.ID, main.ID, "Panel");

            CKernel file = Serializer.ProduceCKernel(kernel);
            CPhysicalRoom fileRoom = file.PhysicalRooms[0];
            var block = new CDeviceResource
            {
                ID = 900,
                Name = "Block",
                DeviceResourceType = (ushort)EModelResourceType.ProcBlock,
                DeviceProductID = (uint)DeviceInfo.ProductID.TIC8F2A4P,
                IDofDevice = (ushort)main.ID,
                SubroomID = partition.ID,
                IsEnabled = true,
            };
            fileRoom.DeviceResources = fileRoom.DeviceResources.Concat(new[] { block }).ToArray();
            var loaded = new Kernel(true);
            Assert.True(loaded.PopulateKernelFromRmrObject(file));
            return loaded;
        }

        private static string Rename(NamingVM.NameObject row, string name)
        {
            row.Name = name;
            return ((IDataErrorInfo)row)["Name"];
        }

        [Fact]
        public void ListsTheKernelsComponentsAndARowRenamesItsComponentInTheRoom()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Kernel kernel = Project();
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            PhysicalRoom room = kernel.GetPhysicalRoomList().First();

            var vm = new NamingVM(null, mgr, true);

            Assert.Equal(new[] { "Aisle", "Lectern" }, vm.MicList.Select(r => r.Name));
            Assert.Equal(new[] { "Lobby" }, vm.OutputList.Select(r => r.Name));
            Assert.Equal(new[] { "Block" }, vm.ProcBlockList.Select(r => r.Name));
            Assert.Equal(new[] { "Panel" }, vm.GatingGroupList.Select(r => r.Name));

            Assert.Equal("", Rename(vm.MicList[1], "Podium"));
            Assert.Equal(new[] { "Aisle", "Podium" }, room.GetAllPhysicalComponents(EPhysicalComponentType.Microphone).Select(c => c.Name).OrderBy(n => n));
            Assert.Contains("Podium", vm.CompareNameList);
            Assert.DoesNotContain("Lectern", vm.CompareNameList);

            Assert.Equal("", Rename(vm.GatingGroupList[0], "Board"));
            Assert.Equal("Board", room.GatingGroups.Single().Name);
            Assert.Equal("", Rename(vm.ProcBlockList[0], "Mixer"));
            Assert.Equal("Mixer", room.GetAllDeviceResources().Single(r => r.DevResType == EModelResourceType.ProcBlock).Name);
            vm.PrepareToDispose();
        }

        [Fact]
        public void ARowRefusesABlankIllFormedOrDuplicateName()
        {
            var mgr = new KernelMgr(10, new StackCommunication());
            Kernel kernel = Project();
            mgr.AddKernelWrapper(kernel, EKernelType.Planning, true);
            PhysicalRoom room = kernel.GetPhysicalRoomList().First();
            var vm = new NamingVM(null, mgr, true);
            NamingVM.NameObject aisle = vm.MicList[0];

            Assert.Equal(global::TaldeNo.Properties.Resources.NameValidationNameCannotBeBlank, Rename(aisle, ""));
            Assert.Equal(global::Common.Properties.Resources.NameValInvalidChars, Rename(aisle, "Aisle*2"));
            Assert.Equal(global::Common.Properties.Resources.NonUniqueName, Rename(aisle, "LOBBY"));
            Assert.Equal(global::Common.Properties.Resources.NonUniqueName, Rename(vm.OutputList[0], "lectern"));
            Assert.Equal(new[] { "Aisle", "Lectern", "Lobby" }, room.GetAllPhysicalComponents().Select(c => c.Name).OrderBy(n => n));
            vm.PrepareToDispose();
        }
    }
}
