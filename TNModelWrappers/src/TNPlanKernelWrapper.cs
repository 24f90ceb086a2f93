using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Common.Helpers;
using static RmrProtocol_V10.IRCommand;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using Serializer = Model.Serializer;


namespace TNModelWrappers
{
    /// <summary>
    /// 3/11/19 - v3.0.0.48
    /// This class is used when we have an empty CKernel to populate (typically when we create a new 
    /// file that now has a new kernel in it.) This CKernel type is also used as a DICE cache of plan data
    /// so we have to handle both types here. For the DICE cache we don't need SnapMixPointFiles or GroupCovers
    /// etc.Eventually, DICE and EMBER should ditch the dice cache too. As such this class is created early when the RmfInfo 
    /// object is being loaded. 
    /// 
    /// 1/27/20 - v3.1.0.35
    /// Now makes use of Kernel() so that this wrapper is essentially a cached plan that is used when things 
    /// like "GetClosestPartitionForSnapMixpoint" is called. 
    /// </summary>
    public class TNPlanKernelWrapper : IKernelWrapper, Interfaces.ITNKernelWrapper
    {
        private ICommunicationManager _commMgr;
        private Kernel _kernel = null;

        public string Name { get; set; } = string.Empty;

        public event SyncCompleted SyncCompletedEvt;
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        public event GroupCommandProcessed GroupCommandProcessedEvt;
        public event IpAddressChangedDelegate IpAddressChangedEvt;
        public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt;

        public ViewStateManager ViewStateMgr { get; } = new ViewStateManager();

        public TNPlanKernelWrapper(Kernel kernel, ICommunicationManager commMgr, uint id, string fileName="")
        {
            FileName = fileName;
            _commMgr = commMgr;
            _kernel = kernel;
            // The incoming kernel is serialized into a CKernel and rebuilt into a new server-side
            // Kernel, so TheKernel is a separate working copy; edits to TheKernel do not pass
            // through the kernel argument this way.
            CKernel cKernel = new CKernel(Serializer.ProduceCKernel(kernel));
            TheKernel = new Kernel(true);
            TheKernel.PopulateKernelFromRmrObject(cKernel, null);

            ID = id;
            // This subscription keeps the wrapper reachable from the communication manager;
            // PrepareToShutdown must run to remove it, or the handler keeps firing after the
            // wrapper is dropped.
            _commMgr.DanteNameLabelsEvent += IncomingDanteNameLabelsFileHandler;

        }

        public EKernelWrapperType KernelWrapperType => EKernelWrapperType.Plan;

        public Kernel TheKernel { get; }
        public uint ID { get; }
        public string FileName { get; set; }

        /// <summary>
        /// A plan never holds live values, so this always reports false.
        /// </summary>
        public bool LiveValuesLoaded => false;

        public void SetRunningConfig(AudioConfiguration config)
        {
            
        }

        public void ReleaseRunningConfig(AudioConfiguration config)
        {
            
        }

        public Common.Utahsystem.EKernelType GetKernelType()
        {
            return Common.Utahsystem.EKernelType.Planning;
        }

        public void PrepareToShutdown()
        {
            // The constructor never checks commMgr for null, so this guard only covers a wrapper
            // whose manager was null from the start.
            if (_commMgr != null)
            {
                _commMgr.DanteNameLabelsEvent -= this.IncomingDanteNameLabelsFileHandler;
            }
        }

        public void NotifySyncComplete()
        {
            SyncCompletedEvt?.Invoke();
        }

        public void NullCommManager()
        {
           
        }

        /// <summary>
        /// Not needed for a plan; always returns an empty list.
        /// </summary>
        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            return new List<Tuple<Subroom, AudioConfiguration>>();
        }

        /// <summary>
        /// This is ridiculous code duplication. Usually we would code this once, null out a parameter in IncomingDanteNamehandler 
        /// that is needed in RoomR V10, and have it all normalized. In this case, IncomingDanteNameHandler is not viable 
        /// in RRv10 and therefore cannot be released yet. So, for now, it must be duplicated. Make NO changes here until 
        /// IncomingDanteNameHandler differences are removed and this is moved into the _kernel of the base... until then... 
        /// do changes in both places! It is ridiculous! (p.s. we realize (in V3) that the channel name attribute is now obsolete.) 
        /// </summary>
        private void IncomingDanteNameLabelsFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {
            Utilities utilities = new Utilities();
            // The physical room is taken from TheKernel, while the names below are applied to
            // _kernel, so the two kernels are read and written separately here.
            PhysicalRoom phys = TheKernel.GetFirstPhysicalRoom();
            foreach (IRCommand irCmd in liveValue)
            {
                // A name whose command failed is left out.
                utilities.IncomingDanteNameHandler(_kernel, irCmd, phys, ignoreSuccessStatus: false);
            }
            // Raised once after all commands are processed, including when the sequence is empty,
            // so listeners always receive one signal per incoming batch.
            DanteChannelNamesConsumedEvt?.Invoke();
        }
    }
}
