using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A gating group's settings in one configuration: the group it belongs to, its index and its
    /// member microphones and the settings the gating-group editor sets. Membership changes are
    /// reported through OnMemberMicChangedEvt, a setting's change through PropertyChanged. It
    /// converts to and from CGatingGroupProps.
    /// </summary>
    public class GatingGroupProps : INotifyPropertyChanged
    {
        public delegate void MemberMicChangedDelegate(uint gatingGroupID, uint memberID, bool isAdd);

        public event MemberMicChangedDelegate OnMemberMicChangedEvt;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// HDLModelWrappers: the last-mic priorities that stand for no mic and for the last mic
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
            _cGatingGroupProps.PropertyChanged += CGatingGroupProps_PropertyChanged;
            MemberMicIDs = new List<uint>();
        }

        public GatingGroupProps(CGatingGroupProps cGatingGroupProps)
        {
            _cGatingGroupProps = new CGatingGroupProps(cGatingGroupProps);
            _cGatingGroupProps.PropertyChanged += CGatingGroupProps_PropertyChanged;
            MemberMicIDs = (cGatingGroupProps.MicIDs ?? new CIDList[0]).Where(id => id != null).Select(id => id.ID).ToList();
        }

        /// <summary>
        /// A copy with its own settings and member list.
        /// </summary>
        public GatingGroupProps(GatingGroupProps other) : this(other.GetRmrObject())
        {
        }

        public uint GatingGroupID { get { return _cGatingGroupProps.GatingGroupID; } }

        public uint GatingGroupIndex { get { return _cGatingGroupProps.ID; } }

        public List<uint> MemberMicIDs { get; }

        public bool FirstMicPriorityEnable
        {
            get { return _cGatingGroupProps.FirstMicPriorityEnable != 0; }
            set { _cGatingGroupProps.FirstMicPriorityEnable = (byte)(value ? 1 : 0); }
        }

        public bool NOM
        {
            get { return _cGatingGroupProps.NOM; }
            set { _cGatingGroupProps.NOM = value; }
        }

        /// <summary>
        /// The ID of the logical microphone that keeps priority, LAST_PRI_MIC_OFF or
        /// LAST_PRI_MIC_LAST_ON.
        /// </summary>
        public uint LastMicPriority
        {
            get { return _cGatingGroupProps.LastMic; }
            set { _cGatingGroupProps.LastMic = value; }
        }

        public byte MaxMics
        {
            get { return _cGatingGroupProps.MaxMics; }
            set { _cGatingGroupProps.MaxMics = value; }
        }

        public bool DuckerEnable
        {
            get { return _cGatingGroupProps.DuckerChairmanEnable != 0; }
            set { _cGatingGroupProps.DuckerChairmanEnable = (byte)(value ? 1 : 0); }
        }

        public decimal DuckerAttenuation
        {
            get { return _cGatingGroupProps.DuckerAttenuation; }
            set { _cGatingGroupProps.DuckerAttenuation = value; }
        }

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

        /// <summary>
        /// A setting's change, set here or on the device, is reported under this class's name for it.
        /// </summary>
        private void CGatingGroupProps_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName == "LastMic" ? "LastMicPriority" : e.PropertyName));
        }

        public CGatingGroupProps GetRmrObject()
        {
            CGatingGroupProps cGatingGroupProps = new CGatingGroupProps(_cGatingGroupProps);
            cGatingGroupProps.MicIDs = MemberMicIDs.Select(id => new CIDList { ID = id }).ToArray();
            return cGatingGroupProps;
        }
    }
}
