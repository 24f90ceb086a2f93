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
        // EPADeviceHandler and GRHandler: the batches a live-values request and a
        // connection bring, and their names for the kinds above
        Requested = 6,
        Connection = 7,
        RoomR = Requested,
        Unknown = None,
        Endpoint = ChannelPropertiesValues,
        Matrix = MatrixValues,
        Vboxtable = VTableValues,
        Boxlv = DeviceValues,
        DanteLabels = DanteNameLabels,
        // TNCommMgr: its name for the Dante name labels
        DanteDiscovery = DanteNameLabels,
    }
}
