using System;

namespace DaldaVan
{
    /// <summary>
    /// The BMA 360 voice lift endpoint (type 52) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Bma360_Voice_Lift : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 52; } }

        public CTIMP013Bma360_Voice_Lift()
        {
            Block(new CTIMP013Bma360_Voice_LiftLEVEL());
            Block(new CTIMP013Bma360_Voice_LiftVOICE_LIFT());
            Block(new CTIMP013Bma360_Voice_LiftINPUT_CHANNEL());
            Block(new CTIMP013Bma360_Voice_LiftGATING());
            Block(new CTIMP013Bma360_Voice_LiftEXP());
        }

        public CTIMP013Bma360_Voice_LiftLEVEL TIMP013Bma360_Voice_LiftLEVEL
        {
            get { return GetBlock<CTIMP013Bma360_Voice_LiftLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Bma360_Voice_LiftVOICE_LIFT TIMP013Bma360_Voice_LiftVOICE_LIFT
        {
            get { return GetBlock<CTIMP013Bma360_Voice_LiftVOICE_LIFT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Bma360_Voice_LiftINPUT_CHANNEL TIMP013Bma360_Voice_LiftINPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013Bma360_Voice_LiftINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Bma360_Voice_LiftGATING TIMP013Bma360_Voice_LiftGATING
        {
            get { return GetBlock<CTIMP013Bma360_Voice_LiftGATING>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Bma360_Voice_LiftEXP TIMP013Bma360_Voice_LiftEXP
        {
            get { return GetBlock<CTIMP013Bma360_Voice_LiftEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Bma360_Voice_Lift.
    /// </summary>
    public class CTIMP013Bma360_Voice_LiftLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Bma360_Voice_LiftLEVEL()
        {
            Parameter<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal TIMP013Bma360_Voice_LiftLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013Bma360_Voice_LiftLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Bma360_Voice_LiftLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The VOICE_LIFT block (2) of CTIMP013Bma360_Voice_Lift.
    /// </summary>
    public class CTIMP013Bma360_Voice_LiftVOICE_LIFT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013Bma360_Voice_LiftVOICE_LIFT()
        {
            Parameter<decimal>("VOICE_LIFT_ATTEN_1", 1, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_10", 2, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_11", 3, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_12", 4, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_2", 5, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_3", 6, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_4", 7, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_5", 8, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_6", 9, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_7", 10, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_8", 11, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ATTEN_9", 12, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_1", 13, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_10", 14, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_11", 15, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_12", 16, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_2", 17, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_3", 18, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_4", 19, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_5", 20, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_6", 21, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_7", 22, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_8", 23, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ENABLE_9", 24, 0, 0m);
            Parameter<decimal>("VOICE_LIFT_ROUTE_TYPE", 25, 0, 0m);
        }

        public decimal VOICE_LIFT_ATTEN_1
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_1"); }
            set { Set("VOICE_LIFT_ATTEN_1", value); }
        }

        public decimal VOICE_LIFT_ATTEN_10
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_10"); }
            set { Set("VOICE_LIFT_ATTEN_10", value); }
        }

        public decimal VOICE_LIFT_ATTEN_11
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_11"); }
            set { Set("VOICE_LIFT_ATTEN_11", value); }
        }

        public decimal VOICE_LIFT_ATTEN_12
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_12"); }
            set { Set("VOICE_LIFT_ATTEN_12", value); }
        }

        public decimal VOICE_LIFT_ATTEN_2
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_2"); }
            set { Set("VOICE_LIFT_ATTEN_2", value); }
        }

        public decimal VOICE_LIFT_ATTEN_3
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_3"); }
            set { Set("VOICE_LIFT_ATTEN_3", value); }
        }

        public decimal VOICE_LIFT_ATTEN_4
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_4"); }
            set { Set("VOICE_LIFT_ATTEN_4", value); }
        }

        public decimal VOICE_LIFT_ATTEN_5
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_5"); }
            set { Set("VOICE_LIFT_ATTEN_5", value); }
        }

        public decimal VOICE_LIFT_ATTEN_6
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_6"); }
            set { Set("VOICE_LIFT_ATTEN_6", value); }
        }

        public decimal VOICE_LIFT_ATTEN_7
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_7"); }
            set { Set("VOICE_LIFT_ATTEN_7", value); }
        }

