using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Resource;
using DanteControllerFlow.ViewModel;
using DanteControllerFlow.PropertyUC.View;

namespace DanteControllerFlow.PropertyUC.ViewModel
{
    /// <summary>
    /// Object annotation VM class
    /// </summary>
    public class FlowObjectAnnotationVM : SimpleViewModelBase, IFlowVisual, IFlowSelectable, IFlowHighlightable
    {
        /// <summary>
        /// view UI
        /// </summary>
        private Control _view;

        /// <summary>
        /// lazy parent VM
        /// </summary>
        private FlowLazyAnnotationVM _lazyParentVM = null;

        /// <summary>
        /// annotation layout manager
        /// </summary>
        private FlowManager _flowManager;

        /// <summary>
        /// Delete annotation command
        /// </summary>
        private ICommand _deleteAnnotationCommand;

        /// <summary>
        /// act as user control and fill the data
        /// </summary>
        /// <param name="lazyParentVM"></param>
        public FlowObjectAnnotationVM(FlowManager layoutManager, FlowLazyAnnotationVM lazyParentVM)
        {
            // The lazy parent holds the real state: id, title, content, bounds, selection and
            // highlight.
            _flowManager = layoutManager;
            _lazyParentVM = lazyParentVM;
        }

        /// <summary>
        /// if not in edit mode
        /// </summary>
        public bool IsNormalEditMode
        {
            get { return !_flowManager.IsUnnormalEditMode(); }
        }

        /// <summary>
        /// if in runtime
        /// </summary>
        public bool IsRuntime
        {
            get { return _flowManager.IsRuntime(); }
        }

        /// <summary>
        /// get or set highlight
        /// </summary>
        public bool IsHighlighted
        {
            get 
            {
                return _lazyParentVM.IsHighlighted;
            }

            // The value is ignored because the state lives in the lazy parent. Setting it only
            // raises the change so bindings re-read the parent.
            set
            {
                RaisePropertyChanged("IsHighlighted");
            }
        }

        /// <summary>
        /// get or set select
        /// </summary>
        public bool IsSelected
        {
            get 
            {
                return _lazyParentVM.IsSelected;
            }

            // As with IsHighlighted, the selection state comes from the lazy parent; setting only
            // re-notifies bindings.
            set
            {
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// get id
        /// </summary>
        public uint Id
        {
            get { return _lazyParentVM.Id; }
        }

        /// <summary>
        /// get title
        /// </summary>
        public string Title
        {
            get { return _lazyParentVM.Title; }
        }

        /// <summary>
        /// get content
        /// </summary>
        public string Content
        {
            get { return _lazyParentVM.Content; }
        }

        /// <summary>
        /// dispose useless resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Cleanup runs only when disposing and while an application is running. After it, the
            // manager and parent references are null.
            if (disposing == true && System.Windows.Application.Current != null)
            {
                if (_view != null)
                {
                    // Clearing DataContext drops the view's reference to this view model.
                    _view.DataContext = null;
                    _view = null;
                }

                _lazyParentVM = null;
                _flowManager = null;                
            }
        }

        /// <summary>
        /// create UI object
        /// </summary>
        /// <returns> object or UI </returns>
        public UIElement CreateVisual()
        {
            // Each call creates a new view and replaces the reference held in _view.
            _view = new FlowAnnotationUC();
            _view.DataContext = this;

            return _view;
        }

        /// <summary>
        /// get boundary
        /// </summary>
        /// <returns> rect </returns>
        public Rect GetBoundary()
        {
            return _lazyParentVM.Bounds;
        }

        #region delete annotation command
        /// <summary>
        /// Delete annotation command
        /// </summary>
        public ICommand DeleteAnnotationCommand
        {
            get
            {
                if (_deleteAnnotationCommand == null)
                {
                    // The command is created once, on first access, and reused after that.
                    _deleteAnnotationCommand = new RelayCommand(
                        param => ExecuteDeleteAnnotationCommand(param),
                        param => CanDeleteAnnotationCommand(param)
                    );
                }

                return _deleteAnnotationCommand;
            }
        }

        /// <summary>
        /// execute delete annotation command method
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteDeleteAnnotationCommand(object e)
        {
            _flowManager.ExecuteDeleteAnnotationCommand();
        }

        /// <summary>
        /// can execute delete annotation command method
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanDeleteAnnotationCommand(object e)
        {
            // the activeResourceAnnotation should select the annotation (put mouse on the annotation first),can't remove the annotation otherwise
            return _flowManager != null && _flowManager.CanDeleteAnnotationCommand();
        }
        #endregion

        /// <summary>
        /// left button down at text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Mouse and focus handlers forward to the manager's parent with the lazy parent VM as
            // the channel, not this view model.
            _flowManager.Parent.Channel_MouseLeftButtonDown(_lazyParentVM, e);
        }

        /// <summary>
        /// left button up at text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeftButtonUp(_lazyParentVM, e);
        }

        /// <summary>
        /// right button up at text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseRightButtonUp(_lazyParentVM, e);
        }

        // ---------------------- mouse move

        /// <summary>
        /// mouse move at text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseMove(_lazyParentVM, e);
        }

        /// <summary>
        /// mouse enter the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Entering while the left button is pressed, for example during a drag, is not
            // forwarded.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                _flowManager.Parent.Channel_MouseEnter(_lazyParentVM, e);
            }
        }

        /// <summary>
        /// mouse left the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Channel_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeave(_lazyParentVM, e);
        }


        /// <summary>
        /// save the annotation to View model and annotation model
        /// </summary>
        public void SaveAnnotation(string newTitle, string newContent)
        {
            // Saving goes through the manager's active resource annotation, which receives the
            // lazy parent and both new texts.
            _flowManager.ActiveResourceAnnotation.SaveAnnotation(_lazyParentVM, newTitle, newContent);
        }

        // -------------- text box click
        public void TextBox_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _flowManager.Parent.Textbox_PreviewMouseLeftButtonDown(_lazyParentVM, e);
        }

        // ------------- text box focus
        public void TextBox_PreviewGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            _flowManager.Parent.Textbox_PreviewGotKeyboardFocus(_lazyParentVM, e);
        }

        public void TextBox_PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            _flowManager.Parent.Textbox_PreviewLostKeyboardFocus(_lazyParentVM, e);
        }

        /// <summary>
        /// mouse enter text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _flowManager.Parent.Textbox_MouseEnter(_lazyParentVM, e);
        }

        /// <summary>
        /// mouse left text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextBox_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _flowManager.Parent.Textbox_MouseLeave(_lazyParentVM, e);
        }

        /// <summary>
        /// mouse left up after single clicking button "cancel"
        /// </summary>
        /// <returns></returns>
        public void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            _flowManager.Parent.ButtonCancel_Click(_lazyParentVM, e);
        }
        
        /// <summary>
        /// mouse left up after single clicking button "save"
        /// </summary>
        /// <returns></returns>
        public void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this passes the original sender instead of the lazy
            // parent VM.
            _flowManager.Parent.ButtonSave_Click(sender,e);
        }
    }
}
