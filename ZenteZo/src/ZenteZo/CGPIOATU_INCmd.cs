using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
    public class CGPIOATU_INCmd
    {
        /// <summary>
        /// Held input object; equality, hashing and payload handling all delegate to it, and the
        /// Input setter can swap it for any instance, null included.
        /// </summary>
        private GpioAtuIn _GPIOATU_IN = new GpioAtuIn();

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        public CGPIOATU_INCmd()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults run first through this(), then SetValues installs a fresh copy of the source's
        /// input, so the two commands never share one input object.
        /// </summary>
        public CGPIOATU_INCmd(CGPIOATU_INCmd gpioatu_incmd)
            : this()
        {
            SetValues(gpioatu_incmd);
        }

        ~CGPIOATU_INCmd()
        {
        }

        public GpioAtuIn Input
        {
            get { return _GPIOATU_IN; }
            set { _GPIOATU_IN = value; }
        }
        
        public virtual void SetDefaultValues()
        {
            Input.SetDefaultValues();
            // ID is forced to 1 after the input's own defaults are applied.
            Input.ID=1;
        }

        public void SetValues(CGPIOATU_INCmd gpioatu_incmd)
        {
            Input = new GpioAtuIn(gpioatu_incmd.Input);
        }

        /// <summary>
        /// Equality and hash depend only on the held input, so commands with equal inputs match.
        /// </summary>
        public override bool Equals(object other)
        {
            return(other is CGPIOATU_INCmd && _GPIOATU_IN.Equals(((CGPIOATU_INCmd)other)._GPIOATU_IN));
        }

        public override int GetHashCode()
        {
            return _GPIOATU_IN.GetHashCode();
        }

        public virtual bool IsValid()
        {
            bool bOK = true;
            return bOK;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            // Fixed type code, independent of the input's contents.
            commandType = 28.ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GPIOATU_IN.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Cleared first so the input's writer starts empty, not from the caller's previous
            // value.
            payload = string.Empty;
            _GPIOATU_IN.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GPIOATU_IN.SetEPACommandPayload(payload);
        }

        public bool GPIOATU_INEquals(GpioAtuIn other)
        {
            return _GPIOATU_IN.Equals(other);
        }
    }
}
