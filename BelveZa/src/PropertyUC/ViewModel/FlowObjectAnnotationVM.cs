/*
 * Drives the visual of an annotation attached to an object; FlowLazyAnnotationVM.CreateVisual
 * creates it with that lazy model as parent. It keeps no annotation data of its own: id, title,
 * content, bounds, selection and highlight are all read through the parent. Mouse, keyboard-focus
 * and button events from the view are forwarded to the flow manager's Parent, mostly with the lazy
 * parent as the subject. Edits are saved through the manager's ActiveResourceAnnotation.
 */
using System;
using System.Windows.Input;
using System.Windows;

using BelveZa.PropertyUC.View;
using BelveZa.ViewModel;
using BelveZa.Manager;
using BelveZa.Enumerations;
using BelveZa;

using Common;

using HDLViewFilterProj.View;
using HDLViewFilterProj.ViewModel;

using Common.Dialogs;

using System.Windows.Controls;
using BelveZa.ChannelViewModel;


namespace BelveZa.PropertyUC.ViewModel
{
    public class FlowObjectAnnotationVM : SimpleViewModelBase, IFlowVisual ,IFlowSelectable, IFlowHighlightable
    {

        #region Data member

        private Control _view = null;     
        private FlowManager _flowManager = null;

        private FlowLazyAnnotationVM _lazyParentVM = null;
        #endregion

        #region  UI property

        private ICommand _deleteAnnotationCommand;
        #endregion

        #region Property
        
        /// <summary>
        /// Read from the manager on every access; nothing here raises a notification when the mode
        /// changes.
        /// </summary>
        public bool IsNormalEditMode
        {
            get
            {
                return !_flowManager.IsUnnormalEditMode();
            }
        }

        public bool IsRuntime 
        {
            get
            {
                return _flowManager.IsRuntime();
            }
        }


        /// <summary>
        /// The setter ignores the value and only raises PropertyChanged, prompting bindings to
        /// re-read the parent's flag; IsSelected works the same way.
        /// </summary>
        public bool IsHighlighted 
        {
            get
            {
                return _lazyParentVM.IsHighlighted;
            }
            set
            {
                RaisePropertyChanged("IsHighlighted");
            }
        }
        
        public bool IsSelected 
        {
            get
            { 
                return _lazyParentVM.IsSelected;
            }
            set
            {
                RaisePropertyChanged("IsSelected");
            }
        }

        public uint Id
        {
            get
            {
                return _lazyParentVM.Id;
            }
        }

        public string Title
        {
            get
            {
                return _lazyParentVM.Title;            
            }
        }

        public string Content
        {
            get
            {
                return _lazyParentVM.Content;            
            }
        }

        #endregion

        #region Contructor/Destructor

        public FlowObjectAnnotationVM(FlowManager layoutManager, FlowLazyAnnotationVM lazyParentVM)
        {
            _flowManager = layoutManager;
            _lazyParentVM = lazyParentVM;            
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Clean-up runs only on explicit disposal while a WPF application exists. It detaches
            // the view from this object and drops the view, manager and parent references.
            if (disposing)
            {
                if (null != System.Windows.Application.Current)
                {
                    if(null != _view)
                    {
                        _view.DataContext = null;
                        _view = null;
                    }


                    this._lazyParentVM = null;
                    
                    this._flowManager = null;            
                }
            }
        }

        #endregion

        #region Function

        //Create the visual for this view model.
        public UIElement CreateVisual()
        {
            // A new FlowAnnotationUC is built on each call; the lazy parent caches the returned
            // visual, so it is built once per annotation.
            _view = new FlowAnnotationUC();
            _view.DataContext = this;            
            return _view;
        }
        #endregion
        

        public Rect GetBoundary()
        {
            return _lazyParentVM.Bounds;
        }

        

        #region UI Property

        public ICommand DeleteAnnotationCommand
        {
            get
            {
                // Created on the first read and reused; both execution and the enabled check are
                // delegated to the flow manager.
                if (null == _deleteAnnotationCommand)
                {
                    _deleteAnnotationCommand =
                        new RelayCommand(param => this.ExecuteDeleteAnnotationCommand(param),

                            param => this.CanDeleteAnnotationCommand(param)
                        );
                }
                return _deleteAnnotationCommand;
            }
        }

        private void ExecuteDeleteAnnotationCommand(object e)
        {
            _flowManager.ExecuteDeleteAnnotationCommand();        
        }

        private bool CanDeleteAnnotationCommand(object e)
        {
            // Checks the manager for null, since Dispose clears that reference.
            return ((null != _flowManager) && (_flowManager.CanDeleteAnnotationCommand()));
        }
        #endregion

        public void Channel_MouseLeftButtonDown(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Handlers pass the lazy parent instead of this object, so the manager sees the lazy
            // view model as the subject of each event.
            _flowManager.Parent.Channel_MouseLeftButtonDown(this._lazyParentVM, e);            
        }

        public void Channel_MouseLeftButtonUp(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeftButtonUp(this._lazyParentVM, e);        
        }

        public void Channel_MouseRightButtonUp(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseRightButtonUp(this._lazyParentVM, e);
        }

        public void Channel_MouseMove(Object sender, System.Windows.Input.MouseEventArgs e)
        {            
            _flowManager.Parent.Channel_MouseMove(this._lazyParentVM, e);
        }

        public void Channel_MouseEnter(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Enter is forwarded only while the left button is up, so passing over the annotation
            // during a drag does not count as entering it.
            if ((System.Windows.Input.MouseButtonState.Pressed != e.LeftButton))
                _flowManager.Parent.Channel_MouseEnter(this._lazyParentVM, e);
        }

        public void Channel_MouseLeave(Object sender, System.Windows.Input.MouseEventArgs e)
        {   
            _flowManager.Parent.Channel_MouseLeave(this._lazyParentVM, e);
        }

        public void SaveAnnotation(string newTitle, string newContent)
        {
           // The lazy parent tells the active resource annotation which annotation the new title
           // and content belong to.
           _flowManager.ActiveResourceAnnotation.SaveAnnotation(
                                     this._lazyParentVM, newTitle, newContent);
        }

        public void TextBox_PreviewMouseLeftButtonDown(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
           _flowManager.Parent.Textbox_PreviewMouseLeftButtonDown(this._lazyParentVM, e);
        }

        public void TextBox_PreviewGotKeyboardFocus(Object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
           _flowManager.Parent.Textbox_PreviewGotKeyboardFocus(this._lazyParentVM, e);        
        }

        public void TextBox_PreviewLostKeyboardFocus(Object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
           _flowManager.Parent.Textbox_PreviewLostKeyboardFocus(this._lazyParentVM, e);
        }

        public void TextBox_MouseEnter(Object sender, System.Windows.Input.MouseEventArgs e)
        {
           _flowManager.Parent.Textbox_MouseEnter(this._lazyParentVM, e);
        }

        public void TextBox_MouseLeave(Object sender, System.Windows.Input.MouseEventArgs e)
        {
           _flowManager.Parent.Textbox_MouseLeave(this._lazyParentVM, e);
        }
        public void ButtonCancel_Click(Object sender, System.Windows.RoutedEventArgs e)
        {
        	_flowManager.Parent.ButtonCancel_Click(this._lazyParentVM, e);
        }

        public void ButtonSave_Click(Object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike the other handlers, this one passes the original sender rather than the lazy
            // parent.
            _flowManager.Parent.ButtonSave_Click(sender, e);

        }        

    }
}
