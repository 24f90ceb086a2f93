/*
 * Mirrors crosspoint edits made on one audio configuration as protocol packets and hands them to
 * listeners through NewCommandGenerated, rather than sending them to a device. SetRecorderContext
 * picks the room, subroom and config, keeps a baseline built from that config's RMR object, and
 * attaches the two crosspoint handlers. RestoreAudioConfiguration puts the baseline back into the
 * subroom and moves the handlers onto the config object the subroom then holds. Incoming packets
 * go through ProcessCommand to the base class handler.
 */
using System;
using GRCommMgr;
using RmrProtocol_V10;
using static Common.Utahsystem;
using Model;
using GRModelWrappers.Interfaces;
using Common.Helpers;

namespace GRModelWrappers
{
	public class GRMacroRecorderKernelWrapper : GRCmdHandlerWrapperBase, IGRKernelWrapper
	{
		public event NewCommand NewCommandGenerated;
		public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;

		/// <summary>
		/// Built from the live config when recording starts; RestoreAudioConfiguration hands it
		/// back to the subroom.
		/// </summary>
		private CAudioConfiguration _baselineAudioConfig;

		/// <summary>
		/// Set together by SetRecorderContext so RestoreAudioConfiguration can find the same
		/// subroom and config slot again.
		/// </summary>
		private uint _contextPhysRoomID;
		private uint _contextSubroomID;
		private uint _contextAudioConfigID;

		private ViewStateManager _viewStateMgr;

		public delegate void NewCommand(C1Packet.SPacket commandSPacket);

		public GRMacroRecorderKernelWrapper(Kernel kernel, uint id) : base(kernel, id)
		{
		}

		~GRMacroRecorderKernelWrapper() 
		{
		}

		public string FileName { get; set; }

		public ViewStateManager ViewStateMgr
		{
			get
			{
				if (_viewStateMgr == null)
				{
					_viewStateMgr = new ViewStateManager();
				}

				return _viewStateMgr;
			}
		}

		/// <summary>
		/// Always false for this wrapper, whatever has been recorded.
		/// </summary>
		public bool LiveValuesLoaded
		{
			get
			{
				return (false);
			}
		}

		/// <summary>
		/// Handlers attached here stay on this config object until ReleaseRunningConfig or
		/// RestoreAudioConfiguration detaches them.
		/// </summary>
		public void SetRecorderContext(uint physicalRoomID, uint subroomID, uint audioConfigID)
		{
			_contextPhysRoomID = physicalRoomID;
			_contextSubroomID = subroomID;
			_contextAudioConfigID = audioConfigID;

			// replace the current running configuration
			_audioConfig = _kernel.GetPhysicalRoom(physicalRoomID).GetSubroom(subroomID).GetAudioConfiguration(audioConfigID);

			// copy the audio configuration in its original state
			_baselineAudioConfig = new CAudioConfiguration(_audioConfig.GetRmrObject());

			_activeCrosspointAudioConfig = _audioConfig;
			_activeCrosspointAudioConfig.CrosspointChanged += activeCrosspointAudioConfig_CrosspointChanged;
			_activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
		}

		/// <summary>
		/// Needs SetRecorderContext first, because it dereferences _activeCrosspointAudioConfig and
		/// hands _baselineAudioConfig to the subroom. The handlers come off the old object before
		/// the replacement. They go back on the object fetched again by ID, so later edits are
		/// still recorded.
		/// </summary>
		public void RestoreAudioConfiguration()
		{
			_activeCrosspointAudioConfig.CrosspointChanged -= activeCrosspointAudioConfig_CrosspointChanged;
			_activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;

			// replace the current running configuration with the one that was in place when it started to record
			Subroom subroom = _kernel.GetPhysicalRoom(_contextPhysRoomID).GetSubroom(_contextSubroomID);
			subroom.ReplaceAudioConfig(_baselineAudioConfig, _contextAudioConfigID);

			// put the original audio configuration back in place
			_audioConfig = _activeCrosspointAudioConfig = subroom.GetAudioConfigurationByID(_contextAudioConfigID);

			_activeCrosspointAudioConfig.CrosspointChanged += activeCrosspointAudioConfig_CrosspointChanged;
			_activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
		}

		public override EKernelType GetKernelType()
		{
			return (EKernelType.MacroRecorder);
		}

		public void ReleaseRunningConfig()
		{
			if (_activeCrosspointAudioConfig != null)
			{
				_activeCrosspointAudioConfig.CrosspointChanged -= activeCrosspointAudioConfig_CrosspointChanged;
				_activeCrosspointAudioConfig.MultipleCrosspointsChanged -= ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
			}
		}

		/// <summary>
		/// Only drops references; ReleaseRunningConfig is what detaches the crosspoint handlers.
		/// </summary>
		public void PrepareToShutdown()
		{
			_kernel = null;
			_audioConfig = null;
		}

