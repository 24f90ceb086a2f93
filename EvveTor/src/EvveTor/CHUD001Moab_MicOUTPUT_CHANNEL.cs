/*
 * Holds a byte output channel number, an unsigned ID and a text label in a private packed struct,
 * behind properties whose setters clamp or check each value and then raise PropertyChanged. The
 * channel number is written into comma-separated config, group and macro strings tagged with
 * sub-block 10 and parameter 1. It is also moved into or out of a payload string through the
 * C1Packet helpers, using a maximum parameter size of 6. Static members give the parameter size,
 * parameter number and property ID for each field. The hash mixes fields with a multiplier, so
 * field order affects it.
 */
namespace EvveTor
{
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    public class CHUD001Moab_MicOUTPUT_CHANNEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage read directly by IsValid, Equals and GetHashCode; only the setters write
        /// the ID and channel fields.
        /// </summary>
        private EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL.SHUD001Moab_MicOUTPUT_CHANNEL _HUD001Moab_MicOUTPUT_CHANNEL;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// While false, setters keep storing accepted values but OnPropertyChanged raises nothing.
        /// </summary>
        private bool _SendNotification = true;

        public CHUD001Moab_MicOUTPUT_CHANNEL()
        {
            // Writing the label straight into the struct avoids a null field before
            // SetDefaultValues runs.
            this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel = string.Empty;
            // Stores channel 0, ID 0 and an empty label through the setters, before any handler
            // can be attached.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Starts from defaults, then takes each source value through the setters, so values are
        /// clamped and checked again. A null source throws on the first property read.
        /// </summary>
        public CHUD001Moab_MicOUTPUT_CHANNEL(EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL hud001moab_micoutput_channel) : this()
        {
            this.SetValues(hud001moab_micoutput_channel);
        }

        ~CHUD001Moab_MicOUTPUT_CHANNEL()
        {
        }

        /// <summary>
        /// Clamped to 0 through 16, so assigning 20 stores 16. Every accepted assignment raises
        /// PropertyChanged, including one that leaves the value the same.
        /// </summary>
        public byte HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get
            {
                return this._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
            }
            set
            {
                byte byteval = value;
                if (byteval > 0x10)
                {
                    byteval = 0x10;
                }
                else if (byteval < 0)
                {
                    byteval = 0;
                }
                if (this.IsValidHUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(byteval))
                {
                    this._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = byteval;
                    this.OnPropertyChanged("HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER");
                }
            }
        }

