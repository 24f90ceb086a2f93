using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GPIOATU command, in payload order.
    /// </summary>
    public class CGPIOATU : CEPABlock
    {
        public CGPIOATU()
            : base(1,
                new CEPAParameter("GPIOATU_MSGL", 1, 10, typeof(decimal)),
                new CEPAParameter("GPIOATU_MSG", 2, 129, typeof(string)))
        {
        }

        public CGPIOATU(CGPIOATU other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_MSGL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string GPIOATU_MSG
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// The version 7 GPIOATU command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CGPIOATUCmd
    {
        private CGPIOATU _GPIOATU = new CGPIOATU();

        public CGPIOATUCmd()
        {
            SetDefaultValues();
        }

        public CGPIOATUCmd(CGPIOATUCmd other)
            : this()
        {
            SetValues(other);
        }

        public CGPIOATU GPIOATU
        {
            get { return _GPIOATU; }
            set { _GPIOATU = value; }
        }

        public virtual void SetDefaultValues()
        {
            _GPIOATU.SetDefaultValues();
            _GPIOATU.ID = 1;
        }

        public void SetValues(CGPIOATUCmd other)
        {
            _GPIOATU = new CGPIOATU(other.GPIOATU);
        }

        public override bool Equals(object other)
        {
            return other is CGPIOATUCmd && _GPIOATU.Equals(((CGPIOATUCmd)other).GPIOATU);
        }

        public override int GetHashCode()
        {
            return _GPIOATU.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.GPIOATUCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GPIOATU.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _GPIOATU.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GPIOATU.SetEPACommandPayload(payload);
        }
    }
}
