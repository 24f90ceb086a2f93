using System;
using System.Globalization;
using Common;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// One route of a configuration's matrix: an input channel to an output channel, with its
    /// attenuation (kept as the text the matrix shows), mute and crosspoint type. It converts to and
    /// from CCrosspoint.
    /// </summary>
    public class Crosspoint : ModelNotifyChanged
    {
        private string _attenuation;
        private bool _mute;
        private CrosspointType _cpType;

        public Crosspoint(uint id, uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType,
            string attenuation, bool isMuted, CrosspointType cpType, bool isValid)
            : this(inputID, inputRoutableType, outputID, outputRoutableType, attenuation, isMuted, cpType, isValid)
        {
            ID = id;
        }

        public Crosspoint(uint inputID, ERoutableType inputRoutableType, uint outputID, ERoutableType outputRoutableType,
            string attenuation, bool isMuted, CrosspointType cpType, bool isValid)
        {
            InputID = inputID;
            InputRoutableType = inputRoutableType;
            OutputID = outputID;
            OutputRoutableType = outputRoutableType;
            _attenuation = attenuation;
            _mute = isMuted;
            _cpType = cpType;
            IsValid = isValid;
        }

        /// <summary>
        /// Reads a saved crosspoint; its ID is given by the configuration that loads it.
        /// </summary>
        public Crosspoint(CCrosspoint cCrosspoint)
            : this(cCrosspoint.InputChannelID, (ERoutableType)cCrosspoint.InputRoutableType, cCrosspoint.OutputChannelID,
                  (ERoutableType)cCrosspoint.OutputRoutableType, cCrosspoint.Attenuation.ToString(CultureInfo.InvariantCulture),
                  cCrosspoint.Mute != 0, (CrosspointType)cCrosspoint.CrosspointType, true)
        {
        }

        public uint ID { get; set; }

        public uint InputID { get; }

        public ERoutableType InputRoutableType { get; }

        public uint OutputID { get; }

        public ERoutableType OutputRoutableType { get; }

        public bool IsValid { get; set; }

        public string Attenuation
        {
            get { return _attenuation; }
            set { _attenuation = value; RaisePropertyChanged(nameof(Attenuation)); }
        }

        public bool Mute
        {
            get { return _mute; }
            set { _mute = value; RaisePropertyChanged(nameof(Mute)); }
        }

        public CrosspointType CPType
        {
            get { return _cpType; }
            set { _cpType = value; RaisePropertyChanged(nameof(CPType)); }
        }

        internal CCrosspoint GetRmrObject()
        {
            decimal attenuation;
            decimal.TryParse(_attenuation, NumberStyles.Number, CultureInfo.InvariantCulture, out attenuation);
            return new CCrosspoint
            {
                ID = ID,
                InputChannelID = InputID,
                OutputChannelID = OutputID,
                InputRoutableType = (uint)InputRoutableType,
                OutputRoutableType = (uint)OutputRoutableType,
                CrosspointType = (ushort)_cpType,
                Attenuation = attenuation,
                Mute = (byte)(_mute ? 1 : 0),
            };
        }

        public override string ToString()
        {
            return string.Format("{0} -> {1} ({2})", InputID, OutputID, _attenuation);
        }
    }
}
