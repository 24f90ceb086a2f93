namespace Model
{
    /// <summary>
    /// One side's entry of a mixer block handed to a mini matrix: a channel, a group or a group's
    /// member, on the block's input or output side.
    /// </summary>
    public class MixBlockEntry
    {
        public enum InOutEnum { Input, Output }

        public enum MixBlockType { Channel, GROUP, Member }

        public MixBlockEntry(InOutEnum inOut, MixBlockType mixerBlockType, uint id)
        {
            InOut = inOut;
            MixerBlockType = mixerBlockType;
            ID = id;
        }

        public InOutEnum InOut { get; }

        public MixBlockType MixerBlockType { get; }

        public uint ID { get; }
    }
}
