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
        Out = 2,
        // MacroCommandCompiler: the names its compiler and platform editors give the flows
        Input = In,
        Output = Out,
        INPUT_FLOW = In,
        OUTPUT_FLOW = Out,
        BiDirectional = In | Out
    }
}
