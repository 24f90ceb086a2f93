/*
 * Wraps a kernel for planning with no live device values: LiveValuesLoaded stays false. The
 * constructor subscribes to the communication manager's Dante name label packets, and
 * PrepareToShutdown removes that subscription. Each batch of label packets renames matching Dante
 * channels in the system room and then raises DanteChannelNamesConsumedEvt.
 */
using System.Collections.Generic;
using GRCommMgr;
using RmrProtocol_V10;
using static Common.Utahsystem;
using Model;
using GRModelWrappers.Interfaces;
using Common.Helpers;

namespace GRModelWrappers
{
	public class GRPlanKernelWrapper : IGRKernelWrapper
	{
		public delegate void SyncCompleted();
		
		public event SyncCompleted SyncCompletedEvt;
		
		public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
		
		public Kernel TheKernel { get { return _kernel; } }

		public uint ID { get { return _ID; } }

		public string FileName { get; set; }

		private Kernel _kernel;
		private uint _ID;

		private GRCommunicationManager _commMgr;
		private ViewStateManager _viewStateMgr;
		
		public GRPlanKernelWrapper(Kernel kernel, GRCommunicationManager commMgr, uint id, string fileName = "")
		{
			FileName = fileName;
			_commMgr = commMgr;
			_kernel = kernel;
			_ID = id;
			_commMgr.DanteNameLabelsEvent += IncomingDanteNameLabelsFileHandler;
		}

		public bool LiveValuesLoaded
		{
			get { return false; }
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


		public EKernelType GetKernelType()
		{
			return (EKernelType.Planning);
		}

		public void PrepareToShutdown()
		{
			if (_commMgr != null)
			{
				_commMgr.DanteNameLabelsEvent -= IncomingDanteNameLabelsFileHandler;
			}

		}

		/// <summary>
		/// Raises SyncCompletedEvt when there are subscribers; the wrapper itself never calls this.
		/// </summary>
		public void NotifySyncComplete()
		{
			if (SyncCompletedEvt != null) SyncCompletedEvt();
		}
		
		/// <summary>
		/// Fetches the system room once for the whole batch. The consumed event fires after the
		/// loop, even for an empty batch.
		/// </summary>
		private void IncomingDanteNameLabelsFileHandler(IEnumerable<C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
		{
			Utilities utils = new Utilities();
			
			PhysicalRoom systemRoom = _kernel.GetSystemRoom();
			foreach (C1Packet.SPacket sPacket in liveValue)
			{
				utils.IncomingDanteNameHandler(sPacket, systemRoom);
			}
			

			if (null != DanteChannelNamesConsumedEvt)
			{
				DanteChannelNamesConsumedEvt();
			}
		}
	}
}
