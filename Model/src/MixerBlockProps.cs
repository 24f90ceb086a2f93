using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// The members of one mixer block in a configuration: the channels (and groups) on its input
    /// (left) and output (right) side, in their order. It converts to and from CMixerBlockGroup.
    /// </summary>
    public class MixerBlockProps
    {
        public MixerBlockProps(uint mixerBlockID)
        {
            MixerBlockID = mixerBlockID;
            InputChannels = new List<uint>();
            OutputChannels = new List<uint>();
            InputGroups = new List<uint>();
            OutputGroups = new List<uint>();
        }

        public MixerBlockProps(CMixerBlockGroup cMixerBlockGroup) : this(cMixerBlockGroup.ModelID)
        {
            InputChannels.AddRange(IDs(cMixerBlockGroup.InputChannels));
            OutputChannels.AddRange(IDs(cMixerBlockGroup.OutputChannels));
            InputGroups.AddRange(IDs(cMixerBlockGroup.InputGroups));
            OutputGroups.AddRange(IDs(cMixerBlockGroup.OutputGroups));
        }

        public uint MixerBlockID { get; }

        public List<uint> InputChannels { get; }

        public List<uint> OutputChannels { get; }

        public List<uint> InputGroups { get; }

        public List<uint> OutputGroups { get; }

        public bool IsEmpty()
        {
            return InputChannels.Count == 0 && OutputChannels.Count == 0 && InputGroups.Count == 0 && OutputGroups.Count == 0;
        }

        internal CMixerBlockGroup GetRmrObject()
        {
            return new CMixerBlockGroup
            {
                ID = MixerBlockID,
                ModelID = MixerBlockID,
                InputChannels = CIDs(InputChannels),
                OutputChannels = CIDs(OutputChannels),
                InputGroups = CIDs(InputGroups),
                OutputGroups = CIDs(OutputGroups),
            };
        }

        private static IEnumerable<uint> IDs(CIDList[] ids)
        {
            return (ids ?? new CIDList[0]).Where(id => id != null).Select(id => id.ID);
        }

        private static CIDList[] CIDs(List<uint> ids)
        {
            return ids.Select(id => new CIDList { ID = id }).ToArray();
        }
    }
}
