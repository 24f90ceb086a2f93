namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// The problems the load dialog finds when a preset's device is applied to a device.
    /// </summary>
    public enum PresetIssueType
    {
        DUPLICATED,
        DUPLICATED_DEFAULT_NAME,
        VARIABILITY_OF_RESERVATION,
        VARIABILITY_OF_SMAPLERATE_AND_ENCODING,
        VARIABILITY_OF_PULLUP,
        NO_SUPPORT_STATIC_IP,
        TOO_MANY_INTERFACE,
        TOO_MANY_TX,
        TOO_MANY_RX,
        TOO_MANY_FLOWS,
        SUBSCRIPTION_CONFLICT
    }
}
