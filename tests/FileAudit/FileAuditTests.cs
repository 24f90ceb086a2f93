using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common.Enumerations;
using FileAudit.Factory;
using FileAudit.Interfaces;
using FileAudit.Model;
using Model;
using RmrProtocol_V10;
using RoomRWrappers;
using Tests.Helpers;
using Xunit;
using static Common.Utahsystem;

namespace Tests.FileAudit
{
    /// <summary>
    /// Kernels that break or keep one audit rule each.
    /// </summary>
    internal static class AuditKernels
    {
        internal static Kernel RoomWithMic(out PhysicalRoom room, out uint micID)
        {
            var kernel = new Kernel();
            Device device = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Main");
            room = kernel.AddPhysicalRoom("Room");
            room.GetAllSubrooms()[0].IsAvailable = true;
            uint physCompID = room.AddPhysicalComponent(EPhysicalComponentType.AUDIO_MIC, "Mic", null, 10m, 10m, DeviceInfo.ProductID.TS128, device.ID, 0, true);
            micID = room.GetAllLogicalComponentsByPhysCompID(physCompID).Single().ID;
            return kernel;
        }

        internal static CMicrophone Mic(AudioConfiguration config, uint micID)
        {
            return ((WMicrophone)config.GetPropertyObject(micID)).Microphone();
        }

        internal static AudioConfiguration FirstConfig(PhysicalRoom room)
        {
            return room.GetAllSubrooms()[0].GetAudioConfigurationList().First();
        }

        /// <summary>
        /// A TIMP unit in the given phone setup mode (0 VoIP, 1 Skype for Business), as the product.
        /// </summary>
        internal static Kernel PhoneUnit(DeviceInfo.ProductID product, byte voipSetupType)
        {
            var kernel = new Kernel();
            Device device = kernel.AddDevice(DeviceInfo.ProductID.TIC8F2A4P, "Phone");
            device.ProductID = product;
            ((CTimpDeviceProps)device.DeviceProps).VoipSetupType = voipSetupType;
            return kernel;
        }

        internal static Kernel Build(string rule, bool breaks)
        {
            PhysicalRoom room;
            uint micID;
            switch (rule)
            {
                case "VoIP":
                    return PhoneUnit(DeviceInfo.ProductID.IMP_IN_WALL, (byte)(breaks ? 0 : 1));
                case "SFB":
                    return PhoneUnit(DeviceInfo.ProductID.TLP1070, (byte)(breaks ? 1 : 0));
                case "AEC":
                {
                    Kernel kernel = RoomWithMic(out room, out micID);
                    Mic(FirstConfig(room), micID).EchoCancelEnable = (byte)(breaks ? 1 : 0);
                    return kernel;
                }
                case "Partition":
                {
                    Kernel kernel = RoomWithMic(out room, out micID);
                    Subroom subroom = room.GetAllSubrooms()[0];
                    subroom.CloneAudioConfiguration(FirstConfig(room).ID, "Evening");
                    Mic(subroom.GetAudioConfigurationList().Last(), micID).Gain = breaks ? -6m : 0m;
                    return kernel;
                }
                case "Camera":
                {
                    var kernel = new Kernel();
                    var camera = new CCameraProps { ModelID = 3, GatingGroupID = breaks ? 0u : 2u };
                    camera.Camera.Name = "Cam";
                    kernel.ReplaceCameraPropsObject(new CameraProps(camera));
                    return kernel;
                }
            }
            throw new ArgumentException(rule);
        }
    }

    public class FileAuditProgramTests
    {
        [Fact]
        public void FileAuditExeStopsBeforeAnyAuditRanAndEndsWithZero()
        {
            int result = ProgramRunner.Run(typeof(AuditFactory).Assembly, out string output);

            Assert.Equal(0, result);
            Assert.Contains("Cancel requested", output);
        }
    }

    public class AuditFactoryTests
    {
        [Fact]
        public void TheRegisterFindsTheSixRules()
        {
            Assert.Equal(new[] { 1, 2, 4, 5, 6, 7 }, AuditRegister.Default.RegisteredJobs.Select(rule => rule.ID).OrderBy(id => id));
        }

