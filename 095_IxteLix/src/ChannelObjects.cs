using System;

namespace IxteLix
{
    /// <summary>
    /// Version-3 input channel: a CChannel with the members of IInput.
    /// </summary>
    public class CInput : CChannel, IInput
    {
        private readonly CDeclaredProperties _Input = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.Child<CAutomaticGainControl>("AGC");
            return declared;
        }

        public CInput()
        {
            _Input.Changed = OnPropertyChanged;
        }

        public CInput(CInput input) : this()
        {
            SetValues(input);
        }

        public CAutomaticGainControl AGC
        {
            get { return _Input.Get<CAutomaticGainControl>("AGC"); }
            set { _Input.Set("AGC", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _Input.SetDefaultValues();
        }

        public void SetValues(CInput input)
        {
            base.SetValues(input);
            _Input.SetValues(input._Input);
        }

        public override bool Equals(object other)
        {
            return other is CInput && base.Equals(other) && _Input.Equals(((CInput)other)._Input);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _Input.IsValid();
        }

        /// <summary>
        /// Type 12: the CChannel payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _Input.GetPayloadData(out payload, (UInt16)Constants.EDataType.Input, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _Input.SetPayloadData(payload, (UInt16)Constants.EDataType.Input, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 2);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _Input.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _Input.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _Input.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 output channel: a CChannel with the members of IOutput.
    /// </summary>
    public class COutput : CChannel, IOutput
    {
        private readonly CDeclaredProperties _Output = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.Property<Byte>("NumberOpenMicsEnable", 0x00010F01, 0);
            return declared;
        }

        public COutput()
        {
            _Output.Changed = OnPropertyChanged;
        }

        public COutput(COutput output) : this()
        {
            SetValues(output);
        }

        public Byte NumberOpenMicsEnable
        {
            get { return _Output.Get<Byte>("NumberOpenMicsEnable"); }
            set { _Output.Set("NumberOpenMicsEnable", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _Output.SetDefaultValues();
        }

        public void SetValues(COutput output)
        {
            base.SetValues(output);
            _Output.SetValues(output._Output);
        }

        public override bool Equals(object other)
        {
            return other is COutput && base.Equals(other) && _Output.Equals(((COutput)other)._Output);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _Output.IsValid();
        }

        /// <summary>
        /// Type 15: the CChannel payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _Output.GetPayloadData(out payload, (UInt16)Constants.EDataType.Output, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _Output.SetPayloadData(payload, (UInt16)Constants.EDataType.Output, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 5);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _Output.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _Output.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _Output.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 fader: a CChannel with the members of IFader.
    /// </summary>
    public class CFader : CChannel, IFader
    {
        private readonly CDeclaredProperties _Fader = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();

            return declared;
        }

        public CFader()
        {
            _Fader.Changed = OnPropertyChanged;
        }

        public CFader(CFader fader) : this()
        {
            SetValues(fader);
        }


        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _Fader.SetDefaultValues();
        }

        public void SetValues(CFader fader)
        {
            base.SetValues(fader);
            _Fader.SetValues(fader._Fader);
        }

        public override bool Equals(object other)
        {
            return other is CFader && base.Equals(other) && _Fader.Equals(((CFader)other)._Fader);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _Fader.IsValid();
        }

        /// <summary>
        /// Type 23: the CChannel payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _Fader.GetPayloadData(out payload, (UInt16)Constants.EDataType.Fader, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _Fader.SetPayloadData(payload, (UInt16)Constants.EDataType.Fader, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 13);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _Fader.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _Fader.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _Fader.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 submix: a CChannel with the members of ISubmix.
    /// </summary>
    public class CSubmix : CChannel, ISubmix
    {
        private readonly CDeclaredProperties _Submix = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.ChildArray<CFilter>("Filter");
            declared.Child<CCompressor>("CompressorObject");
            declared.Child<CDelay>("DelayObject");
            return declared;
        }

        public CSubmix()
        {
            _Submix.Changed = OnPropertyChanged;
        }

        public CSubmix(CSubmix submix) : this()
        {
            SetValues(submix);
        }

        public CFilter[] Filter
        {
            get { return _Submix.Get<CFilter[]>("Filter"); }
            set { _Submix.Set("Filter", value); }
        }

        public CCompressor CompressorObject
        {
            get { return _Submix.Get<CCompressor>("CompressorObject"); }
            set { _Submix.Set("CompressorObject", value); }
        }

        public CDelay DelayObject
        {
            get { return _Submix.Get<CDelay>("DelayObject"); }
            set { _Submix.Set("DelayObject", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _Submix.SetDefaultValues();
        }

        public void SetValues(CSubmix submix)
        {
            base.SetValues(submix);
            _Submix.SetValues(submix._Submix);
        }

        public override bool Equals(object other)
        {
            return other is CSubmix && base.Equals(other) && _Submix.Equals(((CSubmix)other)._Submix);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _Submix.IsValid();
        }

        /// <summary>
        /// Type 22: the CChannel payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _Submix.GetPayloadData(out payload, (UInt16)Constants.EDataType.SubMix, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _Submix.SetPayloadData(payload, (UInt16)Constants.EDataType.SubMix, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 12);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _Submix.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _Submix.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _Submix.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 telephone receive channel: a CInput with the members of ITelcoReceive.
    /// </summary>
    public class CTelcoReceive : CInput, ITelcoReceive
    {
        private readonly CDeclaredProperties _TelcoReceive = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.Property<Byte>("TelcoAdaptMode", 0x00011001, 0);
            declared.Property<Byte>("AutoAnswerRings", 0x00011002, 0);
            declared.Property<Byte>("RingerSelection", 0x00011003, 0);
            declared.Property<Byte>("AutoDisconnect", 0x00011004, 0);
            declared.Property<UInt16>("HookFlashDuration", 0x00011005, 0);
            declared.Property<Byte>("RingCadence", 0x00011006, 0);
            declared.Property<UInt16>("RingOnTime", 0x00011007, 0);
            declared.Property<UInt16>("RingOffTime", 0x00011008, 0);
            declared.Property<Byte>("AudibleConnectEnable", 0x00011009, 0);
            declared.Property<Byte>("AutoAnswerEnable", 0x0001100A, 0);
            declared.Property<Byte>("ClearEffectEnable", 0x0001100B, 0);
            declared.Property<Byte>("EchoCancellationEnable", 0x0001100C, 0);
            declared.Property<Byte>("ReceiveBoostEnable", 0x0001100D, 0);
            declared.Property<Byte>("ReceiveReductionEnable", 0x0001100E, 0);
            declared.Property<Byte>("RingerEnable", 0x0001100F, 0);
            declared.Property<Byte>("TelcoLevelControlEnable", 0x00011010, 0);
            declared.Property<Decimal>("AudibleConnectLevel", 0x00011011, 0M);
            declared.Property<Decimal>("DialToneLevel", 0x00011012, 0M);
            declared.Property<Decimal>("DTMFLevel", 0x00011013, 0M);
            declared.Property<Decimal>("ReceiveBoostLevel", 0x00011014, 0M);
            declared.Property<Decimal>("RingerLevel", 0x00011015, 0M);
            declared.Property<String>("LastNumberDialed", 0x00011016, "");
            declared.Property<String>("LocalNumber", 0x00011017, "");
            declared.Child<CNoiseCancellation>("NoiseCancellation");
            return declared;
        }

        public CTelcoReceive()
        {
            _TelcoReceive.Changed = OnPropertyChanged;
        }

        public CTelcoReceive(CTelcoReceive telcoreceive) : this()
        {
            SetValues(telcoreceive);
        }

        public Byte TelcoAdaptMode
        {
            get { return _TelcoReceive.Get<Byte>("TelcoAdaptMode"); }
            set { _TelcoReceive.Set("TelcoAdaptMode", value); }
        }

        public Byte AutoAnswerRings
        {
            get { return _TelcoReceive.Get<Byte>("AutoAnswerRings"); }
            set { _TelcoReceive.Set("AutoAnswerRings", value); }
        }

        public Byte RingerSelection
        {
            get { return _TelcoReceive.Get<Byte>("RingerSelection"); }
            set { _TelcoReceive.Set("RingerSelection", value); }
        }

        public Byte AutoDisconnect
        {
            get { return _TelcoReceive.Get<Byte>("AutoDisconnect"); }
            set { _TelcoReceive.Set("AutoDisconnect", value); }
        }

        public UInt16 HookFlashDuration
        {
            get { return _TelcoReceive.Get<UInt16>("HookFlashDuration"); }
            set { _TelcoReceive.Set("HookFlashDuration", value); }
        }

        public Byte RingCadence
        {
            get { return _TelcoReceive.Get<Byte>("RingCadence"); }
            set { _TelcoReceive.Set("RingCadence", value); }
        }

        public UInt16 RingOnTime
        {
            get { return _TelcoReceive.Get<UInt16>("RingOnTime"); }
            set { _TelcoReceive.Set("RingOnTime", value); }
        }

        public UInt16 RingOffTime
        {
            get { return _TelcoReceive.Get<UInt16>("RingOffTime"); }
            set { _TelcoReceive.Set("RingOffTime", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return _TelcoReceive.Get<Byte>("AudibleConnectEnable"); }
            set { _TelcoReceive.Set("AudibleConnectEnable", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return _TelcoReceive.Get<Byte>("AutoAnswerEnable"); }
            set { _TelcoReceive.Set("AutoAnswerEnable", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return _TelcoReceive.Get<Byte>("ClearEffectEnable"); }
            set { _TelcoReceive.Set("ClearEffectEnable", value); }
        }

        public Byte EchoCancellationEnable
        {
            get { return _TelcoReceive.Get<Byte>("EchoCancellationEnable"); }
            set { _TelcoReceive.Set("EchoCancellationEnable", value); }
        }

        public Byte ReceiveBoostEnable
        {
            get { return _TelcoReceive.Get<Byte>("ReceiveBoostEnable"); }
            set { _TelcoReceive.Set("ReceiveBoostEnable", value); }
        }

        public Byte ReceiveReductionEnable
        {
            get { return _TelcoReceive.Get<Byte>("ReceiveReductionEnable"); }
            set { _TelcoReceive.Set("ReceiveReductionEnable", value); }
        }

        public Byte RingerEnable
        {
            get { return _TelcoReceive.Get<Byte>("RingerEnable"); }
            set { _TelcoReceive.Set("RingerEnable", value); }
        }

        public Byte TelcoLevelControlEnable
        {
            get { return _TelcoReceive.Get<Byte>("TelcoLevelControlEnable"); }
            set { _TelcoReceive.Set("TelcoLevelControlEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return _TelcoReceive.Get<Decimal>("AudibleConnectLevel"); }
            set { _TelcoReceive.Set("AudibleConnectLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return _TelcoReceive.Get<Decimal>("DialToneLevel"); }
            set { _TelcoReceive.Set("DialToneLevel", value); }
        }

        public Decimal DTMFLevel
        {
            get { return _TelcoReceive.Get<Decimal>("DTMFLevel"); }
            set { _TelcoReceive.Set("DTMFLevel", value); }
        }

        public Decimal ReceiveBoostLevel
        {
            get { return _TelcoReceive.Get<Decimal>("ReceiveBoostLevel"); }
            set { _TelcoReceive.Set("ReceiveBoostLevel", value); }
        }

        public Decimal RingerLevel
        {
            get { return _TelcoReceive.Get<Decimal>("RingerLevel"); }
            set { _TelcoReceive.Set("RingerLevel", value); }
        }

        public String LastNumberDialed
        {
            get { return _TelcoReceive.Get<String>("LastNumberDialed"); }
            set { _TelcoReceive.Set("LastNumberDialed", value); }
        }

        public String LocalNumber
        {
            get { return _TelcoReceive.Get<String>("LocalNumber"); }
            set { _TelcoReceive.Set("LocalNumber", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return _TelcoReceive.Get<CNoiseCancellation>("NoiseCancellation"); }
            set { _TelcoReceive.Set("NoiseCancellation", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _TelcoReceive.SetDefaultValues();
        }

        public void SetValues(CTelcoReceive telcoreceive)
        {
            base.SetValues(telcoreceive);
            _TelcoReceive.SetValues(telcoreceive._TelcoReceive);
        }

        public override bool Equals(object other)
        {
            return other is CTelcoReceive && base.Equals(other) && _TelcoReceive.Equals(((CTelcoReceive)other)._TelcoReceive);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _TelcoReceive.IsValid();
        }

        /// <summary>
        /// Type 16: the CInput payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _TelcoReceive.GetPayloadData(out payload, (UInt16)Constants.EDataType.TelcoReceive, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _TelcoReceive.SetPayloadData(payload, (UInt16)Constants.EDataType.TelcoReceive, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 6);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _TelcoReceive.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _TelcoReceive.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _TelcoReceive.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 telephone transmit channel: a COutput with the members of ITelcoTransmit.
    /// </summary>
    public class CTelcoTransmit : COutput, ITelcoTransmit
    {
        private readonly CDeclaredProperties _TelcoTransmit = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();

            return declared;
        }

        public CTelcoTransmit()
        {
            _TelcoTransmit.Changed = OnPropertyChanged;
        }

        public CTelcoTransmit(CTelcoTransmit telcotransmit) : this()
        {
            SetValues(telcotransmit);
        }


        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _TelcoTransmit.SetDefaultValues();
        }

        public void SetValues(CTelcoTransmit telcotransmit)
        {
            base.SetValues(telcotransmit);
            _TelcoTransmit.SetValues(telcotransmit._TelcoTransmit);
        }

        public override bool Equals(object other)
        {
            return other is CTelcoTransmit && base.Equals(other) && _TelcoTransmit.Equals(((CTelcoTransmit)other)._TelcoTransmit);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _TelcoTransmit.IsValid();
        }

        /// <summary>
        /// Type 17: the COutput payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _TelcoTransmit.GetPayloadData(out payload, (UInt16)Constants.EDataType.TelcoTransmit, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _TelcoTransmit.SetPayloadData(payload, (UInt16)Constants.EDataType.TelcoTransmit, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 7);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _TelcoTransmit.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _TelcoTransmit.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _TelcoTransmit.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 VoIP receive channel: a CInput with the members of IVoipReceive.
    /// </summary>
    public class CVoipReceive : CInput, IVoipReceive
    {
        private readonly CDeclaredProperties _VoipReceive = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.Property<Byte>("AutoAnswerRings", 0x00011A01, 0);
            declared.Property<Byte>("RingerSelection", 0x00011A02, 0);
            declared.Property<Byte>("AudibleConnectEnable", 0x00011A03, 0);
            declared.Property<Byte>("AutoAnswerEnable", 0x00011A04, 0);
            declared.Property<Byte>("ClearEffectEnable", 0x00011A05, 0);
            declared.Property<Byte>("RingerEnable", 0x00011A06, 0);
            declared.Property<Decimal>("AudibleConnectLevel", 0x00011A07, 0M);
            declared.Property<Decimal>("DialToneLevel", 0x00011A08, 0M);
            declared.Property<Decimal>("DTMFLevel", 0x00011A09, 0M);
            declared.Property<Decimal>("RingerLevel", 0x00011A0A, 0M);
            declared.Property<String[]>("PriorityNumbers", 0x00011A0B, new String[0]);
            declared.Property<Byte>("CallWaitingEnable", 0x00011A0C, 0);
            declared.Property<Byte>("PriorityAnswerEnable", 0x00011A0D, 0);
            declared.Child<CNoiseCancellation>("NoiseCancellation");
            return declared;
        }

        public CVoipReceive()
        {
            _VoipReceive.Changed = OnPropertyChanged;
        }

        public CVoipReceive(CVoipReceive voipreceive) : this()
        {
            SetValues(voipreceive);
        }

        public Byte AutoAnswerRings
        {
            get { return _VoipReceive.Get<Byte>("AutoAnswerRings"); }
            set { _VoipReceive.Set("AutoAnswerRings", value); }
        }

        public Byte RingerSelection
        {
            get { return _VoipReceive.Get<Byte>("RingerSelection"); }
            set { _VoipReceive.Set("RingerSelection", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return _VoipReceive.Get<Byte>("AudibleConnectEnable"); }
            set { _VoipReceive.Set("AudibleConnectEnable", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return _VoipReceive.Get<Byte>("AutoAnswerEnable"); }
            set { _VoipReceive.Set("AutoAnswerEnable", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return _VoipReceive.Get<Byte>("ClearEffectEnable"); }
            set { _VoipReceive.Set("ClearEffectEnable", value); }
        }

        public Byte RingerEnable
        {
            get { return _VoipReceive.Get<Byte>("RingerEnable"); }
            set { _VoipReceive.Set("RingerEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return _VoipReceive.Get<Decimal>("AudibleConnectLevel"); }
            set { _VoipReceive.Set("AudibleConnectLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return _VoipReceive.Get<Decimal>("DialToneLevel"); }
            set { _VoipReceive.Set("DialToneLevel", value); }
        }

        public Decimal DTMFLevel
        {
            get { return _VoipReceive.Get<Decimal>("DTMFLevel"); }
            set { _VoipReceive.Set("DTMFLevel", value); }
        }

        public Decimal RingerLevel
        {
            get { return _VoipReceive.Get<Decimal>("RingerLevel"); }
            set { _VoipReceive.Set("RingerLevel", value); }
        }

        public String[] PriorityNumbers
        {
            get { return _VoipReceive.Get<String[]>("PriorityNumbers"); }
            set { _VoipReceive.Set("PriorityNumbers", value); }
        }

        public Byte CallWaitingEnable
        {
            get { return _VoipReceive.Get<Byte>("CallWaitingEnable"); }
            set { _VoipReceive.Set("CallWaitingEnable", value); }
        }

        public Byte PriorityAnswerEnable
        {
            get { return _VoipReceive.Get<Byte>("PriorityAnswerEnable"); }
            set { _VoipReceive.Set("PriorityAnswerEnable", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return _VoipReceive.Get<CNoiseCancellation>("NoiseCancellation"); }
            set { _VoipReceive.Set("NoiseCancellation", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _VoipReceive.SetDefaultValues();
        }

        public void SetValues(CVoipReceive voipreceive)
        {
            base.SetValues(voipreceive);
            _VoipReceive.SetValues(voipreceive._VoipReceive);
        }

        public override bool Equals(object other)
        {
            return other is CVoipReceive && base.Equals(other) && _VoipReceive.Equals(((CVoipReceive)other)._VoipReceive);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _VoipReceive.IsValid();
        }

        /// <summary>
        /// Type 26: the CInput payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _VoipReceive.GetPayloadData(out payload, (UInt16)Constants.EDataType.VoipReceive, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _VoipReceive.SetPayloadData(payload, (UInt16)Constants.EDataType.VoipReceive, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 16);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _VoipReceive.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _VoipReceive.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _VoipReceive.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 class-D amplifier output: a COutput with the members of IClassDOutput.
    /// </summary>
    public class CClassDOutput : COutput, IClassDOutput
    {
        private readonly CDeclaredProperties _ClassDOutput = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();

            return declared;
        }

        public CClassDOutput()
        {
            _ClassDOutput.Changed = OnPropertyChanged;
        }

        public CClassDOutput(CClassDOutput classdoutput) : this()
        {
            SetValues(classdoutput);
        }


        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _ClassDOutput.SetDefaultValues();
        }

        public void SetValues(CClassDOutput classdoutput)
        {
            base.SetValues(classdoutput);
            _ClassDOutput.SetValues(classdoutput._ClassDOutput);
        }

        public override bool Equals(object other)
        {
            return other is CClassDOutput && base.Equals(other) && _ClassDOutput.Equals(((CClassDOutput)other)._ClassDOutput);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _ClassDOutput.IsValid();
        }

        /// <summary>
        /// Type 58: the COutput payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _ClassDOutput.GetPayloadData(out payload, (UInt16)Constants.EDataType.ClassDOutput, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _ClassDOutput.SetPayloadData(payload, (UInt16)Constants.EDataType.ClassDOutput, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 48);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _ClassDOutput.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _ClassDOutput.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _ClassDOutput.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// Version-3 CobraNet channel: a CChannel with the members of ICobraNet.
    /// </summary>
    public class CCobraNet : CChannel, ICobraNet
    {
        private readonly CDeclaredProperties _CobraNet = Declare();

        private static CDeclaredProperties Declare()
        {
            CDeclaredProperties declared = new CDeclaredProperties();
            declared.Property<String>("IPAddress", 0x00013C01, "");
            declared.Property<String>("SerialNumber", 0x00013C02, "");
            declared.Property<Byte>("BaudRate", 0x00013C03, 0);
            declared.Property<String>("MacAddress", 0x00013C04, "");
            declared.Property<Byte>("Persistence", 0x00013C05, 0);
            declared.Property<Byte>("ConductorPriority", 0x00013C06, 0);
            declared.Property<Byte>("BundleBitDepth", 0x00013C07, 0);
            declared.Property<Byte>("BundleLatency", 0x00013C08, 0);
            declared.Property<Byte>("BundleMaxUnicast", 0x00013C09, 0);
            declared.Property<String>("Contact", 0x00013C0A, "");
            declared.Property<String>("Location", 0x00013C0B, "");
            declared.Property<UInt16[]>("RxBundleNumber", 0x00013C0C, new UInt16[0]);
            declared.Property<Byte[]>("RxBundleType", 0x00013C0D, new Byte[0]);
            declared.Property<UInt16[]>("TxBundleNumber", 0x00013C0E, new UInt16[0]);
            declared.Property<Byte[]>("TxBundleType", 0x00013C0F, new Byte[0]);
            declared.Property<UInt64>("RxMacAddress", 0x00013C10, 0);
            declared.Property<UInt64>("TxMacAddress", 0x00013C11, 0);
            declared.Property<Byte>("SerialEnable", 0x00013C12, 0);
            declared.Property<String>("DeviceVersion", 0x00013C13, "");
            declared.Property<String>("FpgaVersion", 0x00013C14, "");
            declared.Property<String>("BlackfinVersion", 0x00013C15, "");
            declared.Property<String>("CobraNetVersion", 0x00013C16, "");
            return declared;
        }

        public CCobraNet()
        {
            _CobraNet.Changed = OnPropertyChanged;
        }

        public CCobraNet(CCobraNet cobranet) : this()
        {
            SetValues(cobranet);
        }

        public String IPAddress
        {
            get { return _CobraNet.Get<String>("IPAddress"); }
            set { _CobraNet.Set("IPAddress", value); }
        }

        public String SerialNumber
        {
            get { return _CobraNet.Get<String>("SerialNumber"); }
            set { _CobraNet.Set("SerialNumber", value); }
        }

        public Byte BaudRate
        {
            get { return _CobraNet.Get<Byte>("BaudRate"); }
            set { _CobraNet.Set("BaudRate", value); }
        }

        public String MacAddress
        {
            get { return _CobraNet.Get<String>("MacAddress"); }
            set { _CobraNet.Set("MacAddress", value); }
        }

        public Byte Persistence
        {
            get { return _CobraNet.Get<Byte>("Persistence"); }
            set { _CobraNet.Set("Persistence", value); }
        }

        public Byte ConductorPriority
        {
            get { return _CobraNet.Get<Byte>("ConductorPriority"); }
            set { _CobraNet.Set("ConductorPriority", value); }
        }

        public Byte BundleBitDepth
        {
            get { return _CobraNet.Get<Byte>("BundleBitDepth"); }
            set { _CobraNet.Set("BundleBitDepth", value); }
        }

        public Byte BundleLatency
        {
            get { return _CobraNet.Get<Byte>("BundleLatency"); }
            set { _CobraNet.Set("BundleLatency", value); }
        }

        public Byte BundleMaxUnicast
        {
            get { return _CobraNet.Get<Byte>("BundleMaxUnicast"); }
            set { _CobraNet.Set("BundleMaxUnicast", value); }
        }

        public String Contact
        {
            get { return _CobraNet.Get<String>("Contact"); }
            set { _CobraNet.Set("Contact", value); }
        }

        public String Location
        {
            get { return _CobraNet.Get<String>("Location"); }
            set { _CobraNet.Set("Location", value); }
        }

        public UInt16[] RxBundleNumber
        {
            get { return _CobraNet.Get<UInt16[]>("RxBundleNumber"); }
            set { _CobraNet.Set("RxBundleNumber", value); }
        }

        public Byte[] RxBundleType
        {
            get { return _CobraNet.Get<Byte[]>("RxBundleType"); }
            set { _CobraNet.Set("RxBundleType", value); }
        }

        public UInt16[] TxBundleNumber
        {
            get { return _CobraNet.Get<UInt16[]>("TxBundleNumber"); }
            set { _CobraNet.Set("TxBundleNumber", value); }
        }

        public Byte[] TxBundleType
        {
            get { return _CobraNet.Get<Byte[]>("TxBundleType"); }
            set { _CobraNet.Set("TxBundleType", value); }
        }

        public UInt64 RxMacAddress
        {
            get { return _CobraNet.Get<UInt64>("RxMacAddress"); }
            set { _CobraNet.Set("RxMacAddress", value); }
        }

        public UInt64 TxMacAddress
        {
            get { return _CobraNet.Get<UInt64>("TxMacAddress"); }
            set { _CobraNet.Set("TxMacAddress", value); }
        }

        public Byte SerialEnable
        {
            get { return _CobraNet.Get<Byte>("SerialEnable"); }
            set { _CobraNet.Set("SerialEnable", value); }
        }

        public String DeviceVersion
        {
            get { return _CobraNet.Get<String>("DeviceVersion"); }
            set { _CobraNet.Set("DeviceVersion", value); }
        }

        public String FpgaVersion
        {
            get { return _CobraNet.Get<String>("FpgaVersion"); }
            set { _CobraNet.Set("FpgaVersion", value); }
        }

        public String BlackfinVersion
        {
            get { return _CobraNet.Get<String>("BlackfinVersion"); }
            set { _CobraNet.Set("BlackfinVersion", value); }
        }

        public String CobraNetVersion
        {
            get { return _CobraNet.Get<String>("CobraNetVersion"); }
            set { _CobraNet.Set("CobraNetVersion", value); }
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _CobraNet.SetDefaultValues();
        }

        public void SetValues(CCobraNet cobranet)
        {
            base.SetValues(cobranet);
            _CobraNet.SetValues(cobranet._CobraNet);
        }

        public override bool Equals(object other)
        {
            return other is CCobraNet && base.Equals(other) && _CobraNet.Equals(((CCobraNet)other)._CobraNet);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() || _CobraNet.IsValid();
        }

        /// <summary>
        /// Type 60: the CChannel payload, then the members above.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _CobraNet.GetPayloadData(out payload, (UInt16)Constants.EDataType.CobraNet, basePayload) && ret;
        }

        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _CobraNet.SetPayloadData(payload, (UInt16)Constants.EDataType.CobraNet, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, 50);
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _CobraNet.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _CobraNet.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _CobraNet.SetLocalObject(locationid, obj);
        }
    }
}
