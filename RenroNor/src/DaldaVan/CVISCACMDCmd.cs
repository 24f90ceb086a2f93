/*
 * Wraps one CVISCACMD and exposes it as a command with a fixed type string, passing payload
 * length, payload reading and payload writing straight to the wrapped object. Equality and hashing
 * depend only on that wrapped object. The copy constructor first applies defaults, then replaces
 * the wrapped object with one built from the source's.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Xml;
using System.Xml.XPath;

namespace DaldaVan
{
    public class CVISCACMDCmd
    {
        private CVISCACMD m_VISCACMD = new CVISCACMD();

        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();

        public CVISCACMDCmd()
        {
            // SetDefaultValues is virtual, so an override runs here before any derived constructor
            // body.
            SetDefaultValues();
        }

        public CVISCACMDCmd(CVISCACMDCmd viscacmdcmd)
            : this()
        {
            SetValues(viscacmdcmd);
        }
        
        ~CVISCACMDCmd()
        {

        }

        public CVISCACMD VISCACMD
        {
            get
            {
                return m_VISCACMD;
            }
            set
            {
                m_VISCACMD = value;
            }
        }

        public virtual void SetDefaultValues()
        {
            VISCACMD.SetDefaultValues();
            // Set after the wrapped defaults, so this ID of 1 replaces whatever ID those defaults
            // chose.
            VISCACMD.ID = 1;
        }

        public void SetValues(CVISCACMDCmd viscacmdcmd)
        {
            VISCACMD = new CVISCACMD(viscacmdcmd.VISCACMD);
        }

        public override bool Equals(object other)
        {
            // The unknown node and attribute lists take no part in equality, which matches
            // GetHashCode.
            return other is CVISCACMDCmd && m_VISCACMD.Equals(((CVISCACMDCmd)other).m_VISCACMD);
        }

        public override int GetHashCode()
        {
            return m_VISCACMD.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }
        
        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            // The type string is the same for every payload.
            commandType = 87.ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
             m_VISCACMD.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Cleared first, so the ref argument starts empty whatever the caller passed in.
            payload = string.Empty;
            m_VISCACMD.GetEPACommandPayload(ref payload);
        }
         
        public virtual void SetEPACommandPayload(string payload)
        {
            m_VISCACMD.SetEPACommandPayload(payload);
        }

        public bool VISCACMDEquals(CVISCACMD other)
        {
            return m_VISCACMD.Equals(other);
        }
    }
}
