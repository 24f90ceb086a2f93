using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The collections of the newer CConfig layout that its other pieces read and write, and how they
    /// go to payload and XML after the older sections.
    /// </summary>
    public partial class CConfig : IRRoomRObj, INotifyPropertyChanged
    {
        private CCTHBeamFormingMicrophone[] _CTHBeamformingMicrophones = new CCTHBeamFormingMicrophone[0];
        private UInt32 _CTHBeamformingMicrophonesCount;

        public CCTHBeamFormingMicrophone[] CTHBeamformingMicrophones
        {
            get { return _CTHBeamformingMicrophones; }
            set { _CTHBeamformingMicrophones = value; _CTHBeamformingMicrophonesCount = (UInt32)value.Length; OnPropertyChanged("CTHBeamformingMicrophones"); }
        }

        private CCTHSpeakerOutput[] _CTHSpeakerOutput = new CCTHSpeakerOutput[0];
        private UInt32 _CTHSpeakerOutputCount;

        public CCTHSpeakerOutput[] CTHSpeakerOutput
        {
            get { return _CTHSpeakerOutput; }
            set { _CTHSpeakerOutput = value; _CTHSpeakerOutputCount = (UInt32)value.Length; OnPropertyChanged("CTHSpeakerOutput"); }
        }

        private CCT2BeamFormingMicrophone[] _CT2BeamFormingMicrophone = new CCT2BeamFormingMicrophone[0];
        private UInt32 _CT2BeamFormingMicrophoneCount;

        public CCT2BeamFormingMicrophone[] CT2BeamFormingMicrophone
        {
            get { return _CT2BeamFormingMicrophone; }
            set { _CT2BeamFormingMicrophone = value; _CT2BeamFormingMicrophoneCount = (UInt32)value.Length; OnPropertyChanged("CT2BeamFormingMicrophone"); }
        }

        private CCT2SpeakerOutput[] _CT2SpeakerOutput = new CCT2SpeakerOutput[0];
        private UInt32 _CT2SpeakerOutputCount;

        public CCT2SpeakerOutput[] CT2SpeakerOutput
        {
            get { return _CT2SpeakerOutput; }
            set { _CT2SpeakerOutput = value; _CT2SpeakerOutputCount = (UInt32)value.Length; OnPropertyChanged("CT2SpeakerOutput"); }
        }

        private CVoiceLift[] _VoiceLifts = new CVoiceLift[0];
        private UInt32 _VoiceLiftsCount;

        public CVoiceLift[] VoiceLifts
        {
            get { return _VoiceLifts; }
            set { _VoiceLifts = value; _VoiceLiftsCount = (UInt32)value.Length; OnPropertyChanged("VoiceLifts"); }
        }

        private CTruthConfig[] _TruthConfig = new CTruthConfig[0];
        private UInt32 _TruthConfigCount;

        public CTruthConfig[] TruthConfig
        {
            get { return _TruthConfig; }
            set { _TruthConfig = value; _TruthConfigCount = (UInt32)value.Length; OnPropertyChanged("TruthConfig"); }
        }

        private CDialog360Microphone[] _Dialog360Microphone = new CDialog360Microphone[0];
        private UInt32 _Dialog360MicrophoneCount;

        public CDialog360Microphone[] Dialog360Microphone
        {
            get { return _Dialog360Microphone; }
            set { _Dialog360Microphone = value; _Dialog360MicrophoneCount = (UInt32)value.Length; OnPropertyChanged("Dialog360Microphone"); }
        }

        private CDialog360SpeakerOutput[] _Dialog360SpeakerOutput = new CDialog360SpeakerOutput[0];
        private UInt32 _Dialog360SpeakerOutputCount;

        public CDialog360SpeakerOutput[] Dialog360SpeakerOutput
        {
            get { return _Dialog360SpeakerOutput; }
            set { _Dialog360SpeakerOutput = value; _Dialog360SpeakerOutputCount = (UInt32)value.Length; OnPropertyChanged("Dialog360SpeakerOutput"); }
        }

        private CCameraPreset[] _CameraPreset = new CCameraPreset[0];
        private UInt32 _CameraPresetCount;

        public CCameraPreset[] CameraPreset
        {
            get { return _CameraPreset; }
            set { _CameraPreset = value; _CameraPresetCount = (UInt32)value.Length; OnPropertyChanged("CameraPreset"); }
        }

        #region Newer sections

        private Array[] NewerArrays()
        {
            return new Array[] { _CTHBeamformingMicrophones, _CTHSpeakerOutput, _CT2BeamFormingMicrophone, _CT2SpeakerOutput, _VoiceLifts, _TruthConfig, _Dialog360Microphone, _Dialog360SpeakerOutput, _CameraPreset };
        }

        private static readonly string[] NewerArrayNames = { "CTHBeamformingMicrophones", "CTHSpeakerOutput", "CT2BeamFormingMicrophone", "CT2SpeakerOutput", "VoiceLifts", "TruthConfig", "Dialog360Microphone", "Dialog360SpeakerOutput", "CameraPreset" };

        private void SetNewerArray(int index, Array items)
        {
            switch (index)
            {
                case 0: CTHBeamformingMicrophones = (CCTHBeamFormingMicrophone[])items; break;
                case 1: CTHSpeakerOutput = (CCTHSpeakerOutput[])items; break;
                case 2: CT2BeamFormingMicrophone = (CCT2BeamFormingMicrophone[])items; break;
                case 3: CT2SpeakerOutput = (CCT2SpeakerOutput[])items; break;
                case 4: VoiceLifts = (CVoiceLift[])items; break;
                case 5: TruthConfig = (CTruthConfig[])items; break;
                case 6: Dialog360Microphone = (CDialog360Microphone[])items; break;
                case 7: Dialog360SpeakerOutput = (CDialog360SpeakerOutput[])items; break;
                case 8: CameraPreset = (CCameraPreset[])items; break;
            }
        }

        /// <summary>
        /// Appends the newer collections after MixerBlockGroup, the last of the older sections.
        /// </summary>
        private byte[] AppendNewerPayload(byte[] data)
        {
            List<byte> bytes = new List<byte>(data);
            foreach (Array items in NewerArrays())
            {
                CNewerSections.AppendArray(bytes, items);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Reads the newer collections; a payload of the older layout ends before them and leaves
        /// them empty.
        /// </summary>
        private bool ReadNewerPayload(byte[] data, ref uint index, bool isCopy, bool sendNotifications)
        {
            bool ok = true;
            for (int i = 0; i < NewerArrayNames.Length && index < data.Length; i++)
            {
                SetNewerArray(i, CNewerSections.ReadArray(data, ref index, NewerArrays()[i].GetType().GetElementType(), isCopy, sendNotifications, ref ok));
            }
            return ok;
        }

        private bool AddNewerXml(XElement node)
        {
            bool ok = true;
            Array[] arrays = NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                ok &= CNewerSections.AddArray(node, NewerArrayNames[i], arrays[i]);
            }
            return ok;
        }

        private bool ReadNewerXml(bool isCopy, bool sendNotifications)
        {
            bool ok = true;
            Array[] arrays = NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                Array items = CNewerSections.TakeArray(_UnknownNodes, _UnknownAttributes, NewerArrayNames[i], arrays[i].GetType().GetElementType(), isCopy, sendNotifications, ref ok);
                if (items != null)
                {
                    SetNewerArray(i, items);
                }
            }
            return ok;
        }

        private bool NewerEquals(CConfig other)
        {
            Array[] mine = NewerArrays();
            Array[] theirs = other.NewerArrays();
            for (int i = 0; i < mine.Length; i++)
            {
                if (!CNewerSections.ArraysEqual(mine[i], theirs[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private void SetNewerValues(CConfig config)
        {
            Array[] arrays = config.NewerArrays();
            for (int i = 0; i < arrays.Length; i++)
            {
                SetNewerArray(i, CNewerSections.CopyArray(arrays[i]));
            }
        }

        private void SetNewerLocationNodes()
        {
            foreach (Array items in NewerArrays())
            {
                CNewerSections.SetLocationNodes(items, LocationID.IDNode);
            }
        }

        #endregion
    }
}
