/*
 * Keeps a registry of kernel wrappers keyed by a numeric ID, tracks which wrapper the editor shows
 * and a separate running-values wrapper, and raises events when either changes. The constructor
 * subscribes HandleIncomingSDF to incoming files from the communication manager. That handler
 * checks the file's version against the application major version and hands the bytes to
 * LoadWrappers. LoadWrappers deserializes the same bytes twice: one kernel bound to the
 * communication manager, one not. It replaces both wrappers with new ones built from these kernels
 * and starts stack communication. All wrapper IDs come from the shared counter
 * _nextKernelWrapperID.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Devices;
using Common.Interfaces;
using static Common.Utahsystem;
using GRCommMgr;
using GRModelWrappers;
using GRModelWrappers.Interfaces;
using Model;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;


namespace GRKernelManager
{
    public class KernelMgr
    {
        #region Events

        public delegate void ActiveKernelWrapperChangedDelegate(IGRKernelWrapper oldKernelWrapper, IGRKernelWrapper newKernelWrapper);
        public event ActiveKernelWrapperChangedDelegate ActiveKernelWrapperChanged;
        /// <summary>
        /// Status values sent through RunningValuesWrapperStatusEvt. LoadWrappers sends Inactive
        /// when it drops an old running-values wrapper and Active once the new one is set up.
        /// LiveValuesConsumedHandler forwards LiveValuesConsumed.
        /// </summary>
        public enum RunningValuesWrapperStatus
        {
            Active,
            Inactive,
            LiveValuesConsumed
        }

        public delegate void RunningValuesKernelWrapperStatusChange(RunningValuesWrapperStatus status);
        public event RunningValuesKernelWrapperStatusChange RunningValuesWrapperStatusEvt;

        public enum FailedToImportSDFReasons
        {
            UnknownError,
            IncompatibleFileVersion
        }
        /// <summary>
        /// The uint carries the version number read from the rejected file, or 1 when no version
        /// could be read, or 0 for UnknownError.
        /// </summary>
        public delegate void FailedToImportSDF(FailedToImportSDFReasons importFailureReason,uint wrongFileVersionNumber);
        public event FailedToImportSDF FailedSDFImportEvent;

        #endregion

        #region Attributes

        /// <summary>
        /// Holds wrappers created by AddKernelWrapper and GetMacroRecorderWrapper; wrappers built
        /// in LoadWrappers are assigned to the fields only and are not entered here, so ID lookups
        /// cannot find them.
        /// </summary>
        private Dictionary<uint, IGRKernelWrapper> _kernelDictionary;
        /// <summary>
        /// Shared ID source, starting at 0; every wrapper creation consumes at least one value.
        /// </summary>
        private uint _nextKernelWrapperID;
        private IGRKernelWrapper _activeKernelWrapper;
        private IGRKernelWrapper _runningValuesWrapper;
        private uint _incomingFileSubscriptionID;
        private readonly int _applicationMajorVersion;
        private GRCommunicationManager _commMgr;
        #endregion


        #region Methods
        public KernelMgr(int applicationMajorVersion,GRCommunicationManager commMgr)
        {
            _commMgr = commMgr;
            _applicationMajorVersion = applicationMajorVersion;
            _kernelDictionary = new Dictionary<uint, IGRKernelWrapper>();
            // From here on, every incoming file from the communication manager is routed to
            // HandleIncomingSDF.
            _commMgr.SubscribeIncomingFileEvent(HandleIncomingSDF, out _incomingFileSubscriptionID);
        }

        /// <summary>
        /// Returns the kernel wrapper that is currently shown in the editor windows
        /// </summary>
        public IGRKernelWrapper ActiveKernelWrapper
        {
            get { return _activeKernelWrapper; }
        }
        /// <summary>
        /// returns the kernel wrapper that gets active when a kernel is pushed to the attached system running the editor app
        /// </summary>
        public IGRKernelWrapper RunningValuesWrapper
        {
            get { return _runningValuesWrapper; }
        }


        public IGRKernelWrapper GetMacroRecorderWrapper(ICommandConsumer commandConsumer)
        {
            GRMacroRecorderKernelWrapper macroWrapper = null;
            if(_activeKernelWrapper != null)
            {
                // Builds a separate Kernel from the active kernel's serialized CKernel form,
                // populated against the given commandConsumer. The recorder therefore works on its
                // own kernel object instead of the one the editor holds.
                CKernel kernelCmd = new CKernel(Serializer.ProduceCKernel(_activeKernelWrapper.TheKernel));
                Kernel theKernel = new Kernel(true);//kernel with comm and derived commands
                theKernel.PopulateKernelFromRmrObject(kernelCmd,commandConsumer);
                // prevent setting atten to sample rate
                var ac = (Config)theKernel.GetSystemRoom().GetSubroom(10001u).GetFirstAudioConfiguration();
                ac.SaveAttenuation = false;

                // Returns null when there is no active wrapper; in that case nothing is registered
                // and no ID is consumed.
                macroWrapper = new GRMacroRecorderKernelWrapper(theKernel,_nextKernelWrapperID++);
                _kernelDictionary.Add(macroWrapper.ID, macroWrapper);
            }
            return macroWrapper;
        }


        /// <summary>
        /// Used when we never want the app to act on just pushed values. like when another kernel is loaded into the active wrapper
        /// </summary>
        public void DeactivateRunningValuesWrapper()
        {
            if (_runningValuesWrapper != null)
            {
                // Shuts the wrapper down and then unhooks the handler, so that no
                // LiveValuesConsumed status is forwarded after deactivation.
                _runningValuesWrapper.PrepareToShutdown();
                ((GRRunValuesKernelWrapper)_runningValuesWrapper).LiveValuesConsumedEvt -= LiveValuesConsumedHandler;
                _runningValuesWrapper = null;
            }

        }

        /// <summary>
        /// Has the KernelMgr been initialized with an active kernel wrapper
        /// </summary>
        /// <returns>
        /// is an active kernel wrapper available
        /// </returns>
        public bool HaveActiveKernelWrapper()
        {
            return _activeKernelWrapper != null;
        }


        /// <summary>
        /// Set a new ActiveKernelWrapper in the editor app
        /// </summary>
        /// <param name="kernelWrapperID">
        /// A KernelWrapper id to designate which kernel gets moved into the editor app.  Setting a 0 kernelwrapper resets the editor app.
        /// </param>
        public void SetActiveKernelWrapper(uint kernelWrapperID)
        {
            var oldKernelWrapper = _activeKernelWrapper;
            if (kernelWrapperID != 0)
            {
                // The dictionary indexer throws KeyNotFoundException for an ID that was never
                // registered or was already deleted. The change event below fires even when the
                // same wrapper is selected again.
                _activeKernelWrapper = _kernelDictionary[kernelWrapperID];
            }
            else //reset the app
            {
                _activeKernelWrapper = null;
            }
            if (ActiveKernelWrapperChanged != null)
            {
                ActiveKernelWrapperChanged(oldKernelWrapper, _activeKernelWrapper);
            }
            
        }

        /// <summary>
        /// Only non-component kernels get a GPlan wrapper. The counter is advanced before the
        /// component check, so a rejected component call still consumes an ID.
        /// </summary>
        public IGRKernelWrapper AddKernelWrapper(Kernel kernel, EKernelType kernelType, bool activateNewWrapper = false)
        {
            _nextKernelWrapperID++;
            if(kernelType == EKernelType.KERNEL_TYPE_COMPONENT)
                return null;

            IGRKernelWrapper wrapper = new GRPlanKernelWrapper(kernel, _commMgr, _nextKernelWrapperID++, "");
            _kernelDictionary.Add(wrapper.ID, wrapper);

            // Activation goes through SetActiveKernelWrapper, so ActiveKernelWrapperChanged fires
            // with the previous active wrapper as the old value.
            if (activateNewWrapper)
                SetActiveKernelWrapper(wrapper.ID);

            return wrapper;
        }

        public void DeleteKernelWrapper(uint kernelWrapperID)
        {
            if (_activeKernelWrapper != null)
            {
                // if the kernel wrapper being deleted was the active kernel wrapper be sure to reset the application
                if(_activeKernelWrapper.ID == kernelWrapperID)
                    SetActiveKernelWrapper(0);
            }

            // Resetting happens before removal, so listeners to the change event can still see the
            // old wrapper as registered. Removing an unknown ID does nothing.
            _kernelDictionary.Remove(kernelWrapperID);	
        }

        public IGRKernelWrapper GetKernelWrapper(uint wrapperID)
        {
            // Throws KeyNotFoundException for unknown IDs, unlike the type overload below, which
            // returns null.
            return _kernelDictionary[wrapperID];
        }

        public IGRKernelWrapper GetKernelWrapper(EKernelType kernelType)
        {
            if (EKernelType.KERNEL_TYPE_COMPONENT == kernelType)
                return null;

           // If several wrappers share the type, the first one in dictionary enumeration order is
           // returned; returns null when none match.
           return _kernelDictionary.Where(pair => pair.Value.GetKernelType() == kernelType).Select(pair => pair.Value).FirstOrDefault();
        }


        /// <summary>
        /// Acts only when the file was pulled for loading, the link is connected, and the packet is
        /// a GetSystemFile reply that parses and reports success; in every other case it returns
        /// without raising any event.
        /// </summary>
        private void HandleIncomingSDF(C1Packet.SPacket packetData, string fileName, bool pullToLoad)
        {
            if (!pullToLoad)
                return;

            if (!_commMgr.IsConnected())
                return;

            if ((EPayloadType)packetData.Payload.Header.PayloadType == EPayloadType.GetSystemFile)
            {
                CGetSystemFileCmd sysCmd = new CGetSystemFileCmd();
                if (sysCmd.SetPacketData(packetData))
                {
                    if (sysCmd.SuccessStatus)
                    {
                        // A null result means the file's version and card type could not be read;
                        // it is reported as an incompatible version with the number 1.
                        var result = new Serializer().GetPCCMFileVersionAndCardTypeInfo(EUtahConsoleApp.GreenRiver, _applicationMajorVersion, sysCmd.SystemFile, 1);
                        
                        if (result == null)
                        {
                            if (FailedSDFImportEvent != null)
                                FailedSDFImportEvent((FailedToImportSDFReasons.IncompatibleFileVersion), 1);
                            return;
                        }
                        else
                        {
                            // Example: with _applicationMajorVersion 3 and a file reporting 2,
                            // FailedSDFImportEvent receives IncompatibleFileVersion and 2, and no
                            // wrappers are touched.
                            if (result.Item1 != _applicationMajorVersion)
                            {
                                if (FailedSDFImportEvent != null)
                                    FailedSDFImportEvent((FailedToImportSDFReasons.IncompatibleFileVersion), (uint)result.Item1);
                                return;
                            }
                        }

                        // The binary file name from the command becomes the wrappers' file name,
                        // and isFromPushFile is false for pulled files; a load failure is reported
                        // as UnknownError with 0.
                        if (!LoadWrappers(sysCmd.SystemFile, sysCmd.BinaryFilename, false))
                        {
                            if (FailedSDFImportEvent != null)
                            { FailedSDFImportEvent(FailedToImportSDFReasons.UnknownError, 0); 
                            return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns false if either deserialization throws or reads no kernel. In that case neither
        /// wrapper has been changed yet.
        /// </summary>
        public bool LoadWrappers(byte[] sdfByteArray,string fileName,bool isFromPushFile)
        {
            //make sure serializer is not running in some other thread
            Serializer tmp = new Serializer();
            Kernel deserializedRunningValuesKernel = null;
            Kernel deserializedPlanKernel = null;
            try
            {
                // The first pass binds the kernel to the communication manager and feeds the
                // running-values wrapper; the second pass passes null and feeds the plan wrapper.
                deserializedRunningValuesKernel = tmp.DeserializeDSSDF(sdfByteArray, _commMgr);// new kernel from comm and derived command
                
            }
            catch
            {
                return false;
            }

            try
            {
                deserializedPlanKernel = tmp.DeserializeDSSDF(sdfByteArray, null);
                
            }
            catch
            {
                return false;
            }
            // Both kernels must exist before any wrapper is replaced, so a failed load leaves the
            // previous state intact.
            if (deserializedRunningValuesKernel == null || deserializedPlanKernel == null)
                return false;

            // The old active wrapper is shut down before being replaced. The change event below
            // reports null as the old wrapper rather than the shut-down one.
            if (_activeKernelWrapper != null)  
            {
                _activeKernelWrapper.PrepareToShutdown();
                _activeKernelWrapper = null;
            }   
            // The plan wrapper takes the next ID and the running-values wrapper the one after it;
            // for example, a counter at 5 yields IDs 5 and 6 and leaves 7.
            _activeKernelWrapper = new GRPlanKernelWrapper(deserializedPlanKernel, _commMgr, _nextKernelWrapperID++, fileName);
            if (ActiveKernelWrapperChanged!= null)
                ActiveKernelWrapperChanged(null,_activeKernelWrapper);

            // Listeners are told Inactive before the old wrapper is shut down and unhooked, so
            // they can release it while it still exists.
            if (_runningValuesWrapper != null)//if have already pushed brand new plan to device
            {
                if (RunningValuesWrapperStatusEvt != null)
                    RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.Inactive);
                DeactivateRunningValuesWrapper();
                _runningValuesWrapper = null;
            }
            _runningValuesWrapper = new GRRunValuesKernelWrapper(deserializedRunningValuesKernel, _commMgr, _nextKernelWrapperID++, fileName,isFromPushFile);
            ((GRRunValuesKernelWrapper) _runningValuesWrapper).LiveValuesConsumedEvt += LiveValuesConsumedHandler;
            CKernel runningPlanCmd = Serializer.ProduceCKernel(deserializedRunningValuesKernel);//used for setting up ddls
            // create the map for the ddl building
            Dictionary<string, EDataType> componentNameToGroupTypeMap = new Dictionary<string, EDataType>();
            // BUTTPlusMic groups are left out of the map. BasicMicrophone groups map to the analog
            // input packet type, and every other group maps to the analog output type. Two groups
            // with the same name make Dictionary.Add throw ArgumentException.
            foreach(ComponentGroup cmp in deserializedPlanKernel.GetSystemRoom().ComponentGroups.Values)
            {
                if ((cmp.RoutableType != ERoutableType.BUTTPlusMicPull) &&
                    (cmp.RoutableType != ERoutableType.BUTTPlusMicPush))
                {
                    var groupType = (cmp.RoutableType == ERoutableType.BasicMicrophone)
                                        ? EDataType.p_AnalogInputExtendedDataPacket_S
                                        : EDataType.p_AnalogOutputExtendedDataPacket_S;
                    componentNameToGroupTypeMap.Add(cmp.Name,groupType);
                }
            }
            // Communication is set up from the running-values kernel's command form together with
            // the group map built from the plan kernel.
            _commMgr.InitializeStackCommunication(runningPlanCmd,componentNameToGroupTypeMap);
            
            // Active is raised last, after the wrapper exists and communication is initialized, so
            // listeners receive a fully prepared running-values wrapper.
            if (RunningValuesWrapperStatusEvt != null)
            {
                RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.Active);//send the RunningValuesKernelWrapper to the commandConsumingObserver
            }
            return true;
        }

        /// <summary>
        /// Attached to each new running-values wrapper in LoadWrappers and detached in
        /// DeactivateRunningValuesWrapper; it only forwards the wrapper's event as a status change.
        /// </summary>
        private void LiveValuesConsumedHandler()
        {
            if(RunningValuesWrapperStatusEvt != null)
            {
                RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus.LiveValuesConsumed);//send the RunningValuesKernelWrapper to the commandConsumingObserver
            }
        }

        #endregion
    }
}
