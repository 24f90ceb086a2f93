/*
 * Tracks one root canvas mode and one unit sub-state within it, so only one root mode is active at
 * a time. Setting a root state switches modes and then applies the requested unit state.
 * ResetFromState clears both, but only for the mode that is current, so a stale caller cannot end
 * another mode. Each change raises FVRootStateChanged or FVUnitStateChanged, with the new enum
 * value as the argument.
 */
using FlowView.FVCommon;
using FlowView.InternalEnumerations;

namespace FlowView.Manager.FVCanvasState
{
    /// <summary>
    /// 다이얼로그 창이 열려있는지, 라우팅 중인지, 기타 액션 중인지 여부를 종합하여 True, False를 반환.
    /// 각 모드가 중첩적으로 사용하지 않도록 서로간의 배제가 필요함.
    /// </summary>
    public class FVCanvasStateManager
    {
        public event FVCanvasStateMangerDelegate FVRootStateChanged;
        public event FVCanvasStateMangerDelegate FVUnitStateChanged;

        public bool IsRouting { get { return IsOn(FVRootState.Routing); } }

        public bool IsOn(FVRootState fvState) {
            return fvState == this._stateSet.FVCurrentRootState;
        }

        public void SetState(FVRootState value, FVUnitState fvUnitState = FVUnitState.None)
        {
            // None is ignored here; returning to no mode goes through ResetFromState.
            if (value == FVRootState.None)
            {
                return;
            }

            if (value != this._stateSet.FVCurrentRootState)
            {
                this._stateSet.FVCurrentRootState = value;
                FVRootStateChanged?.Invoke(value);
                // Runs after the root is stored, so the unit state is checked against the new
                // root. Re-setting the current root skips this and leaves the unit state
                // untouched.
                SetState(fvUnitState);
            }
        }
        public void SetState(FVUnitState value)
        {
            // A unit state that FVStateCursorInfo.IsValid rejects for the current root is dropped,
            // and the previous unit state stays.
            if (value != this._stateSet.FVCurrentUnitState && FVStateCursorInfo.IsValid(value, this._stateSet.FVCurrentRootState))
            {
                this._stateSet.FVCurrentUnitState = value;
                FVUnitStateChanged?.Invoke(value);
            }
        }

        public void ResetFromState(FVRootState fromRouteState) {
            if (fromRouteState != this._stateSet.FVCurrentRootState) {
                return;
            }

            this._stateSet.FVCurrentRootState = FVRootState.None;
            this._stateSet.FVCurrentUnitState = FVUnitState.None;

            FVRootStateChanged?.Invoke(this._stateSet.FVCurrentRootState);
            FVUnitStateChanged?.Invoke(this._stateSet.FVCurrentUnitState);
        }

        private FVCanvasStateSet _stateSet = new FVCanvasStateSet();
        public delegate void FVCanvasStateMangerDelegate(object sender);
    }
}
