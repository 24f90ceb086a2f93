using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 FILETX command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CFILETXCmd
    {
        private CFILETX _FILETX = new CFILETX();

        public CFILETXCmd()
        {
            SetDefaultValues();
        }

        public CFILETXCmd(CFILETXCmd other)
            : this()
        {
            SetValues(other);
        }

        public CFILETX FILETX
        {
            get { return _FILETX; }
            set { _FILETX = value; }
        }

        public virtual void SetDefaultValues()
        {
            _FILETX.SetDefaultValues();
            _FILETX.ID = 1;
        }

        public void SetValues(CFILETXCmd other)
        {
            _FILETX = new CFILETX(other.FILETX);
        }

        public override bool Equals(object other)
        {
            return other is CFILETXCmd && _FILETX.Equals(((CFILETXCmd)other).FILETX);
        }

        public override int GetHashCode()
        {
            return _FILETX.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.FILETXCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _FILETX.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _FILETX.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _FILETX.SetEPACommandPayload(payload);
        }
    }
}
