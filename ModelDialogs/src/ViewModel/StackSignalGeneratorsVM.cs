/*
 * Presents the signal generators that are currently enabled on running channels and lets the user
 * switch them all off. StackSignalGeneratorsDlgVM lazily creates one StackSignalGeneratorsVM on
 * first access and disposes it, if created, when it is disposed itself. The inner view model
 * subscribes to incoming commands in its constructor and unsubscribes in Dispose. Successful
 * set-value commands aimed at a signal generator trigger a rescan of the running-values kernel
 * wrapper on the UI dispatcher. The rescan only adds newly enabled generators, while DeactivateAll
 * writes Enable = 0 to each listed one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Common;
using Model.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    public class StackSignalGeneratorsDlgVM : IDisposable
    {
        #region members

            IKernelManager _kernelMgr;
            ICommunicationManager _commMgr;
            StackSignalGeneratorsVM _stackSigGenVM;

        #endregion //members

        #region ctor

            public StackSignalGeneratorsDlgVM(IKernelManager kernelMgr, ICommunicationManager commMgr)
            {
                _kernelMgr = kernelMgr;
                _commMgr = commMgr;
            }

        #endregion //ctor

        #region props

            /// <summary>
            /// Created on first read and reused afterwards, so its command subscription is made
            /// only once per dialog view model; if this is never read, Dispose has nothing to
            /// release.
            /// </summary>
            public StackSignalGeneratorsVM StackSigGenVM
            {
                get
                {
                    if (_stackSigGenVM == null)
                        _stackSigGenVM = new StackSignalGeneratorsVM(_kernelMgr, _commMgr);

                    return _stackSigGenVM;
                }
            }

        #endregion //props

        #region IDisposable

            public void Dispose()
            {
                // Null-conditional because the inner view model exists only if StackSigGenVM was
                // read.
                _stackSigGenVM?.Dispose();
            }

        #endregion //IDisposable
    }
    public class StackSignalGeneratorsVM : ViewModelBase
    {

        #region members

            // Property ID of the signal generator in a set value command
            const uint SignalGeneratorPropertyID = 178;
            // Location node type of the signal generator
            const uint SignalGeneratorNodeType = 1020;

            IKernelManager _kernelMgr;
            ICommunicationManager _commMgr;
            // Commands
            RelayCommand _DeactivateAllCommand;

        #endregion //members

        #region ctor

            public StackSignalGeneratorsVM(IKernelManager kernelMgr, ICommunicationManager commMgr)
            {
                _kernelMgr = kernelMgr;
                _commMgr = commMgr;

                // Subscribe to incoming commands
                _commMgr.SubscribeToIncomingCommands(CommandSubscriptionType.eIncomingCommands, IncomingCmdHandler, out uint IncomingCommandsSubscriptionID);
                // The ID is kept so Dispose can unsubscribe exactly this handler.
                this.IncomingCommandsSubscriptionID = IncomingCommandsSubscriptionID;

                SigGenChannels = new ObservableCollection<IHaveWSignalGenerator>();
                // Initial fill; after this, only IncomingCmdHandler triggers a rescan.
                UpdateActiveSignalGenerators();
            }

            protected override void Dispose(bool disposing)
            {
                // Unsubscribe from incoming commands
                _commMgr.UnsubscribeToIncomingCommands(CommandSubscriptionType.eIncomingCommands, IncomingCommandsSubscriptionID);
                base.Dispose(disposing);
            }
        #endregion //ctor

        #region methods
            //We're being notified that a command has been received. If it's a set value command that has to do with signal generators,
            //update the list.
            void IncomingCmdHandler(IRCommand irobj)
            {
                // Verify the incoming command is part of what we are wanting
                if(irobj.PayloadType == Constants.EPayloadType.SetValue)
                {
                    CSetValue setValue = irobj as CSetValue;
                    // All four checks must pass: the cast to CSetValue succeeds, the status
                    // reports success, the location path contains a signal-generator node, and the
                    // property is the signal generator property ID. Any other set value leaves the
                    // list as it is.
                    if (setValue != null  &&  setValue.SuccessStatus && IsSignalGeneratorLocationID(setValue) && setValue.PropertyID == SignalGeneratorPropertyID)
                    {
                        // Invoke runs the rescan and the notification synchronously on the
                        // application's dispatcher thread, blocking this handler until they
                        // finish, so the bound ObservableCollection is modified on the UI thread.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            UpdateActiveSignalGenerators();
                            RaisePropertyChanged("SigGenChannels");
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                }
            }

            // Determine that the payload of this set request matches the signal generator location
            private bool IsSignalGeneratorLocationID(CSetValue setValue)
            {
                // Walks every node of the location path and returns true on the first one whose
                // type equals SignalGeneratorNodeType; an empty path yields false.
                foreach (CIDNode node in setValue.LocationID.IDNode)
                {
                    if (node.Type == SignalGeneratorNodeType)
                        return true;
                }
                return false;
            }

        #endregion //methods

        #region props

        /// <summary>
        /// Filled from the constructor's subscription and read back by Dispose.
        /// </summary>
        public uint IncomingCommandsSubscriptionID { get; set; }

        // List of all channels (IWPropertyChannel and IHaveWSignalGenerator) that have a signal generator
        public ObservableCollection<IHaveWSignalGenerator> SigGenChannels { get; private set; }

        #endregion

        #region commands

        /// <summary>
        /// Scans active objects of four data types from the running-values wrapper (microphone,
        /// PLINK, VoIP receive and telco receive). For each one whose generator is enabled, it
        /// switches the generator to runtime edit mode and adds it if it is not already listed.
        /// Nothing is removed, so generators disabled later remain in SigGenChannels. Without a
        /// running-values wrapper the method does nothing.
        /// </summary>
        private void UpdateActiveSignalGenerators()
        {

            if (_kernelMgr.HaveRunningValuesWrapper() == true)
            {
                IRunValuesKernelWrapper kernelWrapper = _kernelMgr.RunningValuesWrapper as IRunValuesKernelWrapper;

                // Retrieve all IWirtualInput channels that have a signal generator (are enabled)
                foreach (var WInChannelObj in kernelWrapper.GetActivePropObjectsByType(Constants.EDataType.MICROPHONE))
                {
                    // A hard cast: any object of these data types that does not implement
                    // IHaveWSignalGenerator throws here.
                    var hasSigGenObj = (IHaveWSignalGenerator)WInChannelObj;
                    if (hasSigGenObj.WSignalGenerator.Enable == 1)
                    {
                        // Runtime edit mode is set on every enabled generator found, including
                        // ones already listed.
                        hasSigGenObj.WSignalGenerator.EditMode = EEditMode.Runtime;
                        if (!SigGenChannels.Contains(hasSigGenObj))
                        {
                            this.SigGenChannels.Add(hasSigGenObj);
                        }
                    }
                }

                // Retrieve all IPlink channels that have a signal generator
                foreach (var pLinkChannelObj in kernelWrapper.GetActivePropObjectsByType(Constants.EDataType.PLINK))
                {
                    var hasSigGenObj = (IHaveWSignalGenerator)pLinkChannelObj;
                    if (hasSigGenObj.WSignalGenerator.Enable == 1)
                    {
                        hasSigGenObj.WSignalGenerator.EditMode = EEditMode.Runtime;
                        if (!SigGenChannels.Contains(hasSigGenObj))
                        {
                            this.SigGenChannels.Add(hasSigGenObj);
                        }
                    }
                }

                //// Retrieve all Voip channels that have a signal generator
                foreach (var voipChannelObj in kernelWrapper.GetActivePropObjectsByType(Constants.EDataType.VOIPRECEIVE))
                {
                    var hasSigGenObj = (IHaveWSignalGenerator)voipChannelObj;
                    if (hasSigGenObj.WSignalGenerator.Enable == 1)
                    {
                        hasSigGenObj.WSignalGenerator.EditMode = EEditMode.Runtime;
                        if (!SigGenChannels.Contains(hasSigGenObj))
                        {
                            this.SigGenChannels.Add(hasSigGenObj);
                        }

                    }
                }

                //// Retrieve all Telco channels that have a signal generator
                foreach (var telcoChannelObj in kernelWrapper.GetActivePropObjectsByType(Constants.EDataType.TELCORECEIVE))
                {
                    var hasSigGenObj = (IHaveWSignalGenerator)telcoChannelObj;
                    if (hasSigGenObj.WSignalGenerator.Enable == 1)
                    {
                        hasSigGenObj.WSignalGenerator.EditMode = EEditMode.Runtime;
                        if (!SigGenChannels.Contains(hasSigGenObj))
                        {
                            this.SigGenChannels.Add(hasSigGenObj);
                        }
                    }

                }
            }

        }

        #region DeactivateAll...

        /// <summary>
        /// Writes Enable = 0 to every listed generator; the entries stay in the list.
        /// </summary>
        private void DeactivateAll()
        {
            foreach (var signalGen in SigGenChannels)
                signalGen.WSignalGenerator.Enable = 0;
        }

        public ICommand DeactivateAllCommand
        {
            get
            {
                // Execution is allowed only while at least one listed generator still reports
                // Enable == 1.
                _DeactivateAllCommand = _DeactivateAllCommand ?? new RelayCommand(param => this.DeactivateAll(), param => this.HaveActiveSigGens());
                return _DeactivateAllCommand;
            }
        }

        /// <summary>
        /// Checks Enable on each entry rather than relying on list membership, since listed
        /// generators may already be disabled.
        /// </summary>
        private bool HaveActiveSigGens()
        {
            foreach (var signalGen in SigGenChannels)
            {
                if (signalGen.WSignalGenerator.Enable == 1)
                    return true;
            }
            return false;
        }


        #endregion

        #endregion //commands
    }
}
