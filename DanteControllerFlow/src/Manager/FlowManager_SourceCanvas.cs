/*
 * Returns the source canvas collection for a flow type and routable type by passing both to
 * _sourceCanvasHandling. When the caller omits the routable type, RoutableType.ALL is used.
 */
using DanteControllerFlow.ChannelViewModel;
using System.Windows;
using WVM = DanteControllerFlow.ViewModel;
using RDModel = DanteController.Model;
using static Common.Utahsystem;
using DanteControllerFlow.Enumerations;
using DanteController.Common.Utilities;
using BelveZa.ObjectModel;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        public FlowObservableCollection<IFlowItemVM> GetSourceCanvas(FlowTypes flowType, RoutableType routableType = RoutableType.ALL)
        {
            return _sourceCanvasHandling.GetSourceCanvas(flowType, routableType);
        }
    }
}
