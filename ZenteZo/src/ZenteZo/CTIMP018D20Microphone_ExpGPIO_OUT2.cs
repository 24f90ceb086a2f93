/*
 * Holds the two GPIO output settings (mode and state) plus an ID and a label for one object, and
 * converts them to and from several comma-separated text forms and a fixed-width command payload.
 * Every write goes through a property setter that clamps the value, checks it with the matching
 * IsValid helper, stores it in one private struct, and raises PropertyChanged. The constructors,
 * SetDefaultValues, SetValues and SetEPACommandPayload all write through those same setters, so
 * they follow the same rules. GetEPACommandPayload and SetEPACommandPayload must read and write
 * the fields in the same order, mode then state.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    public class CTIMP018D20Microphone_ExpGPIO_OUT2 : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all four property values; every getter reads from it and every
        /// accepted setter writes to it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP018D20Microphone_ExpGPIO_OUT2
        {
            public byte TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE;

            public byte TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE;

            public uint ID;

            public string RmrLabel;
        }

        private CTIMP018D20Microphone_ExpGPIO_OUT2.STIMP018D20Microphone_ExpGPIO_OUT2 _TIMP018D20Microphone_ExpGPIO_OUT2;

        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged; it starts as true, so events are raised whenever a handler is
        /// attached.
        /// </summary>
        private bool _SendNotification = true;

        public CTIMP018D20Microphone_ExpGPIO_OUT2()
        {
            // A default struct string is null, so the label is made empty before SetDefaultValues
            // runs its setters.
            _TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel = string.Empty;
            this.SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() first applies the defaults, then SetValues copies each value
        /// through the setters. A null argument throws NullReferenceException.
        /// </summary>
        public CTIMP018D20Microphone_ExpGPIO_OUT2(CTIMP018D20Microphone_ExpGPIO_OUT2 timp018d20microphone_expgpio_out2)
            : this()
        {
            this.SetValues(timp018d20microphone_expgpio_out2);
        }

        ~CTIMP018D20Microphone_ExpGPIO_OUT2()
        {
        }

        public byte TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE
        {
            get
            {
                return _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE;
            }

            set
            {
                // Values above 1 are clamped to 1 rather than rejected, so assigning 7 stores 1. A
                // value that fails validation after clamping is silently dropped, with no change
                // and no event.
                byte timp018d20microphone_expgpio_out2_gpio_out2_mode = value;
                if (timp018d20microphone_expgpio_out2_gpio_out2_mode > 1)
                {
                    timp018d20microphone_expgpio_out2_gpio_out2_mode = 1;
                }

                if (timp018d20microphone_expgpio_out2_gpio_out2_mode < 0)
                {
                    timp018d20microphone_expgpio_out2_gpio_out2_mode = 0;
                }

                if (IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE(timp018d20microphone_expgpio_out2_gpio_out2_mode))
                {
                    _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE = timp018d20microphone_expgpio_out2_gpio_out2_mode;
                    OnPropertyChanged("TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE");
                }
            }
        }

        public byte TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE
        {
            get
            {
                return _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE;
            }

            set
            {
                // Same clamping as the mode setter: 0 stays 0 and anything from 2 to 255 becomes
                // 1.
                byte timp018d20microphone_expgpio_out2_gpio_out2_state = value;
                if (timp018d20microphone_expgpio_out2_gpio_out2_state > 1)
                {
                    timp018d20microphone_expgpio_out2_gpio_out2_state = 1;
                }

                if (timp018d20microphone_expgpio_out2_gpio_out2_state < 0)
                {
                    timp018d20microphone_expgpio_out2_gpio_out2_state = 0;
                }

                if (IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE(timp018d20microphone_expgpio_out2_gpio_out2_state))
                {
                    _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE = timp018d20microphone_expgpio_out2_gpio_out2_state;
                    OnPropertyChanged("TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP018D20Microphone_ExpGPIO_OUT2.ID;
            }

            set
            {
                // Values above 4294967040 are clamped to 4294967040, so assigning 4294967295
                // stores 4294967040.
                uint timp018d20microphone_expgpio_out2_id = value;
                if (timp018d20microphone_expgpio_out2_id > 4294967040u)
                {
                    timp018d20microphone_expgpio_out2_id = 4294967040u;
                }

                if (timp018d20microphone_expgpio_out2_id < 0u)
                {
                    timp018d20microphone_expgpio_out2_id = 0u;
                }

                if (IsValidID(timp018d20microphone_expgpio_out2_id))
                {
                    _TIMP018D20Microphone_ExpGPIO_OUT2.ID = timp018d20microphone_expgpio_out2_id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel;
            }

            set
            {
                // No clamping here: null or a string longer than 255 characters is ignored, so the
                // previous label stays and no event fires.
                string timp018d20microphone_expgpio_out2_rmrlabel = value;
                if (IsValidRmrLabel(timp018d20microphone_expgpio_out2_rmrlabel))
                {
                    _TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel = timp018d20microphone_expgpio_out2_rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter number 1 is the same number GetEPAConfigString and GetEPAMacroString use for
        /// the mode value.
        /// </summary>
        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_ParameterNumber
        {
            get
            {
                return 1u;
            }
        }

        /// <summary>
        /// Width given to C1Packet when the mode is written to or read from the command payload,
        /// and one term of GetEPAPayloadLength.
        /// </summary>
        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_MaxParameterSize
        {
            get
            {
                return 3u;
            }
        }

        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_PropertyID
        {
            get
            {
                return 2270u;
            }
        }

        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_ParameterNumber
        {
            get
            {
                return 2u;
            }
        }

        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_MaxParameterSize
        {
            get
            {
                return 3u;
            }
        }

        public static uint TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_PropertyID
        {
            get
            {
                return 2271u;
            }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number and size 0, so they add nothing to the payload
        /// length.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413u;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538u;
            }
        }
        
        //Virtual methods
        public virtual void SetDefaultValues()
        {
            // Defaults go through the setters, so each one is validated and raises PropertyChanged
            // if a handler is attached.
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE = 0;
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE = 0;
            this.ID = 0u;
            this.RmrLabel = "";
        }

        /// <summary>
        /// Copies the values one by one through the setters, so the source's values are clamped and
        /// validated again. Each accepted value raises its own event.
        /// </summary>
        public void SetValues(CTIMP018D20Microphone_ExpGPIO_OUT2 timp018d20microphone_expgpio_out2)
        {
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE = timp018d20microphone_expgpio_out2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE;
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE = timp018d20microphone_expgpio_out2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE;
            this.ID = timp018d20microphone_expgpio_out2.ID;
            this.RmrLabel = timp018d20microphone_expgpio_out2.RmrLabel;
        }

        /// <summary>
        /// Two objects are equal only when all four stored values match; the labels are compared by
        /// string value.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP018D20Microphone_ExpGPIO_OUT2 && _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE == ((CTIMP018D20Microphone_ExpGPIO_OUT2)other)._TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE && _TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE == ((CTIMP018D20Microphone_ExpGPIO_OUT2)other)._TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE && _TIMP018D20Microphone_ExpGPIO_OUT2.ID == ((CTIMP018D20Microphone_ExpGPIO_OUT2)other)._TIMP018D20Microphone_ExpGPIO_OUT2.ID && _TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel == ((CTIMP018D20Microphone_ExpGPIO_OUT2)other)._TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel;
        }

        /// <summary>
        /// Uses only ID, which is enough because equal objects always have equal IDs.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Checks the stored values directly rather than through the getters, and is true only if
        /// all four pass.
        /// </summary>
        public virtual bool IsValid()
        {
            return this.IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE(_TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE) && this.IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE(_TIMP018D20Microphone_ExpGPIO_OUT2.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE) && this.IsValidID(_TIMP018D20Microphone_ExpGPIO_OUT2.ID) && this.IsValidRmrLabel(_TIMP018D20Microphone_ExpGPIO_OUT2.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "11,&lt;ID&gt;," and passes it on. With ID 5 and mode 1, the overload
        /// appends "11,5,11,1,1\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string text = string.Format("{0},{1},", 11, this.ID);
            this.GetEPAConfigString(text, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends rather than replaces, so the caller can collect many lines in one string.
            // Only parameter 1, the mode, is written here.
            configString += string.Format("{0}{1},{2},{3}\r\n", new object[]
            {
                configBeginning,
                11,
                1,
                this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE
            });
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites the argument instead of appending; ID 5 gives "11,5".
            configString = string.Format("{0},{1}", 11, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The result is empty unless the sub-block is 11 and the parameter is 1. For example,
            // prefix "M" with mode 1 gives "M,1".
            macrostring = string.Empty;
            string format = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 11u)
            {
                if (parameterNumber == 1u)
                {
                    macrostring = string.Format("{0},{1}", prefix, this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE);
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 3 + 3 + 0, so the result is always "6".
            uint length = TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_MaxParameterSize + TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Each value is passed with its maximum size and the length of its decimal text; mode
            // 1 gives length 1. The order here must match the read order in SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString(this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE, TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_MaxParameterSize, Convert.ToString(this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE).Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE, TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_MaxParameterSize, Convert.ToString(this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE).Length);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            // The one index is passed by ref to both reads, so the mode must be read before the
            // state, as they were written.
            int index = 0;
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE_MaxParameterSize));
            this.TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE_MaxParameterSize));
        }

        // Methods
        protected bool IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE(byte timp018d20microphone_expgpio_out2_gpio_out2_mode)
        {
            // After the range check both 0 and 1 pass, so this accepts exactly those two values.
            bool result = true;
            if (timp018d20microphone_expgpio_out2_gpio_out2_mode < 0 || timp018d20microphone_expgpio_out2_gpio_out2_mode > 1)
            {
                result = false;
            }
            else if (timp018d20microphone_expgpio_out2_gpio_out2_mode % 1 != 0 && timp018d20microphone_expgpio_out2_gpio_out2_mode != 1)
            {
                result = false;
            }

            return result;
        }

        protected bool IsValidTIMP018D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE(byte timp018d20microphone_expgpio_out2_gpio_out2_state)
        {
            bool result = true;
            if (timp018d20microphone_expgpio_out2_gpio_out2_state < 0 || timp018d20microphone_expgpio_out2_gpio_out2_state > 1)
            {
                result = false;
            }
            else if (timp018d20microphone_expgpio_out2_gpio_out2_state % 1 != 0 && timp018d20microphone_expgpio_out2_gpio_out2_state != 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Accepts any value from 0 up to 4294967040, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            if (id < 0u || id > 4294967040u)
            {
                result = false;
            }
            else if (id % 1u != 0u && id != 4294967040u)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Rejects null and labels longer than 255 characters; an empty string is valid.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            if (rmrlabel == null || rmrlabel.Length < 0L || rmrlabel.Length > 255L)
            {
                result = false;
            }

            return result;
        }
        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is set; the event
        /// carries the property name passed in.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
