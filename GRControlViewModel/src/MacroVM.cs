/*
 * Wraps one macro for data binding, exposing its name and a command that asks the communication
 * manager to run the macro by name. A failed send is reported at once by message box. A successful
 * send attaches a reply handler; the first reply of run-command or recall-preset type detaches it
 * and shows an error if that reply reports failure.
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
    public class MacroVM
    {
        private ICommand _runMacroCmd;
        private GRCommunicationManager _commMgr;
        public MacroVM(Macro macro, GRCommunicationManager commMgr)
        {
            TheMacro = macro;
            _commMgr = commMgr;
        }

        public Model.Macro TheMacro { get; set; }
        public string Name
        {
            get
            {
                return TheMacro.Name;
            }
        }

        public ICommand RunMacroCommand
        {
            get
            {
                // Created once and cached so every binding gets the same command; its can-execute
                // test returns true, so the command is never disabled.
                if (_runMacroCmd == null)
                {
                    _runMacroCmd = new RelayCommand(
                        (param) =>
                        {
                            RunMacroCmd();
                        },
                        (param) =>
                        {
                            return true;
                        });
                }
                return _runMacroCmd;
            }
        }

        private void RunMacroCmd()
        {
            // With no communication manager the command does nothing and shows nothing.
            if (_commMgr != null)
            {
                CRunCommand cmd = new CRunCommand();
                cmd.CommandType = (byte)RunCommandType.RUN_COMMAND;
                // The packet carries only the macro's name as read at click time.
                cmd.CommandName = TheMacro.Name;

                bool success = _commMgr.SendCommandToStack(cmd.GetPacketData());
                if (!success)
                {
                    C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                }
                else
                {
                    // The handler is attached only after a successful send, because a reply is
                    // only awaited then; the handler removes itself.
                    _commMgr.RunCommandArrivedEvent += this.commMgr_RunCommandArrivedEvent;
                }

            }
        }

        private void commMgr_RunCommandArrivedEvent(CRunCommand runCommand)
        {
            // Replies of other types are ignored and leave the handler attached; a recall-preset
            // reply arriving first also counts and detaches it.
            if (runCommand.CommandType == (byte)RunCommandType.RUN_COMMAND ||
                runCommand.CommandType == (byte)RunCommandType.RECALL_PRESET)
            {
                _commMgr.RunCommandArrivedEvent -= this.commMgr_RunCommandArrivedEvent;

                // A successful reply shows nothing.
                if (runCommand.SuccessStatus == false)
                {
                    C1MessageBox.Show(Properties.Resources.MacroFailedToRun, Properties.Resources.Error);
                    return;
                }
            }
        }

        void commMgr_LiveValuesLoadedEvt(bool containedLiveValues)
        {
        }
    }
}
