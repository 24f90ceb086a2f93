using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SFBTAS command; nothing here reads or writes its values.
    /// </summary>
    public class CSFBTAS : CParameterBlock
    {
        public CSFBTAS() : base(0)
        {
        }

        public CSFBTAS(CSFBTAS other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The SFBTAS command (command type 70).
    /// </summary>
    public class CSFBTASCmd : CEPACommand
    {
        public CSFBTASCmd() : base(Constants.EPayloadType.SFBTASCmd, new CSFBTAS())
        {
        }

        public CSFBTASCmd(CSFBTASCmd other) : this()
        {
            SetValues(other);
        }

        public CSFBTAS SFBTAS
        {
            get { return (CSFBTAS)Block; }
            set { Block = value; }
        }
    }
}
