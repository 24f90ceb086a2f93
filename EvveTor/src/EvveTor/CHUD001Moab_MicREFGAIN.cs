/*
 * Holds a byte gain value, an unsigned ID and a text label in a private packed struct, behind
 * properties whose setters clamp or check values and then raise PropertyChanged. The gain is
 * written into comma-separated config, group and macro strings under sub-block 6, parameter 1. It
 * is moved into or out of a payload string through C1Packet helpers at a width of 5. Static
 * members report each field's parameter size, parameter number and property ID. Defaults are set
 * at construction, and copies pass every value back through the setters.
 */
namespace EvveTor
{
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    public class CHUD001Moab_MicREFGAIN : INotifyPropertyChanged
    {
        /// <summary>
        /// Single store for gain, ID and label. Setters write it, while IsValid, Equals and
        /// GetHashCode read its fields directly.
        /// </summary>
        private EvveTor.CHUD001Moab_MicREFGAIN.SHUD001Moab_MicREFGAIN _HUD001Moab_MicREFGAIN;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Setters consult this only through OnPropertyChanged; when false, values are stored but
        /// no event is raised.
        /// </summary>
        private bool _SendNotification = true;

        public CHUD001Moab_MicREFGAIN()
        {
            // Keeps the label field from being null before the defaults are applied.
            this._HUD001Moab_MicREFGAIN.RmrLabel = string.Empty;
            // Default gain is 0x12 (18), with ID 0 and an empty label, all set through the
            // setters.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Defaults first, then the source's values through the setters, clamped and checked again.
        /// Passing null throws on the first property read.
        /// </summary>
        public CHUD001Moab_MicREFGAIN(EvveTor.CHUD001Moab_MicREFGAIN hud001moab_micrefgain) : this()
        {
            this.SetValues(hud001moab_micrefgain);
        }

        ~CHUD001Moab_MicREFGAIN()
        {
        }

        /// <summary>
        /// Clamped to 0 through 24, so 30 is stored as 24 and 18 is kept. PropertyChanged fires for
        /// each accepted assignment, changed or not.
        /// </summary>
        public byte HUD001Moab_MicREFGAIN_REFGAIN_GAIN
        {
            get
            {
                return this._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN;
            }
            set
            {
                byte byteval = value;
                if (byteval > 0x18)
                {
                    byteval = 0x18;
                }
                else if (byteval < 0)
                {
                    byteval = 0;
                }
                if (this.IsValidHUD001Moab_MicREFGAIN_REFGAIN_GAIN(byteval))
                {
                    this._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN = byteval;
                    this.OnPropertyChanged("HUD001Moab_MicREFGAIN_REFGAIN_GAIN");
                }
            }
        }

        /// <summary>
        /// Anything above 0xffffff00 is reduced to 0xffffff00 before validation.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._HUD001Moab_MicREFGAIN.ID;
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
                    this._HUD001Moab_MicREFGAIN.ID = uintval;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Width 5 for both payload directions, and the full payload length because ID contributes
        /// 0.
        /// </summary>
        public static uint HUD001Moab_MicREFGAIN_REFGAIN_GAIN_MaxParameterSize
        {
            get
            {
                return 5;
            }
        }

        public static uint HUD001Moab_MicREFGAIN_REFGAIN_GAIN_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        public static uint HUD001Moab_MicREFGAIN_REFGAIN_GAIN_PropertyID
        {
            get
            {
                return 0xec6;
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
        /// Null labels and labels over 255 characters are rejected silently, keeping the previous
        /// label with no event.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return this._HUD001Moab_MicREFGAIN.RmrLabel;
            }
            set
            {
                string rmrlabel = value;
                if (this.IsValidRmrLabel(rmrlabel))
                {
                    this._HUD001Moab_MicREFGAIN.RmrLabel = rmrlabel;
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
        /// Accepts 0 through 24. The setter's clamp means this check matters mainly when IsValid
        /// tests the stored gain.
        /// </summary>
        protected bool IsValidHUD001Moab_MicREFGAIN_REFGAIN_GAIN(byte hud001moab_micrefgain_refgain_gain)
        {
            bool isValid = true;
            if ((hud001moab_micrefgain_refgain_gain < 0) || (hud001moab_micrefgain_refgain_gain > 0x18))
            {
                isValid = false;
            }
            else if (((hud001moab_micrefgain_refgain_gain % 1) != 0) && (hud001moab_micrefgain_refgain_gain != 0x18))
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
        /// Null or more than 255 characters fails, while an empty label passes.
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
        /// All three stored fields must pass for a true result.
        /// </summary>
        public virtual bool IsValid()
        {
            return (this.IsValidHUD001Moab_MicREFGAIN_REFGAIN_GAIN(this._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN) && (this.IsValidID(this._HUD001Moab_MicREFGAIN.ID) && this.IsValidRmrLabel(this._HUD001Moab_MicREFGAIN.RmrLabel)));
        }

        /// <summary>
        /// Raises nothing when there are no handlers or notifications are off.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && this._SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Prefix "6,&lt;ID&gt;," is passed to the overload. With ID 2 and gain 18, the line
        /// "6,2,6,1,18\r\n" is appended.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 6, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends a CRLF-ended line to whatever the caller has already gathered.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[] { configBeginning, 6, 1, this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN });
        }

        /// <summary>
        /// Replaces the string with "6,&lt;ID&gt;", for example "6,2".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 6, this.ID);
        }

        /// <summary>
        /// Returns empty unless sub-block 6 and parameter 1 are asked for. Then it returns prefix
        /// and gain, so prefix "G" with gain 18 gives "G,18".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string.Format("{0},{1},{2},", new object[] { prefix, subBlockNumber, parameterNumber });
            if ((subBlockNumber == 6) && (parameterNumber == 1))
            {
                macrostring = string.Format("{0},{1}", prefix, this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN);
            }
        }

        /// <summary>
        /// 5 + 0, returned as "5".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadlength = HUD001Moab_MicREFGAIN_REFGAIN_GAIN_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadlength);
        }

        /// <summary>
        /// Appends the gain converted by C1Packet at width 5, passing its digit count, so gain 18
        /// passes 2 and gain 7 passes 1.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString((decimal)this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN, HUD001Moab_MicREFGAIN_REFGAIN_GAIN_MaxParameterSize, this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN.ToString().Length);
        }

        /// <summary>
        /// Parses width 5 from index 0. A number that does not fit a byte throws in Convert.ToByte,
        /// and byte values above 24 are clamped to 24.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadindex = 0;
            this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadindex, HUD001Moab_MicREFGAIN_REFGAIN_GAIN_MaxParameterSize));
        }

        /// <summary>
        /// New instance through the copy constructor; event handlers stay with the original.
        /// </summary>
        public CHUD001Moab_MicREFGAIN Copy()
        {
            return new CHUD001Moab_MicREFGAIN(this);
        }

        /// <summary>
        /// Requires the same or a derived type and matching gain, ID and label, with the label
        /// compared by value. Null returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CHUD001Moab_MicREFGAIN) && (((this._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN == ((EvveTor.CHUD001Moab_MicREFGAIN)other)._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN) && (this._HUD001Moab_MicREFGAIN.ID == ((EvveTor.CHUD001Moab_MicREFGAIN)other)._HUD001Moab_MicREFGAIN.ID)) && (this._HUD001Moab_MicREFGAIN.RmrLabel == ((EvveTor.CHUD001Moab_MicREFGAIN)other)._HUD001Moab_MicREFGAIN.RmrLabel)));
        }

        /// <summary>
        /// Multiply-and-XOR with 397 inside unchecked, so overflow wraps and field order matters.
        /// Gain 1 with ID 2 hashes differently from gain 2 with ID 1.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = this._HUD001Moab_MicREFGAIN.HUD001Moab_MicREFGAIN_REFGAIN_GAIN.GetHashCode();
                hash = (hash * 397) ^ this._HUD001Moab_MicREFGAIN.ID.GetHashCode();
                // A null label contributes 0.
                hash = (hash * 397) ^ ((this._HUD001Moab_MicREFGAIN.RmrLabel == null) ? 0 : this._HUD001Moab_MicREFGAIN.RmrLabel.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// Copies gain, ID, then label through the setters. A rejected source label leaves the
        /// current one, and a null argument throws.
        /// </summary>
        public void SetValues(EvveTor.CHUD001Moab_MicREFGAIN hud001moab_micrefgain)
        {
            this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN = hud001moab_micrefgain.HUD001Moab_MicREFGAIN_REFGAIN_GAIN;
            this.ID = hud001moab_micrefgain.ID;
            this.RmrLabel = hud001moab_micrefgain.RmrLabel;
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before a derived class's
        /// constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.HUD001Moab_MicREFGAIN_REFGAIN_GAIN = 0x12;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Packed sequential struct kept inline. The class accesses it one field at a time.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct SHUD001Moab_MicREFGAIN
        {
            public byte HUD001Moab_MicREFGAIN_REFGAIN_GAIN;
            public uint ID;
            public string RmrLabel;
        }
    }
}
