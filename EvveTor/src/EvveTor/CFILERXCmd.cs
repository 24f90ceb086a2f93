/*
 * Wraps one CFILERX record as protocol command 77, routing defaults, copying, equality and payload
 * handling through that record.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using EvveTor;
using System.Xml.Linq;

namespace EvveTor
{
    public class CFILERXCmd
    {
        private CFILERX _FILERX = new CFILERX();

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        public CFILERXCmd()
        { 
            this.SetDefaultValues(); 
        }
        ~CFILERXCmd() 
        { }

        public CFILERXCmd(CFILERXCmd filerxcmd)
            : this()
        { this.SetValues(filerxcmd); }

        public CFILERX FILERX
        {
            get { return _FILERX; }
            set { _FILERX = value; }
        }

        public virtual void SetDefaultValues()
        {
            _FILERX.SetDefaultValues();
            // ID is set after the record's own defaults, so 1 wins over any ID that
            // CFILERX.SetDefaultValues assigned.
            _FILERX.ID = 1;
        }

        public void SetValues(CFILERXCmd filerxcmd)
        {
            // Replaces the record with one built by the CFILERX constructor from the source's
            // FILERX, rather than reusing the same reference.
            _FILERX = new CFILERX(filerxcmd.FILERX);
        }

        public override bool Equals(object other)
        {
            return (other is CFILERXCmd &&
                    _FILERX.Equals(((CFILERXCmd)other).FILERX));
        }

        /// <summary>
        /// Hashes only the record, matching Equals, which also compares only the record.
        /// </summary>
        public override int GetHashCode()
        {
            return _FILERX.GetHashCode();
        }

        public virtual bool IsValid()
        {
            bool valid = true;
            return valid;
        }

        #region Protocol methods
        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            // The command type is fixed, sent as the decimal string "77".
            commandType = 77.ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _FILERX.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Clearing first means the record starts from an empty string instead of the caller's
            // incoming value.
            payload = String.Empty;// no prefix here.
            _FILERX.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _FILERX.SetEPACommandPayload(payload);
        }
        #endregion

        /// <summary>
        /// Takes a bare CFILERX, unlike Equals, which expects another command.
        /// </summary>
        public bool FILERXEquals(CFILERX other)
        { return _FILERX.Equals(other); }
    }
    
}
