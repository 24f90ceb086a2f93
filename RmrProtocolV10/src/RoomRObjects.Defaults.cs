using System;

namespace RmrProtocol_V10
{
    // PropertyChannels' panels: the values a new object's properties start with, which a panel's Default
    // command writes back. Each is read from a new object, so it is the value its property
    // declaration gives.

    public partial class CMicrophone
    {
        public static Byte PhantomPowerEnable_Default
        {
            get { return new CMicrophone().PhantomPowerEnable; }
        }

        public static Byte CoarseGain_Default
        {
            get { return new CMicrophone().CoarseGain; }
        }

        public static Byte EchoCancelEnable_Default
        {
            get { return new CMicrophone().EchoCancelEnable; }
        }

        public static Byte NonLinearProcessing_Default
        {
            get { return new CMicrophone().NonLinearProcessing; }
        }

        public static Byte PushToTalkEnable_Default
        {
            get { return new CMicrophone().PushToTalkEnable; }
        }

        public static Byte AgcAlcMode_Default
        {
            get { return new CMicrophone().AgcAlcMode; }
        }
    }

    public partial class CHuddleMicrophone
    {
        public static Byte PhantomPowerEnable_Default
        {
            get { return new CHuddleMicrophone().PhantomPowerEnable; }
        }

        public static Byte CoarseGain_Default
        {
            get { return new CHuddleMicrophone().CoarseGain; }
        }

        public static Decimal Gain_Default
        {
            get { return new CHuddleMicrophone().Gain; }
        }

        public static Byte EchoCancelEnable_Default
        {
            get { return new CHuddleMicrophone().EchoCancelEnable; }
        }

        public static Byte NonLinearProcessing_Default
        {
            get { return new CHuddleMicrophone().NonLinearProcessing; }
        }

        public static Byte PushToTalkEnable_Default
        {
            get { return new CHuddleMicrophone().PushToTalkEnable; }
        }

        public static Byte AgcAlcMode_Default
        {
            get { return new CHuddleMicrophone().AgcAlcMode; }
        }
    }

    public partial class CStandardMicrophone
    {
        public static Byte PhantomPowerEnable_Default
        {
            get { return new CStandardMicrophone().PhantomPowerEnable; }
        }

        public static Byte CoarseGain_Default
        {
            get { return new CStandardMicrophone().CoarseGain; }
        }

        public static Decimal Gain_Default
        {
            get { return new CStandardMicrophone().Gain; }
        }

        public static Byte AgcAlcMode_Default
        {
            get { return new CStandardMicrophone().AgcAlcMode; }
        }
    }

    public partial class CNoiseCancellation
    {
        public static Byte NoiseCancellationDepth_Default
        {
            get { return new CNoiseCancellation().NoiseCancellationDepth; }
        }
    }

    public partial class CGate
    {
        public static Byte GateMode_Default
        {
            get { return new CGate().GateMode; }
        }
    }
}
