/*
 * Wraps one CFilter, taken by index from an IHaveWFilters channel, and presents its byte-coded
 * fields as typed properties (enums, bool), clamping and rounding values on the way in. Change
 * events raised by the wrapped CFilter are relayed to this object's own PropertyChanged. When
 * AllowSendingCommands is true, EditMode is MacroRecord or Runtime and a CommandConsumer is set,
 * they also become a filter command packet via SendFilterCommand. The Set*Filter methods write
 * several fields as one batch: they set _blockPropertyChange to suppress the per-field relays and
 * sends, then raise one "FilterType" notification and send at most one command. Dispose detaches
 * the wrapper from the CFilter's event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Common.Attributes;
using Common.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Helper;
using RoomRWrappers.Interfaces;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace RoomRWrappers
{
    /// <summary>
    /// Equality is decided by the filter settings that matter for the current type (see Equals),
    /// not by identity or index.
    /// </summary>
    [DisplayName("Filter")]
    [RmrTypeMap(typeof(CFilter))]
    public class WFilter : INotifyPropertyChanged, IWBaseObj, IDisposable
    {
        /// <summary>
        /// Channel the wrapped CFilter is taken from; it is read only in the constructor.
        /// </summary>
        private IHaveWFilters _dsFilterChannel;
        /// <summary>
        /// Position of the wrapped filter in the channel's Filter collection.
        /// </summary>
        private readonly UInt16 _index;
        /// <summary>
        /// While true, _dsFilter_PropertyChanged returns at once, so neither the relay nor the
        /// command send happens; each method that sets it puts it back to false before it returns.
        /// </summary>
        private bool _blockPropertyChange;     //whether or not to send filter commands when updating the UI with new filter data from RoomR

        /// <summary>
        /// ValidateFrequency applies this range to every type except CDHorn, which uses 500 to 5000
        /// instead; Frequency_Default (1000) lies inside both ranges and is what DefaultFilter
        /// applies.
        /// </summary>
        public const decimal Frequency_Min = 20.000M;
        public const decimal Frequency_Max = 20000M;
        public const decimal Frequency_Default = 1000M;
        public const decimal Frequency_Increment = 0.01M;

        /// <summary>
        /// The FilterGain setter only rounds to the protocol increment, so these bounds are not
        /// applied to values written through this class.
        /// </summary>
        public const decimal FilterGain_Max = 16M;
        public const decimal FilterGain_Min = -16M;
        public const decimal NotchGain = -15M;
        public const decimal Gain_Default = 0.0M;
        public const decimal Gain_Increment = 0.01M;

        /// <summary>
        /// Bandwidth_Default is used by the PEQ and Notch defaults; the Bandwidth setter passes
        /// values through with no clamping or rounding.
        /// </summary>
        public const decimal Bandwidth_Max = 5M;
        public const decimal Bandwidth_Min = .05M;
        public const decimal Bandwidth_Default = .33M;
        public const decimal Bandwidth_Increment = 0.001M;

        public const decimal Q_Max = 28.85M;
        public const decimal Q_Min = .1825M;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Binds to the CFilter at the given index and subscribes to its change events, so the
        /// channel's Filter collection must already hold an entry at that index.
        /// </summary>
        public WFilter(IHaveWFilters dsFilterChannel, UInt16 index)
        {
            _dsFilterChannel = dsFilterChannel;
            _index = index;
            DsFilter = _dsFilterChannel.Filter[index];
            DsFilter.PropertyChanged += _dsFilter_PropertyChanged;
        }

        /// <summary>
        /// The CFilter's event holds a reference to this wrapper, so a wrapper that is not disposed
        /// keeps receiving and relaying that filter's changes.
        /// </summary>
        public void Dispose()
        {
            DsFilter.PropertyChanged -= _dsFilter_PropertyChanged;
        }

        /// <summary>
        /// Relays each change of the CFilter under the same property name, then, for the fields
        /// that make up a filter command, sends the whole current filter, so a single field change
        /// resends every field for that filter type.
        /// </summary>
        private void _dsFilter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_blockPropertyChange)
                return;

            // Listeners are notified whatever the send conditions below are.
            RaisePropertyChanged(e.PropertyName);

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null)
                    { 
                        // Any property name not listed is relayed but sends nothing.
                        switch (e.PropertyName)
                        {
                            case "FilterType":
                            case "Frequency":
                            case "FilterGain":
                            case "FilterSlope":
                            case "FilterSubType":
                            case "Bandwidth":
                            case "Enable":
                            case "Filter":
                                SendFilterCommand();
                                break;
                        }
                    }
                }
            }
        }

        [DisplayType(typeof(EFilterType))]
        [DisplayName("FilterType")]

        public EFilterType FilterType
        {
            // The stored byte is cast straight to EFilterType with no range check.
            get { return (EFilterType)DsFilter.FilterType; }
            set
            {
                // Comparing the byte value makes assigning the current type a no-op that writes
                // and raises nothing, so the Set*Filter methods can assign it again freely.
                if (DsFilter.FilterType != (byte)value)
                {
                    DsFilter.FilterType = (byte)value;
                    // This raise bypasses _blockPropertyChange, so listeners get an all-properties
                    // notification even inside the batched Set*Filter methods.
                    RaisePropertyChanged(string.Empty);     //this will cause all controls to update themselves so the UI looks proper
                }
            }
        }

        [DisplayType(typeof(EBoolean))]
        [DisplayName("Enable")]
        [UtahCmdLangAttribute(UtahCmdLangControl.Toggle)]
        public bool Enable
        {
            // Only 0x01 reads as true; any other stored byte reads as false.
            get { return DsFilter.Enable == 0x01; }
            set { DsFilter.Enable = (value ? (byte)0x01 : (byte)0x00); }
        }

        public decimal Frequency
        {
            get { return DsFilter.Frequency; }
            // The clamp depends on the current FilterType, so when both change the type must be
            // set first: on a CDHorn filter 100 becomes 500, while on a LowPass it stays 100.
            set { DsFilter.Frequency = ValidateFrequency(value); }
        }

        private decimal ValidateFrequency(decimal value)
        {
            // A value out of range comes back as the bound itself with no rounding; a value in
            // range is rounded to CFilter.Frequency_Increment from the protocol library.
            var filterType = FilterType;
            switch (filterType)
            {
                // Horn filters are held to 500 to 5000, e.g. 6000 gives 5000 and 200 gives 500.
                case EFilterType.CDHorn:
                    if (value < 500M)
                        return 500M;
                    if (value > 5000M)
                        return 5000M;
                    return CommonHelpers.RoundDecimalToIncrement(value, RmrProtocol_V10.CFilter.Frequency_Increment);
                // Every other type, None included, uses 20 to 20000, e.g. 25000 gives 20000 and 10
                // gives 20.
                default:
                    if (value > Frequency_Max)
                        return Frequency_Max;
                    if (value < Frequency_Min)
                        return Frequency_Min;
                    return CommonHelpers.RoundDecimalToIncrement(value, RmrProtocol_V10.CFilter.Frequency_Increment);
            }
        }

        public decimal FilterGain
        {
            get { return DsFilter.FilterGain; }
            set { DsFilter.FilterGain = CommonHelpers.RoundDecimalToIncrement(value, RmrProtocol_V10.CFilter.FilterGain_Increment); }
        }

        public decimal Bandwidth
        {
            get { return DsFilter.Bandwidth; }
            set { DsFilter.Bandwidth = value; }
        }

        public ENode_Slope FilterSlope
        {
            get { return (ENode_Slope)DsFilter.FilterSlope; }
            // The slope is checked against the current type, which is why SetCrossoverFilter
            // assigns FilterType before FilterSlope.
            set { DsFilter.FilterSlope =  (byte)ValidateFilterSlope(value); }
        }

        private ENode_Slope ValidateFilterSlope(ENode_Slope value)
        {
            var filterType = FilterType;
            switch (filterType)
            {
                // For Linkwitz-Riley a requested dB18 is replaced by dB12; every other slope, and
                // every slope on any other type, passes unchanged.
                case EFilterType.LinkwitzRileyCrossover:
                    if (value == ENode_Slope.dB18)
                        return ENode_Slope.dB12;
                    break;
            }
            return value;
        }

        public EHighOrLowPassType FilterSubType
        {
            get { return (EHighOrLowPassType)DsFilter.FilterSubType; }
            set { DsFilter.FilterSubType = (byte) value; }
        }

        public uint ID
        {
            get { return DsFilter.ID; } 
            set { DsFilter.ID = value; }

        }

        public CLocationID LocationID
        {
            get { return DsFilter.LocationID; } 
            set { DsFilter.LocationID = value; }

        }

        public string GroupName { get; set; }
        public uint GroupID { get; set; }
        /// <summary>
        /// Commands go out only when CommandConsumer is set, EditMode is MacroRecord or Runtime and
        /// AllowSendingCommands is true; this class reads these settings but never assigns them.
        /// </summary>
        public ICommandConsumer CommandConsumer { get; set; }
        public EEditMode EditMode { get; set; }
        public bool CanEditRuntime { get; set; }

        public CFilter DsFilter { get; }

        public bool AllowSendingCommands { get; set; }

        #region IBase Interface Items
        public RmrProtocol_V10.C1Packet.SPayload Payload
        {
            get
            {
                // GetPayloadData fills the struct through its out parameter, so the instance
                // created here is replaced.
                RmrProtocol_V10.C1Packet.SPayload payload = new RmrProtocol_V10.C1Packet.SPayload();
                DsFilter.GetPayloadData(out payload);
                return payload;
            }

            set
            {
                // Passes true as the third argument, whereas the public SetPayloadData method
                // passes false.
                DsFilter.SetPayloadData(value, false, true);
            } 
        }

        public RmrProtocol_V10.Constants.EDataType DataType
        {
            get { return RmrProtocol_V10.Constants.EDataType.Filter; }
        }

        public string Name
        {
            // Name is always empty, and the setter discards what it is given.
            get { return string.Empty; }
            set { }
        }
        #endregion

        /// <summary>
        /// Two wrappers are equal when their FilterType matches and the fields that type uses
        /// match; other fields are ignored, e.g. two enabled LowPass filters at 1000 are equal even
        /// with different gains. ID, LocationID and group data are never compared.
        /// </summary>
        public override bool Equals(object? obj)
        {
            WFilter filter;
            if ((filter = obj as WFilter) == null)
                return false;

            if (FilterType == filter.FilterType)
            {
                switch (FilterType)
                {
                    case EFilterType.AllPass:
                    case EFilterType.LowPass:
                    case EFilterType.HighPass:
                    case EFilterType.CDHorn:
                        if (Frequency == filter.Frequency)
                            if (Enable == filter.Enable)
                                return true;
                        break;
                    case EFilterType.BesselCrossover:
                    case EFilterType.ButterworthCrossover:
                    case EFilterType.LinkwitzRileyCrossover:
                        if (Frequency == filter.Frequency)
                            if (FilterSlope == filter.FilterSlope)
                                if (FilterSubType == filter.FilterSubType)
                                    if (Enable == filter.Enable)
                                        return true;
                        break;
                    case EFilterType.LowShelving:
                    case EFilterType.HighShelving:
                        if (Frequency == filter.Frequency)
                            if (FilterGain == filter.FilterGain)
                                if (Enable == filter.Enable)
                                    return true;
                        break;
                    case EFilterType.PEQ:
                    case EFilterType.Notch:
                        if (Frequency == filter.Frequency)
                            if (FilterGain == filter.FilterGain)
                                if (Bandwidth == filter.Bandwidth)
                                    if (Enable == filter.Enable)
                                        return true;
                        break;
                    // Two None filters are always equal, whatever their Enable or other fields
                    // hold.
                    case EFilterType.None:
                        return true;
                    // Types not listed compare as unequal, even against an identical filter.
                    default:
                        break;
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        //methods to allow for updates from UI without sending a command

        public void SetCrossoverFilter(EFilterType filterType, decimal frequency, ENode_Slope filterSlope, 
            EHighOrLowPassType filterSubType, bool enable, bool blockSend = false)
        {
            // Suppresses the relay so the five assignments do not each trigger a send; one
            // notification and at most one command follow once the block is lifted.
            _blockPropertyChange = true;

            // Type goes first so ValidateFrequency and ValidateFilterSlope check against the new
            // type.
            FilterType = filterType;
            Frequency = frequency;
            FilterSlope = filterSlope;
            FilterSubType = filterSubType;
            Enable = enable;

            _blockPropertyChange = false;

            // One explicit notification stands in for the suppressed per-field relays.
            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    // With blockSend true the change stays local: the CFilter is updated and
                    // listeners notified, but no packet is sent.
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        SendFilterCommand();
                    }
                }
            }
        }

        public void SetHornFilter(decimal frequency, bool enable, bool blockSend = false)
        {
            // Same batch pattern as SetCrossoverFilter; the type is set to CDHorn before
            // Frequency, so the 500 to 5000 clamp applies.
            _blockPropertyChange = true;

            FilterType = EFilterType.CDHorn;
            Frequency = frequency;

            Enable = enable;

            _blockPropertyChange = false;

            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        SendFilterCommand();
                    }
                }
            }
        }

        public void SetNotchFilter(decimal frequency, decimal bandwidth, bool enable, bool blockSend = false)
        {
            // Only frequency, bandwidth and enable are written; FilterGain keeps whatever value
            // the CFilter already held.
            _blockPropertyChange = true;

            FilterType = EFilterType.Notch;
            Frequency = frequency;
            Bandwidth = bandwidth;

            Enable = enable;

            _blockPropertyChange = false;

            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        SendFilterCommand();
                    }
                }
            }
        }

        public void SetPassFilter(EFilterType filterType, decimal frequency, bool enable, bool blockSend = false)
        {
            _blockPropertyChange = true;

            // filterType is written as given; SendFilterCommand picks the packet from it, so a
            // pass command goes out only for AllPass, LowPass or HighPass.
            FilterType = filterType;
            Frequency = frequency;

            Enable = enable;

            _blockPropertyChange = false;

            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        SendFilterCommand();
                    }
                }
            }
        }

        public void SetPeqFilter(decimal frequency, decimal gain, decimal bandwidth, bool enable, bool blockSend = false)
        {
            // Each PEQ field passes through its own setter's clamping or rounding before the
            // single send.
            _blockPropertyChange = true;

            FilterType = EFilterType.PEQ;
            Frequency = frequency;
            FilterGain = gain;
            Bandwidth = bandwidth;

            Enable = enable;

            _blockPropertyChange = false;

            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        SendFilterCommand();
                    }
                }
            }
        }

        /// <summary>
        /// Send a command based upon our type
        /// </summary>
        public void SendFilterCommand()
        {
            // CommandConsumer is used without a null check, so callers must test it first, as the
            // methods here do. Each packet carries LocationID, GroupID and GroupName plus the
            // fields for the current type, with Enable encoded as 0x01 or 0x00.
            switch (FilterType)
            {
                case EFilterType.AllPass:
                case EFilterType.LowPass:
                case EFilterType.HighPass:
                    CPassFilterCmd passFilterCmd = new CPassFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Type = (UInt32)FilterType,
                        Frequency = Frequency,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(passFilterCmd.GetPacketData());
                    break;

                case EFilterType.LowShelving:
                case EFilterType.HighShelving:
                    CShelvingFilterCmd shelvingFilterCmd = new CShelvingFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Type = (UInt32)FilterType,
                        Frequency = Frequency,
                        FilterGain = FilterGain,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(shelvingFilterCmd.GetPacketData());
                    break;

                // The PEQ, Notch and CDHorn commands are given no Type value here.
                case EFilterType.PEQ:
                    CPeqFilterCmd peqFilterCmd = new CPeqFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Frequency = Frequency,
                        FilterGain = FilterGain,
                        Bandwidth = Bandwidth,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(peqFilterCmd.GetPacketData());
                    break;

                case EFilterType.Notch:
                    CNotchFilterCmd notchFilterCmd = new CNotchFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Frequency = Frequency,
                        Bandwidth = Bandwidth,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(notchFilterCmd.GetPacketData());
                    break;

                case EFilterType.CDHorn:
                    CHornFilterCmd hornFilterCmd = new CHornFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Frequency = Frequency,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(hornFilterCmd.GetPacketData());
                    break;

                case EFilterType.BesselCrossover:
                case EFilterType.ButterworthCrossover:
                case EFilterType.LinkwitzRileyCrossover:
                    // Slope is the numeric value of the ENode_Slope converted to decimal, and
                    // FilterSubType is its byte value.
                    CCrossoverFilterCmd crossoverFilterCmd = new CCrossoverFilterCmd()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName,
                        Type = (UInt32)FilterType,
                        Frequency = Frequency,
                        Slope = (decimal)FilterSlope,
                        FilterSubType = (byte)FilterSubType,
                        Enable = Enable ? (byte)0x01 : (byte)0x00
                    };

                    CommandConsumer.SendCommand(crossoverFilterCmd.GetPacketData());
                    break;
                // A None filter is sent as a clear command that carries only the location and
                // group.
                case EFilterType.None:
                    CClearFilter clearFilter = new CClearFilter()
                    {
                        LocationID = LocationID,
                        GroupID = GroupID,
                        GroupName = GroupName
                    };
                    CommandConsumer.SendCommand(clearFilter.GetPacketData());
                    break; 
                // Any other type sends nothing.
                default:
                    break;
            }
        }



        public void SetShelvingFilter(EFilterType filterType, decimal frequency, decimal gain, bool enable, bool blockSend = false)
        {
            _blockPropertyChange = true;

            FilterType = filterType;
            Frequency = frequency;
            FilterGain = gain;

            Enable = enable;

            _blockPropertyChange = false;

            RaisePropertyChanged("FilterType");

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        // The shelving packet is built here directly rather than through
                        // SendFilterCommand, so it is sent with the given filterType even when
                        // that is not a shelving type.
                        CShelvingFilterCmd shelvingFilterCmd = new CShelvingFilterCmd()
                        {
                            LocationID = LocationID,
                            GroupID = GroupID,
                            GroupName = GroupName,
                            Type = (UInt32)FilterType,
                            Frequency = Frequency,
                            FilterGain = FilterGain,
                            Enable = Enable ? (byte)0x01 : (byte)0x00
                        };

                        CommandConsumer.SendCommand(shelvingFilterCmd.GetPacketData());
                    }
                }
            }
        }

        public void SetNoneFilter(bool blockSend = false)
        {
            // Unlike the other Set*Filter methods, the relay stays on when blockSend is false, so
            // changes raised by the CFilter reach listeners and the send rules of
            // _dsFilter_PropertyChanged. No "FilterType" notification is raised here beyond the
            // setter's all-properties event.
            _blockPropertyChange = blockSend;

            FilterType = EFilterType.None;

            _blockPropertyChange = false;

            if (AllowSendingCommands)
            {
                if (EditMode == EEditMode.MacroRecord || EditMode == EEditMode.Runtime)
                {
                    if (CommandConsumer is not null && blockSend == false)
                    {
                        CClearFilter clearFilterCmd = new CClearFilter()
                        {
                            LocationID = LocationID,
                            GroupID = GroupID,
                            GroupName = GroupName
                        };

                        CommandConsumer.SendCommand(clearFilterCmd.GetPacketData());
                    }
                }
            }
        }

        public void SetEnable(bool enable, bool blockSend = false)
        {
            // With blockSend false the change takes the normal relay path, so any command comes
            // from _dsFilter_PropertyChanged, not from this method; with true the change raises no
            // notification and sends nothing.
            _blockPropertyChange = blockSend;

            Enable = enable;

            _blockPropertyChange = false;
        }

        public void DefaultFilter(EFilterType filterType, bool blockSend = false)
        {
            // Resets the filter to the defaults for filterType, enabled: 1000 frequency, 0 gain,
            // 0.33 bandwidth, and for crossovers a dB12 slope with LowPass sub-type. The type is
            // first written with the relay blocked, and the Set*Filter call below writes it again,
            // which does nothing because the value is unchanged.
            _blockPropertyChange = true;

            FilterType = filterType;

            _blockPropertyChange = false;

            // For None, or any type not listed, only the type changes and no command is sent.
            switch (filterType)
            {
                case EFilterType.AllPass:
                case EFilterType.LowPass:
                case EFilterType.HighPass:
                    SetPassFilter(filterType, WFilter.Frequency_Default, true, blockSend);
                    break;
                case EFilterType.LowShelving:
                case EFilterType.HighShelving:
                    SetShelvingFilter(filterType, WFilter.Frequency_Default, WFilter.Gain_Default, true, blockSend);
                    break;
                case EFilterType.PEQ:
                    SetPeqFilter(WFilter.Frequency_Default, WFilter.Gain_Default, WFilter.Bandwidth_Default, true, blockSend);
                    break;
                case EFilterType.Notch:
                    SetNotchFilter(WFilter.Frequency_Default, WFilter.Bandwidth_Default, true, blockSend);
                    break;
                case EFilterType.CDHorn:
                    SetHornFilter(WFilter.Frequency_Default, true, blockSend);
                    break;
                case EFilterType.BesselCrossover:
                case EFilterType.ButterworthCrossover:
                case EFilterType.LinkwitzRileyCrossover:
                    SetCrossoverFilter(filterType, WFilter.Frequency_Default, ENode_Slope.dB12, EHighOrLowPassType.LowPass, true, blockSend);
                    break;
            }

            // Raised again after the Set*Filter call's own notification, so types that call no
            // Set*Filter still notify.
            RaisePropertyChanged("FilterType");
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// An empty name tells listeners that every property changed, which the FilterType setter
        /// relies on.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged is not null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        public bool SetPayloadData(RmrProtocol_V10.C1Packet.SPayload payload, bool isCopy = false)
        {
            // Returns whatever CFilter.SetPayloadData reports; isCopy is forwarded, and the third
            // argument is false here but true in the Payload setter.
            return DsFilter.SetPayloadData(payload, isCopy, false);
        }

        /// <summary>
        /// Resets the current type's fields to their defaults with the filter disabled. Because
        /// blockSend is false, it sends the result when the send conditions hold. For None it
        /// changes nothing.
        /// </summary>
        private void DefaultFilter()
        {
            switch (FilterType)
            {
                case EFilterType.AllPass:
                case EFilterType.LowPass:
                case EFilterType.HighPass:
                    SetPassFilter(FilterType,WFilter.Frequency_Default, false, false);
                    break;
                case EFilterType.LowShelving:
                case EFilterType.HighShelving:
                    SetShelvingFilter(FilterType, WFilter.Frequency_Default, WFilter.Gain_Default, false, false);
                    break;
                case EFilterType.PEQ:
                    SetPeqFilter(WFilter.Frequency_Default, WFilter.Gain_Default, WFilter.Bandwidth_Default, false, false);
                    break;
                case EFilterType.Notch:
                    SetNotchFilter(WFilter.Frequency_Default, WFilter.Bandwidth_Default, false, false);
                    break;
                case EFilterType.CDHorn:
                    SetHornFilter(WFilter.Frequency_Default, false, false);
                    break;
                case EFilterType.BesselCrossover:
                case EFilterType.ButterworthCrossover:
                case EFilterType.LinkwitzRileyCrossover:
                    SetCrossoverFilter(FilterType, WFilter.Frequency_Default, ENode_Slope.dB12, EHighOrLowPassType.LowPass, false, false);
                    break;
            }
        }

    }
}
