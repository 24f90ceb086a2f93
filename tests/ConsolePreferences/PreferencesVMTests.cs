using System.Collections.Generic;
using System.IO;
using Common.Enumerations;
using ConsolePreferences.Properties;
using ConsolePreferences.ViewModel;
using Xunit;

namespace Tests.ConsolePreferencesTests
{
    /// <summary>
    /// The view model keeps its values in the user's settings and the handlers' user
    /// configuration, which the tests share, so they run apart from the others.
    /// </summary>
    [Collection("Current folder")]
    public class PreferencesVMTests
    {
        private const EActiveProduct AllProducts = EActiveProduct.ConvergeMatrix | EActiveProduct.TimpNR | EActiveProduct.Huddle | EActiveProduct.Dialog360;

        [Fact]
        public void TimeoutSetIsReadBackByTheViewModelAndTheHandlersAndRestoreSetsAllDefaults()
        {
            var vm = new PreferencesVM(AllProducts);
            vm.ConnectionTO = 45;
            vm.ConfigurationTO = 700;
            vm.FileTransferTO = 120;

            Assert.Equal(45, new PreferencesVM(AllProducts).ConnectionTO);
            var handlerSettings = HandlerUtils.HandlerUtils.RefreshAndGetConfiguration();
            Assert.Equal(45, handlerSettings.ConnectionTimeout);
            Assert.Equal(700, handlerSettings.ActivationTimeout);

            vm.CommTORestoreDefaultsCmd.Execute(null);

            var reread = new PreferencesVM(AllProducts);
            Assert.Equal(new[] { 30, 300, 690, 300, 300, 300 },
                new[] { reread.ConnectionTO, reread.FileTransferTO, reread.ConfigurationTO, reread.LiveValuesTO, reread.GetProjectTO, reread.DeleteFilesTO });
            Assert.Equal(300, HandlerUtils.HandlerUtils.RefreshAndGetConfiguration().FileTransferNotificationTimeout);
        }

        /// <summary>
        /// The product toggles' setters name WPF's message box, which Mono lacks, so the products
        /// are set in the settings here.
        /// </summary>
        [Fact]
        public void ProductsComeFromTheAllowedSetAndDecideTheTabs()
        {
            var vm = new PreferencesVM(EActiveProduct.TimpNR | EActiveProduct.Dialog360);
            Assert.True(vm.IsTimNRAllowed && vm.IsDialog360Allowed);
            Assert.False(vm.IsHuddleAllowed || vm.IsConvergeMatrixAllowed);
            Assert.True(vm.IsActiveProductsAvailable);
            Assert.False(new PreferencesVM(EActiveProduct.Huddle).IsActiveProductsAvailable);

            try
            {
                Settings.Default.ActiveApps = EActiveProduct.Dialog360 | EActiveProduct.ConvergeMatrix;
                Assert.True(vm.IsDialog360Available && vm.IsConvergeMatrixAvailable);
                Assert.False(vm.IsTimpNRAvailable || vm.IsHuddleAvailable);
                Assert.False(vm.IsWarningTabVisible || vm.IsNetworkTabVisible || vm.IsDeviceCommunicationTabVisible || vm.IsListFilterVisible || vm.IsDefaultChannelSortOrderVisible);
                Assert.True(vm.IsDiagnosticsTabVisible);

                Settings.Default.ActiveApps |= EActiveProduct.Huddle;
                Assert.True(vm.IsWarningTabVisible && vm.IsNetworkTabVisible && vm.IsDeviceCommunicationTabVisible);
            }
            finally
            {
                Settings.Default.ActiveApps = AllProducts;
            }
        }

        [Fact]
        public void FiltersAndChoicesAreKeptInTheSettings()
        {
            var vm = new PreferencesVM(AllProducts);
            var changed = new List<string>();
            vm.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            vm.FilterNetIP = false;
            vm.FilterVLANStatus = false;
            vm.SelectedDefaultChannelSortOrder = vm.SelectedDefaultChannelSortOrderList[1];
            vm.SelectedListFilter = vm.ListFilterList[1];
            Settings.Default.Reload();

            Assert.Equal(new[] { "FilterNetIP", "FilterVLANStatus" }, changed);
            Assert.False(Settings.Default.FilterNetIP || Settings.Default.FilterVLANStatus);
            Assert.True(Settings.Default.FilterVoipIP);
            Assert.Equal(EChannelSortBy.Device_ConnectorIndex, Settings.Default.DefaultChannelSortOrder);
            Assert.Equal(EListFilterType.Available, new PreferencesVM(AllProducts).ListFilter);

            vm.FilterNetIP = true;
            vm.FilterVLANStatus = true;
            vm.DefaultChannelSortOrder = EChannelSortBy.Alphanumeric;
            vm.ListFilter = EListFilterType.All;
        }

        [Fact]
        public void LogLevelIsReadFromTheNlogRulesOfTheProgramsConfig()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Preferences_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ConsoleAI.exe.config"),
                "<configuration><logger minlevel=\"Debug\" /><nlog><targets /><rules><logger name=\"*\" minlevel=\"Warning\" writeTo=\"file\" /></rules></nlog></configuration>");
            string current = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(dir);
                Assert.Equal("Warning", new PreferencesVM(AllProducts).CurrentLogLevel);

                File.Delete(Path.Combine(dir, "ConsoleAI.exe.config"));
                Assert.Equal("Error", new PreferencesVM(AllProducts).CurrentLogLevel);
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
        }
    }
}
