/*
 * A WPF dialog binds to itself to collect a custom event number and a description. It either adds
 * a new event, seeded with a default ID, or edits an existing ConvergeMatrixEvent. The OK button
 * runs a lazily created RelayCommand. Its can-execute check enables OK only when the number parses
 * as an unsigned integer from 1 to 255. On execute, the number is checked against the supplied
 * list of existing IDs, and the dialog then closes with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using Model;
using Common;
using Common.Dialogs;
using GRConfigurationView.ViewModel;
using GRConfigurationView;

namespace GRConfigurationView.View
{
	/// <summary>
	/// Interaction logic for AddCustomEventDialog.xaml
	/// </summary>
	public partial class AddCustomEventDialog : Window
	{
		private ConvergeMatrixEvent _eventToEdit;
		
		private ICommand _cmdEditorClickCmd;

        private List<uint> _existingEventIDList;
        private bool _isAdd;


		
		private String _eventNumber = string.Empty;
        private string _originalEditEventNumber = string.Empty;
		private String _eventDescription = string.Empty;

		public AddCustomEventDialog()
		{
			this.InitializeComponent();

			// Points XAML bindings at this dialog's own CustomEventName and CustomEventDescription
			// properties.
			this.DataContext = this;

			// Must come after InitializeComponent, because OKBtn only exists once the XAML has
			// loaded.
			OKBtn.Command = CmdEditorClickCmd;
		}

        public AddCustomEventDialog(uint defaultEventID, List<uint> existingEventIDList)
            : this()
        {
            _isAdd = true;
            _eventNumber = defaultEventID.ToString();
            _eventDescription = string.Empty;
            _existingEventIDList = existingEventIDList;
        }

        public AddCustomEventDialog(ConvergeMatrixEvent m, List<uint> existingEventIDList)
            : this()
        {
            _isAdd = false; 
            _eventToEdit = m;
            if (!string.IsNullOrWhiteSpace(m.EventID.ToString()))
                _eventNumber = m.EventID.ToString();
            if (!string.IsNullOrWhiteSpace(m.Description))
                _eventDescription = m.Description;

            // Kept so ExecuteOKCommand can tell whether the number was changed. Editing event 12
            // and leaving it at 12 skips the duplicate check, even though 12 is in the existing
            // list.
            _originalEditEventNumber = _eventNumber;
            _existingEventIDList = existingEventIDList;
        }

        public String CustomEventName
        {
            get
            {
                return _eventNumber;
            }
            set
            {
                _eventNumber = value;
            }
        }

        public String CustomEventDescription
        {
            get
            {
                return _eventDescription;
            }
            set
            {
                _eventDescription = value;
            }
        }

		public ICommand CmdEditorClickCmd
		{
			get
			{
				if (_cmdEditorClickCmd == null)
				{
					_cmdEditorClickCmd = new RelayCommand(param => this.ExecuteOKCommand(param), param => this.CanExecuteOKCommand(param));
				}
				return _cmdEditorClickCmd;
			}
		}

		private void ExecuteOKCommand(object param)
		{
            uint eventID;
            // Adding always checks for duplicates; editing checks only when the number differs
            // from the original.
            bool checkExisting = _isAdd;
            try
            {
                // Convert.ToUInt32 throws on non-numeric text and on values outside the uint
                // range, such as "-1"; the catch below reports both as a non-numeric error.
                eventID = Convert.ToUInt32(_eventNumber);
                //if editing 
                if (!_isAdd)
                {
                    //make sure that we have not modified the event number that we are editing.
                    if (eventID != Convert.ToUInt32(_originalEditEventNumber))
                        checkExisting = true;
                }
            }
            catch
            {
                C1MessageBox.Show(Properties.Resources.NonNumericError, Properties.Resources.ErrorTitle);
                return; 
            }

            // For example, adding 7 when the list holds 3 and 7 shows the exists error and keeps
            // the dialog open.
            if (checkExisting && _existingEventIDList.Contains(eventID))
            {
                C1MessageBox.Show(Properties.Resources.ExistsError, Properties.Resources.ErrorTitle);
                return;
            }
            else
            {
                DialogResult = true;
            }
		}

		private bool CanExecuteOKCommand(object param)
		{
            uint eventID;
            try
            {
                eventID = Convert.ToUInt32(_eventNumber);
            }
            catch
            { return false; }

            // "0" parses but fails the lower bound and "256" fails the upper one, while "abc"
            // never gets here because the parse above throws.
            if (_eventNumber != "" && eventID > 0 && eventID <= 255)
				return true; 
            else 
                return false;
		}
	}
}
