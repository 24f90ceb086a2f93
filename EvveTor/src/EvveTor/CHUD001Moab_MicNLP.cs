/*
 * Holds one byte setting, an unsigned ID and a text label in a private packed struct, and exposes
 * them as properties whose setters clamp or check each new value before storing it and raising
 * PropertyChanged. The setting is written into comma-separated config, group and macro strings
 * tagged with sub-block 4 and parameter 1. It is also moved into or out of a payload string
 * through the C1Packet conversion helpers, using its maximum parameter size of 3. Static members
 * give each field's parameter size, parameter number and property ID. Construction stores
 * defaults, and copying runs each source value back through the setters.
 */
namespace EvveTor
{
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    public class CHUD001Moab_MicNLP : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for all three properties. The setters write to it, while IsValid, Equals
        /// and GetHashCode read its fields directly rather than through the getters.
        /// </summary>
        private EvveTor.CHUD001Moab_MicNLP.SHUD001Moab_MicNLP _HUD001Moab_MicNLP;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Checked by OnPropertyChanged; while false, setters still store accepted values but raise
        /// no event.
        /// </summary>
        private bool _SendNotification = true;

        public CHUD001Moab_MicNLP()
        {
            // The label field is set directly before SetDefaultValues runs, so it holds an empty
            // string rather than null from the start.
            this._HUD001Moab_MicNLP.RmrLabel = string.Empty;
            // Stores setting 1, ID 0 and an empty label through the setters; no handler can be
            // attached yet, so no events reach anyone here.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then copies the source through the setters, so each
        /// value is clamped and checked again. A null source throws when its properties are read.
        /// </summary>
        public CHUD001Moab_MicNLP(EvveTor.CHUD001Moab_MicNLP hud001moab_micnlp) : this()
        {
            this.SetValues(hud001moab_micnlp);
        }

        ~CHUD001Moab_MicNLP()
        {
        }

        /// <summary>
        /// Values above 3 are stored as 3, so assigning 7 stores 3. PropertyChanged fires on every
        /// accepted assignment, even when the stored value does not change.
        /// </summary>
        public byte HUD001Moab_MicNLP_NLP_SETTING
        {
            get
            {
                return this._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING;
            }
            set
            {
                byte byteval = value;
                if (byteval > 3)
                {
                    byteval = 3;
                }
                else if (byteval < 0)
                {
                    byteval = 0;
                }
                if (this.IsValidHUD001Moab_MicNLP_NLP_SETTING(byteval))
                {
                    this._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING = byteval;
                    this.OnPropertyChanged("HUD001Moab_MicNLP_NLP_SETTING");
                }
            }
        }

        /// <summary>
        /// Values above 0xffffff00 are clamped to it, so 0xffffffff is stored as 0xffffff00.
        /// </summary>
        public uint ID
        {
            get
            {
                return this._HUD001Moab_MicNLP.ID;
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
                    this._HUD001Moab_MicNLP.ID = uintval;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Used as the width for the payload conversions and as the setting's share of
        /// GetEPAPayloadLength.
        /// </summary>
        public static uint HUD001Moab_MicNLP_NLP_SETTING_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint HUD001Moab_MicNLP_NLP_SETTING_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        public static uint HUD001Moab_MicNLP_NLP_SETTING_PropertyID
        {
            get
            {
                return 0xec4;
            }
        }

        /// <summary>
        /// Zero, so the payload length comes only from the setting's size.
        /// </summary>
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
        /// A null label or one longer than 255 characters is dropped without an error, and the
        /// previous label and silence remain. An empty label is accepted.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return this._HUD001Moab_MicNLP.RmrLabel;
            }
            set
            {
                string rmrlabel = value;
                if (this.IsValidRmrLabel(rmrlabel))
                {
                    this._HUD001Moab_MicNLP.RmrLabel = rmrlabel;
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
        /// Accepts only 0 through 3. The setter clamps first, so this check decides mainly when
        /// IsValid tests the stored value.
        /// </summary>
        protected bool IsValidHUD001Moab_MicNLP_NLP_SETTING(byte hud001moab_micnlp_nlp_setting)
        {
            bool isValid = true;
            if ((hud001moab_micnlp_nlp_setting < 0) || (hud001moab_micnlp_nlp_setting > 3))
            {
                isValid = false;
            }
            else if (((hud001moab_micnlp_nlp_setting % 1) != 0) && (hud001moab_micnlp_nlp_setting != 3))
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
        /// Null or longer than 255 characters fails; the Length below 0 test cannot succeed for a
        /// string.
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
        /// True only when all three stored fields pass their own checks.
        /// </summary>
        public virtual bool IsValid()
        {
            return (this.IsValidHUD001Moab_MicNLP_NLP_SETTING(this._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING) && (this.IsValidID(this._HUD001Moab_MicNLP.ID) && this.IsValidRmrLabel(this._HUD001Moab_MicNLP.RmrLabel)));
        }

        /// <summary>
        /// Does nothing when no handler is attached or when _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && this._SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Builds the prefix "4,&lt;ID&gt;," for the overload. With ID 7 and setting 2, the line
        /// "4,7,4,1,2\r\n" is appended.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 4, this.ID);
            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line rather than replacing the string, so callers can
        /// collect several blocks in one string. The prefix comes from the caller.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[] { configBeginning, 4, 1, this.HUD001Moab_MicNLP_NLP_SETTING });
        }

        /// <summary>
        /// Replaces the string entirely with "4,&lt;ID&gt;", with no trailing comma or line break,
        /// for example "4,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 4, this.ID);
        }

        /// <summary>
        /// Leaves an empty string unless the request is sub-block 4, parameter 1. In that case it
        /// returns the prefix and the setting, for example "P,2" for prefix "P" and setting 2.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string.Format("{0},{1},{2},", new object[] { prefix, subBlockNumber, parameterNumber });
            if ((subBlockNumber == 4) && (parameterNumber == 1))
            {
                macrostring = string.Format("{0},{1}", prefix, this.HUD001Moab_MicNLP_NLP_SETTING);
            }
        }

        /// <summary>
        /// The sum 3 + 0 is returned as the decimal string "3".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payloadlength = HUD001Moab_MicNLP_NLP_SETTING_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", payloadlength);
        }

        /// <summary>
        /// Appends the setting converted by C1Packet with width 3. The last argument is the
        /// setting's digit count, so setting 2 passes 1.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString((decimal)this.HUD001Moab_MicNLP_NLP_SETTING, HUD001Moab_MicNLP_NLP_SETTING_MaxParameterSize, this.HUD001Moab_MicNLP_NLP_SETTING.ToString().Length);
        }

