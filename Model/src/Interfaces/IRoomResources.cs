using System.Collections.Generic;
using static Common.Utahsystem;
using RmrProtocol_V10;
using Common.Interfaces;

namespace Model.Interfaces
{
    public interface IRoomResources
    {
        #region properties
        /// <summary>
        /// Keyed by physical room ID, each holding that room's audio configurations.
        /// </summary>
        IDictionary<uint, IEnumerable<AudioConfiguration>> RoomAudioConfigurations { get; }

        // For the get accessor to make the item read only
        IEnumerable<Macro> Macros { get; }

        // a dictionary of presets where key is roomID and value is presets
        IDictionary<uint, IEnumerable<Preset>> RoomPresets { get; }
        #endregion //properties

        /// <summary>
        /// returns the name of the physical room given the ID
        /// </summary>
        /// <param name="roomId"></param>
        /// <returns></returns>
        string GetRoomName(uint roomId);

        /// <summary>
        /// get the requested channel type (Audio or Control)
        /// </summary>
        /// <param name="channelType"></param>
        /// <returns></returns>
        IEnumerable<RoomChannel> GetRoomChannels(ERoomChannelType channelType);

        IEnumerable<GatingGroup> GetGatingGroups();

        //get ordered list of component groups
        IEnumerable<ComponentGroup> GetAllComponentGroupsToList();

        ComponentGroup GetComponentGroup(string name);
        ComponentGroup GetComponentGroupByID(uint compGroupID);
        /// <summary>
        ///  Returns a IEnumerable collection of all Devices AUX Audio Port[s] and GREEN Audio CONTROL Port[s]
        /// </summary>
        /// <returns></returns>
        IEnumerable<DeviceResource> GetDeviceResources(EModelResourceType type);

        IEnumerable<LogicalComponent> GetLogicalComponents(ELogicalComponentType logType);

        // overloads to return not what is listed in the component name
        LogicalComponent GetLogicalComponentByPhysCompID(uint physicalId);

        LogicalComponent GetLogicalComponent(string logicalComponentName);
        PhysicalComponent GetPhysicalComponent(string physicalComponentName);
        PhysicalComponent GetPhysicalComponent(uint physCompID);


        LogicalComponent GetLogicalComponent(uint logicialComponentID);

        /// <summary>
        /// Returns the logical components on a given device, with a given connector index and type
        ///  /// </summary>
        IEnumerable<LogicalComponent> GetLogicalComponentsByPhysicalAddress(uint did, DeviceInfo.ProductID deviceType, uint connectorIndex, ELogicalComponentType connectorType);

        LogicalComponent GetLogicalComponentFromLocationID(CLocationID locId);

        IRoutable GetIRoutableObject(uint iRoutableID);

       
        /// <summary>
        /// Takes the type of the first physical component only.
        /// </summary>
        DeviceInfo.ProductID GetFirstPhysicalCompDeviceType();

        DeviceResource GetDeviceResourceByName(string resourceName);

        /// <summary>
        /// Event actions are keyed by event type plus event ID; string and CCommand overloads set
        /// the same action in two forms.
        /// </summary>
        void AddEventAction(EEventType eType, uint eventId, string command);
        void AddEventAction(EEventType eType, uint eventId, CCommand command);
        void DeleteEventAction(EEventType eType, uint eventId);
        string GetEventAction(EEventType eType, uint eventId);
        CCommand GetEventActionCmd(EEventType eType, uint eventId);
        void UpdateEventAction(EEventType eType, uint eventId, string command);
        void UpdateEventAction(EEventType eType, uint eventId, CCommand command);

        DeviceResource GetDeviceResource(uint resourceId);
    }
}
