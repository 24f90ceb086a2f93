using System.Collections.Generic;
using PCMatrix.Interfaces;
using PCMatrix.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.PCMatrix
{
    /// <summary>
    /// The attenuation dialog's view model over a crosspoint manager that records what it is
    /// handed (the matrix's config VM, which Mono can't load, is the program's).
    /// </summary>
    public class SetAttenuation2DlgVMTests
    {
        private sealed class RecordingCrosspointManager : ICrosspointManager
        {
            public readonly List<string> Calls = new List<string>();

            public void UpdateCompositeCrosspointType(int selectedInputIndex, int selectedOutputIndex, CrosspointType crosspointType)
            {
                Calls.Add($"type {selectedInputIndex} {selectedOutputIndex} {crosspointType}");
            }

            public void UpdateCompositeCrosspointAttenuation(int selectedInputIndex, int selectedOutputIndex, string newAttenuation)
            {
                Calls.Add($"attenuation {selectedInputIndex} {selectedOutputIndex} {newAttenuation}");
            }

            public void UpdateCompositeCrosspointIsMuted(int selectedInputIndex, int selectedOutputIndex, bool isMuted)
            {
                Calls.Add($"mute {selectedInputIndex} {selectedOutputIndex} {isMuted}");
            }
        }

        [Fact]
        public void TheDialogHandsAttenuationAndMuteToItsCrosspointManager()
        {
            var manager = new RecordingCrosspointManager();
            var vm = new SetAttenuation2DlgVM(3, 5, "-2.5", false, manager);
            Assert.Equal(-2.5f, vm.Attenuation);

            vm.Attenuation = -6.5f;
            vm.IsMute = true;
            vm.StringAttenuation = "-8";

            Assert.Equal(new[] { "attenuation 3 5 -6.5", "mute 3 5 True" }, manager.Calls);
            Assert.Equal(-8f, vm.Attenuation);
        }
    }
}
