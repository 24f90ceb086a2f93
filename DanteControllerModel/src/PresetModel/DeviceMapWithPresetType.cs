namespace DanteController.Model.PresetModel
{
    /// <summary>
    /// How a device on the network matches the preset's device it is mapped to.
    /// </summary>
    public enum DeviceMapWithPresetType
    {
        DONOT_MATCH,
        MATCHED,
        WARNING,
        SEMI_ERROR,
        ERROR
    }
}
