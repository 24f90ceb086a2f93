using DanteControllerFlow.ChannelViewModel;
using System.Windows;
using WVM = DanteControllerFlow.ViewModel;
using RDModel = DanteController.Model;
using DanteController.Model.ObjectModel;
using DanteController.Model.PhysicalDevice;
using Common.Utahsystem;
using DanteController.Model.OCamelotManager;
using DanteControllerFlow.Enumerations;
using DanteController.Common.Utilities;
using DanteController.Model.Resources;
using SnakeLoadingFramework.Interface;
using DanteControllerFlow.ObjectModel;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Returns the source canvas items for a flow type, optionally narrowed to one routable
        /// type; all filtering is left to the source canvas handling object.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, RoutableType routableType = RoutableType.ALL)
        {
            return _sourceCanvasHandling.GetSourceCanvas(flowType, routableType);
        }
    }
}
