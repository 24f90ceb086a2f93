using System;

namespace ZenteZo
{
    /// <summary>
    /// Block NOTIFICATION of the TIMP017Telco_Rx endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Telco_RxNOTIFICATION : CParameterBlock
    {
        public CTIMP017Telco_RxNOTIFICATION() : base(4)
        {
            Parameter("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL", 1, 8, 0m);
            Parameter("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID", 2, 8, 0m);
            Parameter("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION", 3, 8, 0m);
            Parameter("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_HOOK", 4, 8, 0m);
            Parameter("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_RING", 5, 8, 0m);
        }

        public CTIMP017Telco_RxNOTIFICATION(CTIMP017Telco_RxNOTIFICATION other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL
        {
            get { return Get<decimal>("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL"); }
            set { Set("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_INCOMING_CALL", value); }
        }

        public decimal TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID
        {
            get { return Get<decimal>("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID"); }
            set { Set("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALLER_ID", value); }
        }

        public decimal TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION
        {
            get { return Get<decimal>("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION"); }
            set { Set("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_CALL_DURATION", value); }
        }

        public decimal TIMP017Telco_RxNOTIFICATION_NOTIFICATION_HOOK
        {
            get { return Get<decimal>("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_HOOK"); }
            set { Set("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_HOOK", value); }
        }

        public decimal TIMP017Telco_RxNOTIFICATION_NOTIFICATION_RING
        {
            get { return Get<decimal>("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_RING"); }
            set { Set("TIMP017Telco_RxNOTIFICATION_NOTIFICATION_RING", value); }
        }
    }

    /// <summary>
    /// The TIMP017Telco_Rx endpoint (endpoint type 3) and its blocks.
    /// </summary>
    public class CTIMP017Telco_Rx : CEndPoint
    {
        public CTIMP017Telco_Rx() : base(3)
        {
            TIMP017Telco_RxLEVEL = Block(new CTIMP017Telco_RxLEVEL());
            TIMP017Telco_RxSETTINGS = Block(new CTIMP017Telco_RxSETTINGS());
            TIMP017Telco_RxKEY = Block(new CTIMP017Telco_RxKEY());
            TIMP017Telco_RxNOTIFICATION = Block(new CTIMP017Telco_RxNOTIFICATION());
            TIMP017Telco_RxNC = Block(new CTIMP017Telco_RxNC());
            TIMP017Telco_RxEC = Block(new CTIMP017Telco_RxEC());
            TIMP017Telco_RxCE = Block(new CTIMP017Telco_RxCE());
            TIMP017Telco_RxALC = Block(new CTIMP017Telco_RxALC());
            TIMP017Telco_RxINQUIRE = Block(new CTIMP017Telco_RxINQUIRE());
        }

        public CTIMP017Telco_Rx(CTIMP017Telco_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP017Telco_RxLEVEL TIMP017Telco_RxLEVEL { get; private set; }

        public CTIMP017Telco_RxSETTINGS TIMP017Telco_RxSETTINGS { get; private set; }

        public CTIMP017Telco_RxKEY TIMP017Telco_RxKEY { get; private set; }

        public CTIMP017Telco_RxNOTIFICATION TIMP017Telco_RxNOTIFICATION { get; private set; }

        public CTIMP017Telco_RxNC TIMP017Telco_RxNC { get; private set; }

        public CTIMP017Telco_RxEC TIMP017Telco_RxEC { get; private set; }

        public CTIMP017Telco_RxCE TIMP017Telco_RxCE { get; private set; }

        public CTIMP017Telco_RxALC TIMP017Telco_RxALC { get; private set; }

        public CTIMP017Telco_RxINQUIRE TIMP017Telco_RxINQUIRE { get; private set; }
    }
}
