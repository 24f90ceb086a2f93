/*
 * Audit rule that raises a camera-not-gated error for every camera whose gating group ID is zero.
 * Validate reads the kernel from the first payload, filters its camera property objects, and
 * passes each match to CreateNewIssue, which publishes it through OnIssueFound.
 */
using System;
using System.Linq;
using Common.Enumerations;
using FileAudit.Model;
using Model;
using CommonResources.Properties;

namespace FileAudit.Rules
{
    class CameraGatingRule : BaseRule
    {
        public override int ID => 7;

        public override int Priority => 2;

        public override string Name => Resources.AECRules;
        public override AuditGroup Group => AuditGroup.Camera;

        public override event EventHandler<Issue> OnIssueFound;

        public override bool Validate(object[] payloads)
        {
            // The first payload must be a Kernel, otherwise the cast throws.
            var kernel = (Kernel)payloads[0];
            var camsInSystwm = kernel.GetAllCameraPropObj();
            var noGatedCams = from cam in camsInSystwm
                              where cam.GatingGroupID == 0
                              select cam;
            foreach (var noGatedCam in noGatedCams)
            {
                // Device name, subroom and preset fields stay empty or zero, physical room is
                // fixed at 1, and the model ID fills the object ID slot.
                CreateNewIssue( noGatedCam.DeviceID, String.Empty, 1, 
                                0, 0, 
                                String.Empty, String.Empty, noGatedCam.Camera.Name, string.Empty, noGatedCam.ModelID, 
                                EIssueType.Error, EFileAuditErrorCode.CameraNotGated, 
                                ViewType.Camera, EFileAuditNavigationView.CameraView);
            }
            // Returns true whatever is found, so listeners learn about issues only through the
            // event.
            return true;

        }

        private void CreateNewIssue(uint deviceID, string deviceName, uint physicalRoomID, uint subroomID, uint presetID, string subroomName, 
                                    string presetName, string objectName, string secondaryObjectName, uint objectID, EIssueType type, 
                                    EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
           // Both descriptions come from the code, the short one from its integer value and the
           // full one from its enum name.
           Issue issue = new Issue(type, deviceID, deviceName, physicalRoomID, subroomID, presetID,
                        subroomName, presetName, objectName, secondaryObjectName, objectID,
                        shortDescription: "Short desc - Error : " + ((int)code).ToString(),
                        fullDescription: "FullDesc ! Code = " + code.ToString(), 
                        Group, code, this, viewType, eFileAuditNavigationView);
            OnIssueFound?.Invoke(this, issue);
        }
    }
}