        /// <summary>
        /// Capped at 0xffffff00, so 0xffffffff is stored as 0xffffff00 and smaller values pass
        /// unchanged.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._HUD001Moab_MicOUTPUT_CHANNEL.ID;
            }
            set
            {
                uint uintval = value;
                if (uintval > 0xffffff00)
                {
                    uintval = 0xffffff00;
                }
                else if (uintval < 0)
                {
                    uintval = 0;
                }
                if (this.IsValidID(uintval))
                {
                    this._HUD001Moab_MicOUTPUT_CHANNEL.ID = uintval;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Width 6 is used for both payload directions and is the whole payload length, because ID
        /// adds 0.
        /// </summary>
        public static uint HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        public static uint HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        public static uint HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_PropertyID
        {
            get
            {
                return 0xee1;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 0x1369;
            }
        }

        /// <summary>
        /// A null label or one longer than 255 characters is ignored, leaving the old label and
        /// raising no event. An empty string is allowed.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel;
            }
            set
            {
                string rmrlabel = value;
                if (this.IsValidRmrLabel(rmrlabel))
                {
                    this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel = rmrlabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 0x10002;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Accepts 0 through 16. Because the setter clamps first, this check affects mainly IsValid
        /// on the stored value.
        /// </summary>
        protected bool IsValidHUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(byte hud001moab_micoutput_channel_output_channel_number)
        {
            bool isValid = true;
            if ((hud001moab_micoutput_channel_output_channel_number < 0) || (hud001moab_micoutput_channel_output_channel_number > 0x10))
            {
                isValid = false;
            }
            else if (((hud001moab_micoutput_channel_output_channel_number % 1) != 0) && (hud001moab_micoutput_channel_output_channel_number != 0x10))
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if ((id < 0) || (id > 0xffffff00))
            {
                isValid = false;
            }
            else if (((id % 1) != 0) && (id != 0xffffff00))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Fails for null and for more than 255 characters; a string's Length is never negative.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 0xff))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// True only when channel, ID and label all pass their own checks on the stored fields.
        /// </summary>
        public virtual bool IsValid()
        {
            return (this.IsValidHUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER(this._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER) && (this.IsValidID(this._HUD001Moab_MicOUTPUT_CHANNEL.ID) && this.IsValidRmrLabel(this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel)));
        }

        /// <summary>
        /// Skipped when nobody has subscribed or when notifications are switched off.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && this._SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Prefix "10,&lt;ID&gt;," goes to the overload. With ID 3 and channel 5, the line
        /// "10,3,10,1,5\r\n" is appended.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 10, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends rather than assigns, so one string can gather lines from several blocks; each
        /// line ends with CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[] { configBeginning, 10, 1, this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER });
        }

        /// <summary>
        /// Overwrites the string with "10,&lt;ID&gt;", for example "10,3", with no trailing comma
        /// or newline.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 10, this.ID);
        }

        /// <summary>
        /// Empty unless asked for sub-block 10, parameter 1. In that case it returns the prefix and
        /// the channel, so prefix "M" with channel 5 gives "M,5".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string.Format("{0},{1},{2},", new object[] { prefix, subBlockNumber, parameterNumber });
            if ((subBlockNumber == 10) && (parameterNumber == 1))
            {
                macrostring = string.Format("{0},{1}", prefix, this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER);
            }
        }

        /// <summary>
        /// Gives 6 + 0 as the decimal string "6".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadlength = HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadlength);
        }

        /// <summary>
        /// Appends the channel converted by C1Packet with width 6, passing the channel's decimal
        /// digit count, so channel 12 passes 2.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString((decimal)this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER, HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize, this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER.ToString().Length);
        }

        /// <summary>
        /// Parses a value of width 6 starting at index 0. A result that does not fit a byte throws
        /// in Convert.ToByte, and a fitting value above 16 is clamped to 16.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadindex = 0;
            this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadindex, HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER_MaxParameterSize));
        }

        /// <summary>
        /// New instance made through the copy constructor, with no event handlers of its own yet.
        /// </summary>
        public CHUD001Moab_MicOUTPUT_CHANNEL Copy()
        {
            return new CHUD001Moab_MicOUTPUT_CHANNEL(this);
        }

        /// <summary>
        /// Equal only when the other object is this type or derived from it and all three stored
        /// fields match, with labels compared by value. Null gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CHUD001Moab_MicOUTPUT_CHANNEL) && (((this._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER == ((EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL)other)._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER) && (this._HUD001Moab_MicOUTPUT_CHANNEL.ID == ((EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL)other)._HUD001Moab_MicOUTPUT_CHANNEL.ID)) && (this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel == ((EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL)other)._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel)));
        }

        /// <summary>
        /// Multiplies by 397 before each XOR, so swapping two field values changes the hash. For
        /// example, channel 1 and ID 2 hash differently from channel 2 and ID 1.
        /// </summary>
        public override int GetHashCode()
        {
            // Wraps on overflow instead of throwing if the build enables overflow checking.
            unchecked
            {
                int hash = this._HUD001Moab_MicOUTPUT_CHANNEL.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER.GetHashCode();
                hash = (hash * 397) ^ this._HUD001Moab_MicOUTPUT_CHANNEL.ID.GetHashCode();
                // A null label adds 0.
                hash = (hash * 397) ^ ((this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel != null) ? this._HUD001Moab_MicOUTPUT_CHANNEL.RmrLabel.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Order is channel, ID, label, each through its setter. An invalid source label keeps the
        /// current one, and a null argument throws.
        /// </summary>
        public void SetValues(EvveTor.CHUD001Moab_MicOUTPUT_CHANNEL hud001moab_micoutput_channel)
        {
            this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = hud001moab_micoutput_channel.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
            this.ID = hud001moab_micoutput_channel.ID;
            this.RmrLabel = hud001moab_micoutput_channel.RmrLabel;
        }

        /// <summary>
        /// Virtual and called from the base constructor, so a derived override runs before the
        /// derived constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Sequential layout packed to 1 byte. The struct is kept inline and accessed field by
        /// field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct SHUD001Moab_MicOUTPUT_CHANNEL
        {
            public byte HUD001Moab_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER;
            public uint ID;
            public string RmrLabel;
        }
    }
}
