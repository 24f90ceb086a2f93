namespace BrilaTor
{
    /// <summary>
    /// Kinds of live-value batch given with CollectionOfLiveData_Receive; None is 0.
    /// </summary>
    public enum LiveValuesType
    {
        None = 0,
        ChannelPropertiesValues = 1,
        MatrixValues = 2,
        VTableValues = 3,
        DeviceValues = 4,
        DanteNameLabels = 5,
    }
}
