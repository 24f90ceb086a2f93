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
    public class GatingGroupProps : Common.ModelNotifyChanged
    {
        public delegate void MemberMicChangedDelegate(uint gatingGroupID, uint memberID, bool isAdd);

        public event MemberMicChangedDelegate OnMemberMicChangedEvt;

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

        /// <summary>
        /// The most mics the group keeps open at once (255: all).
        /// </summary>
        public byte MaxMics
        {
            get { return _cGatingGroupProps.MaxMics; }
            set { _cGatingGroupProps.MaxMics = value; RaisePropertyChanged("MaxMics"); }
        }

        /// <summary>
        /// The mic that stays on last: a member's ID, or uint.MaxValue - 1 (off) and uint.MaxValue
        /// (the last one on).
        /// </summary>
        public uint LastMicPriority
        {
            get { return _cGatingGroupProps.LastMic; }
            set { _cGatingGroupProps.LastMic = value; RaisePropertyChanged("LastMicPriority"); }
        }

        public bool FirstMicPriorityEnable
        {
            get { return _cGatingGroupProps.FirstMicPriorityEnable != 0; }
            set { _cGatingGroupProps.FirstMicPriorityEnable = (byte)(value ? 1 : 0); RaisePropertyChanged("FirstMicPriorityEnable"); }
        }

        public bool NOM
        {
            get { return _cGatingGroupProps.NOM; }
            set { _cGatingGroupProps.NOM = value; RaisePropertyChanged("NOM"); }
        }

        public bool DuckerEnable
        {
            get { return _cGatingGroupProps.DuckerChairmanEnable != 0; }
            set { _cGatingGroupProps.DuckerChairmanEnable = (byte)(value ? 1 : 0); RaisePropertyChanged("DuckerEnable"); }
        }

        public decimal DuckerAttenuation
        {
            get { return _cGatingGroupProps.DuckerAttenuation; }
            set { _cGatingGroupProps.DuckerAttenuation = value; RaisePropertyChanged("DuckerAttenuation"); }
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
