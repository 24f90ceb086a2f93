using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Model.Interfaces;
using Model;
using Common.Helpers;
using static Common.Utahsystem;

using RmrProtocol_V10;


namespace HDLModelWrappers
{
    /// <summary>
    /// Kernel wrapper for the planning tool; it has no running configuration and only takes in
    /// Dante channel names sent by the communication manager.
    /// </summary>
    public class HDLPlanKernelWrapper :  IKernelWrapper
  {

        #region Fields

        private Kernel _kernel;                     // This kernel wrapper provides access to the Kernel object
        private readonly UInt32 _ID;                // make sure ID for each HDLKernelWrapper is unique
        private ICommunicationManager _commMgr;
        ViewStateManager _viewStateMgr;
        #endregion

        #region Properties

        public string Name { get; set; } = string.Empty;                            // Human readable name

        #endregion

        #region CTORs

        public HDLPlanKernelWrapper(Kernel kernel, ICommunicationManager commMgr,  UInt32 id, string fileName = "")
        {
            FileName = fileName;
            _commMgr = commMgr;
            _kernel = kernel;
            _ID = id;

            // The subscription lives until PrepareToShutdown; without that call the communication
            // manager keeps this wrapper alive and calling into it.
            _commMgr.DanteNameLabelsEvent+= IncomingDanteNameLabelsFileHandler;
        }

        #endregion


        #region Events

        public event SyncCompleted SyncCompletedEvt;
        public event DanteChannelNamesConsumedDelegate DanteChannelNamesConsumedEvt;
        public event GroupCommandProcessed GroupCommandProcessedEvt;
        public event IpAddressChangedDelegate IpAddressChangedEvt;
        public event SipRegistrationStatusChangedDelegate SipRegistrationStatusChangedEvt;

        #endregion

        #region External Access

        public EKernelWrapperType KernelWrapperType { get { return EKernelWrapperType.Plan; } }
        #endregion



        public Kernel TheKernel { get { return _kernel; } }


        public UInt32 ID { get { return _ID; } }

        public string FileName { get; set; }                                // Name of file if this is a "kernel from file"

        public bool LiveValuesLoaded { get { return false; } }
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
        #region Handling HDL Commands


        public void SetRunningConfig(AudioConfiguration config)
        {
        }

        public void ReleaseRunningConfig(AudioConfiguration config)
        {
        }

        public EKernelType GetKernelType()
        {
            return EKernelType.Planning;
        }

        public void PrepareToShutdown()
        {

            if (_commMgr != null)
            {
                _commMgr.DanteNameLabelsEvent -= IncomingDanteNameLabelsFileHandler;
            }
        }

      public void NotifySyncComplete()
        {
            SyncCompletedEvt?.Invoke();
        }


        public List<Tuple<Subroom, AudioConfiguration>> GetActivePartitions()
        {
            return new List<Tuple<Subroom, AudioConfiguration>>();
        }

        #endregion

        #region ctor / dtor  helpers

         #region Live Value file Callbacks

        /// <summary>
        /// Dante device returns the requested name from a file as part of an existing query.
        /// "Inject" this back into the live kernel it if the channel matches
        /// </summary>
        /// <param name="liveValue"></param>
        /// <param name="liveValuesType"></param>
        private void IncomingDanteNameLabelsFileHandler(IEnumerable<IRCommand> liveValue, ELiveValuesType liveValuesType)
        {
            Utilities util = new Utilities();

            // Names are applied to the first physical room only.
            PhysicalRoom thePhysicalRoom = _kernel.GetFirstPhysicalRoom();

            // see if we should update these with the physical names
            foreach (IRCommand irCnd in liveValue)
            {
                // Each command goes to the shared name handler, which decides whether it matches a
                // channel in this kernel.
                util.IncomingDanteNameHandler(_kernel, irCnd, thePhysicalRoom, false);
            }

            // Notify watchers that new channel names are available.
            DanteChannelNamesConsumedEvt?.Invoke();
        }


        #endregion


        #endregion      // ctor and dtor helpers

    }
}
