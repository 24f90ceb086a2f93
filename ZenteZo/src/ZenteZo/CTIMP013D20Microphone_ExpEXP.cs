using System;
using System.Collections.Generic;

using System.Xml.Linq;
using System.ComponentModel;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>


    /// A CTIMP013D20Microphone_ExpEXP.
    /// </summary>
    public class CTIMP013D20Microphone_ExpEXP : INotifyPropertyChanged
    {
        #region EXP_SN - A: RoomR: EXP<056>:SN

        /// <summary>
        /// Position of the serial number in this subblock's parameter list. GetEPAMacroString
        /// compares the requested parameter number against it.
        /// </summary>
        public static uint TIMP013D20Microphone_ExpEXP_EXP_SN_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Fixed width of the serial number in the command payload. GetEPAPayloadLength and
        /// SetEPACommandPayload both use it, so changing it shifts every later field.
        /// </summary>
        public static uint TIMP013D20Microphone_ExpEXP_EXP_SN_MaxParameterSize
        {
            get
            {
                return 32;
            }
        }

        public static uint TIMP013D20Microphone_ExpEXP_EXP_SN_PropertyID
        {
            get
            {
                return 2149;
            }
        }

        /// <summary>
        /// Gets or sets a TIMP013D20Microphone_ExpEXP_EXP_SN.
        /// 
        /// </summary>
        /// <value>
        /// The timp013d20microphone_expexp_exp_sn.
        /// </value>
        public string TIMP013D20Microphone_ExpEXP_EXP_SN
        {
            get
            {
                return _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN;
            }
            // A null value or one longer than 32 characters is dropped without notice: the stored
            // value stays and no change event is raised. An empty string is accepted.
            set
            {
                string timp013D20MicrophoneExpEXPEXPSN = value;

                if (IsValidTIMP013D20Microphone_ExpEXP_EXP_SN(timp013D20MicrophoneExpEXPEXPSN))
                {
                    _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = timp013D20MicrophoneExpEXPEXPSN;
                    OnPropertyChanged("TIMP013D20Microphone_ExpEXP_EXP_SN");
                }
            }
        }

        #endregion // EXP_SN

        #region EXP_DISABLE - A: RoomR: EXP<055>:DISABLE

        public static uint TIMP013D20Microphone_ExpEXP_EXP_DISABLE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint TIMP013D20Microphone_ExpEXP_EXP_DISABLE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint TIMP013D20Microphone_ExpEXP_EXP_DISABLE_PropertyID
        {
            get
            {
                return 2150;
            }
        }

        /// <summary>
        /// Gets or sets a TIMP013D20Microphone_ExpEXP_EXP_DISABLE.
        /// 
        /// </summary>
        /// <value>
        /// The timp013d20microphone_expexp_exp_disable.
        /// </value>
        public byte TIMP013D20Microphone_ExpEXP_EXP_DISABLE
        {
            get
            {
                return _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_DISABLE;
            }
            set
            {
                byte timp013D20MicrophoneExpEXPEXPDISABLE = value;

                // Values above 1 are clamped rather than rejected, so 5 is stored as 1. The
                // validity check below then always passes for input that comes through this
                // setter.
                if (timp013D20MicrophoneExpEXPEXPDISABLE > 1)
                {
                    timp013D20MicrophoneExpEXPEXPDISABLE = 1;
                }
                if (timp013D20MicrophoneExpEXPEXPDISABLE < 0)
                {
                    timp013D20MicrophoneExpEXPEXPDISABLE = 0;
                }

                if (IsValidTIMP013D20Microphone_ExpEXP_EXP_DISABLE(timp013D20MicrophoneExpEXPEXPDISABLE))
                {
                    // A notice is raised on every accepted assignment, even when the value is
                    // unchanged.
                    _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_DISABLE = timp013D20MicrophoneExpEXPEXPDISABLE;
                    OnPropertyChanged("TIMP013D20Microphone_ExpEXP_EXP_DISABLE");
                }
            }
        }

        #endregion // EXP_DISABLE

        #region ID - B: RoomR: ID

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// ID and RmrLabel have size 0, so they add nothing to the payload length and are not part
        /// of the command payload.
        /// </summary>
        public static uint ID_MaxParameterSize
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
                return 3413;
            }
        }

        /// <summary>
        /// Gets or sets a ID.
        /// 
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public uint ID
        {
            get
            {
                return _TIMP013D20Microphone_ExpEXP.ID;
            }
            set
            {
                uint id = value;

                // Clamped to the upper bound instead of rejected; for example, uint.MaxValue is
                // stored as 4294967040.
                if (id > 4294967040)
                {
                    id = 4294967040;
                }
                if (id < 0)
                {
                    id = 0;
                }

                if (IsValidID(id))
                {
                    _TIMP013D20Microphone_ExpEXP.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        #endregion // ID

        #region RmrLabel - B: RoomR: RMRLABEL

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        public static uint RmrLabel_MaxParameterSize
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
                return 65538;
            }
        }

        /// <summary>
        /// Gets or sets a RmrLabel.
        /// 
        /// </summary>
        /// <value>
        /// The rmrlabel.
        /// </value>
        public string RmrLabel
        {
            get
            {
                return _TIMP013D20Microphone_ExpEXP.RmrLabel;
            }
            set
            {
                string rmrlabel = value;

                // A null label, or one over 255 characters, is ignored without notice.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013D20Microphone_ExpEXP.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion // RmrLabel

        #region Unknown Nodes and Attributes

        /// <summary>
        /// A list of unknown nodes that were stored in the protocol file.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// A list of unknown attributes that were stored in the protocol file.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region STIMP013D20Microphone_ExpEXP Structure

        /// <summary>
        /// Holds every stored value of this subblock. SetDefaultValues, SetValues and Equals each
        /// list these fields one by one, so a new field needs matching changes in all three.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
        private struct STIMP013D20Microphone_ExpEXP
        {

            public string TIMP013D20Microphone_ExpEXP_EXP_SN;
            public byte TIMP013D20Microphone_ExpEXP_EXP_DISABLE;
            public uint ID;
            public string RmrLabel;

        }

        #endregion // STIMP013D20Microphone_ExpEXP Structure

        #region Member Variables

        /// <summary>
        /// This is a value-type field, so it is never null, and its members are written in place
        /// through this field.
        /// </summary>
        private STIMP013D20Microphone_ExpEXP _TIMP013D20Microphone_ExpEXP;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CTIMP013D20Microphone_ExpEXP class.
        /// </summary>
        public CTIMP013D20Microphone_ExpEXP()
        {
            // String members of the struct start as null. Setting them here keeps them non-null
            // even if an override of the virtual SetDefaultValues skips them.
            _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = String.Empty;
            _TIMP013D20Microphone_ExpEXP.RmrLabel = String.Empty;
            // This virtual call runs before any derived constructor body, so an override sees
            // derived fields still unset. No handler can be attached yet, so the defaults raise no
            // events.
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the CTIMP013D20Microphone_ExpEXP class.
        /// </summary>
        /// <param name="timp013d20microphone_expexp">The CTIMP013D20Microphone_ExpEXP whose private data members are copied to the new CTIMP013D20Microphone_ExpEXP object.</param>
        public CTIMP013D20Microphone_ExpEXP(CTIMP013D20Microphone_ExpEXP timp013d20microphone_expexp)
            : this()
        {
            // Values pass through the public setters, so they are validated again. A null source
            // throws NullReferenceException.
            SetValues(timp013d20microphone_expexp);
        }

        #endregion // Constructors

        #region Destructor

        /// <summary>
        /// Finalizes an instance of the CTIMP013D20Microphone_ExpEXP class.
        /// Allows an <see cref="T:System.Object" /> to attempt to free resources and perform other cleanup operations before the <see cref="T:System.Object" /> is reclaimed by garbage collection.
        /// </summary>
        ~CTIMP013D20Microphone_ExpEXP()
        {
        }

        #endregion // Destructor

        #region Set to Defaults

        /// <summary>
        /// Restore this object to its default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Assigned through the setters so that each default is validated. Subscribers, if any,
            // receive one notice per property.
            TIMP013D20Microphone_ExpEXP_EXP_SN = @"";
            TIMP013D20Microphone_ExpEXP_EXP_DISABLE = (byte)0;
            ID = (uint)0;
            RmrLabel = @"";
        }

        #endregion // Set to Defaults

        #region Set Values

        /// <summary>
        /// Copies the values of the given CTIMP013D20Microphone_ExpEXP object to this object.
        /// </summary>
        /// <param name="timp013d20microphone_expexp">CTIMP013D20Microphone_ExpEXP object whose values are to be copied to this object.</param>
        public void SetValues(CTIMP013D20Microphone_ExpEXP timp013d20microphone_expexp)
        {
            // Raises up to four separate notices, in this order. A null argument throws on this
            // line, before anything is copied.
            TIMP013D20Microphone_ExpEXP_EXP_SN = timp013d20microphone_expexp.TIMP013D20Microphone_ExpEXP_EXP_SN;
            TIMP013D20Microphone_ExpEXP_EXP_DISABLE = timp013d20microphone_expexp.TIMP013D20Microphone_ExpEXP_EXP_DISABLE;
            ID = timp013d20microphone_expexp.ID;
            RmrLabel = timp013d20microphone_expexp.RmrLabel;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="other">The Object to compare with the current Object. CTIMP013D20Microphone_ExpEXP objects will be compared.</param>
        /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
        public override bool Equals(Object other)
        {
            // Compares the stored fields directly, bypassing the getters. Strings compare by
            // value, so two instances with equal serial numbers and labels match.
            return other is CTIMP013D20Microphone_ExpEXP &&
            _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN == ((CTIMP013D20Microphone_ExpEXP)other)._TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN &&
            _TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_DISABLE == ((CTIMP013D20Microphone_ExpEXP)other)._TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_DISABLE &&
            _TIMP013D20Microphone_ExpEXP.ID == ((CTIMP013D20Microphone_ExpEXP)other)._TIMP013D20Microphone_ExpEXP.ID &&
            _TIMP013D20Microphone_ExpEXP.RmrLabel == ((CTIMP013D20Microphone_ExpEXP)other)._TIMP013D20Microphone_ExpEXP.RmrLabel;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #endregion // Equals

        #region Validation

        /// <summary>
        /// Determines whether every parameter holds a valid value.
        /// </summary>
        /// <returns>True if the value of every parameter is valid.</returns>
        public virtual bool IsValid()
        {
            // Returns false as soon as one parameter fails its check; the remaining checks are
            // skipped.
            return IsValidTIMP013D20Microphone_ExpEXP_EXP_SN(_TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN) &&
             IsValidTIMP013D20Microphone_ExpEXP_EXP_DISABLE(_TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_DISABLE) &&
             IsValidID(_TIMP013D20Microphone_ExpEXP.ID) &&
             IsValidRmrLabel(_TIMP013D20Microphone_ExpEXP.RmrLabel);
        }

        #endregion // Validation

        #region Message Construction

        /// <summary>
        /// Appends the EPA configuration string for this subblock to the givem ConfigString string.
        /// </summary>
        /// <param name="configString">The configString string should contain any previous configuration.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The line prefix is subblock number 12 and the ID, with a trailing comma; for
            // example, ID 3 gives "12,3,".
            string configBeginning = String.Format("{0},{1},", 12, ID);
            // The overload is virtual, so a derived class decides what is appended after the
            // prefix.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Builds a SubBlock Configuration and appends it to the given configuration string.
        /// </summary>
        /// <param name="configBeginning">The configuration command that is the beginning of the line.</param>
        /// <param name="configString">The configString string should contain any previous configuration.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        /// <summary>
        /// Appends the EPA configuration string used for grouping for this subblock to the givem ConfigString string.
        /// </summary>
        /// <param name="configString">The configString string.</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Assigns rather than appends, so any earlier content of configString is lost. ID 3
            // gives "12,3", with no trailing comma.
            configString = String.Format("{0},{1}", 12, ID);
        }

        /// <summary>
        /// Builds a subblock message in a macro string.
        /// </summary>
        /// <param name="prefix">Used in every parameter sent to a device, typically composed of the device type, device id and subblock id (e.g. @DEV,1,IAC,1,).</param>
        /// <param name="subBlockNumber">The subblock number.</param>
        /// <param name="parameterNumber">The parameter number.  Zero indicates all.</param>
        /// <param name="macrostring">A string that will be set to the subblock message macro on return.</param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            string buffer = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if ((subBlockNumber == 12) && (parameterNumber != TIMP013D20Microphone_ExpEXP_EXP_SN_ParameterNumber))
            {
            }
        }

        /// <summary>
        /// Gets the EPA Command Payload Length.
        /// </summary>
        /// <param name="payloadLength">The payload length.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sum of the fixed field widths: 32 + 3 + 0 = 35, returned as the text "35". This must
            // equal the number of characters SetEPACommandPayload consumes.
            uint commandLength = 0;

            commandLength += TIMP013D20Microphone_ExpEXP_EXP_SN_MaxParameterSize;
            commandLength += TIMP013D20Microphone_ExpEXP_EXP_DISABLE_MaxParameterSize;
            commandLength += ID_MaxParameterSize;

            payloadLength = String.Format("{0}", commandLength);
        }

        /// <summary>
        /// Builds the command payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends to whatever payload already holds. The field order here must match the read
            // order in SetEPACommandPayload.
            payload += TIMP013D20Microphone_ExpEXP_EXP_SN.PadRight((int)TIMP013D20Microphone_ExpEXP_EXP_SN_MaxParameterSize, '\0');
            // The width comes from MaxParameterSize (3). The last argument is the number of
            // decimal digits in the value, which is 1 for both 0 and 1.
            payload += C1Packet.ConvertNumberToString(TIMP013D20Microphone_ExpEXP_EXP_DISABLE, TIMP013D20Microphone_ExpEXP_EXP_DISABLE_MaxParameterSize, TIMP013D20Microphone_ExpEXP_EXP_DISABLE.ToString().Length);
        }

        /// <summary>
        /// Sets the command payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;

            // Throws ArgumentOutOfRangeException when payload is shorter than 32 characters, and
            // NullReferenceException when it is null. NUL characters at both ends of the
            // 32-character field are trimmed.
            TIMP013D20Microphone_ExpEXP_EXP_SN = payload.Substring(startIndex, (int)TIMP013D20Microphone_ExpEXP_EXP_SN_MaxParameterSize).Trim('\0');
            // Advances by the full field width even when the trimmed serial number is shorter.
            startIndex += (int)TIMP013D20Microphone_ExpEXP_EXP_SN_MaxParameterSize;

            // Convert.ToByte throws OverflowException for a number outside 0 to 255. Values from 2
            // to 255 are then clamped to 1 by the setter.
            TIMP013D20Microphone_ExpEXP_EXP_DISABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP013D20Microphone_ExpEXP_EXP_DISABLE_MaxParameterSize));
        }

        #endregion // Message Construction

        #region Parameter Validation

        /// <summary>
        /// Determines whether the given timp013d20microphone_expexp_exp_sn is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given timp013d20microphone_expexp_exp_sn is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidTIMP013D20Microphone_ExpEXP_EXP_SN(string timp013d20microphone_expexp_exp_sn)
        {
            bool valid = true;

            // Any length from 0 to 32 is accepted, matching the 32-character payload field; only
            // null or a longer string fails.
            if (timp013d20microphone_expexp_exp_sn == null || timp013d20microphone_expexp_exp_sn.Length < 0 || timp013d20microphone_expexp_exp_sn.Length > 32)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Determines whether the given timp013d20microphone_expexp_exp_disable is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given timp013d20microphone_expexp_exp_disable is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidTIMP013D20Microphone_ExpEXP_EXP_DISABLE(byte timp013d20microphone_expexp_exp_disable)
        {
            bool valid = true;

            // Only 0 and 1 pass.
            if (timp013d20microphone_expexp_exp_disable < 0 || timp013d20microphone_expexp_exp_disable > 1)
            {
                valid = false;
            }
            else if ((timp013d20microphone_expexp_exp_disable % 1 != 0) && (timp013d20microphone_expexp_exp_disable != 1))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Determines whether the given id is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given id is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidID(uint id)
        {
            bool valid = true;

            // Accepts 0 through 4294967040, the same bound the ID setter clamps to.
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if ((id % 1 != 0) && (id != 4294967040))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Determines whether the given rmrlabel is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given rmrlabel is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // Any length from 0 to 255 passes; null fails.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        #endregion // Parameter Validation

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="name">The parameter provides the identifier of the property that changed.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // No event is raised when nobody subscribes or when _SendNotification is false. The
            // setters still store the value in either case.
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Starts true, so notices are sent by default.
        /// </summary>
        private bool _SendNotification = true;

        #endregion // INotifyPropertyChanged Members
    

    }
}
