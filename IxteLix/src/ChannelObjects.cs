using System;

namespace IxteLix
{
    /// <summary>
    /// Version-3 input channel: a CChannel with the members of IInput.
    /// </summary>
    public class CInput : CDeclaredChannel, IInput
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.Input; } }

        public CInput()
        {
            Child<CAutomaticGainControl>("AGC");
        }

        public CInput(CInput input) : this()
        {
            SetValues(input);
        }

        public CAutomaticGainControl AGC
        {
            get { return Get<CAutomaticGainControl>("AGC"); }
            set { Set("AGC", value); }
        }

        public void SetValues(CInput input)
        {
            base.SetValues(input);
        }
    }

    /// <summary>
    /// Version-3 output channel: a CChannel with the members of IOutput.
    /// </summary>
    public class COutput : CDeclaredChannel, IOutput
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.Output; } }

        public COutput()
        {
            Property<Byte>("NumberOpenMicsEnable", 0x00010F01, 0);
        }

        public COutput(COutput output) : this()
        {
            SetValues(output);
        }

        public Byte NumberOpenMicsEnable
        {
            get { return Get<Byte>("NumberOpenMicsEnable"); }
            set { Set("NumberOpenMicsEnable", value); }
        }

        public void SetValues(COutput output)
        {
            base.SetValues(output);
        }
    }

    /// <summary>
    /// Version-3 fader: a CChannel with the members of IFader.
    /// </summary>
    public class CFader : CDeclaredChannel, IFader
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.Fader; } }

        public CFader()
        {
        }

        public CFader(CFader fader) : this()
        {
            SetValues(fader);
        }


        public void SetValues(CFader fader)
        {
            base.SetValues(fader);
        }
    }

    /// <summary>
    /// Version-3 submix: a CChannel with the members of ISubmix.
    /// </summary>
    public class CSubmix : CDeclaredChannel, ISubmix
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.SubMix; } }

        public CSubmix()
        {
            ChildArray<CFilter>("Filter");
            Child<CCompressor>("CompressorObject");
            Child<CDelay>("DelayObject");
        }

        public CSubmix(CSubmix submix) : this()
        {
            SetValues(submix);
        }

        public CFilter[] Filter
        {
            get { return Get<CFilter[]>("Filter"); }
            set { Set("Filter", value); }
        }

        public CCompressor CompressorObject
        {
            get { return Get<CCompressor>("CompressorObject"); }
            set { Set("CompressorObject", value); }
        }

        public CDelay DelayObject
        {
            get { return Get<CDelay>("DelayObject"); }
            set { Set("DelayObject", value); }
        }

        public void SetValues(CSubmix submix)
        {
            base.SetValues(submix);
        }
    }

    /// <summary>
    /// Version-3 telephone receive channel: a CInput with the members of ITelcoReceive.
    /// </summary>
    public class CTelcoReceive : CInput, ITelcoReceive
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.TelcoReceive; } }

        public CTelcoReceive()
        {
            Property<Byte>("TelcoAdaptMode", 0x00011001, 0);
            Property<Byte>("AutoAnswerRings", 0x00011002, 0);
            Property<Byte>("RingerSelection", 0x00011003, 0);
            Property<Byte>("AutoDisconnect", 0x00011004, 0);
            Property<UInt16>("HookFlashDuration", 0x00011005, 0);
            Property<Byte>("RingCadence", 0x00011006, 0);
            Property<UInt16>("RingOnTime", 0x00011007, 0);
            Property<UInt16>("RingOffTime", 0x00011008, 0);
            Property<Byte>("AudibleConnectEnable", 0x00011009, 0);
            Property<Byte>("AutoAnswerEnable", 0x0001100A, 0);
            Property<Byte>("ClearEffectEnable", 0x0001100B, 0);
            Property<Byte>("EchoCancellationEnable", 0x0001100C, 0);
            Property<Byte>("ReceiveBoostEnable", 0x0001100D, 0);
            Property<Byte>("ReceiveReductionEnable", 0x0001100E, 0);
            Property<Byte>("RingerEnable", 0x0001100F, 0);
            Property<Byte>("TelcoLevelControlEnable", 0x00011010, 0);
            Property<Decimal>("AudibleConnectLevel", 0x00011011, 0M);
            Property<Decimal>("DialToneLevel", 0x00011012, 0M);
            Property<Decimal>("DTMFLevel", 0x00011013, 0M);
            Property<Decimal>("ReceiveBoostLevel", 0x00011014, 0M);
            Property<Decimal>("RingerLevel", 0x00011015, 0M);
            Property<String>("LastNumberDialed", 0x00011016, "");
            Property<String>("LocalNumber", 0x00011017, "");
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CTelcoReceive(CTelcoReceive telcoreceive) : this()
        {
            SetValues(telcoreceive);
        }

        public Byte TelcoAdaptMode
        {
            get { return Get<Byte>("TelcoAdaptMode"); }
            set { Set("TelcoAdaptMode", value); }
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
        }

        public Byte AutoDisconnect
        {
            get { return Get<Byte>("AutoDisconnect"); }
            set { Set("AutoDisconnect", value); }
        }

        public UInt16 HookFlashDuration
        {
            get { return Get<UInt16>("HookFlashDuration"); }
            set { Set("HookFlashDuration", value); }
        }

        public Byte RingCadence
        {
            get { return Get<Byte>("RingCadence"); }
            set { Set("RingCadence", value); }
        }

        public UInt16 RingOnTime
        {
            get { return Get<UInt16>("RingOnTime"); }
            set { Set("RingOnTime", value); }
        }

        public UInt16 RingOffTime
        {
            get { return Get<UInt16>("RingOffTime"); }
            set { Set("RingOffTime", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return Get<Byte>("AudibleConnectEnable"); }
            set { Set("AudibleConnectEnable", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
        }

        public Byte EchoCancellationEnable
        {
            get { return Get<Byte>("EchoCancellationEnable"); }
            set { Set("EchoCancellationEnable", value); }
        }

        public Byte ReceiveBoostEnable
        {
            get { return Get<Byte>("ReceiveBoostEnable"); }
            set { Set("ReceiveBoostEnable", value); }
        }

        public Byte ReceiveReductionEnable
        {
            get { return Get<Byte>("ReceiveReductionEnable"); }
            set { Set("ReceiveReductionEnable", value); }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public Byte TelcoLevelControlEnable
        {
            get { return Get<Byte>("TelcoLevelControlEnable"); }
            set { Set("TelcoLevelControlEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return Get<Decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public Decimal ReceiveBoostLevel
        {
            get { return Get<Decimal>("ReceiveBoostLevel"); }
            set { Set("ReceiveBoostLevel", value); }
        }

        public Decimal RingerLevel
        {
            get { return Get<Decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public String LastNumberDialed
        {
            get { return Get<String>("LastNumberDialed"); }
            set { Set("LastNumberDialed", value); }
        }

        public String LocalNumber
        {
            get { return Get<String>("LocalNumber"); }
            set { Set("LocalNumber", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }

        public void SetValues(CTelcoReceive telcoreceive)
        {
            base.SetValues(telcoreceive);
        }
    }

    /// <summary>
    /// Version-3 telephone transmit channel: a COutput with the members of ITelcoTransmit.
    /// </summary>
    public class CTelcoTransmit : COutput, ITelcoTransmit
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.TelcoTransmit; } }

        public CTelcoTransmit()
        {
        }

        public CTelcoTransmit(CTelcoTransmit telcotransmit) : this()
        {
            SetValues(telcotransmit);
        }


        public void SetValues(CTelcoTransmit telcotransmit)
        {
            base.SetValues(telcotransmit);
        }
    }

    /// <summary>
    /// Version-3 VoIP receive channel: a CInput with the members of IVoipReceive.
    /// </summary>
    public class CVoipReceive : CInput, IVoipReceive
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.VoipReceive; } }

        public CVoipReceive()
        {
            Property<Byte>("AutoAnswerRings", 0x00011A01, 0);
            Property<Byte>("RingerSelection", 0x00011A02, 0);
            Property<Byte>("AudibleConnectEnable", 0x00011A03, 0);
            Property<Byte>("AutoAnswerEnable", 0x00011A04, 0);
            Property<Byte>("ClearEffectEnable", 0x00011A05, 0);
            Property<Byte>("RingerEnable", 0x00011A06, 0);
            Property<Decimal>("AudibleConnectLevel", 0x00011A07, 0M);
            Property<Decimal>("DialToneLevel", 0x00011A08, 0M);
            Property<Decimal>("DTMFLevel", 0x00011A09, 0M);
            Property<Decimal>("RingerLevel", 0x00011A0A, 0M);
            Property<String[]>("PriorityNumbers", 0x00011A0B, new String[0]);
            Property<Byte>("CallWaitingEnable", 0x00011A0C, 0);
            Property<Byte>("PriorityAnswerEnable", 0x00011A0D, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CVoipReceive(CVoipReceive voipreceive) : this()
        {
            SetValues(voipreceive);
        }

        public Byte AutoAnswerRings
        {
            get { return Get<Byte>("AutoAnswerRings"); }
            set { Set("AutoAnswerRings", value); }
        }

        public Byte RingerSelection
        {
            get { return Get<Byte>("RingerSelection"); }
            set { Set("RingerSelection", value); }
        }

        public Byte AudibleConnectEnable
        {
            get { return Get<Byte>("AudibleConnectEnable"); }
            set { Set("AudibleConnectEnable", value); }
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public Byte ClearEffectEnable
        {
            get { return Get<Byte>("ClearEffectEnable"); }
            set { Set("ClearEffectEnable", value); }
        }

        public Byte RingerEnable
        {
            get { return Get<Byte>("RingerEnable"); }
            set { Set("RingerEnable", value); }
        }

        public Decimal AudibleConnectLevel
        {
            get { return Get<Decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
        }

        public Decimal DialToneLevel
        {
            get { return Get<Decimal>("DialToneLevel"); }
            set { Set("DialToneLevel", value); }
        }

        public Decimal DTMFLevel
        {
            get { return Get<Decimal>("DTMFLevel"); }
            set { Set("DTMFLevel", value); }
        }

        public Decimal RingerLevel
        {
            get { return Get<Decimal>("RingerLevel"); }
            set { Set("RingerLevel", value); }
        }

        public String[] PriorityNumbers
        {
            get { return Get<String[]>("PriorityNumbers"); }
            set { Set("PriorityNumbers", value); }
        }

        public Byte CallWaitingEnable
        {
            get { return Get<Byte>("CallWaitingEnable"); }
            set { Set("CallWaitingEnable", value); }
        }

        public Byte PriorityAnswerEnable
        {
            get { return Get<Byte>("PriorityAnswerEnable"); }
            set { Set("PriorityAnswerEnable", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return Get<CNoiseCancellation>("NoiseCancellation"); }
            set { Set("NoiseCancellation", value); }
        }

        public void SetValues(CVoipReceive voipreceive)
        {
            base.SetValues(voipreceive);
        }
    }

    /// <summary>
    /// Version-3 class-D amplifier output: a COutput with the members of IClassDOutput.
    /// </summary>
    public class CClassDOutput : COutput, IClassDOutput
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.ClassDOutput; } }

        public CClassDOutput()
        {
        }

        public CClassDOutput(CClassDOutput classdoutput) : this()
        {
            SetValues(classdoutput);
        }


        public void SetValues(CClassDOutput classdoutput)
        {
            base.SetValues(classdoutput);
        }
    }

    /// <summary>
    /// Version-3 CobraNet channel: a CChannel with the members of ICobraNet.
    /// </summary>
    public class CCobraNet : CDeclaredChannel, ICobraNet
    {
        protected override UInt16 DataType { get { return (UInt16)Constants.EDataType.CobraNet; } }

        public CCobraNet()
        {
            Property<String>("IPAddress", 0x00013C01, "");
            Property<String>("SerialNumber", 0x00013C02, "");
            Property<Byte>("BaudRate", 0x00013C03, 0);
            Property<String>("MacAddress", 0x00013C04, "");
            Property<Byte>("Persistence", 0x00013C05, 0);
            Property<Byte>("ConductorPriority", 0x00013C06, 0);
            Property<Byte>("BundleBitDepth", 0x00013C07, 0);
            Property<Byte>("BundleLatency", 0x00013C08, 0);
            Property<Byte>("BundleMaxUnicast", 0x00013C09, 0);
            Property<String>("Contact", 0x00013C0A, "");
            Property<String>("Location", 0x00013C0B, "");
            Property<UInt16[]>("RxBundleNumber", 0x00013C0C, new UInt16[0]);
            Property<Byte[]>("RxBundleType", 0x00013C0D, new Byte[0]);
            Property<UInt16[]>("TxBundleNumber", 0x00013C0E, new UInt16[0]);
            Property<Byte[]>("TxBundleType", 0x00013C0F, new Byte[0]);
            Property<UInt64>("RxMacAddress", 0x00013C10, 0);
            Property<UInt64>("TxMacAddress", 0x00013C11, 0);
            Property<Byte>("SerialEnable", 0x00013C12, 0);
            Property<String>("DeviceVersion", 0x00013C13, "");
            Property<String>("FpgaVersion", 0x00013C14, "");
            Property<String>("BlackfinVersion", 0x00013C15, "");
            Property<String>("CobraNetVersion", 0x00013C16, "");
        }

        public CCobraNet(CCobraNet cobranet) : this()
        {
            SetValues(cobranet);
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public Byte BaudRate
        {
            get { return Get<Byte>("BaudRate"); }
            set { Set("BaudRate", value); }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public Byte Persistence
        {
            get { return Get<Byte>("Persistence"); }
            set { Set("Persistence", value); }
        }

        public Byte ConductorPriority
        {
            get { return Get<Byte>("ConductorPriority"); }
            set { Set("ConductorPriority", value); }
        }

        public Byte BundleBitDepth
        {
            get { return Get<Byte>("BundleBitDepth"); }
            set { Set("BundleBitDepth", value); }
        }

        public Byte BundleLatency
        {
            get { return Get<Byte>("BundleLatency"); }
            set { Set("BundleLatency", value); }
        }

        public Byte BundleMaxUnicast
        {
            get { return Get<Byte>("BundleMaxUnicast"); }
            set { Set("BundleMaxUnicast", value); }
        }

        public String Contact
        {
            get { return Get<String>("Contact"); }
            set { Set("Contact", value); }
        }

        public String Location
        {
            get { return Get<String>("Location"); }
            set { Set("Location", value); }
        }

        public UInt16[] RxBundleNumber
        {
            get { return Get<UInt16[]>("RxBundleNumber"); }
            set { Set("RxBundleNumber", value); }
        }

        public Byte[] RxBundleType
        {
            get { return Get<Byte[]>("RxBundleType"); }
            set { Set("RxBundleType", value); }
        }

        public UInt16[] TxBundleNumber
        {
            get { return Get<UInt16[]>("TxBundleNumber"); }
            set { Set("TxBundleNumber", value); }
        }

        public Byte[] TxBundleType
        {
            get { return Get<Byte[]>("TxBundleType"); }
            set { Set("TxBundleType", value); }
        }

        public UInt64 RxMacAddress
        {
            get { return Get<UInt64>("RxMacAddress"); }
            set { Set("RxMacAddress", value); }
        }

        public UInt64 TxMacAddress
        {
            get { return Get<UInt64>("TxMacAddress"); }
            set { Set("TxMacAddress", value); }
        }

        public Byte SerialEnable
        {
            get { return Get<Byte>("SerialEnable"); }
            set { Set("SerialEnable", value); }
        }

        public String DeviceVersion
        {
            get { return Get<String>("DeviceVersion"); }
            set { Set("DeviceVersion", value); }
        }

        public String FpgaVersion
        {
            get { return Get<String>("FpgaVersion"); }
            set { Set("FpgaVersion", value); }
        }

        public String BlackfinVersion
        {
            get { return Get<String>("BlackfinVersion"); }
            set { Set("BlackfinVersion", value); }
        }

        public String CobraNetVersion
        {
            get { return Get<String>("CobraNetVersion"); }
            set { Set("CobraNetVersion", value); }
        }

        public void SetValues(CCobraNet cobranet)
        {
            base.SetValues(cobranet);
        }
    }
}