        /// <summary>
        /// Reads one value of width 3 from the start of the payload. A result outside byte range
        /// makes Convert.ToByte throw before the setter runs, and byte values above 3 are then
        /// clamped to 3.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadindex = 0;
            this.HUD001Moab_MicNLP_NLP_SETTING = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadindex, HUD001Moab_MicNLP_NLP_SETTING_MaxParameterSize));
        }

        /// <summary>
        /// Returns a separate instance built by the copy constructor; handlers attached to this
        /// object are not carried over.
        /// </summary>
        public CHUD001Moab_MicNLP Copy()
        {
            return new CHUD001Moab_MicNLP(this);
        }

        /// <summary>
        /// Matches on all three stored fields, comparing the label by string value. Null or any
        /// other type gives false, and an instance of a derived type also passes the type test.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CHUD001Moab_MicNLP) && (((this._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING == ((EvveTor.CHUD001Moab_MicNLP)other)._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING) && (this._HUD001Moab_MicNLP.ID == ((EvveTor.CHUD001Moab_MicNLP)other)._HUD001Moab_MicNLP.ID)) && (this._HUD001Moab_MicNLP.RmrLabel == ((EvveTor.CHUD001Moab_MicNLP)other)._HUD001Moab_MicNLP.RmrLabel)));
        }

        /// <summary>
        /// XORs the three field hashes, and a null label adds 0. Objects that are equal share the
        /// same fields and so the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (this._HUD001Moab_MicNLP.HUD001Moab_MicNLP_NLP_SETTING.GetHashCode() ^ this._HUD001Moab_MicNLP.ID.GetHashCode()) ^ ((this._HUD001Moab_MicNLP.RmrLabel == null) ? 0 : this._HUD001Moab_MicNLP.RmrLabel.GetHashCode());
        }

        /// <summary>
        /// Assigns setting, ID and label in that order through the setters, so a null or overlong
        /// source label leaves this label unchanged. A null argument throws.
        /// </summary>
        public void SetValues(EvveTor.CHUD001Moab_MicNLP hud001moab_micnlp)
        {
            this.HUD001Moab_MicNLP_NLP_SETTING = hud001moab_micnlp.HUD001Moab_MicNLP_NLP_SETTING;
            this.ID = hud001moab_micnlp.ID;
            this.RmrLabel = hud001moab_micnlp.RmrLabel;
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before a derived class's
        /// constructor body.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.HUD001Moab_MicNLP_NLP_SETTING = 1;
            this.ID = 0;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Value struct stored inline in the class. The class reads and writes it only field by
        /// field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct SHUD001Moab_MicNLP
        {
            public byte HUD001Moab_MicNLP_NLP_SETTING;
            public uint ID;
            public string RmrLabel;
        }
    }
}
