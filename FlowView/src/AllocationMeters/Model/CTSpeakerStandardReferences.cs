/*
 * Pairs an unsigned device identifier with a name; both properties are freely settable.
 */
namespace FlowView.AllocationMeters.Model
{
    public class CTSpeakerStandardReferences
    {
        public uint IDofDevice { get; set; }

        public string Name { get; set; }
    }
}
