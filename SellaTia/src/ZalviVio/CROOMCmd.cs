using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command ROOM, in payload order.
    /// </summary>
    public class CROOM : CEPAParameters
    {
        public CROOM() : base(0,
            P(nameof(ROOM_RN), 1, 4),
            P(nameof(ROOM_OPT), 2, 2),
            P(nameof(ROOM_V1L), 3, 4),
            P(nameof(ROOM_V1), 4, 0),
            P(nameof(ROOM_V2L), 5, 4),
            P(nameof(ROOM_V2), 6, 0),
            P(nameof(ROOM_V3L), 7, 4),
            P(nameof(ROOM_V3), 8, 0),
            P(nameof(ROOM_V4L), 9, 4),
            P(nameof(ROOM_V4), 10, 0),
            P(nameof(ROOM_MSGL), 11, 4),
            P(nameof(ROOM_MSG), 12, 0))
        {
        }

        public CROOM(CROOM other) : this()
        {
            SetValues(other);
        }

        public decimal ROOM_RN { get; set; }

        public decimal ROOM_OPT { get; set; }

        public decimal ROOM_V1L { get; set; }

        public string ROOM_V1 { get; set; }

        public decimal ROOM_V2L { get; set; }

        public string ROOM_V2 { get; set; }

        public decimal ROOM_V3L { get; set; }

        public string ROOM_V3 { get; set; }

        public decimal ROOM_V4L { get; set; }

        public string ROOM_V4 { get; set; }

        public decimal ROOM_MSGL { get; set; }

        public string ROOM_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command ROOM (50).
    /// </summary>
    public class CROOMCmd : CEPACommand<CROOM>
    {
        public CROOMCmd() : base(Constants.EPayloadType.ROOMCmd)
        {
        }

        public CROOMCmd(CROOMCmd other) : this()
        {
            ROOM = new CROOM(other.ROOM);
        }

        public CROOM ROOM
        {
            get { return Data; }
            set { Data = value; }
        }

        /// <summary>
        /// The room options whose entries the room settings file orders apart.
        /// </summary>
        public enum EROOM_OPT
        {
            RoomDividerNameOpt = 3,
            DividerFileNameUpdateOpt = 4
        }
    }
}
