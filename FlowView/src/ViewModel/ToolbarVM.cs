using System.Collections.Generic;
using Common.Enumerations;
using FlowView.Interfaces;
using FlowView.Manager.FVConfig;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;

namespace FlowView.ViewModel
{
    /// <summary>
    /// The flow view's toolbar: its width flags (which of the three shrink layouts applies), the
    /// pin-all and grid toggles, which are the active configuration session's, and the canvas it
    /// fits and shows the minimap of.
    /// </summary>
    public class ToolbarVM : SimpleViewModelBase
    {
        private bool _isFirstShrink;
        private bool _isSecondShrink;
        private bool _isThirdShrink;
        private bool _hasSelection;

        public ToolbarVM(IKernelManager kernelMgr, ICommunicationManager commMgr, PhysicalRoom room, Subroom subroom, AudioConfiguration config, EEditMode editMode, EActiveProduct activeProduct)
        {
        }

        /// <summary>The canvas the toolbar's fit buttons and minimap work on.</summary>
        public FlowViewCanvasVM FlowViewCanvas { get; set; }

        public bool IsFirstShrink
        {
            get { return _isFirstShrink; }
            set { _isFirstShrink = value; RaisePropertyChanged(nameof(IsFirstShrink)); }
        }

        public bool IsSecondShrink
        {
            get { return _isSecondShrink; }
            set { _isSecondShrink = value; RaisePropertyChanged(nameof(IsSecondShrink)); }
        }

        public bool IsThirdShrink
        {
            get { return _isThirdShrink; }
            set { _isThirdShrink = value; RaisePropertyChanged(nameof(IsThirdShrink)); }
        }

        /// <summary>Every item of the canvas is locked in place while set.</summary>
        public bool IsPinningAll
        {
            get { return FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll; }
            set
            {
                FlowConfigManager.Instance.ActiveConfigSession.IsPinningAll = value;
                RaisePropertyChanged(nameof(IsPinningAll));
            }
        }

        /// <summary>The canvas shows its grid while set.</summary>
        public bool IsShowingGrid
        {
            get { return FlowConfigManager.Instance.ActiveConfigSession.IsShowingGrid; }
            set
            {
                FlowConfigManager.Instance.ActiveConfigSession.IsShowingGrid = value;
                RaisePropertyChanged(nameof(IsShowingGrid));
            }
        }

        /// <summary>True while the canvas has a selection to fit to.</summary>
        public bool HasSelection
        {
            get { return _hasSelection; }
            private set { _hasSelection = value; RaisePropertyChanged(nameof(HasSelection)); }
        }

        /// <summary>The canvas' selection changed.</summary>
        public void CanvasSelectionChanged(IEnumerable<IFlowItem> selectedItems)
        {
            HasSelection = selectedItems != null && System.Linq.Enumerable.Any(selectedItems);
        }
    }
}
