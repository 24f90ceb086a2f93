/*
 * Plain holder for the current root and unit states with no checks of its own;
 * FVCanvasStateManager keeps one private instance and decides what is written.
 */
using FlowView.InternalEnumerations;

namespace FlowView.Manager.FVCanvasState
{
    public class FVCanvasStateSet
    {
        private FVRootState _fvCurrentRootState;
        public FVRootState FVCurrentRootState { get { return _fvCurrentRootState; } set { _fvCurrentRootState = value; } }
        
        private FVUnitState _fvCurrentUnitState;
        public FVUnitState FVCurrentUnitState { get { return _fvCurrentUnitState; } set { _fvCurrentUnitState = value; } }
    }
}
