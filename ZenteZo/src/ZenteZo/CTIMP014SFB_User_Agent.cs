using System;

namespace ZenteZo
{
    /// <summary>
    /// Block KEY of the TIMP014SFB_User_Agent endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014SFB_User_AgentKEY : CParameterBlock
    {
        public CTIMP014SFB_User_AgentKEY() : base(1)
        {
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_CALL", 1, 129, String.Empty);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_PRESSED", 2, 129, String.Empty);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_RELEASED", 3, 129, String.Empty);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_SEND_IM", 4, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_HOOK", 5, 8, (byte)0);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_HOLD", 6, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_RESUME", 7, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_TRANSFER", 10, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_BLIND_TRANSFER", 11, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_FORWARD", 12, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_REJECT", 13, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_PRESENCE", 14, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_CREATE_GROUP", 15, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_DELETE_GROUP", 16, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_ADD_TO_GROUP", 17, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_GROUP", 18, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_ALL_GROUPS", 19, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_IM_LOG", 20, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_CALL_LOG", 21, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_RINGTONE", 22, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_PLAY_RINGTONE", 23, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_AUTO_ANSWER", 24, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_ACTIVE_SESSION", 25, 8, 0m);
            Parameter("TIMP014SFB_User_AgentKEY_KEY_KEY_RELEASE_PHOTO", 26, 8, 0m);
        }

        public CTIMP014SFB_User_AgentKEY(CTIMP014SFB_User_AgentKEY other) : this()
        {
            SetValues(other);
        }

        public string TIMP014SFB_User_AgentKEY_KEY_KEY_CALL
        {
            get { return Get<string>("TIMP014SFB_User_AgentKEY_KEY_KEY_CALL"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_CALL", value); }
        }

        public string TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_PRESSED
        {
            get { return Get<string>("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_PRESSED"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_PRESSED", value); }
        }

        public string TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_RELEASED
        {
            get { return Get<string>("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_RELEASED"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_DIGIT_RELEASED", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_SEND_IM
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_SEND_IM"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_SEND_IM", value); }
        }

        public byte TIMP014SFB_User_AgentKEY_KEY_KEY_HOOK
        {
            get { return Get<byte>("TIMP014SFB_User_AgentKEY_KEY_KEY_HOOK"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_HOOK", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_HOLD
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_HOLD"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_HOLD", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_RESUME
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_RESUME"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_RESUME", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_TRANSFER
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_TRANSFER"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_TRANSFER", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_BLIND_TRANSFER
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_BLIND_TRANSFER"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_BLIND_TRANSFER", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_FORWARD
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_FORWARD"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_FORWARD", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_REJECT
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_REJECT"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_REJECT", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_PRESENCE
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_PRESENCE"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_PRESENCE", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_CREATE_GROUP
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_CREATE_GROUP"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_CREATE_GROUP", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_DELETE_GROUP
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_DELETE_GROUP"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_DELETE_GROUP", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_ADD_TO_GROUP
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_ADD_TO_GROUP"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_ADD_TO_GROUP", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_GROUP
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_GROUP"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_GROUP", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_ALL_GROUPS
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_ALL_GROUPS"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_REMOVE_FROM_ALL_GROUPS", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_IM_LOG
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_IM_LOG"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_IM_LOG", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_CALL_LOG
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_CALL_LOG"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_CLEAR_CALL_LOG", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_SET_RINGTONE
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_RINGTONE"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_RINGTONE", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_PLAY_RINGTONE
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_PLAY_RINGTONE"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_PLAY_RINGTONE", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_AUTO_ANSWER
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_AUTO_ANSWER"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_AUTO_ANSWER", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_SET_ACTIVE_SESSION
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_ACTIVE_SESSION"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_SET_ACTIVE_SESSION", value); }
        }

        public decimal TIMP014SFB_User_AgentKEY_KEY_KEY_RELEASE_PHOTO
        {
            get { return Get<decimal>("TIMP014SFB_User_AgentKEY_KEY_KEY_RELEASE_PHOTO"); }
            set { Set("TIMP014SFB_User_AgentKEY_KEY_KEY_RELEASE_PHOTO", value); }
        }
    }

    /// <summary>
    /// The TIMP014SFB_User_Agent endpoint (endpoint type 27) and its blocks.
    /// </summary>
    public class CTIMP014SFB_User_Agent : CEndPoint
    {
        public CTIMP014SFB_User_Agent() : base(27)
        {
            TIMP014SFB_User_AgentKEY = Block(new CTIMP014SFB_User_AgentKEY());
            TIMP014SFB_User_AgentINQUIRE = Block(new CTIMP014SFB_User_AgentINQUIRE());
            TIMP014SFB_User_AgentINQUIRE_RESULT = Block(new CTIMP014SFB_User_AgentINQUIRE_RESULT());
            TIMP014SFB_User_AgentNOTIFICATION = Block(new CTIMP014SFB_User_AgentNOTIFICATION());
            TIMP014SFB_User_AgentSETTINGS = Block(new CTIMP014SFB_User_AgentSETTINGS());
        }

        public CTIMP014SFB_User_Agent(CTIMP014SFB_User_Agent other) : this()
        {
            SetValues(other);
        }

        public CTIMP014SFB_User_AgentKEY TIMP014SFB_User_AgentKEY { get; private set; }

        public CTIMP014SFB_User_AgentINQUIRE TIMP014SFB_User_AgentINQUIRE { get; private set; }

        public CTIMP014SFB_User_AgentINQUIRE_RESULT TIMP014SFB_User_AgentINQUIRE_RESULT { get; private set; }

        public CTIMP014SFB_User_AgentNOTIFICATION TIMP014SFB_User_AgentNOTIFICATION { get; private set; }

        public CTIMP014SFB_User_AgentSETTINGS TIMP014SFB_User_AgentSETTINGS { get; private set; }
    }
}
