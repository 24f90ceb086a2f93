namespace TNMatrix.Interfaces
{
    /// <summary>
    /// The view model of the attenuation dialog (SetAttenuation2Dlg): the crosspoint's attenuation
    /// and mute, which the dialog binds and which go on to the crosspoint manager.
    /// </summary>
    public interface ISetAttenuation
    {
        float Attenuation { get; set; }

        bool IsMute { get; set; }
    }
}
