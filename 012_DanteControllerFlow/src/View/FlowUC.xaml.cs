using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DanteControllerFlow.Container;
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

        private void FlowUC_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            FlowUCVM viewModel = DataContext as FlowUCVM;
            if (viewModel == null)
            {
                return;
            }
            dragMgr.FlowManager = viewModel.FlowManager;
            foreach (DependencyProperty column in _canvasColumns)
            {
                mainCanvas.SetBinding(column, new Binding("FlowManager." + column.Name));
            }
        }
    }
}
