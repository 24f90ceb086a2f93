using System.Reflection;
using Model;
using RmrProtocol_V10;
using TNCommMgr.Helpers;
using Xunit;

namespace Tests.TNCommMgr
{
    /// <summary>
    /// The push checks' Skype for Business sign-in, which the marriage screen asks before the
    /// other checks' results. The checks against the stack's device table (ProcessKernel) start
    /// with HDLCommMgr's bad-firmware check, which names WPF's Application, so they can't run here.
    /// </summary>
    public class ProjectPushVerificationTests
    {
        [Fact]
        public void AUnitSetUpForSkypeForBusinessNeedsAPhoneWithAUserNameAndPassword()
        {
            var project = new Kernel();
            var props = (CTimpDeviceProps)project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main").DeviceProps;
            var verification = new ProjectPushVerification(project, null, (global::TNCommMgr.TNSessionInfo)null);
            Assert.False(verification.NeedSfbCredentials());

            props.VoipSetupType = 1;
            Assert.True(verification.NeedSfbCredentials());

            var phone = new CVoipSkypePhone();
            props.VoipSkypeBase.VoipSkypePhone = new[] { phone };
            Assert.True(verification.NeedSfbCredentials());
            phone.UserName = "room";
            Assert.True(verification.NeedSfbCredentials());
            phone.Password = "secret";
            Assert.False(verification.NeedSfbCredentials());
        }

        /// <summary>
        /// With no running project, the network check (which ProcessKernel runs after the
        /// firmware check) passes over a unit whose props carry no network settings.
        /// </summary>
        [Fact]
        public void WithNoRunningProjectAUnitWithoutNetworkSettingsNeedsNoReset()
        {
            var project = new Kernel();
            project.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            project.AddDevice(DeviceInfo.ProductID.DIALOG_660, "Dialog");
            var verification = new ProjectPushVerification(project, null, (global::TNCommMgr.TNSessionInfo)null);
            var isResetRequired = typeof(ProjectPushVerification).GetMethod("IsResetRequired", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.False((bool)isResetRequired.Invoke(verification, new object[] { project }));
        }
    }
}
