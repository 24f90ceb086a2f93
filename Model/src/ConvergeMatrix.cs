/*
 * ConvMatrixEvtCommand pairs a target device name with a text command and a protocol CCommand.
 * ConvergeMatrixEvent groups these commands in a list under an event ID and description.
 */
using System.Collections.Generic;
using Common;
using System.Windows;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    public class ConvMatrixEvtCommand
    {
        #region Field
        private bool _isLocalTarget = false;
        private string _targetDevice;
        private RmrProtocol_V10.CCommand _command;
        private string _textCommand;
        #endregion
        #region Constructor
        public ConvMatrixEvtCommand(string targetDevice, bool isLocalTarget, string textCommand, RmrProtocol_V10.CCommand command)
        {
            // A local target ignores targetDevice and stores "LOCAL"; the setters later change
            // TargetDevice and IsLocalTarget independently, so they can disagree.
            if (isLocalTarget)
            {
                _targetDevice = "LOCAL";
            }
            else
                _targetDevice = targetDevice;

            _isLocalTarget = isLocalTarget;
            _textCommand = textCommand;
            _command = command;
            
        }
        #endregion
        #region Properties
         public string TargetDevice
        {
            get { return _targetDevice; }
            set {_targetDevice = value; }
        }

         public bool IsLocalTarget
         {
             get { return _isLocalTarget; }
             set { _isLocalTarget = value; }
         }

         public RmrProtocol_V10.CCommand Command
         {
             get { return _command; }
             set { _command = value; }
         }

         public string TextCommand
         {
             get { return _textCommand; }
             set { _textCommand = value; }
         }
        #endregion
    }
    public class ConvergeMatrixEvent : ModelNotifyChanged
    {
        #region Field
        private uint _eventID;
        private string _description;
        private List<ConvMatrixEvtCommand> _commandList;
        #endregion
        #region Constructor
        /// <summary>
        /// The constructor does not apply the 1–255 check that the EventID setter uses, so 0 can be
        /// stored here.
        /// </summary>
        public ConvergeMatrixEvent(uint eventID, string description)
        {
            _eventID = eventID;
            _description = description;
            _commandList = new List<ConvMatrixEvtCommand>();
        }
        #endregion
        #region Properties
        public uint EventID
        {
            get { return _eventID; }
            set 
            {
                // Out-of-range values are ignored silently: setting 0 or 300 keeps the previous
                // ID.
                if (value < 1 || value > 255)
                    return;

                if (_eventID != value)
                {
                    _eventID = value;
                }
            }
        }
        public string Description
        {
            get { return _description; }
            // Reading value.Length makes a null description throw NullReferenceException.
            set { int length = value.Length; _description = value; }
        }
        public List<ConvMatrixEvtCommand> CommandList
        {
            // A list set to null is replaced with a new empty list on the next read, so readers
            // never get null.
            get { if (_commandList == null)
                _commandList = new List<ConvMatrixEvtCommand>();
            return _commandList; }
            set { _commandList = value; }
        }
        #endregion
    }
}
