using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Model;
using Model.Interfaces;

namespace EvleRia.View
{
    /// <summary>
    /// Lists the output references of every audio configuration in the kernel, the room context
    /// switcher's output references command.
    /// </summary>
    public partial class GlobalOutputReferenceDlg : Window
    {
        public GlobalOutputReferenceDlg(Kernel kernel)
        {
            InitializeComponent();
            OutputReferences = kernel.GetPhysicalRoomList()
                .SelectMany(room => room.GetAllSubrooms())
                .SelectMany(subroom => subroom.AudioConfigs.Values)
                .SelectMany(config => config.GetAllOutputRefPropObjs())
                .ToList();
            DataContext = this;
        }

        public List<OutputReferenceProps> OutputReferences { get; private set; }

        /// <summary>
        /// Shows the kernel's output references modally over the main window.
        /// </summary>
        public static void ShowGlobalOutputReference(IKernelManager kernelMgr, Kernel kernel)
        {
            new GlobalOutputReferenceDlg(kernel) { Owner = Application.Current.MainWindow }.ShowDialog();
        }
    }
}
