using System;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Model;
using RmrProtocol_V10;
using TNCommMgr;
using TNKernelManager;
using TNKernelManagerDataTypes.EventLog;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// One audio configuration button of the run-macros screen. Executing it asks the unit to load
    /// this configuration into its subroom, as LiveControlVM's PresetVM does.
    /// </summary>
    public class AudioConfigVM
    {
        private readonly Subroom _subroom;
        private readonly TNCommunicationManager _commMgr;
        private ICommand _executeAudioConfigCmd;

        public AudioConfigVM(AudioConfiguration audioConfiguration, Subroom subroom, TNCommunicationManager commMgr, KernelMgr kernelMgr)
        {
            TheAudioConfig = audioConfiguration;
            _subroom = subroom;
            _commMgr = commMgr;
        }

        public AudioConfiguration TheAudioConfig { get; private set; }

        public string Name
        {
            get { return TheAudioConfig.Name; }
        }

        public ICommand ExecuteAudioConfigCommand
        {
            get
            {
                if (_executeAudioConfigCmd == null)
                {
                    _executeAudioConfigCmd = new RelayCommand(param => ExecuteAudioConfigCmd(), param => true);
                }
                return _executeAudioConfigCmd;
            }
        }

        private void ExecuteAudioConfigCmd()
        {
            if (_commMgr != null)
            {
                CRunCommand command = new CRunCommand
                {
                    CommandType = (byte)EventLogEntryType.CONFIGURATION_CHANGED,
                    CommandName = String.Format("{0}|{1}", _subroom.Name, TheAudioConfig.Name),
                };

                if (!_commMgr.SendCommand(command))
                {
                    C1MessageBox.Show(Properties.Resources.RunAudioConfigCommandFailedToSend, Properties.Resources.Error);
                }
            }
        }
    }
}
