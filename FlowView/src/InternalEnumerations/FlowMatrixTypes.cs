namespace FlowView.InternalEnumerations
{
    /// <summary>
    /// Which way a group route's flow ID reads: External from the channel to the group,
    /// ExternalReverse from the group to the channel.
    /// </summary>
    public enum FlowMatrixTypes
    {
        External,
        ExternalReverse
    }
}
