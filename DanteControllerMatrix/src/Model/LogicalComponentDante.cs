using DanteController.Common.Controls.DanteTree;
using Model;
using RmrProtocol_V10;
using static Common.Utahsystem;

namespace DanteControllerMatrix.Model
{
    /// <summary>
    /// A Dante channel as a matrix label's routable: the logical component with the tree item it
    /// stands for.
    /// </summary>
    public class LogicalComponentDante : LogicalComponent
    {
        public LogicalComponentDante(DanteTreeModel danteTreeModel, uint id, string name, string secondaryName,
            ELogicalComponentType logicalComponentType, uint physicalComponentID, DeviceInfo.ProductID productID)
            : base(id, name, secondaryName, logicalComponentType, physicalComponentID, productID, 0, 0)
        {
            DanteTreeModel = danteTreeModel;
        }

        public DanteTreeModel DanteTreeModel { get; private set; }

        public string DeviceName
        {
            get { return DanteTreeModel.DeviceName; }
        }
    }
}
