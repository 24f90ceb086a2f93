/*
 * Keeps a kernel model in step with a live device in both directions. At construction it can clear
 * crosspoints and disables Dante channels beyond what the session reports. It then subscribes to
 * the communication manager for notifications, live values files, file-set completion and Dante
 * labels. Crosspoint changes on the config given to SetRunningConfig are sent straight to the
 * stack. The last group matrix command sent is kept and passed to the base handler with each
 * incoming packet. PrepareToShutdown removes every subscription and drops the model references.
 */
using System;
using System.Collections.Generic;
using GRCommMgr;
using RmrProtocol_V10;
using static Common.Utahsystem;
using Model;
using GRModelWrappers.Interfaces;
using Common.Helpers;

namespace GRModelWrappers
{
	public class GRRunValuesKernelWrapper : GRCmdHandlerWrapperBase, IGRKernelWrapper
	{
		public event LiveValuesConsumed LiveValuesConsumedEvt;
		public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;

		public delegate void LiveValuesConsumed();

		/// <summary>
		/// Issued by SubscribeToIncomingCommands and needed later to unsubscribe.
		/// </summary>
		private uint _subscriptionID;

		/// <summary>
		/// Becomes true only in LiveValuesFilesReceivedHandler and never goes back to false.
		/// </summary>
		private bool _liveValuesLoaded;

		/// <summary>
		/// Holds the most recent matrix command that named a group, or null after one that named
		/// none. IncomingCmdHandler passes it to the base handler with each incoming packet.
		/// </summary>
		private CMatrixCmd _lastGroupCommand;

		private GRCommunicationManager _commMgr;
		private ViewStateManager _viewStateMgr;

		public GRRunValuesKernelWrapper(Kernel kernel, GRCommunicationManager commMgr, uint id, string fileName, bool isFromPushFile) : base(kernel, id)
		{
			FileName = fileName;
			_commMgr = commMgr;
			PhysicalRoom systemRoom = _kernel.GetSystemRoom();

			_liveValuesLoaded = false;

			// Unless the kernel came from a pushed file, its crosspoints are cleared before live
			// values arrive.
			if (!isFromPushFile)
			{
				_audioConfig.DeleteAllCrosspoints(false);
			}

			// Uses the first device ID, so the kernel must hold at least one device.
			System.Collections.Generic.List<uint> devIds = _kernel.GetDeviceIDs();
			Device dev = _kernel.GetDevice(devIds[0]);
			int danteMainBoardChannels = (new DeviceInfo()).GetDanteChannelCount(dev.ProductID);
			int danteExpandCardChannels = 0;
			if (_kernel.HasDeviceCardInSlot(dev.ID, 0))
			{
				danteExpandCardChannels = Common.Devices.DeviceCardInfo.GetDanteChannelCount(_kernel.GetCardType(dev.ID, 0));
			}

			// A channel range is disabled only when the device model supports more channels than
			// the session reports. For example, a count of 64 against a session count of 32 calls
			// DisableDanteChannels(32, 64, false). The expansion card check does the same with the
			// flag true.
			if (danteMainBoardChannels > _commMgr.SessionInfo.DanteMainBoardChannelCount)
			{
				systemRoom.DisableDanteChannels((int)_commMgr.SessionInfo.DanteMainBoardChannelCount, danteMainBoardChannels, false);
			}
			if (danteExpandCardChannels > _commMgr.SessionInfo.ExpansionCardCount)
			{
				systemRoom.DisableDanteChannels((int)_commMgr.SessionInfo.ExpansionCardCount, danteExpandCardChannels, true);
			}

			// Subscriptions come last, so incoming commands reach a model that has already been
			// trimmed.
			_commMgr.SubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.NotificationsAndStatusReplies, IncomingCmdHandler, out _subscriptionID);
			_commMgr.LiveValuesFileEvent += IncomingLiveValuesFileHandler;
			_commMgr.LiveValuesFilesReceivedEvt += LiveValuesFilesReceivedHandler;
			_commMgr.DanteNameLabelsEvent += IncomingDanteNameLabelsFileHandler;
		}

		~GRRunValuesKernelWrapper()
		{
		}

		public string FileName { get; set; }

		public GRCommunicationManager CommManager { get { return _commMgr; } }

		public bool LiveValuesLoaded
		{
			get { return _liveValuesLoaded; }
		}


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


		public override EKernelType GetKernelType()
		{
			return (EKernelType.RunningValues);
		}