        [Fact]
        public void AnAuditRunsEveryRuleOnTheKernelAndReportsItsIssuesProgressAndOneEnd()
        {
            Kernel kernel = AuditKernels.Build("AEC", true);
            AuditFactory audit = AuditFactory.Default;
            var issues = new List<Issue>();
            var progress = new List<int>();
            int finished = 0;
            var done = new ManualResetEventSlim();
            audit.OnIssueFound += (sender, issue) => { lock (issues) issues.Add(issue); };
            audit.OnProgressChangedHandler += (rule, current, total) => { lock (progress) progress.Add(total); };
            audit.OnAuditFinished += (sender, e) => { Interlocked.Increment(ref finished); done.Set(); };

            Assert.True(audit.StartAudit(kernel, null));

            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Thread.Sleep(200);
            Assert.Equal(1, finished);
            Assert.Equal(Enumerable.Repeat(6, 6), progress);
            Assert.Contains(issues, issue => issue.Code == EFileAuditErrorCode.AECEnable_NoReference && issue.ViolatedRuleID == 4);
            Assert.NotNull(audit.AuditLastRan);
        }

        [Fact]
        public void ASecondStartIsRefusedWhileAnAuditRunsAndStopEndsIt()
        {
            AuditFactory audit = AuditFactory.Default;
            audit.ForceAssignTokenSourceForTesting(true);

            Assert.False(audit.StartAudit(new Kernel(), null));
            Assert.True(audit.Stop());

            var done = new ManualResetEventSlim();
            audit.OnAuditFinished += (sender, e) => done.Set();
            Assert.True(audit.StartAudit(new Kernel(), null));
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
        }
    }

    public class AuditRuleTests
    {
        private static List<Issue> Run(int ruleID, Kernel kernel)
        {
            IRule rule = AuditRegister.Default.RegisteredJobs.Single(r => r.ID == ruleID);
            var issues = new List<Issue>();
            rule.OnIssueFound += (sender, issue) => issues.Add(issue);
            rule.Start(new object[] { kernel, null });
            Assert.Equal(RuleCheckStatus.Completed, rule.Status);
            return issues;
        }

        [Theory]
        [InlineData("VoIP", 1, EFileAuditErrorCode.UnallocatedVoIP)]
        [InlineData("SFB", 2, EFileAuditErrorCode.UnallocatedSFB)]
        [InlineData("AEC", 4, EFileAuditErrorCode.AECEnable_NoReference)]
        [InlineData("Partition", 5, EFileAuditErrorCode.Gain_Inconsistent_WithFirstPreset)]
        [InlineData("Camera", 7, EFileAuditErrorCode.InvalidCameraGating)]
        public void ARuleRaisesItsCodeOnAKernelThatBreaksItAndNotOnOneThatKeepsIt(string rule, int ruleID, EFileAuditErrorCode code)
        {
            Assert.Contains(code, Run(ruleID, AuditKernels.Build(rule, true)).Select(issue => issue.Code));
            Assert.DoesNotContain(code, Run(ruleID, AuditKernels.Build(rule, false)).Select(issue => issue.Code));
        }

        /// <summary>
        /// The partition rule reads each macro's commands back through the compiler: a valid
        /// macro's set on a channel and on a group raise nothing, and a macro on a deleted group
        /// is reported as a deleted argument (2001) alone.
        /// </summary>
        [Fact]
        public void AValidMacroRaisesNothingAndAMacroOnADeletedGroupRaisesADeletedArgument()
        {
            var room = new Tests.MacroCommandCompiler.MacroRoom();
            room.Macro.RemoveCommand(0);
            room.Macro.AddCommand("set Mic1 Gain -6", room.Compile("set Mic1 Gain -6"));
            room.Macro.AddCommand("set Mics Gain -3", room.Compile("set Mics Gain -3"));

            Assert.Empty(Run(5, room.Kernel));

            room.Room.DeleteComponentGroup(room.Group.ID);
            Assert.Equal(new[] { EFileAuditErrorCode.MACRO_ARG_DELETED }, Run(5, room.Kernel).Select(issue => issue.Code).ToArray());
        }

        /// <summary>
        /// A macro on an empty group whose name holds the name of an earlier group is reported
        /// as a macro on an empty group, under the empty group's name.
        /// </summary>
        [Fact]
        public void AMacroOnAnEmptyGroupNamedAfterAnEarlierGroupReportsTheEmptyGroup()
        {
            var room = new Tests.MacroCommandCompiler.MacroRoom();
            ComponentGroup empty = room.Room.AddComponentGroup("Mics2", room.Room.GetAllSubrooms()[0].ID, ERoutableType.Microphone);
            empty.AddComponent(room.Room.GetLogicalComponent("Mic1").ID);
            room.Macro.RemoveCommand(0);
            room.Macro.AddCommand("set Mics2 Gain -3", room.Compile("set Mics2 Gain -3"));
            empty.RemoveComponent(room.Room.GetLogicalComponent("Mic1").ID);

            Assert.Contains(Run(5, room.Kernel), issue => issue.Code == EFileAuditErrorCode.MACRO_GROUP_EMPTY && issue.SecondaryObjectName == "Mics2");
        }

