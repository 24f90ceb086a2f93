namespace BelveZa.Enumerations
{
    /// <summary>
    /// The Description attributes carry the display text for each sort order, so renaming a member
    /// leaves its shown text unchanged.
    /// </summary>
    public enum SortTypes
    {
        [System.ComponentModel.Description("Order by Name")]
        SName,
        [System.ComponentModel.Description("Order by Id")]
        SId,
        [System.ComponentModel.Description("Order by Device Type")]
        SDeviceType

    };
}
