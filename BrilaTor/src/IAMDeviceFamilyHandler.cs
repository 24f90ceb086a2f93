namespace BrilaTor
{
    /// <summary>
    /// A device family's handler, as the communication managers create it: a data tunnel that
    /// connects with discovery data and converts, and that sends live values in collections,
    /// requests external name spaces, serializes translations and reports progress.
    /// </summary>
    public interface IAMDeviceFamilyHandler : IDataTunnelDiscoveredDataExtention, ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IProgressProvider
    {
    }
}
