using System.Windows;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using RmrProtocol_V10;

namespace FlowView.Manager.FVObjectSize
{
    /// <summary>
    /// The sizes of a node's parts (left connector, left content, body, right content, right
    /// connector) and which of them its routable type has. ObjectBoundHelper lays a bound out from
    /// it.
    /// </summary>
    public class ObjectSize
    {
        /// <summary>
        /// The room kept around a node's bound (its MarginBound), where no other node may stand.
        /// </summary>
        public static readonly Size Margin = new Size(10, 10);

        public ObjectSize(ERoutableType routableType)
        {
            RoutableType = routableType;
            HasInputConnector = routableType.IsSupported(VisualComponentType.InputConnector);
            HasLeftContent = routableType.IsSupported(VisualComponentType.LeftContent);
            SupportGatingGroup = routableType.IsSupported(VisualComponentType.GatingGroup);
            SupportMicReference = routableType.IsSupported(VisualComponentType.MicReferenceTag);
            HasRightContent = routableType.IsSupported(VisualComponentType.RightContent);
            HasOutputConnector = routableType.IsSupported(VisualComponentType.OutputConnector);
        }

        public ERoutableType RoutableType { get; }
        public bool HasInputConnector { get; }
        public bool HasLeftContent { get; }
        public bool SupportGatingGroup { get; }
        public bool SupportMicReference { get; }
        public bool HasRightContent { get; }
        public bool HasOutputConnector { get; }

        public Size BodySize { get; set; }
        public Size LeftContentSize { get; set; }
        public Size RightContentSize { get; set; }
        public Size LeftConnectorSize { get; set; }
        public Size RightConnectorSize { get; set; }

        public ObjectSize Clone()
        {
            return (ObjectSize)MemberwiseClone();
        }
    }
}
