namespace ModelDialogs.LocalModel
{
    /// <summary>
    /// Reference data pairing a device identifier with a name.
    /// </summary>
    public class CTSpeakerStandardReferences
    {

        /// <summary>
        /// Identifier of the referenced device
        /// </summary>
        public uint IDofDevice { get; set; }

        /// <summary>
        /// Display name shown when listing and picking this speaker reference; paired with
        /// IDofDevice above.
        /// </summary>
        public string Name { get; set; }




    }
}
