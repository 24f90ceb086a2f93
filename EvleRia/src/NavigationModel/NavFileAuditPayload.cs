/*
 * Describes which file-audit view to open and the room, subroom, configuration, object name and
 * device it concerns, and defines equality over all six fields. Constructors that omit IDs set
 * them to zero, and the one without an object name sets an empty string. The parameterless
 * constructor leaves ObjectName null and every number zero, for filling through the public
 * properties. NavViewSelectorPayload and NavSelectAddress carry an instance of it.
 */
using Common.Enumerations;
using Common.Interfaces;

namespace EvleRia.NavigationModel
{
    public class NavFileAuditPayload : INavFileAuditPayload
    {
        #region Constructors
        /// <summary>
        /// Main constructor for the Navigation payload for the FileAuditView.
        /// </summary>
        public NavFileAuditPayload(EFileAuditNavigationView viewType, uint roomID, uint subroomID, uint configID,
            string objectName, uint deviceID)
        {
            ViewType = viewType;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
            ObjectName = objectName;
            DeviceID = deviceID;
        }

        public NavFileAuditPayload(EFileAuditNavigationView viewType, uint roomID, uint subroomID, uint configID, uint deviceID)
        {
            ViewType = viewType;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
            ObjectName = string.Empty;
            DeviceID = deviceID;
        }

        public NavFileAuditPayload(EFileAuditNavigationView viewType, uint roomID, string objectName, uint deviceID)
        {
            ViewType = viewType;
            RoomID = roomID;
            SubroomID = 0;
            ConfigID = 0;
            ObjectName = objectName;
            DeviceID = deviceID;
        }

        public NavFileAuditPayload(EFileAuditNavigationView viewType, string objectName, uint deviceID)
        {
            ViewType = viewType;
            RoomID = 0;
            SubroomID = 0;
            ConfigID = 0;
            DeviceID = deviceID;
            ObjectName = objectName;
            DeviceID = deviceID;
        }

        /// <summary>
        /// ObjectName stays null here, which Equals treats as different from the empty string the
        /// other constructors may set.
        /// </summary>
        public NavFileAuditPayload()
        {
        }

        #endregion



        #region Public Properties

        public EFileAuditNavigationView ViewType { get; set; }

        public string ObjectName { get; set; }

        public uint RoomID { get; set; }

        public uint SubroomID { get; set; }

        public uint ConfigID { get; set; }

        public uint DeviceID { get; set; }

        /// <summary>
        /// Null or any object that is not a NavFileAuditPayload gives false; ObjectName is compared
        /// with string ==, which is ordinal and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            var castObj = obj as NavFileAuditPayload;
            if (castObj == null)
                return false;

            return (ViewType == castObj.ViewType) && (RoomID == castObj.RoomID) &&
                   (SubroomID == castObj.SubroomID) && (ConfigID == castObj.ConfigID) &&
                   (ObjectName == castObj.ObjectName) && (DeviceID == castObj.DeviceID);
        }

        #endregion




    }
}
