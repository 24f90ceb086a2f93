using System;

namespace ZalviVio
{
    [Flags]
    public enum IOFlowType
    {
        /// <summary>
        /// In and Out are separate bits; In|Out gives 3 for both directions.
        /// </summary>
        None = 0,
        In = 1, 
        Out = 2
    }
}
