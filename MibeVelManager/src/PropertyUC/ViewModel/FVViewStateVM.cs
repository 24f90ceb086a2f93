using System;

namespace MibeVel.PropertyUC.ViewModel
{
    /// <summary>
    /// Tells whether the flow view is opened for the first time, kept in the given
    /// ViewStateManager under one key, stored as 1 for fresh and 0 after.
    /// </summary>
    public class FVViewStateVM
    {
        public const String FRESH_STATE = "FreshState";

        public const Boolean DEFAULT_FRESH_STATE = true;

        private Common.Helpers.ViewStateManager _fwkViewStateManager = new Common.Helpers.ViewStateManager();

        public FVViewStateVM(Common.Helpers.ViewStateManager viewStateManager)
        {
            _fwkViewStateManager = viewStateManager;
            // This must run before anything else writes FRESH_STATE, because it decides freshness
            // by whether that key already has a value.
            InitDefaultViewState();
        }

        private void InitDefaultViewState()
        {
            // No stored value means the view has never been opened, so it is marked fresh (1). Any
            // stored value, including a previous 1, becomes 0, so only the first construction sees
            // a fresh state.
            if (string.IsNullOrWhiteSpace(_fwkViewStateManager.GetState(FRESH_STATE)))
            {
                _fwkViewStateManager.SetStateInt(FRESH_STATE, 1);
            }
            else
            {
                _fwkViewStateManager.SetStateInt(FRESH_STATE, 0);
            }

        }

        #region Public Method:

        public bool IsFreshState
        {
            get
            {
                // Reads as true when the key was never set.
                int result = _fwkViewStateManager.GetStateIntDef(FRESH_STATE, FromBooleanToInt(DEFAULT_FRESH_STATE));
                return FromIntToBoolean(result);
            }
        }

        #endregion Public Method

        #region Private Method

        private int FromBooleanToInt(Boolean value)
        {
            return value ? 1 : 0;
        }

        private Boolean FromIntToBoolean(int value)
        {
            // Only exactly 1 means true. A stored 2 or -1 reads as false.
            return value == 1 ? true : false;
        }

        #endregion Private Method

    }
}
