/*
 * Backs the editor row for one command in a converge-matrix event, caching that command and
 * setting a status each time its text is checked. Local-target commands are stored as binary and
 * shown as text converted by BinaryProcessor and cached in _cachedLocalCommand. Remote-target
 * commands are stored and shown as plain text checked against a regular expression. The edit
 * command opens CmdEditorDlg and, on OK, writes the result through CommandText, whose setter
 * converts, stores, revalidates and raises change notifications. Errors and warnings gathered in
 * the reporter drive the hint properties.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;

using Common;
using Common.Converters;

using Model;
using Model.Interfaces;

using MacroCommandCompiler;

using MacroCommandCompiler.View;
using MacroCommandCompiler.Processors;

using Microsoft.Win32;

using RmrProtocol_V10;

using ZalviVio;

using ViewModelSupport;
using System.Text.RegularExpressions;
namespace GRConfigurationView.ViewModel
{
    /// <summary>
    /// Abstraction of a Conv Matrix event command.
    /// This class serves to abstract and manipulate the editing experience.
    /// </summary>
    public class ConvMatrixEvtCmdVM : ViewModelSupport.ViewModelBase, IUtahCommandVM
    {
        /// <summary>
        /// Cleared at the start of every status update, so the hints only reflect the most recent
        /// validation.
        /// </summary>
        private IErrorReporter _reporter;
        readonly IRoomResources _roomResources;
        readonly UInt32 _cmdIndex;
        ICommand _editCommand;
        private readonly Kernel _kernel;
        /// <summary>
        /// _cachedCMXECommand is read from the event's command list at cmdIndex in the constructor,
        /// and all edits are written to that object.
        /// </summary>
        private ConvergeMatrixEvent _eventToEdit;
        private ConvMatrixEvtCommand _cachedCMXECommand;
        /// <summary>
        /// Empty means the local binary has not been converted yet, which tells the CommandText
        /// getter to convert it.
        /// </summary>
        private string _cachedLocalCommand = string.Empty;
        private CmdEditorStatus _cmdStatus;

        /// <summary>
        /// Matches optional whitespace, then call or execute in lower, upper or capitalised form,
        /// then whitespace and a decimal number. The named groups tell ValidateRemoteCmd which kind
        /// matched. Because Match searches the whole string, text before the keyword or after the
        /// number does not prevent a match.
        /// </summary>
        private readonly string remoteCmdValidationExp = @"(\s*)((?<macro>call|Call|CALL)|(?<preset>EXECUTE|execute|Execute))(\s+)(?<number>[0-9]+)";

        readonly IEnumerable<TimpCommandId> _allowedCommands = new TimpCommandId[]{
                                                                             TimpCommandId.CALL,
                                                                             TimpCommandId.EXECUTE
                                                                         };
        #region Constructors

        public ConvMatrixEvtCmdVM()
        {
            _reporter = new ErrorListener();
        }

        /// <summary>
        /// Private, so every public path except the parameterless one supplies a room. A null room
        /// throws InvalidOperationException.
        /// </summary>
        private ConvMatrixEvtCmdVM(IRoomResources roomModel)
            : this()
        {
            if (roomModel == null)
                throw new System.InvalidOperationException("Did not receive a physical room object");

            _roomResources = roomModel;
        }

        /// <summary>
        /// Validation runs here, before CommandText is first read. For a local target,
        /// _cachedLocalCommand is still empty at this point, so the status starts as Empty until
        /// the getter converts the binary and validates again.
        /// </summary>
        public ConvMatrixEvtCmdVM(ConvergeMatrixEvent theEvent, int cmdIndex,   Kernel kernel, IRoomResources roomModel)
            : this(roomModel)
        {
            _eventToEdit = theEvent;
            _cmdIndex = (UInt32)cmdIndex;
            _cachedCMXECommand = _eventToEdit.CommandList[cmdIndex];
            _kernel = kernel;
            UpdateCommandStatus();
        }

        #endregion

        #region Working Functions
        /// <summary>
        /// Example: "call 12" fills the macro group and 12 is within 1 to 255, so the result is
        /// true. "execute 40" fails the preset range of 1 to 32. Digits beyond UInt16, such as
        /// 70000, make Convert throw, and the catch returns false.
        /// </summary>
        private bool ValidateRemoteCmd(string testStr)
        {
            Regex r = new Regex(remoteCmdValidationExp);
            Match m = r.Match(testStr);
            if (m.Success)
            {
                try
                {
                    UInt16 number = Convert.ToUInt16(m.Groups["number"].Value);
                    if (m.Groups["macro"].Length > 0)
                    {
                        if (number >= 1 && number <= 255)
                        {
                            return true;
                        }
                    }
                    else if (m.Groups["preset"].Length > 0)
                    {
                        if (number >= 1 && number <= 32)
                        {
                            return true;
                        }
                    }
                }
                catch { return false; }
            }

            return false;
        }
        private bool CanExecuteEditCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// An invalid command is not loaded into the dialog. The status moves to EditMode and the
        /// cached text is cleared, so the dialog opens empty.
        /// </summary>
        private void ExecuteEditCommand(object e)
        {
            if (_cmdStatus == CmdEditorStatus.Invalid)
            {
                _cmdStatus = CmdEditorStatus.EditMode;
                _cachedLocalCommand = string.Empty;
            }
            
            CmdEditorDlg dlg = new CmdEditorDlg(_cachedLocalCommand, _kernel, _roomResources,
                UtahPlatforms.GreenRiver, CmdEditorSupported.ConvergeMatrixEventEditor)
                {
                    Owner = Application.Current.MainWindow
                };

            dlg.ShowDialog();

            // Only a true DialogResult commits the dialog's text. Cancelling or closing leaves the
            // stored command untouched.
            if (dlg.DialogResult != null &&  dlg.DialogResult == true)
            {
                CommandText = dlg.Command;
            }



        }

        /// <summary>
        /// Sets _cmdStatus by target kind. Local text goes through ValidateStringCommand, which can
        /// add messages to the reporter, and remote text goes through ValidateRemoteCmd. Blank text
        /// gives Empty rather than Invalid in both cases.
        /// </summary>
        private void UpdateCommandStatus()
        {
            _reporter.ClearAll();

            if (_cachedCMXECommand.IsLocalTarget)
            {
                if (string.IsNullOrWhiteSpace(_cachedLocalCommand))
                {
                    
                    _cmdStatus = CmdEditorStatus.Empty;
                    
                }
                else
                {
                    if (BinaryProcessor.ValidateStringCommand(_cachedLocalCommand, _roomResources,
                        _reporter, UtahPlatforms.GreenRiver, CmdEditorSupported.ConvergeMatrixEventEditor))
                    {
                        _cmdStatus = CmdEditorStatus.Valid;
                    }
                    else
                    {
                        _cmdStatus = CmdEditorStatus.Invalid;
                    }
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(_cachedCMXECommand.TextCommand))
                {

                    _cmdStatus = CmdEditorStatus.Empty;

                }
                else
                {
                    if (ValidateRemoteCmd(_cachedCMXECommand.TextCommand))
                    {
                        _cmdStatus = CmdEditorStatus.Valid;
                    }
                    else
                    {
                        _cmdStatus = CmdEditorStatus.Invalid;
                    }
                }
            }

            // ShowCommandTextHint and HintText are raised here too, so hint visibility follows
            // every validation.
            RaisePropertyChanged("CommandStatus");
            RaisePropertyChanged("ShowCommandTextHint");
            RaisePropertyChanged("HintText");
        }

        #endregion

        #region IUtahCommandVM Members

        /// <summary>
        /// The explicit interface member returns the same index as the public CmdIndex, cast to
        /// int.
        /// </summary>
        int IUtahCommandVM.CmdIndex
        {
            get { return (Int32)_cmdIndex; }
        }

        #region ICommandEntry Members

        public bool IsLocalTarget
        {
            get { return _cachedCMXECommand.IsLocalTarget; }
        }

        public string TargetDevice
        {
            get { return _cachedCMXECommand.TargetDevice; }
            set { _cachedCMXECommand.TargetDevice = value; }
        }

        public bool IsBeingEdited { get; set; }


        /// <summary>
        /// Remote validation never writes to the reporter, and every status update clears it first,
        /// so only local commands can show a hint.
        /// </summary>
        public bool ShowCommandTextHint
        {
            get
            {
                return _reporter != null
                    && (_reporter.HasErrors || _reporter.HasWarnings);
            }
        }

        /// <summary>
        /// Errors are listed before warnings, and a new list is built on every read.
        /// </summary>
        public IEnumerable<string> HintText
        {
            get
            {
                if (_reporter != null)
                {
                    List<string> lstWithContent = new List<string>();
                    if (_reporter.HasErrors)
                    {
                        foreach (string sError in _reporter.Errors)
                        {
                            lstWithContent.Add(sError);
                        }
                    }
                    if (_reporter.HasWarnings)
                    {
                        foreach (string sWarning in _reporter.Warnings)
                        {
                            lstWithContent.Add(sWarning);
                        }
                    }
                    return lstWithContent;
                }
                return new List<string>();
            }
        }


        public string CommandText
        {
            get 
            {
                if (_cachedCMXECommand != null)
                {
                    // See whether this is a local command or not and to what is routes
                    if (_cachedCMXECommand.IsLocalTarget)
                    {
                        // No need to do the costly conversion if it's been done before.
                        if (string.IsNullOrWhiteSpace(_cachedLocalCommand))
                        {
                            // Converting fills the cache and revalidates, replacing the Empty
                            // status set in the constructor. If the conversion yields blank text,
                            // the cache stays empty and the conversion repeats on every read.
                            _cachedLocalCommand = BinaryProcessor.BinaryCmdToString(_cachedCMXECommand.Command, _roomResources, UtahPlatforms.GreenRiver);
                            UpdateCommandStatus();
                        }
                        return _cachedLocalCommand;
                    }
                    else
                    {
                        // Remote commands read the stored text directly, and validation uses
                        // the same stored text.
                        return _cachedCMXECommand.TextCommand;
                    }
                }
                else
                    return string.Empty;
            }
            
            set
            {
                // The text is cached before the target check. For a local target, the getter and
                // the dialog therefore show the new text even when it does not convert.
                _cachedLocalCommand = value;

                // See if this is being called for a local target
                if (_cachedCMXECommand.IsLocalTarget)
                {
                    // We need the text to be valid and converted into a binary
                    CCommand ccmd = BinaryProcessor.ToCCommand(_cachedLocalCommand, _roomResources, _reporter, UtahPlatforms.GreenRiver, CmdEditorSupported.ConvergeMatrixEventEditor);

                    // A null result means the text did not convert. The previous binary then stays
                    // in the command, and the status update below revalidates the cached text.
                    if (ccmd != null)
                    {
                        // This complexity is done to try to force property notification and update in the UI
                        _cachedCMXECommand.Command = new CCommand(ccmd);
                    }
                }
                else
                {
                    // Remote text is stored even when it fails the pattern. Only the status shows
                    // whether it is valid.
                    _cachedCMXECommand.TextCommand = value;
                }
                
                UpdateCommandStatus();
                RaisePropertyChanged("CommandText");
            }

        }

        #endregion

        public uint CmdIndex
        {
            get
            {
                return _cmdIndex;
            }
        }
        #endregion

        #region ICommand Members
        /// <summary>
        /// Created once on first read. CanExecuteEditCommand returns true, so the command is always
        /// enabled.
        /// </summary>
        public ICommand EditCommand
        {
            get
            {
                if (_editCommand == null)
                {
                    _editCommand = new RelayCommand(
                        (param) =>
                        {
                            ExecuteEditCommand(param);
                        },
                        (param) =>
                        {
                            return CanExecuteEditCommand(param);
                        });
                }
                return _editCommand;
            }
        }

        #endregion

        #region Visual Properties

        /// <summary>
        /// Exposed as the enum's description text. The setter parses that text back through ValueOf
        /// and raises the same three notifications as UpdateCommandStatus.
        /// </summary>
        public string CommandStatus
        {
            get { return EnumDescription.GetDescription(_cmdStatus); }
            set
            {
                _cmdStatus = EnumDescription.ValueOf<CmdEditorStatus>(value);
                RaisePropertyChanged("CommandStatus");
                RaisePropertyChanged("ShowCommandTextHint");
                RaisePropertyChanged("HintText");

            }

        }
        #endregion

        public void ForceValidation()
        {
            // Nothing to do here.
        }

        /// <summary>
        /// Makes bindings re-read CommandText. For a local target, the binary is converted again
        /// only if the cache is empty.
        /// </summary>
        public void ForceCmdTextUpdate()
        {
            RaisePropertyChanged("CommandText");
        }

        public void ChangeEventId(uint newEventId)
        {
        }
    }
}
