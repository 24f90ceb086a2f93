using System;

namespace ZalviVio
{
    public class CGPIOATU_INCmd
    {
        private CGPIOATU_IN _GPIOATU_IN = new CGPIOATU_IN();

        /// <summary>
        /// Constructor - just calls SetDefaultValues()
        /// </summary>
        public CGPIOATU_INCmd()
        {
            SetDefaultValues();
        }

        public CGPIOATU_INCmd(CGPIOATU_INCmd gpioatu_incmd)
            : this()
        {
            SetValues(gpioatu_incmd);
        }

        ~CGPIOATU_INCmd()
        {
        }

        public CGPIOATU_IN GPIOATU_IN
        {
            get
            {
                return _GPIOATU_IN;
            }
            set
            {
                _GPIOATU_IN = value;
            }
        }

        public virtual void SetDefaultValues()
        {
            GPIOATU_IN.SetDefaultValues();
            // ID is set to 1 after the input's defaults, so it replaces whatever default ID they
            // set.
            GPIOATU_IN.ID = 1;
        }

        public void SetValues(CGPIOATU_INCmd gpioatu_incmd)
        {
            // This takes a fresh copy of the source's input, so later changes to the source do not
            // reach this command. It throws if gpioatu_incmd is null.
            GPIOATU_IN = new CGPIOATU_IN(gpioatu_incmd.GPIOATU_IN);
        }

        public override bool Equals(object other)
        {
            // Equality depends only on the wrapped GPIOATU_IN value. Two commands holding equal
            // inputs compare equal, even when they are different instances.
            return (other is CGPIOATU_INCmd &&
                   (_GPIOATU_IN.Equals(((CGPIOATU_INCmd)other)._GPIOATU_IN)));
        }
        /// <summary>
        /// This returns the wrapped input's hash, so two commands that are equal under Equals hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _GPIOATU_IN.GetHashCode();
        }

        ///////////////////////////////////////////////////////////////////////////
        // METHODS TO HELP GENERATE THE EPATimpProtocol AS REQUIRED BY THE EPA-5 // 
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Checks all command data values to see if they are 
        /// within valid ranges
        /// </summary>
        /// <returns>true if all command data values are within acceptable ranges, false otherwise</returns>
        public virtual bool IsValid()
        {
            // No ranges are checked, so every command counts as valid.
            return true;
        }

        /// <summary>
        /// Returns the command type, as a string, of the EPA Timp protocol command
        /// </summary>
        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            // The command type on the wire is always "28" for this command.
            commandType = 28.ToString();
        }

        /// <summary>
        /// Returns the command payload length, as a string, of the EPA Timp protocol command
        /// </summary>
        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GPIOATU_IN.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Returns the command payload, as a string, of the EPA Timp protocol command
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The payload is cleared first so no caller text comes back, whatever
            // GetEPACommandPayload writes.
            payload = String.Empty;

            _GPIOATU_IN.GetEPACommandPayload(ref payload);
        }

        /// <summary>
        /// Sets the command payload, as a string, to the EPA Timp protocol command
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            _GPIOATU_IN.SetEPACommandPayload(payload);
        }

        public bool GPIOATU_INEquals(ZalviVio.CGPIOATU_IN other)
        {
            return _GPIOATU_IN.Equals(other);
        }
 
    };
}
