using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using Model.Interfaces;

namespace ModelDialogs.View
{
    /// <summary>
    /// Lists the output references of an output (a logical component) in every audio
    /// configuration of its room, as the output panels and the flow view open it.
    /// </summary>
    public partial class OutputReferencesDlg : Window
    {
        public OutputReferencesDlg(IKernelManager kernelMgr, Kernel kernel, PhysicalRoom room, LogicalComponent logicalComponent)
        {
            InitializeComponent();
            Title = Title + " - " + logicalComponent.Name;
            OutputReferences = room.GetAllSubrooms()
                .SelectMany(subroom => subroom.AudioConfigs.Values)
                .SelectMany(config => config.GetOutputRefPropObjsByOutputLocationID(logicalComponent.LocationID))
                .ToList();
            DataContext = this;
        }

        public List<OutputReferenceProps> OutputReferences { get; private set; }
    }
}
