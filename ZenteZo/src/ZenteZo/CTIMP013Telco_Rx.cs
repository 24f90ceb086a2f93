using System;

namespace ZenteZo
{
    /// <summary>
    /// Block KEY of the TIMP013Telco_Rx endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxKEY : CParameterBlock
    {
        public CTIMP013Telco_RxKEY() : base(3)
        {
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_CALL", 1, 129, String.Empty);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_HOOK_FLASH", 2, 129, String.Empty);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_SPEED_DIAL", 3, 129, String.Empty);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_REDIAL", 4, 129, String.Empty);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_HOOK", 5, 8, (byte)0);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_PRESSED", 6, 129, String.Empty);
            Parameter("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_RELEASED", 7, 129, String.Empty);
        }

        public CTIMP013Telco_RxKEY(CTIMP013Telco_RxKEY other) : this()
        {
            SetValues(other);
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_CALL
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_CALL"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_CALL", value); }
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_HOOK_FLASH
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_HOOK_FLASH"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_HOOK_FLASH", value); }
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_SPEED_DIAL
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_SPEED_DIAL"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_SPEED_DIAL", value); }
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_REDIAL
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_REDIAL"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_REDIAL", value); }
        }

        public byte TIMP013Telco_RxKEY_KEY_KEY_HOOK
        {
            get { return Get<byte>("TIMP013Telco_RxKEY_KEY_KEY_HOOK"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_HOOK", value); }
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_DIGIT_PRESSED
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_PRESSED"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_PRESSED", value); }
        }

        public string TIMP013Telco_RxKEY_KEY_KEY_DIGIT_RELEASED
        {
            get { return Get<string>("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_RELEASED"); }
            set { Set("TIMP013Telco_RxKEY_KEY_KEY_DIGIT_RELEASED", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the TIMP013Telco_Rx endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxNOTIFICATION : CParameterBlock
    {
        public CTIMP013Telco_RxNOTIFICATION() : base(4)
        {
            Parameter("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL", 1, 8, 0m);
            Parameter("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID", 2, 8, 0m);
            Parameter("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION", 3, 8, 0m);
            Parameter("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_HOOK", 4, 8, 0m);
            Parameter("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_RING", 5, 8, 0m);
        }

        public CTIMP013Telco_RxNOTIFICATION(CTIMP013Telco_RxNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL
        {
            get { return Get<decimal>("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL"); }
            set { Set("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL", value); }
        }

        public decimal TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID
        {
            get { return Get<decimal>("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID"); }
            set { Set("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID", value); }
        }

        public decimal TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION
        {
            get { return Get<decimal>("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION"); }
            set { Set("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION", value); }
        }

        public decimal TIMP013Telco_RxNOTIFICATION_NOTIFICATION_HOOK
        {
            get { return Get<decimal>("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_HOOK"); }
            set { Set("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_HOOK", value); }
        }

        public decimal TIMP013Telco_RxNOTIFICATION_NOTIFICATION_RING
        {
            get { return Get<decimal>("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_RING"); }
            set { Set("TIMP013Telco_RxNOTIFICATION_NOTIFICATION_RING", value); }
        }
    }

    /// <summary>
    /// Block NC of the TIMP013Telco_Rx endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxNC : CParameterBlock
    {
        public CTIMP013Telco_RxNC() : base(5)
        {
            Parameter("TIMP013Telco_RxNC_NC_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP013Telco_RxNC_NC_DEPTH", 2, 8, (byte)0);
        }

        public CTIMP013Telco_RxNC(CTIMP013Telco_RxNC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Telco_RxNC_NC_ENABLE
        {
            get { return Get<byte>("TIMP013Telco_RxNC_NC_ENABLE"); }
            set { Set("TIMP013Telco_RxNC_NC_ENABLE", value); }
        }

        public byte TIMP013Telco_RxNC_NC_DEPTH
        {
            get { return Get<byte>("TIMP013Telco_RxNC_NC_DEPTH"); }
            set { Set("TIMP013Telco_RxNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block EC of the TIMP013Telco_Rx endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxEC : CParameterBlock
    {
        public CTIMP013Telco_RxEC() : base(6)
        {
            Parameter("EC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP013Telco_RxEC(CTIMP013Telco_RxEC other) : this()
        {
            SetValues(other);
        }

        public byte EC_ENABLE
        {
            get { return Get<byte>("EC_ENABLE"); }
            set { Set("EC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block CE of the TIMP013Telco_Rx endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxCE : CParameterBlock
    {
        public CTIMP013Telco_RxCE() : base(7)
        {
            Parameter("CE_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP013Telco_RxCE(CTIMP013Telco_RxCE other) : this()
        {
            SetValues(other);
        }

        public byte CE_ENABLE
        {
            get { return Get<byte>("CE_ENABLE"); }
            set { Set("CE_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block ALC of the TIMP013Telco_Rx endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxALC : CParameterBlock
    {
        public CTIMP013Telco_RxALC() : base(8)
        {
            Parameter("ALC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP013Telco_RxALC(CTIMP013Telco_RxALC other) : this()
        {
            SetValues(other);
        }

        public byte ALC_ENABLE
        {
            get { return Get<byte>("ALC_ENABLE"); }
            set { Set("ALC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block INQUIRE of the TIMP013Telco_Rx endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_RxINQUIRE : CParameterBlock
    {
        public CTIMP013Telco_RxINQUIRE() : base(9)
        {
            Parameter("TIMP013Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK", 1, 8, 0m);
            Parameter("TIMP013Telco_RxINQUIRE_INQUIRE_CALLER_ID", 2, 8, 0m);
            Parameter("TIMP013Telco_RxINQUIRE_INQUIRE_DIRECTION", 3, 8, 0m);
            Parameter("TIMP013Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION", 4, 8, 0m);
            Parameter("TIMP013Telco_RxINQUIRE_INQUIRE_HOOK", 5, 8, 0m);
        }

        public CTIMP013Telco_RxINQUIRE(CTIMP013Telco_RxINQUIRE other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK
        {
            get { return Get<decimal>("TIMP013Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK"); }
            set { Set("TIMP013Telco_RxINQUIRE_INQUIRE_DIGITS_DIALED_SINCE_OFF_HOOK", value); }
        }

        public decimal TIMP013Telco_RxINQUIRE_INQUIRE_CALLER_ID
        {
            get { return Get<decimal>("TIMP013Telco_RxINQUIRE_INQUIRE_CALLER_ID"); }
            set { Set("TIMP013Telco_RxINQUIRE_INQUIRE_CALLER_ID", value); }
        }

        public decimal TIMP013Telco_RxINQUIRE_INQUIRE_DIRECTION
        {
            get { return Get<decimal>("TIMP013Telco_RxINQUIRE_INQUIRE_DIRECTION"); }
            set { Set("TIMP013Telco_RxINQUIRE_INQUIRE_DIRECTION", value); }
        }

        public decimal TIMP013Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION
        {
            get { return Get<decimal>("TIMP013Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION"); }
            set { Set("TIMP013Telco_RxINQUIRE_INQUIRE_OFF_HOOK_DURATION", value); }
        }

        public decimal TIMP013Telco_RxINQUIRE_INQUIRE_HOOK
        {
            get { return Get<decimal>("TIMP013Telco_RxINQUIRE_INQUIRE_HOOK"); }
            set { Set("TIMP013Telco_RxINQUIRE_INQUIRE_HOOK", value); }
        }
    }

    /// <summary>
    /// The TIMP013Telco_Rx endpoint (endpoint type 3) and its blocks.
    /// </summary>
    public class CTIMP013Telco_Rx : CEndPoint
    {
        public CTIMP013Telco_Rx() : base(3)
        {
            TIMP013Telco_RxLEVEL = Block(new CTIMP013Telco_RxLEVEL());
            TIMP013Telco_RxSETTINGS = Block(new CTIMP013Telco_RxSETTINGS());
            TIMP013Telco_RxKEY = Block(new CTIMP013Telco_RxKEY());
            TIMP013Telco_RxNOTIFICATION = Block(new CTIMP013Telco_RxNOTIFICATION());
            TIMP013Telco_RxNC = Block(new CTIMP013Telco_RxNC());
            TIMP013Telco_RxEC = Block(new CTIMP013Telco_RxEC());
            TIMP013Telco_RxCE = Block(new CTIMP013Telco_RxCE());
            TIMP013Telco_RxALC = Block(new CTIMP013Telco_RxALC());
            TIMP013Telco_RxINQUIRE = Block(new CTIMP013Telco_RxINQUIRE());
        }

        public CTIMP013Telco_Rx(CTIMP013Telco_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Telco_RxLEVEL TIMP013Telco_RxLEVEL { get; private set; }

        public CTIMP013Telco_RxSETTINGS TIMP013Telco_RxSETTINGS { get; private set; }

        public CTIMP013Telco_RxKEY TIMP013Telco_RxKEY { get; private set; }

        public CTIMP013Telco_RxNOTIFICATION TIMP013Telco_RxNOTIFICATION { get; private set; }

        public CTIMP013Telco_RxNC TIMP013Telco_RxNC { get; private set; }

        public CTIMP013Telco_RxEC TIMP013Telco_RxEC { get; private set; }

        public CTIMP013Telco_RxCE TIMP013Telco_RxCE { get; private set; }

        public CTIMP013Telco_RxALC TIMP013Telco_RxALC { get; private set; }

        public CTIMP013Telco_RxINQUIRE TIMP013Telco_RxINQUIRE { get; private set; }
    }
}
