namespace PropertyChannels.Enumerations {
    /// <summary>
    /// Selects how extended properties are shown: none, as an adorner, or in a dialog.
    /// </summary>
    public enum EExtendedPropertiesLayoutType {
        None = 0,
        Adorner = 1,
        Dialog = 2,
        // PCAudioConfigProperties: the layouts its Properties tab opens the panels in, stacked
        // (PropertiesOnly, BasicGraphs) or combined (AudioConfigurations, List) (the project's own
        // numbers)
        PropertiesOnly = 8800,
        BasicGraphs = 8801,
        AudioConfigurations = 8802,
        List = 8803,
        // PCMatrix: the panel its matrix shows under the grid for the selected channel or group
        // (the project's own number)
        EditTemplate = 8900,
        // TNMatrix: the panel the TN matrix shows under its grid (the project's own number)
        ExtendedWithAnimationButton = 11300,
    }
}
