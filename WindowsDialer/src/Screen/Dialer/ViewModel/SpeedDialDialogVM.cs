/*
 * Carries the speed-dial popup's data: the nine slot entries it shows, plus the selected contact
 * id and digit that DialerVM reads after the dialog closes.
 */
using System.Collections.ObjectModel;
using Common;
using CommonResources;
using CommonResources.Properties;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Dialer.ViewModel
{
    /// <summary>
    /// ViewModel for SpeedDialDialog
    /// </summary>
    public class SpeedDialDialogVM : SimpleViewModelBase
    {
        #region Constructors
        public SpeedDialDialogVM()
        {
        }
        #endregion


        #region Properties

        /// <summary>
        /// -1 means nothing is selected, and DialerVM places no call while it stays -1. No change
        /// notification is raised.
        /// </summary>
        int _contactId = -1;
        public int ContactId
        {
            get { return _contactId; }
            set
            {
                _contactId = value;
            }
        }

        /// <summary>
        /// Digit of the chosen slot. DialerVM dials the entries whose SpdDial equals it, so the
        /// initial 0 matches none.
        /// </summary>
        int _spdDialDigit = 0;
        public int SpdDialDigit
        {
            get { return _spdDialDigit; }
            set
            {
                _spdDialDigit = value;
            }
        }
        /// <summary>
        /// Set by DialerVM with nine entries, where index i holds digit i+1.
        /// </summary>
        ObservableCollection<SortEntry> speedDialNumbers;
        public ObservableCollection<SortEntry> SpeedDialNumbers
        {
            get { return speedDialNumbers; }
            set
            {
                speedDialNumbers = value;
                RaisePropertyChanged("SpeedDialNumbers");
            }
        }

        bool _isClickedDone;
        public bool IsClickedDone
        {
            get { return _isClickedDone; }
            set
            {
                _isClickedDone = value;
                RaisePropertyChanged("IsClickedDone");
            }
        }

        bool _isClickedCancel;
        public bool IsClickedCancel
        {
            get { return _isClickedCancel; }
            set
            {
                _isClickedCancel = value;
                RaisePropertyChanged("IsClickedCancel");
            }
        }
        #endregion //Public Properties
    }
}
