using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.ViewModel;

namespace DanteControllerFlow.View
{
    /// <summary>
    /// The Dante flow view: the channels, groups, routes and annotations of its FlowUCVM's
    /// FlowManager on a zoomable canvas. The channel views hand their drags to dragMgr.
    /// </summary>
    public partial class FlowUC : UserControl
    {
        public static CustomCanvasDragDropManager<SimpleViewModelBase> dragMgr;

        /// <summary>
        /// The FlowManager's collections that the canvas shows, by the canvas property's name.
        /// </summary>
        private static readonly DependencyProperty[] _canvasColumns =
        {
            CustomCanvas.InputColumn_Property, CustomCanvas.OutputColumn_Property, CustomCanvas.InOutColumn_Property,
            CustomCanvas.GatingGroupColumn_Property, CustomCanvas.InputGroupColumn_Property,
            CustomCanvas.OutputGroupColumn_Property, CustomCanvas.InOutGroupColumn_Property,
            CustomCanvas.RouteChannel_Property, CustomCanvas.RouteGroupMember_Property, CustomCanvas.RefRoute_Property,
            CustomCanvas.RouteGroupGroup_Property, CustomCanvas.RouteGroupChannel_Property,
            CustomCanvas.AnnotationDetail_Property, CustomCanvas.AnnotationIcon_Property
        };

        public FlowUC()
        {
            InitializeComponent();
            mainCanvas.ZoomAndPanOwner = zoomAndPanControl;
            zoomAndPanControl.ContentOffsetXChanged += mainCanvas.ContentOffsetXChanged;
            zoomAndPanControl.ContentOffsetYChanged += mainCanvas.ContentOffsetYChanged;
            zoomAndPanControl.ContentScaleChanged += mainCanvas.ContentScaleChanged;
            dragMgr = new CustomCanvasDragDropManager<SimpleViewModelBase>(mainCanvas);
            dragMgr.FlowUC = this;
            DataContextChanged += FlowUC_DataContextChanged;
        }

        /// <summary>
        /// The flow's view model (null until a FlowUCVM is the data context).
        /// </summary>
        public FlowUCVM ViewModel
        {
            get { return DataContext as FlowUCVM; }
        }

        /// <summary>
        /// Ends a press or drag on the flow, as releasing the button does: the drop of a dragged
        /// channel hands on here.
        /// </summary>
        public void WindowHandleMouseLeftButtonUp(object sender, EventArgs e)
        {
            MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.None;
        }

        private void FlowUC_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            FlowUCVM viewModel = DataContext as FlowUCVM;
            if (viewModel == null)
            {
                return;
            }
            foreach (DependencyProperty column in _canvasColumns)
            {
                mainCanvas.SetBinding(column, new Binding("FlowManager." + column.Name));
            }
        }
    }
}
