using System;
using System.Collections.Generic;
using System.Linq;

using static Common.Utahsystem;
using Common.Helpers;

using Model;
using Model.Interfaces;
using Slf;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace TNModelWrappers
{
    public class TNMacroRecorderKernelWrapper : TNCmdHandlerWrapperBase, IKernelWrapper, Interfaces.ITNKernelWrapper
    {
        #region Instance Variables
        public delegate void NewCommand(IRCommand command);

        private Model.Kernel _backupKernel;

        private uint _contextPhysRoomID;
        private uint _contextSubroomID;
        private uint _contextAudioConfigID;

        // the ViewStateMgr handles setting and retrieving ViewStates
        // which are used to save the machine state specific to true nets when saving out settings

        private ViewStateManager _viewStateMgr;

        #endregion

        #region Events

        public event NewCommand NewCommandGenerated;

        #endregion

        #region IKernelWrapper

        public string Name { get; set; } = string.Empty;

        public TNMacroRecorderKernelWrapper(Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.AudioConfiguration audioConfig, uint id) : base(kernel, null, physRoom, subroom, audioConfig, id)
        {
            // The backup is built from a serialized snapshot of the kernel at construction time.
            // Every later restore draws on this copy.
            _backupKernel = new Kernel(true);
            RmrProtocol_V10.CKernel serializedKernel = Serializer.ProduceCKernel(kernel);
            _backupKernel.PopulateKernelFromRmrObject(serializedKernel);
        }

        ~TNMacroRecorderKernelWrapper()
        {
        }

        public EKernelWrapperType KernelWrapperType => EKernelWrapperType.MacroRecorder;

        /// <summary>
        /// Gets or sets the file name used to store the current TrueNet file associated with the TNE.
        /// </summary>
        /// <value>The file name.</value>
        public string FileName { get; set; }

        public ViewStateManager ViewStateMgr
        {
            get
            {
                // Created on first access.
                if (_viewStateMgr == null)
                {
                    _viewStateMgr = new ViewStateManager();
                }

                return _viewStateMgr;
            }
        }

        /// <summary>
        /// Marks that the config has live values loaded onto it.  Used by multiple systems in determining whether to set the live values.
        /// </summary>
        /// <value>The live values loaded.</value>
        public bool LiveValuesLoaded
        {
            // Always false for the recorder.
            get { return false; }
        }

        #endregion

        #region IKernelWrapper Functions

        /// <summary>
        /// Sets the running config to the passed in config (typically set by the training kit software or by loading a config or kernel from file).
        /// </summary>
        /// <param name="config">The config.</param>
        public void SetRunningConfig(Model.AudioConfiguration config)
        {
        }

        /// <summary>
        /// Releases the running configuration pointer and event handlers from the current config (typically called when switching configs or before disconnecting from a Device or loading a kernel or config from file).
        /// </summary>
        /// <param name="config">The config.</param>
        public void ReleaseRunningConfig(AudioConfiguration config)
        {
        }

        /// <summary>
        /// Stores the context IDs before restoring, because RestoreAudioConfiguration reads them.
        /// </summary>
        public void SetRecorderContext(uint physicalRoomID, uint subroomID, uint audioConfigID)
        {
            _contextPhysRoomID   = physicalRoomID;
            _contextSubroomID    = subroomID;
            _contextAudioConfigID= audioConfigID;
            RestoreAudioConfiguration();
        }

        /// <summary>
        /// Requires SetRecorderContext to have named a room, subroom and config that exist in both
        /// the live and backup kernels, since none of the lookups are null-checked.
        /// </summary>
        public void RestoreAudioConfiguration()
        {
            // the following events will almost be immediately added again
            // but we are doing this here to make sure this context is released
            // should this happen to be the context of an audio config of a valid kernel

            if (_activeCrosspointAudioConfig != null)
            {
                // Handlers must come off the outgoing config before it is replaced. Otherwise
                // edits to it would still raise recorder commands alongside the restored one.
                _activeCrosspointAudioConfig.CrosspointChanged -= activeCrosspointAudioConfig_CrosspointChanged;
                _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            }

            // drop this audio config... replace it with what we have backed up

            var physRoom = _kernel.GetPhysicalRoom(_contextPhysRoomID);

            var theSubroom    = physRoom.GetSubroom(_contextSubroomID);
            // The backup copy's audio config is handed over as an RMR object and rebuilt under the
            // same ID. The live config object is therefore fetched again by ID below, not reused
            // from before the replace.
            theSubroom.ReplaceAudioConfig(
                _backupKernel
                .GetPhysicalRoom(_contextPhysRoomID)
                .GetSubroom(_contextSubroomID)
                .GetAudioConfiguration(_contextAudioConfigID)
                .GetRmrObject(), _contextAudioConfigID);

            // now reactivate it

            _audioConfig                = _activeCrosspointAudioConfig = theSubroom.GetAudioConfigurationByID(_contextAudioConfigID);

            _activeCrosspointAudioConfig.CrosspointChanged += activeCrosspointAudioConfig_CrosspointChanged;
            _activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        #endregion

        public override EKernelType GetKernelType()
        {
            return EKernelType.MacroRecorder;
        }

        /// <summary>
        /// Releases the running configuration pointer and event handlers from the current config (typically called when switching configs or before disconnecting from a Device or loading a kernel or config from file).
        /// </summary>
        public void ReleaseRunningConfig()
        {
            // remove event handlers
            if (_activeCrosspointAudioConfig != null)
            {
                _activeCrosspointAudioConfig.CrosspointChanged -= activeCrosspointAudioConfig_CrosspointChanged;
                _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            }
        }

        public void PrepareToShutdown()
        {
            // RestoreAudioConfiguration dereferences _kernel, so it cannot be called after this.
            _kernel = null;
            _audioConfig = null;
        }

        /// <summary>
        /// The macro recorder holds no communication manager, so there is nothing to drop.
        /// </summary>
        public void NullCommManager()
        {
        }

        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            return new List<Tuple<Subroom, AudioConfiguration>>();
        }

        /// <summary>
        /// If crosspoints are changed individually, we transmit each one as it happens (it would be more efficient to consolidate these sets and change them all at once)
        /// </summary>
        private void activeCrosspointAudioConfig_CrosspointChanged(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            RmrProtocol_V10.CMatrixCmd cmd = new RmrProtocol_V10.CMatrixCmd();
            RmrProtocol_V10.CCrosspoint rmrCP = new RmrProtocol_V10.CCrosspoint();
            cmd = new RmrProtocol_V10.CMatrixCmd();
            rmrCP.Attenuation = Convert.ToDecimal(cp.Attenuation);
            rmrCP.InputChannelID = cp.InputID;
            rmrCP.OutputChannelID = cp.OutputID;
            rmrCP.CrosspointType = (ushort)cp.CPType;
            rmrCP.InputRoutableType = (uint)cp.InputRoutableType; ;
            rmrCP.OutputRoutableType = (uint)cp.OutputRoutableType; ;
            rmrCP.Mute = rmrCP.Mute = (byte)(cp.Mute ? 1 : 0);
            cmd.Crosspoint = rmrCP;
            cmd.UseAttenuation = true;

            // As in the multiple-crosspoint handler, an On change replaces the CPType-derived
            // value. Attenuation is always sent here.
            if (crosspointChangeType == Config.CrosspointChangeType.Add)
                rmrCP.CrosspointType = 6;
            NewCommandGenerated?.Invoke(cmd);
        }

        private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(Config.CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID, RmrProtocol_V10.ERoutableType inputRoutableType,
            uint outputGroupID, uint outputID, RmrProtocol_V10.ERoutableType outputRoutableType,
            decimal attenuation, Common.Utahsystem.CrosspointType crosspointType, bool isMuted)
        {
            RmrProtocol_V10.CMatrixCmd cmd;
            RmrProtocol_V10.CCrosspoint cp;

            // ClearAll carries no crosspoint data, so it becomes a single clear-matrix command and
            // none of the other arguments are read.
            if (crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
            {
                RmrProtocol_V10.CClearMatrix clearMatrix= new RmrProtocol_V10.CClearMatrix();
                NewCommandGenerated?.Invoke(clearMatrix);
                return;
            }

            cmd = new RmrProtocol_V10.CMatrixCmd();
            cp  = new RmrProtocol_V10.CCrosspoint();

            // A group ID of 0 means a single channel. A nonzero ID sends the group instead and
            // leaves the channel ID unset. The group must exist in _physRoom, or the Name lookup
            // throws.
            if (inputGroupID == 0)
                cp.InputChannelID = inputID;
            else
            {
                cmd.InputGroupID    = inputGroupID;
                cmd.InputGroupName  = _physRoom.GetComponentGroupByID(inputGroupID).Name;
                cmd.InputGroupType  = (uint)_physRoom.GetComponentGroupByID(inputGroupID).RoutableType;
            }

            if (outputGroupID == 0)
                cp.OutputChannelID = outputID;
            else
            {
                cmd.OutputGroupID   = outputGroupID;
                cmd.OutputGroupName = _physRoom.GetComponentGroupByID(outputGroupID).Name;
                cmd.OutputGroupType = (ushort)_physRoom.GetComponentGroupByID(outputGroupID).RoutableType;
            }

            cp.CrosspointType = (ushort)crosspointType;

            // 100000.0M is the sentinel for "no attenuation given". For example, a call with
            // 100000.0M sends UseAttenuation false and leaves cp.Attenuation unset, while -6.0M
            // sends UseAttenuation true with -6.0.
            if (attenuation != 100000.0M)
            {
                cmd.UseAttenuation = true;
                cp.Attenuation = attenuation;
            }
            else
            {
                cmd.UseAttenuation = false;
            }

            cp.InputRoutableType    = (uint)inputRoutableType;
            cp.OutputRoutableType   = (uint)outputRoutableType;

            // An On change overrides the type set from crosspointType above, so this must stay
            // after that assignment.
            if (crosspointChangeType == Config.CrosspointChangeType.Add)
                cp.CrosspointType = 6;

            cp.Mute = (byte)(isMuted ? 1 : 0);
            cmd.Crosspoint          = cp;

            NewCommandGenerated?.Invoke(cmd);
        }

        /// <summary>
        /// Processes all commands from the device and updates the appropriate objects.  Includes handling of special cases and preferences.
        /// Calls the base version of ProcessCommand to handle all remaining default RMR-specified behaviors.
        /// </summary>
        /// <param name="irobj">The irobj.</param>
        public void ProcessCommand(IRCommand irobj)
        {
            CSetValue setValObj = irobj as CSetValue;
            // A location with no nodes (a group or global set value) skips both special cases.
            // Gating-group messages take precedence over the camera check.
            if (null != setValObj && setValObj.LocationID.IDNode.Length > 0 && (uint)ELocationIDType.PHYS_COMPONENT_GROUP == setValObj.LocationID.IDNode[0].Type)
            {
                HandleGatingGroupMessage(setValObj);
            }
            else if (null != setValObj && setValObj.LocationID.IDNode.Length > 2 && (uint)ELocationIDType.CAMERA_PROPERTIES == setValObj.LocationID.IDNode[2].Type)
            {
                HandleCameraPropsMessage(setValObj);
            }

            // Runs for every command, including those already handled above, so the special
            // handlers only add to the default behaviour.
            IncomingCmdHandler(irobj, false, true);
        }

        /// <summary>
        /// Copies the second node's object ID into setValueLocationId in place and returns that
        /// same instance. If either ID is null or has fewer than two nodes, it is returned
        /// unchanged.
        /// </summary>
        private CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
        {
            if (null != setValueLocationId && null != channelLocationId && setValueLocationId.IDNode.Length >= 2 && channelLocationId.IDNode.Length >= 2)
            {
                setValueLocationId.IDNode[1].ObjectID = channelLocationId.IDNode[1].ObjectID;
            }

            return setValueLocationId;
        }
    }
}
