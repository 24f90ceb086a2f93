/*
 * Wraps one CGPIOATU_IN and presents it as an EPA command. The command type is a fixed enum value,
 * while payload length, payload building and payload parsing are all passed to the wrapped object.
 * Equality and hashing also go through that object, so two commands match when their inner objects
 * do.
 */
using System;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

namespace EvveTor
{
    public class CGPIOATU_INCmd
    {
        #region Constructors

        public CGPIOATU_INCmd()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then replaces the defaulted inner object with a new
        /// one built from the source's.
        /// </summary>
        public CGPIOATU_INCmd(CGPIOATU_INCmd gpioatu_incmd)
            : this()
        {
            SetValues(gpioatu_incmd);
        }

        ~CGPIOATU_INCmd()
        {
        }

        #endregion

        #region Accessors

        public CGPIOATU_IN GPIOATU_IN
        {
            get { return _GPIOATU_IN; }
            set { _GPIOATU_IN = value; }
        }

        #endregion

        #region Methods

        public virtual void SetDefaultValues()
        {
            GPIOATU_IN.SetDefaultValues();
            // Assigned after the inner defaults, so it is the last value written to ID.
            GPIOATU_IN.ID = 1;
        }

        public void SetValues(CGPIOATU_INCmd gpioatu_incmd)
        {
            GPIOATU_IN = new CGPIOATU_IN(gpioatu_incmd.GPIOATU_IN);
        }

        public override bool Equals(object other)
        {
            // The is test is also false for null, so the cast below cannot fail.
            if (other is CGPIOATU_INCmd == false)
                return false;

            return _GPIOATU_IN.Equals(((CGPIOATU_INCmd)other)._GPIOATU_IN);
        }

        public override int GetHashCode()
        {
            // Hashes the same field that Equals compares, so equal commands give equal hashes.
            return _GPIOATU_IN.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            // Sends the enum's integer value as a decimal string, not its name.
            commandType = ((int)EPACommandType.CommandGPIOATU_IN).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GPIOATU_IN.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Starts from empty, so the result holds only what the inner object writes.
            payload = string.Empty;

            _GPIOATU_IN.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GPIOATU_IN.SetEPACommandPayload(payload);
        }

        public bool GPIOATU_INEquals(CGPIOATU_IN other)
        {

            return _GPIOATU_IN.Equals(other);
        }

        #endregion

        #region Private Data

        /// <summary>
        /// Created during field initialization, before any constructor body, so SetDefaultValues
        /// can use it.
        /// </summary>
        private CGPIOATU_IN _GPIOATU_IN = new CGPIOATU_IN();

        #endregion

        #region Unknown Data

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion
    }
}
