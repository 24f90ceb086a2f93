/*
 * Wraps one CGPIOATU_IN value as a command. Both constructors first reset that value to its
 * defaults with ID 1, and the copy constructor then replaces it with a new instance built from
 * another command's value. The EPA command type is fixed at 28, while payload length, reading and
 * writing are all passed to the wrapped object.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;


namespace SyneLia
{
    public class CGPIOATU_INCmd
    {
        /// <remarks/>
        private CGPIOATU_IN _GPIOATU_IN = new CGPIOATU_IN();


        /// <remarks/>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <remarks/>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <remarks/>
        public CGPIOATU_INCmd()
        {
            this.SetDefaultValues();
        }
        /// <summary>
        /// Chaining to this() applies the defaults before SetValues replaces the wrapped object.
        /// </summary>
        public CGPIOATU_INCmd(CGPIOATU_INCmd gpioatu_incmd):this()
        {
            this.SetValues(gpioatu_incmd);
        }

        ~CGPIOATU_INCmd()
        {}

        /// <remarks/>
        public CGPIOATU_IN GPIOATU_IN
        {
            get { return _GPIOATU_IN; }
            set { _GPIOATU_IN = value; }
        }

        public virtual void SetDefaultValues()
        {
            GPIOATU_IN.SetDefaultValues();
            // ID is assigned after SetDefaultValues, so the wrapped defaults cannot overwrite it.
            GPIOATU_IN.ID = 1;
        }

        public void SetValues(CGPIOATU_INCmd gpioatu_incmd)
        {
            // A new instance is built rather than sharing the source's reference; a null argument
            // throws NullReferenceException.
            GPIOATU_IN = new CGPIOATU_IN( gpioatu_incmd.GPIOATU_IN);
        }

        public override bool Equals(object other)
        {
            // Equality depends only on the wrapped GPIOATU_IN, and so does GetHashCode.
            return (other is CGPIOATU_INCmd && _GPIOATU_IN.Equals((other as CGPIOATU_INCmd)._GPIOATU_IN));
        }

        public override int GetHashCode()
        {
            return _GPIOATU_IN.GetHashCode();
        }
        /// <summary>
        /// No checks are made, so every instance reports valid.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = 28.ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            GPIOATU_IN.GetEPAPayloadLength(ref payloadLength);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The caller's previous value is cleared, so the wrapped call always starts from an
            // empty string.
            payload = string.Empty;

            GPIOATU_IN.GetEPACommandPayload(ref payload);

        }
        public virtual void SetEPACommandPayload(string payload)
        {
            GPIOATU_IN.SetEPACommandPayload(payload);
        }
        public bool GPIOATU_INEquals(CGPIOATU_IN other)
        {
            return _GPIOATU_IN.Equals(other);
        }       
    }
}
