namespace DanteControllerFlow.Enumerations
{
    /// <summary>
    /// Route creation is split between selecting an area and dragging from an input or output
    /// connector.
    /// </summary>
    public enum MouseHandlingMode
    {
        None,               // Neither Click nor Drag
        SelectionArea,      // Drag on empty area
        CreatingRoute,      // 创建联合端子路由连接(框选方式)
        CreatingRouteFromInConnector,//从输入连接器拖出单端子路由
        CreatingRouteFromOutConnector,//从输出连接器拖出单端子路由
        MoveChannels,       // Drag on Object
        ContextMenuItem,    // Selecting a Context menu item
        Panning,            // Panning the canvas
        ZoomingByRect,      // Zooming the canvas
        ChannelSelecting,   // Pressing on a channel, before it is dragged

        EditAnnotation
    }
}
