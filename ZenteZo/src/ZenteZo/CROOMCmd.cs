using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the ROOM command, its values in the order the unit sends them.
    /// </summary>
    public class CROOM : CParameterBlock
    {
        public CROOM() : base(0)
        {
            Parameter("ROOM_RN", 0, 4, 0m);
            Parameter("ROOM_OPT", 1, 2, 0m);
            Parameter("ROOM_V1L", 2, 4, 0m);
            Parameter("ROOM_V1", 3, 0, String.Empty);
            Parameter("ROOM_V2L", 4, 4, 0m);
            Parameter("ROOM_V2", 5, 0, String.Empty);
            Parameter("ROOM_V3L", 6, 4, 0m);
            Parameter("ROOM_V3", 7, 0, String.Empty);
            Parameter("ROOM_V4L", 8, 4, 0m);
            Parameter("ROOM_V4", 9, 0, String.Empty);
            Parameter("ROOM_MSGL", 10, 4, 0m);
            Parameter("ROOM_MSG", 11, 0, String.Empty);
        }

        public CROOM(CROOM other) : this()
        {
            SetValues(other);
        }

        public decimal ROOM_RN
        {
            get { return Get<decimal>("ROOM_RN"); }
            set { Set("ROOM_RN", value); }
        }

        public decimal ROOM_OPT
        {
            get { return Get<decimal>("ROOM_OPT"); }
            set { Set("ROOM_OPT", value); }
        }

        public decimal ROOM_V1L
        {
            get { return Get<decimal>("ROOM_V1L"); }
            set { Set("ROOM_V1L", value); }
        }

        public string ROOM_V1
        {
            get { return Get<string>("ROOM_V1"); }
            set { Set("ROOM_V1", value); }
        }

        public decimal ROOM_V2L
        {
            get { return Get<decimal>("ROOM_V2L"); }
            set { Set("ROOM_V2L", value); }
        }

        public string ROOM_V2
        {
            get { return Get<string>("ROOM_V2"); }
            set { Set("ROOM_V2", value); }
        }

        public decimal ROOM_V3L
        {
            get { return Get<decimal>("ROOM_V3L"); }
            set { Set("ROOM_V3L", value); }
        }

        public string ROOM_V3
        {
            get { return Get<string>("ROOM_V3"); }
            set { Set("ROOM_V3", value); }
        }

        public decimal ROOM_V4L
        {
            get { return Get<decimal>("ROOM_V4L"); }
            set { Set("ROOM_V4L", value); }
        }

        public string ROOM_V4
        {
            get { return Get<string>("ROOM_V4"); }
            set { Set("ROOM_V4", value); }
        }

        public decimal ROOM_MSGL
        {
            get { return Get<decimal>("ROOM_MSGL"); }
            set { Set("ROOM_MSGL", value); }
        }

        public string ROOM_MSG
        {
            get { return Get<string>("ROOM_MSG"); }
            set { Set("ROOM_MSG", value); }
        }
    }

    /// <summary>
    /// The ROOM command (command type 50).
    /// </summary>
    public class CROOMCmd : CEPACommand
    {
        public CROOMCmd() : base(Constants.EPayloadType.ROOMCmd, new CROOM())
        {
        }

        public CROOMCmd(CROOMCmd other) : this()
        {
            SetValues(other);
        }

        public CROOM ROOM
        {
            get { return (CROOM)Block; }
            set { Block = value; }
        }
    }
}