        /// <summary>
        /// With server auto-detection on, an allocated Skype channel is reported (EB4) while its
        /// email and password are missing, and no longer once they are filled in.
        /// </summary>
        [Fact]
        public void AnAutoDetectedSkypeChannelIsReportedOnlyWhileItsCredentialsAreMissing()
        {
            Kernel kernel = AuditKernels.PhoneUnit(DeviceInfo.ProductID.TLP1070, 1);
            Device device = kernel.GetDeviceAll().Single();
            var props = (CTimpDeviceProps)device.DeviceProps;
            props.SkypeBase.AutoDetectServer = true;
            props.SkypeBase.VoipSkypePhone = new[] { new CVoipSkypePhone() };
            PhysicalRoom room = kernel.AddPhysicalRoom("Room");
            room.GetAllSubrooms()[0].IsAvailable = true;
            kernel.AllocateChannel(EPhysicalComponentType.VOIP, DeviceInfo.ConnectorType.VOIP_AUX, room.ID, device.ID, 0, "Phone", 10, 10);

            Assert.Contains(EFileAuditErrorCode.EB4, Run(2, kernel).Select(issue => issue.Code));
            props.SkypeBase.VoipSkypePhone[0].Email = "room@example.com";
            props.SkypeBase.VoipSkypePhone[0].Password = "secret";
            Assert.DoesNotContain(EFileAuditErrorCode.EB4, Run(2, kernel).Select(issue => issue.Code));
        }
    }

    public class DescriptionHelperTests
    {
        [Fact]
        public void AnIssueTakesTheShortAndFullTextsOfItsCode()
        {
            IRule rule = AuditRegister.Default.RegisteredJobs.First();
            var texts = new Dictionary<int, string>
            {
                { 1, "UnallocatedVoIPChannels" }, { 2, "UnconfiguredVoIP" }, { 3, "UnallocatedSFB" }, { 4, "ConfiguredSFB_AutoEnable" },
                { 5, "ConfiguredSFB_AutoDisable" }, { 10, "VoIPAutoConfigEnableWithoutURL" },
            };
            for (int i = 1; i <= 4; i++) texts.Add(5 + i, "UnallocatedPLinkDevices" + i);
            for (int i = 1; i <= 5; i++) texts.Add(999 + i, "AECChecks" + i);
            for (int i = 1; i <= 9; i++) texts.Add(1999 + i, "PartitionChecks" + i);
            for (int i = 1; i <= 5; i++) texts.Add(2999 + i, "PresetChecks" + i);

            foreach (KeyValuePair<int, string> text in texts)
            {
                var issue = new Issue(EIssueType.Warning, 1, "Main", 1, "Mic", "Table", 4, "", "", AuditGroup.Device, (EFileAuditErrorCode)text.Key, rule, ViewType.None, EFileAuditNavigationView.None);
                Assert.StartsWith(CommonResources.Properties.Resources.ResourceManager.GetString(text.Value + "_Short").Split(':')[0], issue.ShortDescription);
                Assert.StartsWith(CommonResources.Properties.Resources.ResourceManager.GetString(text.Value + "_Full").Split(':')[0], issue.FullDescription);
            }
            var camera = new Issue(EIssueType.Error, 1, "Main", 1, "Cam", "", 3, "", "", AuditGroup.Camera, EFileAuditErrorCode.InvalidCameraGating, rule, ViewType.None, EFileAuditNavigationView.None);
            Assert.Equal(Common.Properties.Resources.GatingGroupNotAssigned, camera.ShortDescription);
            Assert.Equal(Common.Properties.Resources.CameraGatingMissingWarning, camera.FullDescription);
            var none = new Issue(EIssueType.Error, 1, "Main", 1, "Item", "", 3, "", "", AuditGroup.Device, EFileAuditErrorCode.PROPERTY_BROKEN_FAILURE, rule, ViewType.None, EFileAuditNavigationView.None);
            Assert.Equal(string.Empty, none.ShortDescription);
        }
    }
}
