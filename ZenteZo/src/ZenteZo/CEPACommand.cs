using System;
using System.Collections.Generic;

namespace ZenteZo
{
    /// <summary>
    /// What this version's commands do (CINFOCmd shows it: one block as the command's payload, its
    /// command type and the payload's length, text and parsing), held once for the commands that
    /// the converter names but whose own files the tree lacks.
    /// </summary>
    public abstract class CEPACommand
    {
        private CParameterBlock _Block;

        protected CEPACommand(Constants.EPayloadType commandType, CParameterBlock block)
        {
            CommandType = commandType;
            _Block = block;
            SetDefaultValues();
        }

        public Constants.EPayloadType CommandType { get; private set; }

        /// <summary>
        /// The command's block; each command gives it under its own name.
        /// </summary>
        protected CParameterBlock Block
        {
            get { return _Block; }
            set { _Block = value; }
        }

        /// <summary>
        /// A command's block defaults to ID 1, as CINFOCmd's does.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            _Block.SetDefaultValues();
            _Block.ID = 1;
        }

        public void SetValues(CEPACommand other)
        {
            _Block.SetValues(other._Block);
        }

        public override bool Equals(object other)
        {
            CEPACommand command = other as CEPACommand;
            return command != null && command.GetType() == GetType() && _Block.Equals(command._Block);
        }

        public override int GetHashCode()
        {
            return _Block.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return _Block.IsValid();
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)CommandType).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _Block.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = String.Empty;
            _Block.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _Block.SetEPACommandPayload(payload);
        }

        /// <summary>
        /// The payload's values by name, in payload order.
        /// </summary>
        public IEnumerable<Tuple<String, Object>> GetParameters()
        {
            return _Block.GetParameters();
        }
    }
}
