using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.ViewModel;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// The view model of one channel kind that the canvas shows: it mirrors its lazy parent's
    /// state for the view. The kinds differ only in the view they build; the plain view is the
    /// channel's name on its kind's brush.
    /// </summary>
    public abstract class FlowChannelVM : SimpleViewModelBase, IFlowSelectable, IFlowHighlightable
    {
        protected uint _id;

        protected RoutableType _routableType;

        protected FlowManager _flowManager;

        //Attributes
        public FlowLazyChannelVM _lazyParentVM;

        protected Control _view = null;

        protected EEditMode _editMode;

        private bool _isSelected;
        private bool _isHighlighted;
        private bool _hasAnnotation;
        private double _opacityLevel = 1.0;

        #region Constructors
        /// <summary>
        /// _lazyParentVM must not be null: the name and the state are read through it.
        /// </summary>
        public FlowChannelVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM, EEditMode editMode = EEditMode.Normal)
        {
            _id = id;
            _editMode = editMode;
            _routableType = routableType;
            _flowManager = layoutManager;
            _lazyParentVM = lazyParentVM;
            _isSelected = lazyParentVM.IsSelected;
            _isHighlighted = lazyParentVM.IsHighlighted;
            _hasAnnotation = lazyParentVM.HasAnnotation;
            _opacityLevel = lazyParentVM.OpacityLevel;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Teardown runs only on an explicit dispose while the WPF application still exists.
            if (disposing && Application.Current != null)
            {
                if (_view != null)
                {
                    // Clearing DataContext breaks the binding from the view back to this object.
                    _view.DataContext = null;
                    _view = null;
                }
                _flowManager = null;
                _lazyParentVM = null;
            }
        }
        #endregion

        #region Properties
        public string Name
        {
            get { return _lazyParentVM.Name; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsHighlighted
        {
            get { return _isHighlighted; }
            set
            {
                _isHighlighted = value;
                RaisePropertyChanged("IsHighlighted");
            }
        }

        public bool HasAnnotation
        {
            get { return _hasAnnotation; }
            set
            {
                _hasAnnotation = value;
                RaisePropertyChanged("HasAnnotation");
            }
        }

        public double OpacityLevel
        {
            get { return _opacityLevel; }
            set
            {
                _opacityLevel = value;
                RaisePropertyChanged("OpacityLevel");
            }
        }
        #endregion

        #region Operations
        /// <summary>
        /// The lazy parent's rename reaches the view.
        /// </summary>
        internal void RaiseNameChanged()
        {
            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// Each call replaces the stored view with a fresh one bound to this model: the channel's
        /// name on its kind's brush, sized to its box.
        /// </summary>
        public virtual UIElement CreateVisual()
        {
            FlowTypes flowType = _lazyParentVM.FlowType;
            bool isGroup = flowType == FlowTypes.InputGroup || flowType == FlowTypes.OutputGroup
                || flowType == FlowTypes.InOutGroup || flowType == FlowTypes.GatingGroup;
            TextBlock name = new TextBlock() { Margin = new Thickness(4, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
            name.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            _view = new ContentControl()
            {
                Width = _lazyParentVM.Bounds.Width,
                Height = _lazyParentVM.Bounds.Height,
                Content = new Border() { Background = FlowFactory.Instance.GetChannelBrush(_routableType, isGroup, flowType), Child = name },
            };
            _view.SetBinding(UIElement.OpacityProperty, new Binding("OpacityLevel"));
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
