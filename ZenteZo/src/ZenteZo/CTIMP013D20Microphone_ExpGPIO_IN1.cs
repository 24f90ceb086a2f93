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


    /// A CTIMP013D20Microphone_ExpGPIO_IN1.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN1 : INotifyPropertyChanged
    {
        #region GPIO_IN1_MODE - A: RoomR: GPIO_IN1<016>:MODE

        /// <summary>
        /// MODE is parameter 1 of subblock 8; GetEPAMacroString answers only for this number.
        /// </summary>
        public static uint GPIO_IN1_MODE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Fixed three-character field in the command payload. MODE and STATE together give a
        /// payload length of 6.
        /// </summary>
        public static uint GPIO_IN1_MODE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint GPIO_IN1_MODE_PropertyID
        {
            get
            {
                return 2141;
            }
        }

        /// <summary>
        /// Gets or sets a GPIO_IN1_MODE.
        /// 
        /// </summary>
        /// <value>
        /// The gpio_in1_mode.
        /// </value>
        public byte GPIO_IN1_MODE
        {
            get
            {
                return _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE;
            }
            set
            {
                byte gpioIn1Mode = value;

                // Values above 1 are clamped, so 7 is stored as 1, and the check below then always
                // passes for setter input.
                if (gpioIn1Mode > 1)
                {
                    gpioIn1Mode = 1;
                }
                if (gpioIn1Mode < 0)
                {
                    gpioIn1Mode = 0;
                }

                if (IsValidGPIO_IN1_MODE(gpioIn1Mode))
                {
                    _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE = gpioIn1Mode;
                    OnPropertyChanged("GPIO_IN1_MODE");
                }
            }
        }

        #endregion // GPIO_IN1_MODE

        #region GPIO_IN1_STATE - A: RoomR: GPIO_IN1<016>:STATE

        public static uint GPIO_IN1_STATE_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        public static uint GPIO_IN1_STATE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        public static uint GPIO_IN1_STATE_PropertyID
        {
            get
            {
                return 2142;
            }
        }

        /// <summary>
        /// Gets or sets a GPIO_IN1_STATE.
        /// 
        /// </summary>
        /// <value>
        /// The gpio_in1_state.
        /// </value>
        public byte GPIO_IN1_STATE
        {
            get
            {
                return _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_STATE;
            }
            set
            {
                byte gpioIn1State = value;

                // Clamped the same way as MODE, so any byte ends up as 0 or 1.
                if (gpioIn1State > 1)
                {
                    gpioIn1State = 1;
                }
                if (gpioIn1State < 0)
                {
                    gpioIn1State = 0;
                }

                if (IsValidGPIO_IN1_STATE(gpioIn1State))
                {
                    _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_STATE = gpioIn1State;
                    // Raised on every accepted assignment, even when the value is unchanged.
                    OnPropertyChanged("GPIO_IN1_STATE");
                }
            }
        }

        #endregion // GPIO_IN1_STATE

        #region ID - B: RoomR: ID

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Size 0, so the ID adds nothing to the payload length and is never written to or read
        /// from the command payload.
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
                return _TIMP013D20Microphone_ExpGPIO_IN1.ID;
            }
            set
            {
                uint id = value;

                // Clamped to the upper bound; for example, uint.MaxValue is stored as 4294967040.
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
                    _TIMP013D20Microphone_ExpGPIO_IN1.ID = id;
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
                return _TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel;
            }
            set
            {
                string rmrlabel = value;

                // A null label, or one over 255 characters, is dropped without notice.
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel = rmrlabel;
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

        #region STIMP013D20Microphone_ExpGPIO_IN1 Structure

        /// <summary>
        /// Holds every stored value of this subblock. SetDefaultValues, SetValues and Equals list
        /// the fields one by one, so a new field needs matching changes in each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
        private struct STIMP013D20Microphone_ExpGPIO_IN1
        {

            public byte GPIO_IN1_MODE;
            public byte GPIO_IN1_STATE;
            public uint ID;
            public string RmrLabel;

        }

        #endregion // STIMP013D20Microphone_ExpGPIO_IN1 Structure

        #region Member Variables

        private STIMP013D20Microphone_ExpGPIO_IN1 _TIMP013D20Microphone_ExpGPIO_IN1;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CTIMP013D20Microphone_ExpGPIO_IN1 class.
        /// </summary>
        public CTIMP013D20Microphone_ExpGPIO_IN1()
        {
            // The only string member starts as null. Setting it here keeps it non-null even if an
            // override of the virtual SetDefaultValues skips it.
            _TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel = String.Empty;
            // This virtual call runs before any derived constructor body. No handler can be
            // attached yet, so the defaults raise no events.
            SetDefaultValues();
        }

        /// <summary>
        /// Initializes a new instance of the CTIMP013D20Microphone_ExpGPIO_IN1 class.
        /// </summary>
        /// <param name="timp013d20microphone_expgpio_in1">The CTIMP013D20Microphone_ExpGPIO_IN1 whose private data members are copied to the new CTIMP013D20Microphone_ExpGPIO_IN1 object.</param>
        public CTIMP013D20Microphone_ExpGPIO_IN1(CTIMP013D20Microphone_ExpGPIO_IN1 timp013d20microphone_expgpio_in1)
            : this()
        {
            // Copies through the validating setters. A null source throws NullReferenceException.
            SetValues(timp013d20microphone_expgpio_in1);
        }

        #endregion // Constructors

        #region Destructor

        /// <summary>
        /// Finalizes an instance of the CTIMP013D20Microphone_ExpGPIO_IN1 class.
        /// Allows an <see cref="T:System.Object" /> to attempt to free resources and perform other cleanup operations before the <see cref="T:System.Object" /> is reclaimed by garbage collection.
        /// </summary>
        ~CTIMP013D20Microphone_ExpGPIO_IN1()
        {
        }

        #endregion // Destructor

        #region Set to Defaults

        /// <summary>
        /// Restore this object to its default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            GPIO_IN1_MODE = (byte)0;
            GPIO_IN1_STATE = (byte)0;
            ID = (uint)0;
            RmrLabel = @"";
        }

        #endregion // Set to Defaults

        #region Set Values

        /// <summary>
        /// Copies the values of the given CTIMP013D20Microphone_ExpGPIO_IN1 object to this object.
        /// </summary>
        /// <param name="timp013d20microphone_expgpio_in1">CTIMP013D20Microphone_ExpGPIO_IN1 object whose values are to be copied to this object.</param>
        public void SetValues(CTIMP013D20Microphone_ExpGPIO_IN1 timp013d20microphone_expgpio_in1)
        {
            // Raises up to four notices, one per property, in this order. A null argument throws
            // here, before anything is copied.
            GPIO_IN1_MODE = timp013d20microphone_expgpio_in1.GPIO_IN1_MODE;
            GPIO_IN1_STATE = timp013d20microphone_expgpio_in1.GPIO_IN1_STATE;
            ID = timp013d20microphone_expgpio_in1.ID;
            RmrLabel = timp013d20microphone_expgpio_in1.RmrLabel;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <param name="other">The Object to compare with the current Object. CTIMP013D20Microphone_ExpGPIO_IN1 objects will be compared.</param>
        /// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
        public override bool Equals(Object other)
        {
            // Compares the stored fields directly, with the label compared by value.
            return other is CTIMP013D20Microphone_ExpGPIO_IN1 &&
            _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE == ((CTIMP013D20Microphone_ExpGPIO_IN1)other)._TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE &&
            _TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_STATE == ((CTIMP013D20Microphone_ExpGPIO_IN1)other)._TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_STATE &&
            _TIMP013D20Microphone_ExpGPIO_IN1.ID == ((CTIMP013D20Microphone_ExpGPIO_IN1)other)._TIMP013D20Microphone_ExpGPIO_IN1.ID &&
            _TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel == ((CTIMP013D20Microphone_ExpGPIO_IN1)other)._TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel;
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
            // Returns false as soon as one parameter fails its check.
            return IsValidGPIO_IN1_MODE(_TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE) &&
             IsValidGPIO_IN1_STATE(_TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_STATE) &&
             IsValidID(_TIMP013D20Microphone_ExpGPIO_IN1.ID) &&
             IsValidRmrLabel(_TIMP013D20Microphone_ExpGPIO_IN1.RmrLabel);
        }

        #endregion // Validation

        #region Message Construction

        /// <summary>
        /// Appends the EPA configuration string for this subblock to the givem ConfigString string.
        /// </summary>
        /// <param name="configString">The configString string should contain any previous configuration.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is subblock 8 and the ID; ID 2 gives "8,2,".
            string configBeginning = String.Format("{0},{1},", 8, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Builds a SubBlock Configuration and appends it to the given configuration string.
        /// </summary>
        /// <param name="configBeginning">The configuration command that is the beginning of the line.</param>
        /// <param name="configString">The configString string should contain any previous configuration.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            #region TIMP013D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE
            // Writes one CRLF-terminated line for MODE only. With prefix "8,2," and mode 1 the
            // line is "8,2,8,1,1\r\n". STATE travels in the command payload but not in this line.
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, 1, GPIO_IN1_MODE);
            #endregion // TIMP013D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE
        }

        /// <summary>
        /// Appends the EPA configuration string used for grouping for this subblock to the givem ConfigString string.
        /// </summary>
        /// <param name="configString">The configString string.</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Assigns rather than appends; ID 2 gives "8,2", with no trailing comma.
            configString = String.Format("{0},{1}", 8, ID);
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
            // Stays empty unless the subblock is 8 and the parameter is MODE's number, 1.
            macrostring = string.Empty;
            string buffer = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            if (subBlockNumber == 8)
            {
                if (parameterNumber == GPIO_IN1_MODE_ParameterNumber)
                {
                    // The result is the prefix, a comma and the mode; prefix "@DEV,1,IAC,1" with
                    // mode 1 gives "@DEV,1,IAC,1,1".
                    macrostring = String.Format("{0},{1}", prefix, GPIO_IN1_MODE);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the EPA Command Payload Length.
        /// </summary>
        /// <param name="payloadLength">The payload length.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 3 + 3 + 0 = 6, returned as the text "6". This must match the characters
            // SetEPACommandPayload reads.
            uint commandLength = 0;

            commandLength += GPIO_IN1_MODE_MaxParameterSize;
            commandLength += GPIO_IN1_STATE_MaxParameterSize;
            commandLength += ID_MaxParameterSize;

            payloadLength = String.Format("{0}", commandLength);
        }

        /// <summary>
        /// Builds the command payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends MODE, then STATE. This order must match the reads in SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString(GPIO_IN1_MODE, GPIO_IN1_MODE_MaxParameterSize, GPIO_IN1_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(GPIO_IN1_STATE, GPIO_IN1_STATE_MaxParameterSize, GPIO_IN1_STATE.ToString().Length);
        }

        /// <summary>
        /// Sets the command payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;

            // startIndex is shared by ref, and the second read starts wherever the first call
            // leaves it, so swapping these lines swaps the fields. Convert.ToByte throws
            // OverflowException outside 0 to 255.
            GPIO_IN1_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, GPIO_IN1_MODE_MaxParameterSize));
            GPIO_IN1_STATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, GPIO_IN1_STATE_MaxParameterSize));
        }

        #endregion // Message Construction

        #region Parameter Validation

        /// <summary>
        /// Determines whether the given gpio_in1_mode is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given gpio_in1_mode is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidGPIO_IN1_MODE(byte gpio_in1_mode)
        {
            bool valid = true;

            // Only 0 and 1 pass.
            if (gpio_in1_mode < 0 || gpio_in1_mode > 1)
            {
                valid = false;
            }
            else if ((gpio_in1_mode % 1 != 0) && (gpio_in1_mode != 1))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Determines whether the given gpio_in1_state is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the given gpio_in1_state is valid; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidGPIO_IN1_STATE(byte gpio_in1_state)
        {
            bool valid = true;

            // Only 0 and 1 pass.
            if (gpio_in1_state < 0 || gpio_in1_state > 1)
            {
                valid = false;
            }
            else if ((gpio_in1_state % 1 != 0) && (gpio_in1_state != 1))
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

            // Accepts 0 through 4294967040, the bound the setter clamps to.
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
            // Silent when there are no subscribers or _SendNotification is false. The value is
            // stored either way.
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
