using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Manager;
using DanteControllerFlow.PropertyUC.View;
using DanteControllerFlow.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using Model;
using DanteControllerFlow.Properties;

namespace DanteControllerFlow.PropertyUC.ViewModel
{
    /// <summary>
    /// 图层上的注释图标(蓝色小三角形)
    /// </summary>
    public class FlowCanvasAnnotationVM : SimpleViewModelBase, IFlowVisual, IFlowSelectable,
        IFlowTitle, IFlowHighlightable
    {
        /// <summary>
        /// View made by CreateVisual; it is kept so that Dispose can clear its DataContext.
        /// </summary>
        private Control _view;
        private FlowManager _flowManager;

        private FlowLazyAnnotationVM _lazyParentVM;

        /// <summary>
        /// Most data is read from the lazy parent view model; this class adds the icon's commands
        /// and forwards its mouse events.
        /// </summary>
        public FlowCanvasAnnotationVM(FlowManager layoutManager, FlowLazyAnnotationVM lazyParentVM)
        {
            this._flowManager = layoutManager;
            this._lazyParentVM = lazyParentVM;
        }

        public uint Id
        {
            get { return _lazyParentVM.Id; }
        }
        /// <summary>
        /// 图层是否可编辑
        /// </summary>
        public bool IsNormalEditMode
        {
            // Calls _flowManager directly, so it must not be read after Dispose, which sets the
            // manager to null.
            get { return (!_flowManager.IsUnnormalEditMode()); }
        }

        public string ShowEditAnnoHeader
        {
            get
            {
                string strHerder = string.Empty;

                if (!_flowManager.IsRuntime())
                {
                    strHerder = Resources.Edit;
                }
                else
                {
                    strHerder = Resources.ShowAnnotation;
                }

                return strHerder;
            }
        }
        /// <summary>
        /// 标题，显示在图标下面
        /// </summary>
        public string Title
        {
            get
            {
                return _lazyParentVM.Title;
            }
            // The assigned value is ignored; setting the property only raises PropertyChanged, so
            // bindings re-read the parent's value.
            set
            {
                RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// 注释内容
        /// </summary>
        public string Content
        {
            get
            {
                return _lazyParentVM.Content;
            }
        }
        /// <summary>
        /// 鼠标经过时高亮
        /// </summary>
        public bool IsHighlighted
        {
            get
            {
                return _lazyParentVM.IsHighlighted;
                    
            }
            // Same pattern as Title: it only notifies, and the value comes from the parent.
            set
            {
                RaisePropertyChanged("IsHighlighted");
            }
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _lazyParentVM.IsSelected;
            }
            // Same pattern: it only notifies, and selection state is held by the parent.
            set
            {
                RaisePropertyChanged("IsSelected");
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Without a running application, Dispose returns before the view and the
                // references are cleared.
                if (System.Windows.Application.Current == null)
                {
                    return;
                }

                if (_view != null)
                {
                    _view.DataContext = null;
                    _view = null;
                }

                _lazyParentVM = null;
                _flowManager = null;
            }
        }

        /// <summary>
        /// 创建可视化图形对象，蓝色小三角形
        /// </summary>
        /// <returns></returns>
        public UIElement CreateVisual()
        {
            // Each call replaces the stored view; only the latest one is detached on Dispose.
            _view = new FlowAnnotationIconUC();
            _view.DataContext = this;

            return _view;
        }

        /// <summary>
        /// 返回占的可视化矩形
        /// </summary>
        /// <returns></returns>
        public Rect GetBoundary()
        {
            return _lazyParentVM.Bounds;
        }

        #region 修改注释

        RelayCommand _modifyAnnotationCommand;
        /// <summary>
        /// 显示注解的命令
        /// </summary>
        public ICommand ModifyAnnotationCommand
        {
            get
            {
                if (_modifyAnnotationCommand == null)
                {
                    _modifyAnnotationCommand = new RelayCommand(
                                    param => ExecuteModifyAnnotationCommand(param),
                                    param => CanModifyAnnotationCommand(param));
                }
                return _modifyAnnotationCommand;
            }
        }

        private void ExecuteModifyAnnotationCommand(object e)
        {
            _flowManager.ExecuteModifyAnnotationCommand(_lazyParentVM);
        }

        private bool CanModifyAnnotationCommand(object e)
        {
            // The null check lets CanExecute be re-queried safely after Dispose has cleared the
            // manager.
            return _flowManager!=null && _flowManager.CanModifyAnnotationCommand();
        }

        #endregion

        #region 删除注释



        RelayCommand _deleteAnnotationCommand;
        /// <summary>
        /// 删除注解的命令
        /// </summary>
        public ICommand DeleteAnnotationCommand
        {
            get
            {
                if (_deleteAnnotationCommand == null)
                {
                    _deleteAnnotationCommand = new RelayCommand(
                                    param => ExecuteDeleteAnnotationCommand(param),
                                    param => CanDeleteAnnotationCommand(param));
                }
                return _deleteAnnotationCommand;
            }
        }

        private void ExecuteDeleteAnnotationCommand(object e)
        {
            // No annotation is passed; the manager is called without an argument, unlike the
            // modify command.
            _flowManager.ExecuteDeleteAnnotationCommand();
        }

        private bool CanDeleteAnnotationCommand(object e)
        {
            return _flowManager != null && _flowManager.CanDeleteAnnotationCommand();
        }

        #endregion

        #region 鼠标事件

        /// <summary>
        /// Handlers pass _lazyParentVM rather than sender, so the parent handler sees the note
        /// itself instead of the visual.
        /// </summary>
        public void Channel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeftButtonDown(_lazyParentVM, e);
        }
        public void Channel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeftButtonUp(_lazyParentVM, e);
        }
        public void Channel_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent.Channel_MouseRightButtonUp(_lazyParentVM, e);
        }
        public void Channel_MouseMove(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseMove(_lazyParentVM, e);
        }
        public void Channel_MouseEnter(object sender, MouseEventArgs e)
        {
            // Enter is ignored while the left button is held, so dragging across an icon does not
            // fire hover handling.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                _flowManager.Parent.Channel_MouseEnter(_lazyParentVM, e);
            }
        }

        public void Channel_MouseLeave(object sender, MouseEventArgs e)
        {
            _flowManager.Parent.Channel_MouseLeave(_lazyParentVM, e);
        }

        #endregion
    }
}