		/// <summary>
		/// Turns one crosspoint change into a matrix command that always carries attenuation. The
		/// packet goes to NewCommandGenerated subscribers, and is dropped if there are none.
		/// </summary>
		private void activeCrosspointAudioConfig_CrosspointChanged(Config.CrosspointChangeType crosspointChangeType, Crosspoint cp)
		{
			CMatrixCmd cmdSawMxSenetcrspt = new CMatrixCmd();
			CCrosspoint cSetCrosspoint = new CCrosspoint();
			cmdSawMxSenetcrspt = new CMatrixCmd();
			cSetCrosspoint.Attenuation = Convert.ToDecimal(cp.Attenuation);
			cSetCrosspoint.InputChannelID = cp.InputID;
			cSetCrosspoint.OutputChannelID = cp.OutputID;
			cSetCrosspoint.CrosspointType = (ushort)cp.CPType;
			cSetCrosspoint.InputRoutableType = (uint)cp.InputRoutableType;
			cSetCrosspoint.OutputRoutableType = (uint)cp.OutputRoutableType;

			cmdSawMxSenetcrspt.Crosspoint = cSetCrosspoint;
			cmdSawMxSenetcrspt.UseAttenuation = true;

			// On a restore from mute, the type written to cSetCrosspoint is replaced with plain
			// Crosspoint.
			if (crosspointChangeType == Config.CrosspointChangeType.RestoreFromMute)
			{
				cSetCrosspoint.CrosspointType = (ushort)CrosspointType.Crosspoint;
			}

			if (NewCommandGenerated != null) NewCommandGenerated(cmdSawMxSenetcrspt.GetPacketData());
		}

		/// <summary>
		/// A DeleteAll change becomes a single clear-matrix packet and nothing else. Any other
		/// change becomes one matrix command in which each side names either a channel or a group.
		/// </summary>
		private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(Config.CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID, ERoutableType inputRoutableType,
		                                                                    uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, CrosspointType crosspointType, bool isMute)
		{
			if (crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
			{
				CClearMatrix cmdclr = new CClearMatrix();
				if (NewCommandGenerated != null) NewCommandGenerated(cmdclr.GetPacketData());

				return;
			}

			CMatrixCmd cmdgrp = new CMatrixCmd();
			CCrosspoint cSetCrosspoint = new CCrosspoint();

			// A group ID of 0 means a single channel, so the channel ID goes on the crosspoint.
			// Any other ID fills the command's group ID, name and routable type from the system
			// room's component group, which is looked up once per field.
			if (inputGroupID == 0)
			{
				cSetCrosspoint.InputChannelID = inputID;
			}
			else
			{
				cmdgrp.InputGroupID = inputGroupID;
				cmdgrp.InputGroupName = _kernel.GetSystemRoom().GetComponentGroupByID(inputGroupID).Name;
				cmdgrp.InputGroupType = (uint)_kernel.GetSystemRoom().GetComponentGroupByID(inputGroupID).RoutableType;
			}

			if (outputGroupID == 0)
			{
				cSetCrosspoint.OutputChannelID = outputID;
			}
			else
			{
				cmdgrp.OutputGroupID = outputGroupID;
				cmdgrp.OutputGroupName = _kernel.GetSystemRoom().GetComponentGroupByID(outputGroupID).Name;
				cmdgrp.OutputGroupType = (uint)_kernel.GetSystemRoom().GetComponentGroupByID(outputGroupID).RoutableType;
			}

			cSetCrosspoint.CrosspointType = (ushort)crosspointType;

			// When attenuation equals 100000.0m, UseAttenuation is false and no attenuation is
			// written. Any other value, e.g. -6.0m, is copied with UseAttenuation true.
			if (attenuation != 100000.0m)
			{
				cmdgrp.UseAttenuation = true;
				cSetCrosspoint.Attenuation = attenuation;
			}
			else
			{
				cmdgrp.UseAttenuation = false;
			}
			cSetCrosspoint.InputRoutableType = (uint)inputRoutableType;
			cSetCrosspoint.OutputRoutableType = (uint)outputRoutableType;

			if (crosspointChangeType == Config.CrosspointChangeType.RestoreFromMute)
			{
				cSetCrosspoint.CrosspointType = (ushort)CrosspointType.Crosspoint;
			}
			cmdgrp.Crosspoint = cSetCrosspoint;

			if (NewCommandGenerated != null) NewCommandGenerated(cmdgrp.GetPacketData());
		}


		/// <summary>
		/// Passes true and no last group command to the base handler, unlike the running-values
		/// wrapper, which passes false and its _lastGroupCommand.
		/// </summary>
		public void ProcessCommand(C1Packet.SPacket sPacket)
		{
			IncomingCmdHandler(sPacket, true, null);
		}


		/// <summary>
		/// Overwrites the ObjectID of the second node of setValueLocationId with the one from
		/// channelLocationId, in place. This happens only when both are non-null and have at least
		/// two nodes. The first argument is returned either way, so a null input comes back as
		/// null.
		/// </summary>
		private CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
		{
			if (setValueLocationId != null && channelLocationId != null && setValueLocationId.Count >= 2 && channelLocationId.Count >= 2)
			{
				setValueLocationId.IDNode[1].ObjectID = channelLocationId.IDNode[1].ObjectID;
			}
			return setValueLocationId;
		}
	}
}