        public decimal VOICE_LIFT_ATTEN_8
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_8"); }
            set { Set("VOICE_LIFT_ATTEN_8", value); }
        }

        public decimal VOICE_LIFT_ATTEN_9
        {
            get { return Get<decimal>("VOICE_LIFT_ATTEN_9"); }
            set { Set("VOICE_LIFT_ATTEN_9", value); }
        }

        public decimal VOICE_LIFT_ENABLE_1
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_1"); }
            set { Set("VOICE_LIFT_ENABLE_1", value); }
        }

        public decimal VOICE_LIFT_ENABLE_10
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_10"); }
            set { Set("VOICE_LIFT_ENABLE_10", value); }
        }

        public decimal VOICE_LIFT_ENABLE_11
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_11"); }
            set { Set("VOICE_LIFT_ENABLE_11", value); }
        }

        public decimal VOICE_LIFT_ENABLE_12
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_12"); }
            set { Set("VOICE_LIFT_ENABLE_12", value); }
        }

        public decimal VOICE_LIFT_ENABLE_2
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_2"); }
            set { Set("VOICE_LIFT_ENABLE_2", value); }
        }

        public decimal VOICE_LIFT_ENABLE_3
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_3"); }
            set { Set("VOICE_LIFT_ENABLE_3", value); }
        }

        public decimal VOICE_LIFT_ENABLE_4
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_4"); }
            set { Set("VOICE_LIFT_ENABLE_4", value); }
        }

        public decimal VOICE_LIFT_ENABLE_5
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_5"); }
            set { Set("VOICE_LIFT_ENABLE_5", value); }
        }

        public decimal VOICE_LIFT_ENABLE_6
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_6"); }
            set { Set("VOICE_LIFT_ENABLE_6", value); }
        }

        public decimal VOICE_LIFT_ENABLE_7
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_7"); }
            set { Set("VOICE_LIFT_ENABLE_7", value); }
        }

        public decimal VOICE_LIFT_ENABLE_8
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_8"); }
            set { Set("VOICE_LIFT_ENABLE_8", value); }
        }

        public decimal VOICE_LIFT_ENABLE_9
        {
            get { return Get<decimal>("VOICE_LIFT_ENABLE_9"); }
            set { Set("VOICE_LIFT_ENABLE_9", value); }
        }

        public decimal VOICE_LIFT_ROUTE_TYPE
        {
            get { return Get<decimal>("VOICE_LIFT_ROUTE_TYPE"); }
            set { Set("VOICE_LIFT_ROUTE_TYPE", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (8) of CTIMP013Bma360_Voice_Lift.
    /// </summary>
    public class CTIMP013Bma360_Voice_LiftINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013Bma360_Voice_LiftINPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013Bma360_Voice_LiftINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013Bma360_Voice_LiftINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013Bma360_Voice_LiftINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The GATING block (14) of CTIMP013Bma360_Voice_Lift.
    /// </summary>
    public class CTIMP013Bma360_Voice_LiftGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 14; } }

        public CTIMP013Bma360_Voice_LiftGATING()
        {
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_AMB_LEVEL", 7, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_GROUP
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_GROUP"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_GROUP", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_NONE
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_NONE"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_NONE", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_MODE
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_MODE"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_MODE", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_CHAIRMAN", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_HOLD_TIME", value); }
        }

        public decimal TIMP013Bma360_Voice_LiftGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("TIMP013Bma360_Voice_LiftGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP013Bma360_Voice_LiftGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The EXP block (19) of CTIMP013Bma360_Voice_Lift.
    /// </summary>
    public class CTIMP013Bma360_Voice_LiftEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 19; } }

        public CTIMP013Bma360_Voice_LiftEXP()
        {
            Parameter<string>("TIMP013Bma360_Voice_LiftEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013Bma360_Voice_LiftEXP_EXP_SN
        {
            get { return Get<string>("TIMP013Bma360_Voice_LiftEXP_EXP_SN"); }
            set { Set("TIMP013Bma360_Voice_LiftEXP_EXP_SN", value); }
        }
    }
}