		/// <summary>
		/// Handlers stay attached to this config until ReleaseRunningConfig.
		/// </summary>
		public void SetRunningConfig(AudioConfiguration config)
		{
			_activeCrosspointAudioConfig = config;
			_activeCrosspointAudioConfig.CrosspointChanged += activeCrosspointAudioConfig_CrosspointChanged;
			_activeCrosspointAudioConfig.MultipleCrosspointsChanged += ActiveCrosspointAudioConfig_MultipleCrosspointsChanged;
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
		/// _commMgr is set in the constructor, so the check matters only if the constructor's
		/// manager was null.
		/// </summary>
		public void PrepareToShutdown()
		{
			if (_commMgr != null)
			{
				CommManager.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.NotificationsAndStatusReplies, _subscriptionID);
				CommManager.LiveValuesFileEvent -= IncomingLiveValuesFileHandler;
				CommManager.LiveValuesFilesReceivedEvt -= LiveValuesFilesReceivedHandler;
				CommManager.DanteNameLabelsEvent -= IncomingDanteNameLabelsFileHandler;
			}


			_kernel = null;
			_subroom = null;
			_audioConfig = null;
		}


		/// <summary>
		/// Sends one matrix command with attenuation for each single crosspoint change. On a
		/// restore from mute, the type written to cSetCrosspoint is replaced with Crosspoint.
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

			if (crosspointChangeType == Config.CrosspointChangeType.RestoreFromMute)
			{
				cSetCrosspoint.CrosspointType = (ushort)CrosspointType.Crosspoint;
			}
			_commMgr.SendCommandToStack(cmdSawMxSenetcrspt.GetPacketData());
		}

		/// <summary>
		/// DeleteAll becomes one clear-matrix packet. Other changes build a matrix command in which
		/// a group ID of 0 selects a channel ID and any other ID selects group fields from the
		/// system room. An attenuation of exactly 100000.0m leaves UseAttenuation false.
		/// </summary>
		private void ActiveCrosspointAudioConfig_MultipleCrosspointsChanged(Config.CrosspointChangeType crosspointChangeType, uint inputGroupID, uint inputID, ERoutableType inputRoutableType,
		                                                                    uint outputGroupID, uint outputID, ERoutableType outputRoutableType, decimal attenuation, CrosspointType crosspointType, bool isMute)
		{
			if (crosspointChangeType == Config.CrosspointChangeType.DeleteAll)
			{
				CClearMatrix cmdclr = new CClearMatrix();
				_commMgr.SendCommandToStack(cmdclr.GetPacketData());
				return;
			}

			CMatrixCmd cmdgrp = new CMatrixCmd();
			CCrosspoint cSetCrosspoint = new CCrosspoint();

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

			// A non-empty name on either side keeps this command for later incoming packets;
			// otherwise the stored command is cleared.
			if (cmdgrp.OutputGroupName != "" || cmdgrp.InputGroupName != "")
			{
				_lastGroupCommand = cmdgrp;
			}
			else
			{
				_lastGroupCommand = null;
			}

			_commMgr.SendCommandToStack(cmdgrp.GetPacketData());
		}


		/// <summary>
		/// Ignores files that arrive after shutdown, when _kernel is null.
		/// </summary>
		private void IncomingLiveValuesFileHandler(IEnumerable<C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
		{
			if (null == _kernel)
			{
				return;
			}

			// For a Dante name label file, the crosspoints of the first audio configuration in
			// system subroom 10001 are deleted before the packets are replayed.
			if (liveValuesType == BrilaTor.LiveValuesType.DanteNameLabels)
			{

				Subroom subroom1 = _kernel.GetSystemRoom().GetSubroom(10001u);

				AudioConfiguration audioConfig = subroom1.GetFirstAudioConfiguration(); // default config

				audioConfig.DeleteAllCrosspoints(false);
			}

			foreach (C1Packet.SPacket sPacket in liveValue)
			{
				IncomingCmdHandler(sPacket);
			}
		}
		
		/// <summary>
		/// Applies labels to the base class's _systemRoom and then raises the consumed event, even
		/// when the batch is empty.
		/// </summary>
		private void IncomingDanteNameLabelsFileHandler(IEnumerable<C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
		{
			Utilities utils = new Utilities();
			
			foreach (C1Packet.SPacket sPacket in liveValue)
			{
				utils.IncomingDanteNameHandler(sPacket, _systemRoom);
			}
			

			if (null != DanteChannelNamesConsumedEvt)
			{
				DanteChannelNamesConsumedEvt();
			}
		}

		private void IncomingCmdHandler(C1Packet.SPacket sPacket)
		{
			IncomingCmdHandler(sPacket, false, _lastGroupCommand);
		}

		/// <summary>
		/// Reports that every live values file has been consumed, whatever the flag passed in.
		/// </summary>
		public void LiveValuesFilesReceivedHandler(bool stackHasLiveValuesFiles)
		{
			// we have all live values files
			_liveValuesLoaded = true;
			// tell our subscriber(s) that all of the live values files have been consumed by out kernels
			if (null != LiveValuesConsumedEvt) LiveValuesConsumedEvt();
		}

	}
}
