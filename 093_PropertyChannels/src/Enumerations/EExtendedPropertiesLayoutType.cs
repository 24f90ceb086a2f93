namespace PropertyChannels.Enumerations {
    /// <summary>
    /// Selects how extended properties are shown: none, as an adorner, or in a dialog.
    /// </summary>
    public enum EExtendedPropertiesLayoutType {
        None = 0,
        Adorner = 1,
        Dialog = 2,
    }
}
