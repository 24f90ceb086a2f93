using System;

namespace ZenteZo
{
    /// <summary>
    /// Block KEY of the TIMP014User_Agent endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentKEY : CParameterBlock
    {
        public CTIMP014User_AgentKEY() : base(1)
        {
            Parameter("TIMP014User_AgentKEY_KEY_KEY_CALL", 1, 129, String.Empty);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_REJECT", 2, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_HOLD", 3, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_TRANSFER", 4, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_BLIND_TRANSFER", 5, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_CONFERENCE", 6, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_DIGIT_PRESSED", 7, 129, String.Empty);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_DIGIT_RELEASED", 8, 129, String.Empty);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_REDIAL", 9, 129, String.Empty);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_PARTY", 10, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_HOOK", 11, 8, (byte)0);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_MUTE", 12, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_FORWARD", 13, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_DO_NOT_DISTURB", 14, 8, 0m);
            Parameter("TIMP014User_AgentKEY_KEY_KEY_PLAY_RINGTONE", 15, 8, 0m);
        }

        public CTIMP014User_AgentKEY(CTIMP014User_AgentKEY other) : this()
        {
            SetValues(other);
        }

        public string TIMP014User_AgentKEY_KEY_KEY_CALL
        {
            get { return Get<string>("TIMP014User_AgentKEY_KEY_KEY_CALL"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_CALL", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_REJECT
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_REJECT"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_REJECT", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_HOLD
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_HOLD"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_HOLD", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_TRANSFER
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_TRANSFER"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_TRANSFER", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_BLIND_TRANSFER
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_BLIND_TRANSFER"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_BLIND_TRANSFER", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_CONFERENCE
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_CONFERENCE"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_CONFERENCE", value); }
        }

        public string TIMP014User_AgentKEY_KEY_KEY_DIGIT_PRESSED
        {
            get { return Get<string>("TIMP014User_AgentKEY_KEY_KEY_DIGIT_PRESSED"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_DIGIT_PRESSED", value); }
        }

        public string TIMP014User_AgentKEY_KEY_KEY_DIGIT_RELEASED
        {
            get { return Get<string>("TIMP014User_AgentKEY_KEY_KEY_DIGIT_RELEASED"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_DIGIT_RELEASED", value); }
        }

        public string TIMP014User_AgentKEY_KEY_KEY_REDIAL
        {
            get { return Get<string>("TIMP014User_AgentKEY_KEY_KEY_REDIAL"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_REDIAL", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_PARTY
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_PARTY"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_PARTY", value); }
        }

        public byte TIMP014User_AgentKEY_KEY_KEY_HOOK
        {
            get { return Get<byte>("TIMP014User_AgentKEY_KEY_KEY_HOOK"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_HOOK", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_MUTE
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_MUTE"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_MUTE", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_FORWARD
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_FORWARD"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_FORWARD", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_DO_NOT_DISTURB
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_DO_NOT_DISTURB"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_DO_NOT_DISTURB", value); }
        }

        public decimal TIMP014User_AgentKEY_KEY_KEY_PLAY_RINGTONE
        {
            get { return Get<decimal>("TIMP014User_AgentKEY_KEY_KEY_PLAY_RINGTONE"); }
            set { Set("TIMP014User_AgentKEY_KEY_KEY_PLAY_RINGTONE", value); }
        }
    }

    /// <summary>
    /// Block INQUIRE of the TIMP014User_Agent endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentINQUIRE : CParameterBlock
    {
        public CTIMP014User_AgentINQUIRE() : base(2)
        {
            Parameter("TIMP014User_AgentINQUIRE_INQUIRE_REG_STATUS", 1, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_INQUIRE_ACTIVE_PARTIES", 2, 8, 0m);
            Parameter("TIMP014User_AgentINQUIRE_INQUIRE_CFW_STATUS", 3, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_INQUIRE_DND_STATUS", 4, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_INQUIRE_MAX_CALLS_PER_UA", 5, 8, 0m);
        }

        public CTIMP014User_AgentINQUIRE(CTIMP014User_AgentINQUIRE other) : this()
        {
            SetValues(other);
        }

        public string TIMP014User_AgentINQUIRE_INQUIRE_REG_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_INQUIRE_REG_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_INQUIRE_REG_STATUS", value); }
        }

        public decimal TIMP014User_AgentINQUIRE_INQUIRE_ACTIVE_PARTIES
        {
            get { return Get<decimal>("TIMP014User_AgentINQUIRE_INQUIRE_ACTIVE_PARTIES"); }
            set { Set("TIMP014User_AgentINQUIRE_INQUIRE_ACTIVE_PARTIES", value); }
        }

        public string TIMP014User_AgentINQUIRE_INQUIRE_CFW_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_INQUIRE_CFW_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_INQUIRE_CFW_STATUS", value); }
        }

        public string TIMP014User_AgentINQUIRE_INQUIRE_DND_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_INQUIRE_DND_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_INQUIRE_DND_STATUS", value); }
        }

        public decimal TIMP014User_AgentINQUIRE_INQUIRE_MAX_CALLS_PER_UA
        {
            get { return Get<decimal>("TIMP014User_AgentINQUIRE_INQUIRE_MAX_CALLS_PER_UA"); }
            set { Set("TIMP014User_AgentINQUIRE_INQUIRE_MAX_CALLS_PER_UA", value); }
        }
    }

    /// <summary>
    /// Block INQUIRE_RESULT of the TIMP014User_Agent endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentINQUIRE_RESULT : CParameterBlock
    {
        public CTIMP014User_AgentINQUIRE_RESULT() : base(3)
        {
            Parameter("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS", 1, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_ACTIVE_PARTIES", 2, 8, 0m);
            Parameter("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS", 3, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS", 4, 129, String.Empty);
            Parameter("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_MAX_CALLS_PER_UA", 5, 8, 0m);
        }

        public CTIMP014User_AgentINQUIRE_RESULT(CTIMP014User_AgentINQUIRE_RESULT other) : this()
        {
            SetValues(other);
        }

        public string TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS", value); }
        }

        public decimal TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_ACTIVE_PARTIES
        {
            get { return Get<decimal>("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_ACTIVE_PARTIES"); }
            set { Set("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_ACTIVE_PARTIES", value); }
        }

        public string TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS", value); }
        }

        public string TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS
        {
            get { return Get<string>("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS"); }
            set { Set("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS", value); }
        }

        public decimal TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_MAX_CALLS_PER_UA
        {
            get { return Get<decimal>("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_MAX_CALLS_PER_UA"); }
            set { Set("TIMP014User_AgentINQUIRE_RESULT_INQUIRE_RESULT_MAX_CALLS_PER_UA", value); }
        }
    }

    /// <summary>
    /// Block NOTIFICATION of the TIMP014User_Agent endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentNOTIFICATION : CParameterBlock
    {
        public CTIMP014User_AgentNOTIFICATION() : base(4)
        {
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_STATE_CHANGE", 1, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_INDICATION", 2, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MESSAGE", 3, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_ERROR", 4, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED", 5, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED", 6, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_UNREG_SUCCEED", 7, 8, 0m);
            Parameter("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MAX_CALLS_PER_USER_AGENT", 8, 8, 0m);
        }

        public CTIMP014User_AgentNOTIFICATION(CTIMP014User_AgentNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_STATE_CHANGE
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_STATE_CHANGE"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_STATE_CHANGE", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_INDICATION
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_INDICATION"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_INDICATION", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_MESSAGE
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MESSAGE"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MESSAGE", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_ERROR
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_ERROR"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_ERROR", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_FAILED", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_REG_SUCCEED", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_UNREG_SUCCEED
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_UNREG_SUCCEED"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_UNREG_SUCCEED", value); }
        }

        public decimal TIMP014User_AgentNOTIFICATION_NOTIFICATION_MAX_CALLS_PER_USER_AGENT
        {
            get { return Get<decimal>("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MAX_CALLS_PER_USER_AGENT"); }
            set { Set("TIMP014User_AgentNOTIFICATION_NOTIFICATION_MAX_CALLS_PER_USER_AGENT", value); }
        }
    }

    /// <summary>
    /// Block ERROR of the TIMP014User_Agent endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentERROR : CParameterBlock
    {
        public CTIMP014User_AgentERROR() : base(5)
        {
            Parameter("TIMP014User_AgentERROR_ERROR_ERR_INFO", 1, 8, 0m);
        }

        public CTIMP014User_AgentERROR(CTIMP014User_AgentERROR other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014User_AgentERROR_ERROR_ERR_INFO
        {
            get { return Get<decimal>("TIMP014User_AgentERROR_ERROR_ERR_INFO"); }
            set { Set("TIMP014User_AgentERROR_ERROR_ERR_INFO", value); }
        }
    }

    /// <summary>
    /// Block SETTINGS of the TIMP014User_Agent endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014User_AgentSETTINGS : CParameterBlock
    {
        public CTIMP014User_AgentSETTINGS() : base(6)
        {
            Parameter("SETTINGS_UA_ENABLE", 1, 8, 0m);
            Parameter("SETTINGS_USERNAME", 2, 129, String.Empty);
            Parameter("SETTINGS_PASSWORD", 3, 129, String.Empty);
            Parameter("SETTINGS_SEC_USERNAME", 4, 129, String.Empty);
            Parameter("SETTINGS_SEC_PASSWORD", 5, 129, String.Empty);
            Parameter("SETTINGS_DISPLAY_NAME", 6, 129, String.Empty);
            Parameter("SETTINGS_ACTIVE_RINGTONE", 7, 8, (byte)0);
            Parameter("SETTINGS_LABEL", 8, 129, String.Empty);
            Parameter("SETTINGS_AUTO_ANSWER", 9, 8, 0m);
        }

        public CTIMP014User_AgentSETTINGS(CTIMP014User_AgentSETTINGS other) : this()
        {
            SetValues(other);
        }

        public decimal SETTINGS_UA_ENABLE
        {
            get { return Get<decimal>("SETTINGS_UA_ENABLE"); }
            set { Set("SETTINGS_UA_ENABLE", value); }
        }

        public string SETTINGS_USERNAME
        {
            get { return Get<string>("SETTINGS_USERNAME"); }
            set { Set("SETTINGS_USERNAME", value); }
        }

        public string SETTINGS_PASSWORD
        {
            get { return Get<string>("SETTINGS_PASSWORD"); }
            set { Set("SETTINGS_PASSWORD", value); }
        }

        public string SETTINGS_SEC_USERNAME
        {
            get { return Get<string>("SETTINGS_SEC_USERNAME"); }
            set { Set("SETTINGS_SEC_USERNAME", value); }
        }

        public string SETTINGS_SEC_PASSWORD
        {
            get { return Get<string>("SETTINGS_SEC_PASSWORD"); }
            set { Set("SETTINGS_SEC_PASSWORD", value); }
        }

        public string SETTINGS_DISPLAY_NAME
        {
            get { return Get<string>("SETTINGS_DISPLAY_NAME"); }
            set { Set("SETTINGS_DISPLAY_NAME", value); }
        }

        public byte SETTINGS_ACTIVE_RINGTONE
        {
            get { return Get<byte>("SETTINGS_ACTIVE_RINGTONE"); }
            set { Set("SETTINGS_ACTIVE_RINGTONE", value); }
        }

        public string SETTINGS_LABEL
        {
            get { return Get<string>("SETTINGS_LABEL"); }
            set { Set("SETTINGS_LABEL", value); }
        }

        public decimal SETTINGS_AUTO_ANSWER
        {
            get { return Get<decimal>("SETTINGS_AUTO_ANSWER"); }
            set { Set("SETTINGS_AUTO_ANSWER", value); }
        }
    }

    /// <summary>
    /// The TIMP014User_Agent endpoint (endpoint type 20) and its blocks.
    /// </summary>
    public class CTIMP014User_Agent : CEndPoint
    {
        public CTIMP014User_Agent() : base(20)
        {
            TIMP014User_AgentKEY = Block(new CTIMP014User_AgentKEY());
            TIMP014User_AgentINQUIRE = Block(new CTIMP014User_AgentINQUIRE());
            TIMP014User_AgentINQUIRE_RESULT = Block(new CTIMP014User_AgentINQUIRE_RESULT());
            TIMP014User_AgentNOTIFICATION = Block(new CTIMP014User_AgentNOTIFICATION());
            TIMP014User_AgentERROR = Block(new CTIMP014User_AgentERROR());
            TIMP014User_AgentSETTINGS = Block(new CTIMP014User_AgentSETTINGS());
        }

        public CTIMP014User_Agent(CTIMP014User_Agent other) : this()
        {
            SetValues(other);
        }

        public CTIMP014User_AgentKEY TIMP014User_AgentKEY { get; private set; }

        public CTIMP014User_AgentINQUIRE TIMP014User_AgentINQUIRE { get; private set; }

        public CTIMP014User_AgentINQUIRE_RESULT TIMP014User_AgentINQUIRE_RESULT { get; private set; }

        public CTIMP014User_AgentNOTIFICATION TIMP014User_AgentNOTIFICATION { get; private set; }

        public CTIMP014User_AgentERROR TIMP014User_AgentERROR { get; private set; }

        public CTIMP014User_AgentSETTINGS TIMP014User_AgentSETTINGS { get; private set; }
    }
}
