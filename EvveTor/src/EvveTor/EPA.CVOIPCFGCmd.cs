using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 VOIPCFG command, in payload order.
    /// </summary>
    public class CVOIPCFG : CEPABlock
    {
        public CVOIPCFG()
            : base(1,
                new CEPAParameter("VOIPCFG_PN", 1, 10, typeof(decimal)),
                new CEPAParameter("VOIPCFG_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("VOIPCFG_BXN", 3, 129, typeof(string)),
                new CEPAParameter("VOIPCFG_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("VOIPCFG_PV", 5, 129, typeof(string)),
                new CEPAParameter("VOIPCFG_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("VOIPCFG_MSG", 7, 129, typeof(string)))
        {
        }

        public CVOIPCFG(CVOIPCFG other)
            : this()
        {
            SetValues(other);
        }

        public decimal VOIPCFG_PN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal VOIPCFG_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string VOIPCFG_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal VOIPCFG_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string VOIPCFG_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal VOIPCFG_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string VOIPCFG_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 VOIPCFG command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CVOIPCFGCmd
    {
        private CVOIPCFG _VOIPCFG = new CVOIPCFG();

        public CVOIPCFGCmd()
        {
            SetDefaultValues();
        }

        public CVOIPCFGCmd(CVOIPCFGCmd other)
            : this()
        {
            SetValues(other);
        }

        public CVOIPCFG VOIPCFG
        {
            get { return _VOIPCFG; }
            set { _VOIPCFG = value; }
        }

        public virtual void SetDefaultValues()
        {
            _VOIPCFG.SetDefaultValues();
            _VOIPCFG.ID = 1;
        }

        public void SetValues(CVOIPCFGCmd other)
        {
            _VOIPCFG = new CVOIPCFG(other.VOIPCFG);
        }

        public override bool Equals(object other)
        {
            return other is CVOIPCFGCmd && _VOIPCFG.Equals(((CVOIPCFGCmd)other).VOIPCFG);
        }

        public override int GetHashCode()
        {
            return _VOIPCFG.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.VOIPCFGCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _VOIPCFG.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _VOIPCFG.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _VOIPCFG.SetEPACommandPayload(payload);
        }
    }
}
