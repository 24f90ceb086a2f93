using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 EBUSSATU command, in payload order.
    /// </summary>
    public class CEBUSSATU : CEPABlock
    {
        public CEBUSSATU()
            : base(1,
                new CEPAParameter("EBUSSATU_MSGL", 1, 10, typeof(decimal)),
                new CEPAParameter("EBUSSATU_MSG", 2, 129, typeof(string)))
        {
        }

        public CEBUSSATU(CEBUSSATU other)
            : this()
        {
            SetValues(other);
        }

        public decimal EBUSSATU_MSGL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string EBUSSATU_MSG
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// The version 7 EBUSSATU command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CEBUSSATUCmd
    {
        private CEBUSSATU _EBUSSATU = new CEBUSSATU();

        public CEBUSSATUCmd()
        {
            SetDefaultValues();
        }

        public CEBUSSATUCmd(CEBUSSATUCmd other)
            : this()
        {
            SetValues(other);
        }

        public CEBUSSATU EBUSSATU
        {
            get { return _EBUSSATU; }
            set { _EBUSSATU = value; }
        }

        public virtual void SetDefaultValues()
        {
            _EBUSSATU.SetDefaultValues();
            _EBUSSATU.ID = 1;
        }

        public void SetValues(CEBUSSATUCmd other)
        {
            _EBUSSATU = new CEBUSSATU(other.EBUSSATU);
        }

        public override bool Equals(object other)
        {
            return other is CEBUSSATUCmd && _EBUSSATU.Equals(((CEBUSSATUCmd)other).EBUSSATU);
        }

        public override int GetHashCode()
        {
            return _EBUSSATU.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.EBUSSATUCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _EBUSSATU.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _EBUSSATU.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _EBUSSATU.SetEPACommandPayload(payload);
        }
    }
}
