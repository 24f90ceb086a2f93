/*
 * Keeps the open or closed state of each pullout panel and a first-visit flag, storing them in a
 * shared ViewStateManager as the integers 1 or 0 under fixed string keys. The constructor first
 * sets the freshness flag. It then maps each component to its key, fills a dictionary with every
 * PullOutComponent value set to closed, and overwrites those defaults with stored values. Reads
 * come from that in-memory dictionary, while SetViewState updates it and also writes to the
 * manager, so a later instance built on the same manager starts with the same state.
 */
using System;
using System.Collections.Generic;

namespace BelveZa.PropertyUC.ViewModel
{
    public class FVViewStateVM
    {
        /// <summary>
        /// Keys under which each panel's state is stored in the ViewStateManager;
        /// GeneratePulloutString maps the components to them.
        /// </summary>
        public const String PULLOUT_UC_VIEW_STATE = "PulloutUCViewState";
        public const String FILTER_UC_VIEW_STATE = "FilterUCViewState";
        public const String SORT_UC_VIEW_STATE = "SortUCViewState";
        public const String ROUTE_OPTION_UC_VIEW_STATE = "RouteOptionUCViewState";
        public const String HOVER_DIMMING_UC_VIEW_STATE = "HoverDimmingUCViewState";
        public const String FRESH_STATE = "FreshState";

        /// <summary>
        /// Defaults used when the manager holds no value: a missing freshness flag reads as fresh,
        /// and a missing panel state reads as closed.
        /// </summary>
        public const Boolean DEFAULT_FRESH_STATE = true;
        public const Boolean DEFAULT_VIEW_STATE = false;

        private Dictionary<PullOutComponent, Boolean> _pulloutViewStateDic = new Dictionary<PullOutComponent, bool>();
        private Dictionary<PullOutComponent, String> _pulloutString = new Dictionary<PullOutComponent, string>();
        /// <summary>
        /// The instance created here is replaced by the one passed to the constructor.
        /// </summary>
        private Common.Helpers.ViewStateManager _fwkViewStateManager = new Common.Helpers.ViewStateManager();

        public FVViewStateVM(Common.Helpers.ViewStateManager viewStateManager)
        {
            _fwkViewStateManager = viewStateManager;
            // Order matters: both dictionaries must exist before InitPullOutViewState runs,
            // because it only loads components that are present in both.
            InitDefaultViewState();

            GeneratePulloutString();
            GeneratePulloutViewState();
            InitPullOutViewState(viewStateManager);
        }

        private void InitDefaultViewState()
        {
            // A blank stored flag means nothing set it before, so this instance is fresh and
            // stores 1; any stored value, 1 or 0, becomes 0. For example, the first construction
            // stores 1, and the second sees "1" and stores 0.
            if (string.IsNullOrWhiteSpace(_fwkViewStateManager.GetState(FRESH_STATE)))
            {
                _fwkViewStateManager.SetStateInt(FRESH_STATE, 1);
            }
            else
            {
                _fwkViewStateManager.SetStateInt(FRESH_STATE, 0);
            }

        }

        private void InitPullOutViewState(Common.Helpers.ViewStateManager viewStateManager)
        {
            foreach (PullOutComponent Key in Enum.GetValues(typeof(PullOutComponent)))
            {
                String stringCompare;
                if (_pulloutString.TryGetValue(Key, out stringCompare))
                {
                    if (_pulloutViewStateDic.ContainsKey(Key))
                    {
                        // A missing key defaults to 0, which means closed, and any stored value
                        // other than 1 also reads as closed.
                        int result = viewStateManager.GetStateIntDef(stringCompare, FromBooleanToInt(DEFAULT_VIEW_STATE));

                        Boolean isOpen = FromIntToBoolean(result);

                        _pulloutViewStateDic[Key] = isOpen;
                    }
                }
            }

        }


        private void GeneratePulloutViewState()
        {
            _pulloutViewStateDic = new Dictionary<PullOutComponent, bool>();
            foreach (PullOutComponent Key in Enum.GetValues(typeof(PullOutComponent)))
            {
                _pulloutViewStateDic.Add(Key, DEFAULT_VIEW_STATE);
            }
        }

        private void GeneratePulloutString()
        {
            _pulloutString = new Dictionary<PullOutComponent, string>();
            _pulloutString.Add(PullOutComponent.PullOut, PULLOUT_UC_VIEW_STATE);
            _pulloutString.Add(PullOutComponent.FilterUC, FILTER_UC_VIEW_STATE);
            _pulloutString.Add(PullOutComponent.SortUC, SORT_UC_VIEW_STATE);
            _pulloutString.Add(PullOutComponent.RouteOptionUC, ROUTE_OPTION_UC_VIEW_STATE);
            _pulloutString.Add(PullOutComponent.HoverDimmingUC, HOVER_DIMMING_UC_VIEW_STATE);
        }

        #region Public Method:

        public bool IsFreshState
        {
            get
            {
                int result = _fwkViewStateManager.GetStateIntDef(FRESH_STATE, FromBooleanToInt(DEFAULT_FRESH_STATE));
                return FromIntToBoolean(result);
            }
        }

        public Boolean GetViewState(PullOutComponent component)
        {
            // Returns the value loaded at construction or last set here, not a new read from the
            // manager.
            return _pulloutViewStateDic.ContainsKey(component) ? _pulloutViewStateDic[component] : DEFAULT_VIEW_STATE;
        }

        public void SetViewState(PullOutComponent component, Boolean value)
        {
            SetViewState(component, _fwkViewStateManager, value);
        }

        private void SetViewState(PullOutComponent component, Common.Helpers.ViewStateManager viewStateManager, Boolean value)
        {
            // A component with no entry is ignored and is neither cached nor stored.
            if (_pulloutViewStateDic.ContainsKey(component))
            {
                _pulloutViewStateDic[component] = value;

                if (_pulloutString.ContainsKey(component))
                {
                    String stateVariable = _pulloutString[component];

                    viewStateManager.SetStateInt(stateVariable, FromBooleanToInt(value));
                }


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
            // Only exactly 1 maps to true; 0, 2 and -1 all give false.
            return value == 1 ? true : false;
        }

        #endregion Private Method

    }
}
