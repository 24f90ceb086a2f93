namespace PropertyChannels.Enumerations {
    /// <summary>
    /// Selects how extended properties are shown: none, as an adorner, or in a dialog.
    /// </summary>
    public enum EExtendedPropertiesLayoutType {
        None = 0,
        Adorner = 1,
        Dialog = 2,
        // 113_TNMatrix: the panel the TN matrix shows under its grid (the project's own number)
        ExtendedWithAnimationButton = 11300,
    }
}
