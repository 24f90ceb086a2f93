namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// Whether a clock or device setting is active, enabled or not supported.
    /// </summary>
    public enum ActiveEnum
    {
        Inactive,
        Active,
        InActive,
        Enabled,
        Disabled,
        ENABLE,
        DISABLE,
        Unsupported
    }
}
