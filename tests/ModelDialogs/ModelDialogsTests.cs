using System;
using System.Collections.Generic;
using System.Linq;
using Common.Devices;
using Model;
using ModelDialogs.Helpers;
using ModelDialogs.LocalModel;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using Xunit;
using static Common.Enumerations.ETruthConfigState;
using Device = Tests.RoomRWrappers.Device;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace Tests.ModelDialogs
{
    public class ModelDialogsTests
    {
        private const PlinkDeviceInfo.PlinkProductID Beamformer = PlinkDeviceInfo.PlinkProductID.BeamformingMic2;

        /// <summary>
        /// A project whose file holds two TIMP devices and the given number of beamforming mics on
        /// the first, read as a saved project is read.
        /// </summary>
        private static Kernel StackWithBeamformers(int onMain)
        {
            var project = new Kernel();
            global::Model.Device main = project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Second");
            CKernel file = Serializer.ProduceCKernel(project);
            file.BeamForm2DeviceProps = Enumerable.Range(1, onMain).Select(i => new CBeamForm2DeviceProps { ModelID = (uint)i, Name = "Beam" + i }).ToArray();
            file.PLinkDeviceAllocations = Enumerable.Range(1, onMain).Select(i => new CPLinkDeviceAllocation { ID = (uint)i, DeviceID = main.ID }).ToArray();
            var kernel = new Kernel();
            Assert.True(kernel.PopulateKernelFromRmrObject(file));
            return kernel;
        }

        [Fact]
        public void PlinkSlotsAreCountedOverTheStackAndADeleteThatLeavesTooFewIsRefused()
        {
            Kernel kernel = StackWithBeamformers(5);
            uint main = kernel.GetDeviceAll().Single(d => d.Name == "Main").ID;
            uint second = kernel.GetDeviceAll().Single(d => d.Name == "Second").ID;

            // Two devices give six slots, five are taken: the second device may take one more.
            Assert.Equal(6, PlinkHelpers.CalculateMaxType(kernel, Beamformer, 0));
            Assert.Equal(1, PlinkHelpers.StackAvailablePlink(kernel, Beamformer, second));

            // Without the second device three slots are left for the main device's five.
            Tuple<bool, string> check = PlinkHelpers.DeletePlinkCheck(kernel, Beamformer, second);
            Assert.False(check.Item1);
            Assert.Contains("Main", check.Item2);
            Assert.True(PlinkHelpers.DeletePlinkCheck(kernel, Beamformer, main).Item1);

            kernel = StackWithBeamformers(6);
            Assert.Equal(0, PlinkHelpers.StackAvailablePlink(kernel, Beamformer, kernel.GetDeviceAll().Single(d => d.Name == "Second").ID));
        }

        [Fact]
        public void RoomAllocationCountsTheStackAndUnallocatesAChannelOnlyOffline()
        {
            var kernel = new Kernel();
            global::Model.Device main = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            PhysicalRoom room = kernel.AddPhysicalRoom("Lobby");
            uint phone = kernel.AllocateChannel(EPhysicalComponentType.VOIP, DeviceInfo.ConnectorType.VOIP_AUX, room.ID, main.ID, 0, "Phone", 10, 10);
            var detail = new List<PartitionDeviceDetail> { new PartitionDeviceDetail { ID = phone, Details = room.GetPhysicalComponent(phone) } };

            var online = new RoomAllocationVM(kernel, true);
            Assert.True(online.DeviceList.Single().IsConnected);
            online.UnallocateDevicesFromPartition(detail);
            Assert.Single(kernel.AllocatedConnectors);

            var vm = new RoomAllocationVM(kernel);
            StackCountsModel voip = vm.StackCounters.Single(c => c.CountName == DeviceInfo.ConnectorType.VOIP_AUX.ToString());
            Assert.Equal(new[] { 1, 1, 0 }, new[] { voip.Total, voip.Used, voip.Available });
            Assert.Equal(1, voip.GlinkContribution());
            bool recounted = false;
            vm.CalculateComponent += () => recounted = true;

            vm.UnallocateDevicesFromPartition(detail);

            Assert.Empty(kernel.AllocatedConnectors);
            Assert.True(recounted);
            voip = vm.StackCounters.Single(c => c.CountName == DeviceInfo.ConnectorType.VOIP_AUX.ToString());
            Assert.Equal(new[] { 1, 0, 1 }, new[] { voip.Total, voip.Used, voip.Available });
        }

        [Fact]
        public void ATruthMatrixCellStepsOffBlockedAddedAndClearingTheCameraResetsIt()
        {
            var room = new PhysicalRoom(1, 400, 600, "Room", 0, new List<uint>(), true, 0);
            Config config = room.GetAllSubrooms()[0].AudioConfigs.Values.First();
            CLocationID cameraLocation = Device.Location(1, 2, 3);
            var cameraPreset = new CameraPreset(new CCameraPreset { ID = 1, Name = "Wide", IsEnabled = true, LocationID = Device.Location(1, 2, 3, 1) });
            config.AddCameraPreset(cameraPreset);
            var cameraProps = new CameraProps(new CCameraProps { LocationID = cameraLocation });
            var device = new Device();
            var camera = new CameraPropsVM(room, 0, config, cameraProps, new Kernel(), EEditMode.Runtime, device, null);
            var cell = new TruthConfigVM(config, new TruthConfig(1, 0, cameraPreset.LocationID, Device.Location(7, 8)), null, null);

            Assert.Equal(Ignore, cell.TruthConfigState);
            config.AddTruthPropObj(cell.TruthConfig);
            foreach (var expected in new[] { Off, On, Ignore, Off })
            {
                config.UpdateTruthConfig(cell.ModelID, (short)cell.GetNextTruthConfigState());
                Assert.Equal(expected, cell.TruthConfigState);
                if (expected == Ignore)
                {
                    config.AddTruthPropObj(cell.TruthConfig);
                }
            }
            Assert.True(camera.HasTruthConfigs());

            camera.ClearAllTruthConfigs();

            Assert.False(camera.HasTruthConfigs());
            Assert.Empty(config.GetAllTruthConfigObj());
            CCameraTruthTableCmd sent = device.Commands<CCameraTruthTableCmd>((c, p) => c.SetPacketData(p)).Single();
            Assert.Equal(config.Name, sent.ConfigName);
            Assert.Equal(0, sent.TruthConfig.TruthConfigState);
        }
    }
}
