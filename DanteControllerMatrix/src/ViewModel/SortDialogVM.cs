/*
 * View model for a dialog that picks a channel sort order. The chosen SortTypes value is held in a
 * static field, so it is shared by every instance and kept between openings. Running the sort
 * command raises SortChannelEvent with that value and then RequestClose, so subscribers sort the
 * channels before the dialog is told to close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelveZa.Enumerations;
using Common;
using System.Windows.Input;
using System.Windows;
using Common.Helpers;
using Common.Interfaces;
using DanteController.Translation;
using DanteControllerFlow.ViewModel;

namespace DanteControllerMatrix.ViewModel
{
    public class SortDialogVM : SimpleViewModelBase
    {
        public delegate void SortChannelsEventHandler(SortTypes sort);
        public event SortChannelsEventHandler SortChannelEvent;

        private ICommand _sortChannelCommand;
        /// <summary>
        /// Static, so all dialog instances read and write the same selection. It starts at the
        /// SortTypes value 0.
        /// </summary>
        public static SortTypes _sortType;
        public SortTypes SelectedSortType
        {
            get { return _sortType; }
            set
            {
                _sortType = value;
                base.RaisePropertyChanged("SelectedSortType");
            }
        }

        public IEnumerable<SortTypes> SortTypeValues
        {
            get
            {
                // Lists every SortTypes value in declared order. A new sequence is built on each
                // read.
                return Enum.GetValues(typeof(SortTypes)).Cast<SortTypes>();
            }
        }
        public ICommand SortChannelCommand
        {
            get
            {
                if (_sortChannelCommand == null)
                {
                    // Created on first read and reused afterwards. It can always run, because
                    // CanRSortChannelCommand returns true.
                    _sortChannelCommand = new RelayCommand(param => this.ExecuteSortChannelCommand(param), param => this.CanRSortChannelCommand(param));
                }
                return _sortChannelCommand;
            }
        }

        public event EventHandler RequestClose;

        /// <summary>
        /// Notifies the subscribers that an internal request to be closed has been raised
        /// </summary>
        private void OnRequestClose()
        {
            if (RequestClose != null)
                RequestClose(this, EventArgs.Empty);
        }

        private void ExecuteSortChannelCommand(object param)
        {
            // The sort is raised before the close request, so a handler that closes the window
            // runs after the channels have been sorted.
            if (SortChannelEvent != null) SortChannelEvent(SelectedSortType);
            OnRequestClose();
        }

        public bool CanRSortChannelCommand(object e)
        {
            return true;
        }
    }
}
