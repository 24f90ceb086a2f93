/*
 * Keeps a backup of the kernel it was built with and, for the room, subroom and audio
 * configuration chosen by SetRecorderContext, puts the backup's version of that configuration back
 * into the live subroom. It then listens for crosspoint changes on the installed configuration.
 * Each change is turned into a matrix command packet, or a clear-matrix packet, and raised through
 * NewCommandGenerated. Incoming commands go to the base handler, and gating-group set-value
 * commands are handled first. SetRecorderContext stores the IDs that RestoreAudioConfiguration
 * uses to look up both kernels, so it has to be called before a restore can find the intended
 * configuration.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

using Model;
using Model.Interfaces;
using Common.Helpers;
using static Common.Utahsystem;
using RmrProtocol_V10;                  // interfaces

namespace HDLModelWrappers
{
    public class HDLMacroRecorderKernelWrapper : HDLCmdHandlerWrapperBase, IKernelWrapper
    {
        /// <summary>
        /// Filled at construction from the protocol form of the given kernel;
        /// RestoreAudioConfiguration reads only from this backup when it puts a configuration back.
        /// </summary>
        private Kernel _backupKernel;
        /// <summary>
        /// Context IDs are set by SetRecorderContext and used to locate the same room, subroom and
        /// configuration in both the live kernel and the backup.
        /// </summary>
        private uint _contextPhysRoomID;
        private uint _contextSubroomID;
        private uint _contextAudioConfigID;
        #region Fields


        #endregion

        #region Properties


        public string Name { get; set; } = string.Empty;                            // Human readable name

        #endregion

        #region CTORs

        /// <summary>
        /// Builds the backup by producing the protocol object for the kernel and populating a new
        /// Kernel from it.
        /// </summary>
        public HDLMacroRecorderKernelWrapper(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, uint id)
        : base(kernel, null, physRoom, subroom, audioConfig, id)
        {
            _backupKernel = new Kernel(true);
            RmrProtocol_V10.CKernel rmrOriginalKernel = Serializer.ProduceCKernel(kernel);
            _backupKernel.PopulateKernelFromRmrObject(rmrOriginalKernel);
        }

        ~HDLMacroRecorderKernelWrapper()
        {

        }
        #endregion
        #region Delegates

        public delegate void NewCommand(C1Packet.SPacket commandSPacket);
        public event NewCommand NewCommandGenerated;
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;

        #endregion      // Delegates
        public EKernelWrapperType KernelWrapperType
        {
            get { return EKernelWrapperType.MacroRecorder; }
        }
        public string FileName { get; set; }

        #region Handling HDL Commands

        /// <summary>
        /// Created on first read of ViewStateMgr and reused afterwards.
        /// </summary>
        private ViewStateManager _viewStateMgr;
        public ViewStateManager ViewStateMgr
        {
            get
            {
                if (_viewStateMgr == null)
                {
                    _viewStateMgr = new ViewStateManager();
                }

                return (_viewStateMgr);
            }
        }
        /// <summary>
        /// This wrapper never reports live values as loaded.
        /// </summary>
        public bool LiveValuesLoaded
        {
            get { return false; }
        }
        public void SetRunningConfig(AudioConfiguration config)
        {
        }

        public void ReleaseRunningConfig(AudioConfiguration config)
        {
        }


        /// <summary>
        /// Stores the context and restores at once, so each new context starts from the backup's
        /// configuration.
        /// </summary>
        public void SetRecorderContext(uint physicalRoomID, uint subroomID, uint audioConfigID)
        {
            // Save the context data
            _contextPhysRoomID = physicalRoomID;
            _contextSubroomID = subroomID;
            _contextAudioConfigID  = audioConfigID;

            RestoreAudioConfiguration();
        }

        /// <summary>
        /// Unhooks the handlers from the previous configuration first, so a replaced configuration
        /// stops raising commands here and repeated calls do not subscribe twice to one object. It
        /// then replaces the live subroom's configuration with the backup's protocol object under
        /// the same ID and hooks the handlers to the installed configuration.
        /// </summary>
        public void RestoreAudioConfiguration()
        {
            // Remove the events from the current config
            if (_activeCrosspointAudioConfig != null)
            {
                _activeCrosspointAudioConfig.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
                _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            }

            Subroom subroom = _kernel.GetPhysicalRoom(_contextPhysRoomID).GetSubroom(_contextSubroomID);
            subroom.ReplaceAudioConfig(_backupKernel.GetPhysicalRoom(_contextPhysRoomID).GetSubroom(_contextSubroomID).GetAudioConfiguration(_contextAudioConfigID).GetRmrObject(), _contextAudioConfigID);
            // The configuration is fetched again after the replacement rather than reused, and
            // both fields point to it.
            _audioConfig = _activeCrosspointAudioConfig = subroom.GetAudioConfigurationByID(_contextAudioConfigID);
            _activeCrosspointAudioConfig.CrosspointChanged += ActiveCrosspointAudioConfig_CrosspointChanged;
            _activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
        }

        public override EKernelType  GetKernelType()
        {
            return EKernelType.MacroRecorder;

        }

        /// <summary>
        /// Only detaches the handlers; the configuration itself stays installed.
        /// </summary>
        public void ReleaseRunningConfig()
        {
            // Remove the events from the current config
            if (_activeCrosspointAudioConfig != null)
            {
                _activeCrosspointAudioConfig.CrosspointChanged -= ActiveCrosspointAudioConfig_CrosspointChanged;
                _activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
            }

        }

        /// <summary>
        /// Clears the kernel and configuration references, but the crosspoint handlers stay
        /// attached to the active configuration.
        /// </summary>
        public void PrepareToShutdown()
        {
            _kernel = null;
            _audioConfig = null;
        }

        /// <summary>
        /// Always returns a new empty list.
        /// </summary>
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            return new List<Tuple<Subroom, AudioConfiguration>>();
        }

        #endregion

        #region Config Changed Events

        /// <summary>
        /// Builds a single-crosspoint matrix command from the changed crosspoint and always sends
        /// its attenuation. Mute is encoded as 1 or 0.
        /// </summary>
        private void ActiveCrosspointAudioConfig_CrosspointChanged(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
        {
            CMatrixCmd cmdMat = new CMatrixCmd();
            CCrosspoint cmdCp = new CCrosspoint();

            cmdMat = new CMatrixCmd();

            cmdCp.Attenuation = Convert.ToDecimal(cp.Attenuation);

            cmdCp.InputChannelID = cp.InputID;
            cmdCp.OutputChannelID = cp.OutputID;
            cmdCp.CrosspointType = (ushort)cp.CPType;
            cmdCp.InputRoutableType = (uint)cp.InputRoutableType;
            cmdCp.OutputRoutableType = (uint)cp.OutputRoutableType;
            cmdCp.Mute = cmdCp.Mute = (byte)(cp.Mute ? 1 : 0);

            cmdMat.Crosspoint = cmdCp;

            cmdMat.UseAttenuation = true;

            // For a mute change, the crosspoint type copied from CPType is replaced with
            // eRoomValue.
            if (crosspointChangeType == Model.Config.CrosspointChangeType.eMute)
            {
                cmdCp.CrosspointType = (ushort)CrosspointType.eRoomValue;
            }

            // The packet is only produced and raised when a subscriber exists.
            if (NewCommandGenerated != null)
            {
                NewCommandGenerated(cmdMat.GetPacketData());
            }
        }

        /// <summary>
        /// A DeleteAll change sends one clear-matrix packet and returns without reading the other
        /// arguments. Any other change type builds a matrix command in which each side is addressed
        /// either by channel or by group.
        /// </summary>
        private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(Config.CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID, ERoutableType inputRoutableType, uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, CrosspointType crosspointType, bool isMuted)
        {
            if (crosspointChangeType == Model.Config.CrosspointChangeType.DeleteAll)
            {
                CClearMatrix cmd = new CClearMatrix();

                if (NewCommandGenerated != null)
                {
                    NewCommandGenerated(cmd.GetPacketData());
                }

                return;
            }

            CMatrixCmd cmdMat = new CMatrixCmd();
            CCrosspoint cmdCp = new CCrosspoint();
            // A group ID of 0 means a single channel. For example, inputGroupID 0 and inputID 5
            // set InputChannelID to 5 and leave the group fields unset. A nonzero group ID takes
            // its name and routable type from the physical room's component group with that ID.
            if (inputGroupID == 0)
            {
                cmdCp.InputChannelID = inputID;
            }
            else
            {
                cmdMat.InputGroupID = inputGroupID;
                cmdMat.InputGroupName = _physRoom.GetComponentGroupByID(inputGroupID).Name;
                cmdMat.InputGroupType = (uint)_physRoom.GetComponentGroupByID(inputGroupID).RoutableType;
            }

            if (outputGroupID == 0)
            {
                cmdCp.OutputChannelID = outputID;
            }
            else
            {
                cmdMat.OutputGroupID = outputGroupID;
                cmdMat.OutputGroupName = _physRoom.GetComponentGroupByID(outputGroupID).Name;
                cmdMat.OutputGroupType = (ushort)_physRoom.GetComponentGroupByID(outputGroupID).RoutableType;
            }

            cmdCp.CrosspointType = (ushort)crosspointType;

            // Any attenuation except exactly 100000.0 is sent with UseAttenuation true. That exact
            // value sends the command with UseAttenuation false and no attenuation.
            if (attenuation != 100000.0m)
            {
                cmdMat.UseAttenuation = true;
                cmdCp.Attenuation = attenuation;
            }
            else
            {
                cmdMat.UseAttenuation = false;
            }

            cmdCp.InputRoutableType = (uint)inputRoutableType;
            cmdCp.OutputRoutableType = (uint)outputRoutableType;

            // As in the single-crosspoint handler, a mute change overrides the supplied crosspoint
            // type.
            if (crosspointChangeType == Model.Config.CrosspointChangeType.eMute)
            {
                cmdCp.CrosspointType = (ushort)CrosspointType.eRoomValue;
            }

            cmdCp.Mute = (byte)(isMuted ? 1 : 0);
            cmdMat.Crosspoint = cmdCp;

            if (NewCommandGenerated != null)
            {
                NewCommandGenerated(cmdMat.GetPacketData());
            }
        }

        #endregion

        #region HDL incoming handler

        /// <summary>
        /// A set-value command whose first location node has type 1041 is passed to
        /// HandleGatingGroupMessage first. Every command, including those, then goes to
        /// IncomingCmdHandler. The check reads IDNode[0], so a set-value command needs a location
        /// with at least one node.
        /// </summary>
        public void ProcessCommand(IRCommand irobj)
        {
            CSetValue setValueObj = irobj as CSetValue;
                
            if ((setValueObj != null) && (setValueObj.LocationID.IDNode[0].Type == 1041u))
            {
                HandleGatingGroupMessage(setValueObj, null);
            }

            IncomingCmdHandler(irobj, false, true);
        }

        #endregion
        #region ctor / dtor  helpers

        /// <summary>
        /// Copies the second node's object ID from the channel location into the set-value
        /// location, changing the instance passed in and returning it. If either location is null
        /// or has fewer than two nodes, the input is returned unchanged.
        /// </summary>
        private CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
        {
            if (setValueLocationId != null && channelLocationId != null && setValueLocationId.IDNode.Length >= 2 && channelLocationId.IDNode.Length >= 2)
            {
                setValueLocationId.IDNode[1].ObjectID = channelLocationId.IDNode[1].ObjectID;
            }

            return setValueLocationId;
        }
        #endregion      // ctor / dtor

    }
}
