using MibeVel.ViewModel;
using TNViewFilterProj.ViewModel;

namespace MibeVel.PropertyUC.ViewModel
{
    /// <summary>
    /// The flow's filter: which kinds of channel and whether groups are shown, held in a TN view
    /// filter. Every kind and the groups (where the room can filter them) start shown.
    /// </summary>
    public class FlowFilterUCVM : SimpleViewModelBase
    {
        #region Helper events

        /// <summary>
        /// Raised after any accepted filter change so the owner can reapply the filter to the
        /// canvas.
        /// </summary>
        public delegate void UpdateFilterDelegate();

        public event UpdateFilterDelegate UpdateFilter;

        #endregion

        #region Internal data members

        private TNViewFilter _filterModel;
        private bool _canFilterGroups;

        #endregion

        #region Constructor

        public FlowFilterUCVM(bool canFilterGroups)
        {
            _filterModel = new TNViewFilter();
            _canFilterGroups = canFilterGroups;

            // Groups can only start visible when the room allows filtering them; otherwise they
            // begin hidden.
            _filterModel.ShowGroups = _canFilterGroups;
        }

        #endregion

        #region UI properties

        public bool CanFilterGroups
        {
            get { return _canFilterGroups; }
            set
            {
                _canFilterGroups = value;
                RaisePropertyChanged("CanFilterGroups");
            }
        }

        public bool ShowGroups
        {
            get { return _filterModel.ShowGroups; }
        }

        public bool Microphone
        {
            get { return _filterModel.Microphone; }
        }

        public bool ProcBlk
        {
            get { return _filterModel.ProcBlk; }
        }

        public bool Fader
        {
            get { return _filterModel.Fader; }
        }

        public bool Telco
        {
            get { return _filterModel.Telco; }
        }

        public bool Voip
        {
            get { return _filterModel.Voip; }
        }

        public bool USB
        {
            get { return _filterModel.USB; }
        }

        public bool Output
        {
            get { return _filterModel.Output; }
        }

        public bool Dante
        {
            get { return _filterModel.Dante; }
        }

        public bool Skype
        {
            get { return _filterModel.Skype; }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Sets the group flag without validation, dialog, event or notification.
        /// </summary>
        internal void SetGroupStateOnly(bool value)
        {
            _filterModel.ShowGroups = value;
        }

        #endregion
    }
}
