using System.Linq;
using BriteNia;
using HDLMatrix.ViewModel;
using HDLViewFilterProj.ViewModel;
using Model;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;
using Tests.HDLGatingGroup;

namespace Tests.HDLMatrix
{
    /// <summary>
    /// A processor with two microphones and an output in one room, its plan kernel wrapper and the
    /// matrix grid over the room's first audio configuration, as MatrixUCVM makes it.
    /// </summary>
    public class HDLMatrixTests
    {
        private readonly Kernel _kernel = new Kernel();
        private readonly PhysicalRoom _room;
        private readonly AudioConfiguration _config;
        private readonly HDLConfigVM _grid;
        private readonly uint _micA;
        private readonly uint _out;

        public HDLMatrixTests()
        {
            Device main = _kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            _room = _kernel.AddPhysicalRoom("Room");
            _micA = Channel(EPhysicalComponentType.AUDIO_MIC, "MicA", main, 0);
            Channel(EPhysicalComponentType.AUDIO_MIC, "MicB", main, 1);
            _out = Channel(EPhysicalComponentType.AUDIO_OUT, "Out", main, 0);
            Subroom subroom = _room.GetAllSubrooms()[0];
            _config = subroom.GetFirstAudioConfiguration();
            var kernelMgr = new KernelMgr(1, new CommMgrStandIn());
            kernelMgr.AddKernelWrapper(_kernel, EKernelType.Planning, true);
            _grid = new HDLConfigVM(_kernel, kernelMgr.ActiveKernelWrapper, new HDLViewFilter(), _room, subroom.ID, _config);
            Assert.True(_grid.InitConfiguration());
        }

        private uint Channel(EPhysicalComponentType type, string name, Device device, int connectorIndex)
        {
            uint physCompID = _room.AddPhysicalComponent(type, name, null, 10m, 10m, DeviceInfo.ProductID.TS128, device.ID, connectorIndex, true);
            return _room.GetAllLogicalComponentsByPhysCompID(physCompID).Single().ID;
        }

        private MatrixLabelVM Input(string name)
        {
            return _grid.InputLabels.Single(l => l.Name == name);
        }

        [Fact]
        public void TheAttenuationDialogSendsAChangedLevelAndMuteToTheCrosspoint()
        {
            int inIndex = Input("MicA").Index;
            int outIndex = _grid.OutputLabels.Single(l => l.Name == "Out").Index;
            _grid.HandleCellClick(true, outIndex, inIndex);
            _grid.HandleCellClick(true, outIndex, inIndex);
            Crosspoint cpt = _config.GetCrosspoint(_micA, ERoutableType.Microphone, _out, ERoutableType.Output);
            Assert.NotNull(cpt);
            var dialog = new SetAttenuation2DlgVM(inIndex, outIndex, cpt.Attenuation, cpt.Mute, _grid);

            dialog.Attenuation = -6.5f;
            Assert.Equal(-6.5m, decimal.Parse(cpt.Attenuation));
            Assert.False(cpt.Mute);

            dialog.IsMute = true;
            Assert.True(cpt.Mute);
            Assert.Equal("-6", _grid.GetCompositeCrosspoint(outIndex, inIndex).IntAttenuation);
        }

        [Fact]
        public void ALabelRefusesAnIllFormedOrTakenNameAndRenamesThroughTheKernel()
        {
            MatrixLabelVM label = Input("MicA");

            label.EditName = "Mic#1";
            Assert.Equal(Common.Properties.Resources.NameValInvalidChars, label["EditName"]);
            label.EditName = "micb";
            Assert.Equal(Common.Properties.Resources.NonUniqueName, label["EditName"]);
            Assert.Equal("MicA", _room.GetLogicalComponent(_micA).Name);

            label.EditName = "Lectern";

            Assert.Null(label["EditName"]);
            Assert.Equal("Lectern", _room.GetLogicalComponent(_micA).Name);
            Assert.Contains("Lectern", _kernel.GetAllObjectNames());
        }
    }
}
