using SyteVel.ViewModel;
using Xunit;

namespace Tests.SyteVel
{
    public class NewDocumentWizardTests
    {
        /// <summary>
        /// The wizard's Cancel button (NewDocument's buttonCancel) asks the window to close with no
        /// project, so HDLMainVM's New adds none.
        /// </summary>
        [Fact]
        public void CancelClosesTheWizardWithNoProject()
        {
            var vm = new NewDocumentVM { DocumentName = "Office" };
            bool closeRequested = false;
            vm.RequestClose += (sender, e) => closeRequested = vm.Kernel == null;

            vm.CancelCommand.Execute(null);

            Assert.True(closeRequested);
        }
    }
}
