using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A gating group's settings in one configuration: the group it belongs to, its index and its
    /// member microphones. Membership changes are reported through OnMemberMicChangedEvt. It
    /// converts to and from CGatingGroupProps.
    /// </summary>
    public class GatingGroupProps
    {
        public delegate void MemberMicChangedDelegate(uint gatingGroupID, uint memberID, bool isAdd);

        public event MemberMicChangedDelegate OnMemberMicChangedEvt;

        /// <summary>
        /// 077_HDLModelWrappers: the last-mic priorities that stand for no mic and for the last mic
        /// on (as the flow views read LastMic), and the priority mic indicator's states that the
        /// stack reports in their place.
        /// </summary>
        public const uint LAST_PRI_MIC_OFF = 0xFFFFFFFE;
        public const uint LAST_PRI_MIC_LAST_ON = 0xFFFFFFFF;

        public enum EEnabledDisabled : uint
        {
            edb_PriorityMic1IndicatorOFF = 0,
            edb_PriorityMic1IndicatorON = 1,
        }

        private readonly CGatingGroupProps _cGatingGroupProps;

        public GatingGroupProps(uint gatingGroupID, uint gatingGroupIndex)
        {
            _cGatingGroupProps = new CGatingGroupProps { GatingGroupID = gatingGroupID, ID = gatingGroupIndex };
            MemberMicIDs = new List<uint>();
        }

        public GatingGroupProps(CGatingGroupProps cGatingGroupProps)
        {
            _cGatingGroupProps = new CGatingGroupProps(cGatingGroupProps);
            MemberMicIDs = (cGatingGroupProps.MicIDs ?? new CIDList[0]).Where(id => id != null).Select(id => id.ID).ToList();
        }

        public uint GatingGroupID { get { return _cGatingGroupProps.GatingGroupID; } }

        public uint GatingGroupIndex { get { return _cGatingGroupProps.ID; } }

        public List<uint> MemberMicIDs { get; }

        public CLocationID LocationID
        {
            get { return _cGatingGroupProps.LocationID; }
            set { _cGatingGroupProps.LocationID = value; }
        }

        public void AddMicrophone(uint micID)
        {
            if (!MemberMicIDs.Contains(micID))
            {
                MemberMicIDs.Add(micID);
                OnMemberMicChangedEvt?.Invoke(GatingGroupID, micID, true);
            }
        }

        public void DeleteMicrophoneRef(uint micID)
        {
            if (MemberMicIDs.Remove(micID))
            {
                OnMemberMicChangedEvt?.Invoke(GatingGroupID, micID, false);
            }
        }

        /// <summary>
        /// Applies a value set on the device to the group's settings.
        /// </summary>
        public bool SetValue(CSetValue setValue)
        {
            return _cGatingGroupProps.SetValue(setValue.LocationID, setValue.PropertyID, C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));
        }

        internal CGatingGroupProps GetRmrObject()
        {
            CGatingGroupProps cGatingGroupProps = new CGatingGroupProps(_cGatingGroupProps);
            cGatingGroupProps.MicIDs = MemberMicIDs.Select(id => new CIDList { ID = id }).ToArray();
            return cGatingGroupProps;
        }
    }
}
