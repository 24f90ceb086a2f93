namespace FlowView.InternalModel
{
    /// <summary>
    /// The handler of the canvas children's routed events (their mouse and context-menu events).
    /// </summary>
    public delegate void FVRoutedEventHandler(object sender, FVRoutedEventArgs e);
}
