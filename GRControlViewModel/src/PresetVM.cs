/*
 * Wraps one preset for data binding, exposing its name and a command that sends a recall-preset
 * request by name through the communication manager. Handling runs as a chain of one-shot
 * subscriptions: a successful send attaches a reply handler, the first reply detaches it and, on
 * success, attaches a handler for the live-values-files event, which detaches itself on its first
 * call. A failed send or a failed reply is reported by message box.
 */
using Common;
using Common.Dialogs;
using GRCommMgr;
using Model;
using RmrProtocol_V10;
using RunCommandType = RmrProtocol_V10.poller.Constants.ERunCommands;
using System.Windows.Input;

namespace GRControl.ViewModel
{
    public class PresetVM
    {
        private ICommand _executePresetCmd;
        private GRCommunicationManager _commMgr;
        public PresetVM(Preset preset, GRCommunicationManager commMgr)
        {
            ThePreset = preset;
            _commMgr = commMgr;
        }

        public Model.Preset ThePreset { get; set; }
        public string Name
        {
            get
            {
                return ThePreset.Name;
            }
        }

        public ICommand ExecutePresetCommand
        {
            get
            {
                // Created once and cached; the can-execute test returns true, so the command is
                // never disabled.
                if (_executePresetCmd == null)
                {
                    _executePresetCmd = new RelayCommand(
                        (param) =>
                        {
                            ExecutePresetCmd();
                        },
                        (param) =>
                        {
                            return true;
                        });
                }
                return _executePresetCmd;
            }
        }

        private void ExecutePresetCmd()
        {
            // With no communication manager the command does nothing.
            if (_commMgr != null)
            {
                CRunCommand cmd = new CRunCommand();
                // The recall-preset type is what separates this request from a macro run; the
                // preset is identified only by name.
                cmd.CommandType = (byte)RunCommandType.RECALL_PRESET;
                cmd.CommandName = ThePreset.Name;

                bool success = _commMgr.SendCommandToStack(cmd.GetPacketData());
                if (!success)
                {
                    C1MessageBox.Show(Properties.Resources.RunPresetCommandFailedToSend, Properties.Resources.Error);
                }
                else
                {
                    // Attached only after a successful send, since only then is a reply awaited.
                    _commMgr.RunCommandArrivedEvent += this.commMgr_RunCommandArrivedEvent;
                }

            }
        }

        private void commMgr_RunCommandArrivedEvent(CRunCommand runCommand)
        {
            // The handler detaches before checking anything, so the first reply of any command
            // type ends the wait, whichever request it answers.
            _commMgr.RunCommandArrivedEvent -= this.commMgr_RunCommandArrivedEvent;

            if (runCommand.SuccessStatus == false)
            {
                C1MessageBox.Show(Properties.Resources.MacroFailedToRun, Properties.Resources.Error);
                return;
            }
            else
            {
                // Only a successful recall goes on to wait for the live-values files event.
                _commMgr.LiveValuesFilesReceivedEvt += new GRCommunicationManager.LiveValuesFilesReceivedDelegate(commMgr_LiveValuesLoadedEvt);
            }


        }

        void commMgr_LiveValuesLoadedEvt(bool containedLiveValues)
        {
            // The flag is not read; the handler only removes itself, so it runs once per
            // successful recall.
            _commMgr.LiveValuesFilesReceivedEvt -= commMgr_LiveValuesLoadedEvt;
        }
    }
}
