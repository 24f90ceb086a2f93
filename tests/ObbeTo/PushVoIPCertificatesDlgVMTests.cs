using System.IO;
using ObbeTo.ViewModel;
using Xunit;

namespace Tests.ObbeTo
{
    public class PushVoIPCertificatesDlgVMTests
    {
        [Fact]
        public void ACertificatePathWhoseFileIsMissingIsFlaggedAndOnlyAnExistingOneAllowsThePush()
        {
            var vm = new PushVoIPCertificatesDlgVM(null);
            Assert.False(vm.CanExecutePushFilesCommand);

            vm.PublicCertPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pem");
            Assert.Equal(global::ObbeTo.Properties.Resources.FileDoesNotExistError, vm["PublicCertPath"]);
            Assert.False(string.IsNullOrEmpty(vm["PublicCertPath"]));
            Assert.False(vm.CanExecutePushFilesCommand);

            string existing = Path.GetTempFileName();
            vm.CACert3Path = existing;
            Assert.Equal("", vm["CACert3Path"]);
            Assert.Equal("", vm["PrivateCertPath"]);
            Assert.True(vm.CanExecutePushFilesCommand);

            File.Delete(existing);
            Assert.False(vm.CanExecutePushFilesCommand);
        }
    }
}
