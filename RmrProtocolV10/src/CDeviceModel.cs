using System;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The objects one device model holds: its channels, blocks, output references and the
    /// accessories linked to it. Each kind is a list sized by its Count property; raising a count
    /// adds new objects (their ID is their index), lowering it drops the last ones, and the objects
    /// that stay are kept. A getter gives null for an index past the count. GPIO pins and VoIP bases
    /// are made on the first request for their index.
    /// </summary>
    public abstract class CDeviceModel : IRTimpDevice
    {
        private readonly Dictionary<String, Array> _Objects = new Dictionary<String, Array>();
        private readonly Dictionary<UInt16, CGPIOPin> _GPIOPins = new Dictionary<UInt16, CGPIOPin>();
        private readonly Dictionary<UInt16, CVoipBase> _VoipBases = new Dictionary<UInt16, CVoipBase>();

        private UInt32 CountOf(String name)
        {
            Array objects;
            return _Objects.TryGetValue(name, out objects) ? (UInt32)objects.Length : 0;
        }

        private void Resize<T>(String name, UInt32 count) where T : new()
        {
            Array old;
            _Objects.TryGetValue(name, out old);
            T[] resized = new T[count];
            System.Reflection.PropertyInfo id = typeof(T).GetProperty("ID");
            for (UInt32 i = 0; i < count; i++)
            {
                if (old != null && i < old.Length)
                {
                    resized[i] = (T)old.GetValue(i);
                }
                else
                {
                    resized[i] = new T();
                    if (id != null && id.CanWrite)
                    {
                        id.SetValue(resized[i], Convert.ChangeType(i, id.PropertyType));
                    }
                }
            }
            _Objects[name] = resized;
        }

        private T ItemOf<T>(String name, UInt32 index) where T : class
        {
            Array objects;
            T item = _Objects.TryGetValue(name, out objects) && index < objects.Length ? (T)objects.GetValue(index) : null;
            if (item != null)
            {
                Locate(item);
            }
            return item;
        }

        /// <summary>
        /// Gives an object this model hands out its place below the device; a model whose objects
        /// are located does it here.
        /// </summary>
        protected virtual void Locate(object item)
        {
        }

        public CGPIOPin GetGPIOPin(UInt16 index)
        {
            CGPIOPin pin;
            if (!_GPIOPins.TryGetValue(index, out pin))
            {
                pin = new CGPIOPin { ID = index };
                _GPIOPins[index] = pin;
            }
            return pin;
        }

        public CVoipBase GetVoipBase(UInt16 index)
        {
            CVoipBase voipBase;
            if (!_VoipBases.TryGetValue(index, out voipBase))
            {
                voipBase = new CVoipBase { ID = index };
                _VoipBases[index] = voipBase;
            }
            return voipBase;
        }

        public UInt32 MicrophoneCount
        {
            get { return CountOf("Microphone"); }
            set { Resize<CMicrophone>("Microphone", value); }
        }

        public CMicrophone GetMicrophone(UInt16 index)
        {
            return ItemOf<CMicrophone>("Microphone", index);
        }

        public UInt32 OutputCount
        {
            get { return CountOf("Output"); }
            set { Resize<COutput>("Output", value); }
        }

        public COutput GetOutput(UInt16 index)
        {
            return ItemOf<COutput>("Output", index);
        }

        public UInt32 ProcBlockCount
        {
            get { return CountOf("ProcBlock"); }
            set { Resize<CProcBlock>("ProcBlock", value); }
        }

        public CProcBlock GetProcBlock(UInt16 index)
        {
            return ItemOf<CProcBlock>("ProcBlock", index);
        }

        public UInt32 FaderCount
        {
            get { return CountOf("Fader"); }
            set { Resize<CFader>("Fader", value); }
        }

        public CFader GetFader(UInt16 index)
        {
            return ItemOf<CFader>("Fader", index);
        }

        public UInt32 UsbReceiveCount
        {
            get { return CountOf("UsbReceive"); }
            set { Resize<CUsbReceive>("UsbReceive", value); }
        }

        public CUsbReceive GetUsbReceive(UInt16 index)
        {
            return ItemOf<CUsbReceive>("UsbReceive", index);
        }

        public UInt32 UsbTransmitCount
        {
            get { return CountOf("UsbTransmit"); }
            set { Resize<CUsbTransmit>("UsbTransmit", value); }
        }

        public CUsbTransmit GetUsbTransmit(UInt16 index)
        {
            return ItemOf<CUsbTransmit>("UsbTransmit", index);
        }

        public UInt32 VoipReceiveCount
        {
            get { return CountOf("VoipReceive"); }
            set { Resize<CVoipReceive>("VoipReceive", value); }
        }

        public CVoipReceive GetVoipReceive(UInt16 index)
        {
            return ItemOf<CVoipReceive>("VoipReceive", index);
        }

        public UInt32 VoipTransmitCount
        {
            get { return CountOf("VoipTransmit"); }
            set { Resize<CVoipTransmit>("VoipTransmit", value); }
        }

        public CVoipTransmit GetVoipTransmit(UInt16 index)
        {
            return ItemOf<CVoipTransmit>("VoipTransmit", index);
        }

        public UInt32 TelcoReceiveCount
        {
            get { return CountOf("TelcoReceive"); }
            set { Resize<CTelcoReceive>("TelcoReceive", value); }
        }

        public CTelcoReceive GetTelcoReceive(UInt16 index)
        {
            return ItemOf<CTelcoReceive>("TelcoReceive", index);
        }

        public UInt32 TelcoTransmitCount
        {
            get { return CountOf("TelcoTransmit"); }
            set { Resize<CTelcoTransmit>("TelcoTransmit", value); }
        }

        public CTelcoTransmit GetTelcoTransmit(UInt16 index)
        {
            return ItemOf<CTelcoTransmit>("TelcoTransmit", index);
        }

        public UInt32 DanteInputCount
        {
            get { return CountOf("DanteInput"); }
            set { Resize<CDanteInput>("DanteInput", value); }
        }

        public CDanteInput GetDanteInput(UInt16 index)
        {
            return ItemOf<CDanteInput>("DanteInput", index);
        }

        public UInt32 DanteOutputCount
        {
            get { return CountOf("DanteOutput"); }
            set { Resize<CDanteOutput>("DanteOutput", value); }
        }

        public CDanteOutput GetDanteOutput(UInt16 index)
        {
            return ItemOf<CDanteOutput>("DanteOutput", index);
        }

        public UInt32 ExpDanteInputCount
        {
            get { return CountOf("ExpDanteInput"); }
            set { Resize<CExpDanteInput>("ExpDanteInput", value); }
        }

        public CExpDanteInput GetExpDanteInput(UInt16 index)
        {
            return ItemOf<CExpDanteInput>("ExpDanteInput", index);
        }

        public UInt32 ExpDanteOutputCount
        {
            get { return CountOf("ExpDanteOutput"); }
            set { Resize<CExpDanteOutput>("ExpDanteOutput", value); }
        }

        public CExpDanteOutput GetExpDanteOutput(UInt16 index)
        {
            return ItemOf<CExpDanteOutput>("ExpDanteOutput", index);
        }

        public UInt32 SpeakerOutputCount
        {
            get { return CountOf("SpeakerOutput"); }
            set { Resize<CSpeakerOutput>("SpeakerOutput", value); }
        }

        public CSpeakerOutput GetSpeakerOutput(UInt16 index)
        {
            return ItemOf<CSpeakerOutput>("SpeakerOutput", index);
        }

        public UInt32 StandardMicrophoneCount
        {
            get { return CountOf("StandardMicrophone"); }
            set { Resize<CStandardMicrophone>("StandardMicrophone", value); }
        }

        public CStandardMicrophone GetStandardMicrophone(UInt16 index)
        {
            return ItemOf<CStandardMicrophone>("StandardMicrophone", index);
        }

        public UInt32 BasicMicrophoneCount
        {
            get { return CountOf("BasicMicrophone"); }
            set { Resize<CBasicMicrophone>("BasicMicrophone", value); }
        }

        public CBasicMicrophone GetBasicMicrophone(UInt16 index)
        {
            return ItemOf<CBasicMicrophone>("BasicMicrophone", index);
        }

        public UInt32 OutputGRCount
        {
            get { return CountOf("OutputGR"); }
            set { Resize<COutputGR>("OutputGR", value); }
        }

        public COutputGR GetOutputGR(UInt16 index)
        {
            return ItemOf<COutputGR>("OutputGR", index);
        }

        public UInt32 OutputRefPropsCount
        {
            get { return CountOf("OutputRefProps"); }
            set { Resize<COutputRefProps>("OutputRefProps", value); }
        }

        public COutputRefProps GetOutputRefProps(UInt16 index)
        {
            return ItemOf<COutputRefProps>("OutputRefProps", index);
        }

        public UInt32 OutputRefCustomPropsCount
        {
            get { return CountOf("OutputRefCustomProps"); }
            set { Resize<COutputRefCustomProps>("OutputRefCustomProps", value); }
        }

        public COutputRefCustomProps GetOutputRefCustomProps(UInt16 index)
        {
            return ItemOf<COutputRefCustomProps>("OutputRefCustomProps", index);
        }

        public UInt32 HuddleMicrophoneCount
        {
            get { return CountOf("HuddleMicrophone"); }
            set { Resize<CHuddleMicrophone>("HuddleMicrophone", value); }
        }

        public CHuddleMicrophone GetHuddleMicrophone(UInt16 index)
        {
            return ItemOf<CHuddleMicrophone>("HuddleMicrophone", index);
        }

        public UInt32 HuddleLineInputCount
        {
            get { return CountOf("HuddleLineInput"); }
            set { Resize<CHuddleLineInput>("HuddleLineInput", value); }
        }

        public CHuddleLineInput GetHuddleLineInput(UInt16 index)
        {
            return ItemOf<CHuddleLineInput>("HuddleLineInput", index);
        }

        public UInt32 HuddleOutputCount
        {
            get { return CountOf("HuddleOutput"); }
            set { Resize<CHuddleOutput>("HuddleOutput", value); }
        }

        public CHuddleOutput GetHuddleOutput(UInt16 index)
        {
            return ItemOf<CHuddleOutput>("HuddleOutput", index);
        }

        public UInt32 HuddleProcBlockCount
        {
            get { return CountOf("HuddleProcBlock"); }
            set { Resize<CHuddleProcBlock>("HuddleProcBlock", value); }
        }

        public CHuddleProcBlock GetHuddleProcBlock(UInt16 index)
        {
            return ItemOf<CHuddleProcBlock>("HuddleProcBlock", index);
        }

        public UInt32 HuddleSpeakerOutputCount
        {
            get { return CountOf("HuddleSpeakerOutput"); }
            set { Resize<CHuddleSpeakerOutput>("HuddleSpeakerOutput", value); }
        }

        public CHuddleSpeakerOutput GetHuddleSpeakerOutput(UInt16 index)
        {
            return ItemOf<CHuddleSpeakerOutput>("HuddleSpeakerOutput", index);
        }

        public UInt32 HuddleAuxReceiveCount
        {
            get { return CountOf("HuddleAuxReceive"); }
            set { Resize<CHuddleAuxReceive>("HuddleAuxReceive", value); }
        }

        public CHuddleAuxReceive GetHuddleAuxReceive(UInt16 index)
        {
            return ItemOf<CHuddleAuxReceive>("HuddleAuxReceive", index);
        }

        public UInt32 HuddleAuxTransmitCount
        {
            get { return CountOf("HuddleAuxTransmit"); }
            set { Resize<CHuddleAuxTransmit>("HuddleAuxTransmit", value); }
        }

        public CHuddleAuxTransmit GetHuddleAuxTransmit(UInt16 index)
        {
            return ItemOf<CHuddleAuxTransmit>("HuddleAuxTransmit", index);
        }

        public UInt32 BeamForm2DevicePropsCount
        {
            get { return CountOf("BeamForm2DeviceProps"); }
            set { Resize<CBeamForm2DeviceProps>("BeamForm2DeviceProps", value); }
        }

        public CBeamForm2DeviceProps GetBeamForm2DeviceProps(UInt16 index)
        {
            return ItemOf<CBeamForm2DeviceProps>("BeamForm2DeviceProps", index);
        }

        public UInt32 Dialog20DevicePropsCount
        {
            get { return CountOf("Dialog20DeviceProps"); }
            set { Resize<CDialog20DeviceProps>("Dialog20DeviceProps", value); }
        }

        public CDialog20DeviceProps GetDialog20DeviceProps(UInt16 index)
        {
            return ItemOf<CDialog20DeviceProps>("Dialog20DeviceProps", index);
        }

        public UInt32 CP2USBExpanderDevicePropsCount
        {
            get { return CountOf("CP2USBExpanderDeviceProps"); }
            set { Resize<CCP2USBExpanderDeviceProps>("CP2USBExpanderDeviceProps", value); }
        }

        public CCP2USBExpanderDeviceProps GetCP2USBExpanderDeviceProps(UInt16 index)
        {
            return ItemOf<CCP2USBExpanderDeviceProps>("CP2USBExpanderDeviceProps", index);
        }

        public UInt32 CP2GPIOExpanderDevicePropsCount
        {
            get { return CountOf("CP2GPIOExpanderDeviceProps"); }
            set { Resize<CCP2GPIOExpanderDeviceProps>("CP2GPIOExpanderDeviceProps", value); }
        }

        public CCP2GPIOExpanderDeviceProps GetCP2GPIOExpanderDeviceProps(UInt16 index)
        {
            return ItemOf<CCP2GPIOExpanderDeviceProps>("CP2GPIOExpanderDeviceProps", index);
        }

        public UInt32 CTBeamForm2DevicePropsCount
        {
            get { return CountOf("CTBeamForm2DeviceProps"); }
            set { Resize<CCTBeamForm2DeviceProps>("CTBeamForm2DeviceProps", value); }
        }

        public CCTBeamForm2DeviceProps GetCTBeamForm2DeviceProps(UInt16 index)
        {
            return ItemOf<CCTBeamForm2DeviceProps>("CTBeamForm2DeviceProps", index);
        }

        public UInt32 CTDanteBeamForm2DevicePropsCount
        {
            get { return CountOf("CTDanteBeamForm2DeviceProps"); }
            set { Resize<CCTDanteBeamForm2DeviceProps>("CTDanteBeamForm2DeviceProps", value); }
        }

        public CCTDanteBeamForm2DeviceProps GetCTDanteBeamForm2DeviceProps(UInt16 index)
        {
            return ItemOf<CCTDanteBeamForm2DeviceProps>("CTDanteBeamForm2DeviceProps", index);
        }

        public UInt32 CTHBeamForm2DevicePropsCount
        {
            get { return CountOf("CTHBeamForm2DeviceProps"); }
            set { Resize<CCTHBeamForm2DeviceProps>("CTHBeamForm2DeviceProps", value); }
        }

        public CCTHBeamForm2DeviceProps GetCTHBeamForm2DeviceProps(UInt16 index)
        {
            return ItemOf<CCTHBeamForm2DeviceProps>("CTHBeamForm2DeviceProps", index);
        }

        public UInt32 BluetoothDevicePropsCount
        {
            get { return CountOf("BluetoothDeviceProps"); }
            set { Resize<CBluetoothDeviceProps>("BluetoothDeviceProps", value); }
        }

        public CBluetoothDeviceProps GetBluetoothDeviceProps(UInt16 index)
        {
            return ItemOf<CBluetoothDeviceProps>("BluetoothDeviceProps", index);
        }

        public UInt32 CT2DevicePropsCount
        {
            get { return CountOf("CT2DeviceProps"); }
            set { Resize<CCT2DeviceProps>("CT2DeviceProps", value); }
        }

        public CCT2DeviceProps GetCT2DeviceProps(UInt16 index)
        {
            return ItemOf<CCT2DeviceProps>("CT2DeviceProps", index);
        }

        public UInt32 Dialog360MicDevicePropsCount
        {
            get { return CountOf("Dialog360MicDeviceProps"); }
            set { Resize<CDialog360MicDeviceProps>("Dialog360MicDeviceProps", value); }
        }

        public CDialog360MicDeviceProps GetDialog360MicDeviceProps(UInt16 index)
        {
            return ItemOf<CDialog360MicDeviceProps>("Dialog360MicDeviceProps", index);
        }
    }
}
