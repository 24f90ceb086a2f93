using System.Collections.Generic;
using TNMatrix.Interfaces;
using TNMatrix.ViewModel;
using Xunit;
using static Common.Utahsystem;

namespace Tests.TNMatrix
{
    public class SetAttenuation2DlgVMTests
    {
        /// <summary>
        /// Records what the dialog hands to the matrix, as TNConfigVM receives it.
        /// </summary>
        private class RecordingCrosspointManager : ICrosspointManager
        {
            public readonly List<string> Calls = new List<string>();

            public void UpdateCompositeCrosspointType(int selectedInputIndex, int selectedOutputIndex, CrosspointType crosspointType)
            {
                Calls.Add("type " + selectedInputIndex + "," + selectedOutputIndex + " " + crosspointType);
            }

            public void UpdateCompositeCrosspointAttenuation(int selectedInputIndex, int selectedOutputIndex, string newAttenuation)
            {
                Calls.Add("atten " + selectedInputIndex + "," + selectedOutputIndex + " " + newAttenuation);
            }

            public void UpdateCompositeCrosspointIsMuted(int selectedInputIndex, int selectedOutputIndex, bool isMuted)
            {
                Calls.Add("mute " + selectedInputIndex + "," + selectedOutputIndex + " " + isMuted);
            }
        }

        [Fact]
        public void AttenuationAndMuteGoToTheCrosspointManagerForTheDialogsCell()
        {
            var manager = new RecordingCrosspointManager();
            ISetAttenuation vm = new SetAttenuation2DlgVM(3, 5, "-2", false, manager);

            Assert.Equal(-2f, vm.Attenuation);
            vm.Attenuation = -6.5f;
            vm.IsMute = true;

            Assert.Equal(new[] { "atten 3,5 " + (-6.5f).ToString(), "mute 3,5 True" }, manager.Calls);
            Assert.Equal(-6.5f, vm.Attenuation);
            Assert.True(vm.IsMute);
        }

        [Fact]
        public void AValueFromTheModelIsShownButNotSentBack()
        {
            var manager = new RecordingCrosspointManager();
            var vm = new SetAttenuation2DlgVM(0, 1, "0", false, manager);

            vm.StringAttenuation = "-12";
            Assert.Equal(-12f, vm.Attenuation);

            // The mixed symbol or a half-typed entry reads as 0.
            vm.StringAttenuation = "-";
            Assert.Equal(0f, vm.Attenuation);
            Assert.Empty(manager.Calls);
        }
    }
}
