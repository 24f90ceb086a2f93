using System.Linq;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers;
using Xunit;

namespace Tests.ModelDialogs
{
    public class StackSignalGeneratorsVMTests
    {
        private static WMicrophone Input(byte enable)
        {
            var microphone = new CMicrophone();
            microphone.SignalGenerator.Enable = enable;
            return new WMicrophone(microphone);
        }

        [Fact]
        public void TheRunningGeneratorsAreListedAndTurnedOffAndTheSubscriptionEndsWithTheList()
        {
            var stack = new RunningStackStandIn();
            WMicrophone running = Input(1);
            WMicrophone idle = Input(0);
            stack.AddChannel(Constants.EDataType.MICROPHONE, running);
            stack.AddChannel(Constants.EDataType.MICROPHONE, idle);

            var dialog = new StackSignalGeneratorsDlgVM(stack, stack);
            StackSignalGeneratorsVM vm = dialog.StackSigGenVM;

            Assert.Equal(new[] { running }, vm.SigGenChannels.Cast<WMicrophone>());
            Assert.Single(stack.Subscriptions);
            Assert.True(vm.DeactivateAllCommand.CanExecute(null));

            vm.DeactivateAllCommand.Execute(null);

            Assert.Equal(0, running.Microphone().SignalGenerator.Enable);
            Assert.False(vm.DeactivateAllCommand.CanExecute(null));
            dialog.Dispose();
            Assert.Empty(stack.Subscriptions);
        }
    }
}
