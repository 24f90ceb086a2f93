/*
 * Wraps one CINFO as command type 66, delegating payload building, parsing, length and equality to
 * it. Defaults differ from a bare CINFO only in ID, which is set to 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ZenteZo
{
    public class CINFOCmd
    {
        #region Parameter(s)
        CINFO _INFO = new CINFO();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region Constructor(s)
        public CINFOCmd()
        {
            SetDefaultValues();
        }

        public CINFOCmd(CINFOCmd infocmd):this()
        {
            SetValues(infocmd);
        }

        ~CINFOCmd()
        {

        }
        #endregion

        #region Property(ies)
        public CINFO INFO
        {
            get
            {
                return _INFO;
            }
            set
            {
                // Accepts any reference, including null, and does not copy it, so the caller and
                // this command then share one CINFO.
                _INFO = value;
            }
        }
        #endregion

        #region Method(s)
        public virtual void SetDefaultValues()
        {
            INFO.SetDefaultValues();
            INFO.ID = 1;
        }

        public void SetValues(CINFOCmd infocmd)
        {
            // Replaces the held CINFO with a fresh copy instead of updating it, so handlers
            // attached to the previous INFO's PropertyChanged no longer see changes.
            INFO = new CINFO(infocmd.INFO); 
        }

        public override bool Equals(object other)
        {
            return other is CINFOCmd && _INFO.Equals(((CINFOCmd)other)._INFO); 
        }

        public override int GetHashCode()
        {
            return _INFO.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Returns true without consulting INFO.IsValid.
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = 66.ToString();
        }
        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _INFO.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Cleared here because CINFO.GetEPACommandPayload only appends.
            payload = string.Empty;
            _INFO.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _INFO.SetEPACommandPayload(payload);
        }

        public bool INFOEquals(CINFO other)
        {
            return _INFO.Equals(other);
        }
        #endregion
    }
}
