using System;
using System.Linq;
using System.Collections.Generic;

using Common;
using Common.Interfaces;
using static Common.Utahsystem;

using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;

namespace Model
{
    /// <summary>
    /// A configuration that records which microphones, components, gating groups, timers, GPIO pins
    /// and camera presets it includes. It converts to and from CPreset.
    /// </summary>
    public class Preset : Config
    {
        /// <summary>
        /// Camera presets are identified by CLocationID and use the location overloads. All other
        /// types use the uint overloads.
        /// </summary>
        public enum PresetIncludeType
        {
            Microphone,
            LogicalComponent,
            DeviceResource,
            GatingGroup,
            Timer,
            GPIOPin,
            CameraPreset
        }

        #region Properties
        public List<uint> LogicalCompIDs { get; private set; }
        public List<uint> DevResourceIDs { get; private set; }
        public List<uint> GatingGroupIDs { get; private set; }
        public List<CLocationID> CameraPresetLocationIDs { get; private set; }
        public List<uint> TimerIDs { get; private set; }
        public List<uint> GPIOPinIDs { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// A new, empty preset. Every include list starts empty, so it has no members until items
        /// are added.
        /// </summary>
        public Preset(string name, uint ID)
            : base(name, ID, null, null, null, null, null, null, null)
        {
            InitLists();
        }

        /// <summary>
        /// Rebuilds the ID lists from a protocol object. Each loop appends without a duplicate
        /// check, so repeated IDs in cPreset stay repeated here.
        /// </summary>
        public Preset(CPreset cPreset)
            : base(cPreset, null)
        {
            InitLists();

            foreach (var lcID in cPreset.LogicalComponentIDs)
                LogicalCompIDs.Add(lcID.ID);

            foreach (var drID in cPreset.DeviceResourceIDs)
                DevResourceIDs.Add(drID.ID);

            foreach (var gID in cPreset.GatingGroupIDs)
                GatingGroupIDs.Add(gID.ID);

            // Location IDs are added as the same objects the CPreset holds, unlike the other
            // lists, which store plain uint values.
            foreach (var cpID in cPreset.CameraPresetLocationIDs)
                CameraPresetLocationIDs.Add(cpID);
            
            foreach (var tID in cPreset.TimerIDs)
                TimerIDs.Add(tID.ID);

            foreach (var pID in cPreset.GPIOIDs)
                GPIOPinIDs.Add(pID.ID);
                // Event Actions come with the Base class object.
        }

        /// <summary>
        /// Replaces every list with a new empty one. Called from both constructors before anything
        /// is added, so the properties are never null after construction.
        /// </summary>
        private void InitLists() {
            LogicalCompIDs = new List<uint>();
            DevResourceIDs = new List<uint>();
            GatingGroupIDs = new List<uint>();
            CameraPresetLocationIDs = new List<CLocationID>();
            GPIOPinIDs = new List<uint>();
            TimerIDs = new List<uint>();
        }
        #endregion

        #region Public Presets Methods
        /// <summary>
        /// Adds an item to the preset.
        /// </summary>
        /// <param name="type">PresetIncludeType: Type of the object that to be added</param>
        /// <param name="ID">System.UInt32: ID of the object that is to be added</param>
        public void AddItemToPreset(PresetIncludeType type, uint ID)
        {
            // Only device resources, GPIO pins, timers and gating groups are handled. Microphones
            // and logical components are added through AddLogicalComponent, which also creates
            // their property object. Camera presets are added through the CLocationID overload.
            // Any other type is ignored here.
            switch (type)
            {
                case PresetIncludeType.DeviceResource:
                    // Duplicate adds are ignored, so each ID appears at most once when added
                    // through this method.
                    if (!DevResourceIDs.Contains(ID)) DevResourceIDs.Add(ID);
                    break;

                case PresetIncludeType.GPIOPin:
                    if (!GPIOPinIDs.Contains(ID))
                        GPIOPinIDs.Add(ID);
                    break;

                case PresetIncludeType.Timer:
                    if (!TimerIDs.Contains(ID))
                        TimerIDs.Add(ID);
                    break;

                case PresetIncludeType.GatingGroup:
                    if (!GatingGroupIDs.Contains(ID))
                        GatingGroupIDs.Add(ID);
                    break;
            }
        }

        /// <summary>
        /// Removes an item from the preset.
        /// </summary>
        /// <param name="type">PresetIncludeType: Type of the object that to be removed</param>
        /// <param name="ID">System.UInt32: ID of the object that is to be removed</param>
        public void RemoveItemFromPreset(PresetIncludeType type, uint ID)
        {
            // Does nothing when the ID is not included. Each case removes the ID and then the data
            // attached to it in the base configuration.
            switch (type)
            {
                // Microphones share LogicalCompIDs with logical components. Removal also deletes
                // the property objects for this ID.
                case PresetIncludeType.Microphone:
                    if (LogicalCompIDs.Contains(ID))
                    {
                        LogicalCompIDs.Remove(ID);
                        List<uint> compIDs = new List<uint> { ID };
                        DeletePropertyObjects(compIDs, Config.ComponentType.LogicalComponent);
                    }
                    break;

                case PresetIncludeType.LogicalComponent:
                    if (LogicalCompIDs.Contains(ID))
                    {
                        LogicalCompIDs.Remove(ID);
                        List<uint> compIDs = new List<uint> { ID };
                        DeletePropertyObjects(compIDs, Config.ComponentType.LogicalComponent);
                    }
                    break;

                case PresetIncludeType.DeviceResource:
                    if (DevResourceIDs.Contains(ID))
                    {
                        DevResourceIDs.Remove(ID);
                        List<uint> compIDs = new List<uint> { ID };
                        DeletePropertyObjects(compIDs, Config.ComponentType.DeviceResource);
                    }
                    break;

                case PresetIncludeType.GPIOPin:
                    if (GPIOPinIDs.Contains(ID))
                    {
                        GPIOPinIDs.Remove(ID);
                        // A GPIO pin can carry both input and output event actions, so both kinds
                        // are deleted for this pin ID.
                        DeleteEventAction(EEventType.GPIInput, ID);
                        DeleteEventAction(EEventType.GPOInput, ID);
                    }
                    break;

                case PresetIncludeType.Timer:
                    if (TimerIDs.Contains(ID))
                    {
                        TimerIDs.Remove(ID);
                        // The timer's event actions go with it, so none remain that point at a
                        // timer no longer in the preset.
                        DeleteEventAction(EEventType.TimerInput, ID);
                    }
                    break;

                case PresetIncludeType.GatingGroup:
                    if (GatingGroupIDs.Contains(ID))
                    {
                        GatingGroupIDs.Remove(ID);
                        // The gating group's property object is removed together with its ID.
                        _gatingGrpPropObjs.Remove(ID);
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks to see if the preset includes an item
        /// </summary>
        /// <param name="type">PresetIncludeType: Type of the object that to be removed</param>
        /// <param name="ID">System.UInt32: ID of the object that is to be removed</param>
        public bool PresetIncludesItem(PresetIncludeType type, uint ID)
        {
            // Microphone and LogicalComponent both look in LogicalCompIDs. CameraPreset falls to
            // the default and returns false here, so the CLocationID overload must be used for it.
            switch (type)
            {
                case PresetIncludeType.Microphone:
                case PresetIncludeType.LogicalComponent:
                    return LogicalCompIDs.Contains(ID);

                case PresetIncludeType.DeviceResource:
                    return DevResourceIDs.Contains(ID);

                case PresetIncludeType.GPIOPin:
                    return GPIOPinIDs.Contains(ID);

                case PresetIncludeType.Timer:
                    return TimerIDs.Contains(ID);

                case PresetIncludeType.GatingGroup:
                    return GatingGroupIDs.Contains(ID);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Adds an item to the preset using the location ID.
        /// </summary>
        /// <param name="type">
        /// PresetIncludeType: Type of the object that to be added
        /// </param>
        /// <param name="locID">
        /// CLocationID: ID of the Room Channel object that has the location ID of 
        /// object that is to be added
        /// </param>
        public void AddItemToPreset(PresetIncludeType type, CLocationID locID)
        {
            // Any type other than CameraPreset is ignored. A location already in the list is not
            // added again.
            if (type == PresetIncludeType.CameraPreset)
                if (!CameraPresetLocationIDs.Contains(locID)) 
                    CameraPresetLocationIDs.Add(locID);
        }

        /// <summary>
        /// Removes an item from the preset.
        /// </summary>
        /// <param name="type">
        /// PresetIncludeType: Type of the object that to be removed
        /// </param>
        /// <param name="locID">
        /// CLocationID: ID of the Room Channel object that has the location ID of 
        /// object that is to be removed
        /// </param>
        public void RemoveItemFromPreset(PresetIncludeType type, CLocationID locID)
        {
            // Removes both the location and its camera preset entry, keyed by the same
            // CLocationID.
            if (type == PresetIncludeType.CameraPreset)
                if (CameraPresetLocationIDs.Contains(locID))
                {
                    CameraPresetLocationIDs.Remove(locID);
                    _cameraPresets.Remove(locID);
                }
        }

        /// <summary>
        /// Checks to see if the preset includes an item
        /// </summary>
        /// <param name="type">
        /// PresetIncludeType: Type of the object that to be removed
        /// </param>
        /// <param name="locID">
        /// CLocationID: ID of the Room Channel object that has the location ID of 
        /// object that is checked for in the preset
        /// </param>
        public bool PresetIncludesItem(PresetIncludeType type, CLocationID locID)
        {
            // Returns false for every type except CameraPreset.
            return (type == PresetIncludeType.CameraPreset) && 
                CameraPresetLocationIDs.Contains(locID);
        }

        /// <summary>
        /// Adds a Logical Components object to the preset
        /// </summary>
        /// <param name="logicalComponent">
        /// Common.Interfaces.ILogicalComponent: Reference to the Logical Components object to be added
        /// </param>
        public void AddLogicalComponent(IRoutable logicalComponent, Config.ComponentType type)
        {
            // Microphones and logical components go into LogicalCompIDs with a channel property
            // object. Every other type only adds the ID to DevResourceIDs and creates no property
            // object.
            if (type == Config.ComponentType.LogicalComponent 
                || type == ComponentType.Microphone)
            {
                // The property object is created only on the first add, so repeating the call does
                // not add a second one.
                if (!LogicalCompIDs.Contains(logicalComponent.ID))
                {
                    LogicalCompIDs.Add(logicalComponent.ID);
                    AddChannelPropObject(logicalComponent);
                }
            }
            else
            {
                if (!DevResourceIDs.Contains(logicalComponent.ID))
                    DevResourceIDs.Add(logicalComponent.ID);
            }
        }

        /// <summary>
        /// Deletes a Logical Component object from the preset
        /// </summary>
        /// <param name="ID">
        /// System.UInt32: ID of a Logical Component object to be deleted
        /// </param>
        public void DeleteLogicalComponent(uint ID, Config.ComponentType type)
        {
            // LogicalComponent and Microphone remove from LogicalCompIDs. Every other type
            // removes from DevResourceIDs. The property object is dropped by ID either way.
            if (type == Config.ComponentType.LogicalComponent
                || type == ComponentType.Microphone) LogicalCompIDs.Remove(ID);
            else DevResourceIDs.Remove(ID);
            _propertyObjs.Remove(ID);
        }

        /// <summary>
        /// Imports objects from the specified Config object to thes Preset
        /// </summary>
        /// <param name="config">
        /// Config: Config object to import from
        /// </param>
        public void ImportConfigObjects(Config config, bool includeChannels, 
            bool includeMatrixCrosspoints)
        {
            if (includeChannels)
            {
                // We must only add the ModelIDs of the channel objects.
                // Logical and device components and crosspoints are added
                // But their ID is not added to the List of IDs.
                List<IWPropertyChannel> channels = 
                    config.GetAllChannelPropertyObjects();
                // IDs are appended without checking whether they are already in the list.
                for (int i = 0; i < channels.Count; i++)
                    LogicalCompIDs.Add(channels[i].ID);
            }

            // Property objects are always imported, but the channel IDs above are added only when
            // includeChannels is true.
            base.AddConfigPropObjects(config, includeChannels, includeMatrixCrosspoints);
        }

        internal override void HandleComponentDeletion(List<uint> componentIDs, Config.ComponentType componentDeleteType)
        {
            // No preset-specific handling. The ID lists are not changed here.
            base.HandleComponentDeletion(componentIDs, componentDeleteType);
        }

        internal override void HandleTimerDeletion(uint timerID)
        {
            // Timers not in this preset are left alone. The base deletion only runs for a timer
            // that this preset contains.
            if (TimerIDs.Contains(timerID))
            {
                TimerIDs.Remove(timerID);
                base.HandleTimerDeletion(timerID);
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Returns the common RMR object for the Preset object
        /// </summary>
        /// <returns>A CPreset object</returns>
        internal CPreset GetRmrObject()
        {
            // Builds the protocol object from the current state. A property array that comes back
            // null leaves its field on the CPreset untouched, while the ID lists below always
            // produce an array, which is zero-length when the list is empty.
            CPreset cPreset = new CPreset();
            cPreset.ID = _ID;
            cPreset.Name = _name;

            cPreset.Crosspoints = GetCrosspointObjectArray();

            Array channelPropObjsArray;

            // The cast only succeeds if the array's runtime element type matches the routable type
            // asked for. For example, asking for Microphone must yield a CMicrophone[].
            channelPropObjsArray = 
                GetChannelPropertyObjectsArray(ERoutableType.Microphone);
            if (channelPropObjsArray != null)
                cPreset.Microphones = (CMicrophone[])channelPropObjsArray;

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.BasicMic);
            if (channelPropObjsArray != null)
                cPreset.BasicMicrophones = (CBasicMicrophone[])channelPropObjsArray;

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.Input);
            if (channelPropObjsArray != null)
                cPreset.Inputs = (CInput[])channelPropObjsArray;

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.Output);
            if (channelPropObjsArray != null)
                cPreset.Outputs = (COutput[])channelPropObjsArray;

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.OutputGR);
            if (channelPropObjsArray != null)
                cPreset.OutputGRs = (COutputGR[])channelPropObjsArray;

            channelPropObjsArray = 
                GetChannelPropertyObjectsArray(ERoutableType.ProcBlock);
            if (channelPropObjsArray != null)
                cPreset.ProcBlocks = (CProcBlock[])channelPropObjsArray;

            channelPropObjsArray = 
                GetChannelPropertyObjectsArray(ERoutableType.Fader);
            if (channelPropObjsArray != null)
                cPreset.Faders = (CFader[])channelPropObjsArray;

            channelPropObjsArray = 
                GetChannelPropertyObjectsArray(ERoutableType.TelcoReceive);
            if (channelPropObjsArray != null)
                cPreset.TelcoReceives = (CTelcoReceive[])channelPropObjsArray;

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.TelcoTransmit);
            if (channelPropObjsArray != null)
                cPreset.TelcoTransmits = (CTelcoTransmit[])channelPropObjsArray;

            cPreset.EventActions = GetEventActionArray();

            int index = 0;

            index = 0;
            // Array order follows list order, so IDs are sent in the order they were added. For
            // example, LogicalCompIDs {7, 3} becomes [ID=7, ID=3].
            var logicalComponentIDs = new CIDList[LogicalCompIDs.Count];
            foreach (uint ID in LogicalCompIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                logicalComponentIDs[index++] = temp;
            }
            cPreset.LogicalComponentIDs = logicalComponentIDs;

            index = 0;
            var deviceResourceIDs = new CIDList[DevResourceIDs.Count];
            foreach (uint ID in DevResourceIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                deviceResourceIDs[index++] = temp;
            }
            cPreset.DeviceResourceIDs = deviceResourceIDs;

            index = 0;
            var gatingGroupIDs = new CIDList[GatingGroupIDs.Count];
            foreach (uint ID in GatingGroupIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                gatingGroupIDs[index++] = temp;
            }
            cPreset.GatingGroupIDs = gatingGroupIDs;

            // The ID list above and these property objects are filled separately. Removing a
            // gating group through RemoveItemFromPreset drops both the ID and its entry in
            // _gatingGrpPropObjs.
            CGatingGroupProps[] gatingGrpPropsObjs = GetGatingGroupPropsObjectArray();
            if (gatingGrpPropsObjs != null)
                cPreset.GatingGroupPropsObjs = gatingGrpPropsObjs;

            index = 0;
            var cameraPresetLocIDs = new CLocationID[CameraPresetLocationIDs.Count];
            foreach (CLocationID loc in CameraPresetLocationIDs)
                cameraPresetLocIDs[index++] = new CLocationID(loc);
            cPreset.CameraPresetLocationIDs = cameraPresetLocIDs;

            CCameraPreset[] cameraPresets = GetCameraPresetArray();
            if(cameraPresets != null)
                cPreset.CameraPreset = cameraPresets;

            CTruthConfig[] truthConfigs = GetTruthConfigObjectArray();
            if (truthConfigs != null)
                cPreset.TruthConfig = truthConfigs;

            index = 0;
            var timerIDs = new CIDList[TimerIDs.Count];
            foreach (uint ID in TimerIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                timerIDs[index++] = temp;
            }
            cPreset.TimerIDs = timerIDs;

            index = 0;
            var gpioIDs = new CIDList[GPIOPinIDs.Count];
            foreach (uint ID in GPIOPinIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                gpioIDs[index++] = temp;
            }
            cPreset.GPIOIDs = gpioIDs;


            return cPreset;
        }

        /// <summary>
        /// Gets the an object equivalent to Common.RMRLib.Preset object which is a modified
        /// copy of the property objects.
        /// </summary>
        /// <returns>
        /// A Common.RMRLib.Preset RMR object that has all the required data.
        /// </returns>
        internal CPreset GetCopyRmrObject()
        {
            // Same layout as GetRmrObject, but channel property objects are rebuilt per element.
            // Gating group properties, camera presets and truth configs are not set here.
            CPreset cPreset = new CPreset();
            cPreset.ID = _ID;
            cPreset.Name = _name;

            cPreset.Crosspoints = GetCrosspointObjectArray();

            // Important: Each property object we are copying to the copy RMR object is
            // really important. Adding one of these unsets the modified flag in the property
            // object. If one of these calls does not happen, the modified status for that
            // property object is not reset back to false in the configuration
            Array channelPropObjsArray=
                GetChannelPropertyObjectsArray(ERoutableType.Microphone);
            // Each array entry is replaced with a new object built from it, so the copy handed
            // back does not hold the same element instances as the array that was returned.
            if (channelPropObjsArray != null)
            {
                CMicrophone[] microphones = (CMicrophone[])channelPropObjsArray;
                for (int i = 0; i < microphones.Length; i++)
                    microphones[i] = new CMicrophone(microphones[i]);
                cPreset.Microphones = microphones;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.BasicMic);
            if (channelPropObjsArray != null)
            {
                CBasicMicrophone[] basicMicrophones = (CBasicMicrophone[])channelPropObjsArray;
                for (int i = 0; i < basicMicrophones.Length; i++)
                    basicMicrophones[i] = new CBasicMicrophone(basicMicrophones[i]);
                cPreset.BasicMicrophones = basicMicrophones;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.Input);
            if (channelPropObjsArray != null)
            {
                CInput[] inputs = (CInput[])channelPropObjsArray;
                for (int i = 0; i < inputs.Length; i++)
                    inputs[i] = new CInput(inputs[i]);
                cPreset.Inputs = inputs;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.Output);
            if (channelPropObjsArray != null)
            {
                COutput[] outputs = (COutput[])channelPropObjsArray;
                for (int i = 0; i < outputs.Length; i++)
                    outputs[i] = new COutput(outputs[i]);
                cPreset.Outputs = outputs;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.OutputGR);
            if (channelPropObjsArray != null)
            {
                COutputGR[] outputGRs = (COutputGR[])channelPropObjsArray;
                for (int i = 0; i < outputGRs.Length; i++)
                    outputGRs[i] = new COutputGR(outputGRs[i]);
                cPreset.OutputGRs = outputGRs;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.ProcBlock);
            if (channelPropObjsArray != null)
            {
                CProcBlock[] procBlocks = (CProcBlock[])channelPropObjsArray;
                for (int i = 0; i < procBlocks.Length; i++)
                    procBlocks[i] = new CProcBlock(procBlocks[i]);
                cPreset.ProcBlocks = procBlocks;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.Fader);
            if (channelPropObjsArray != null)
            {
                CFader[] faders = (CFader[])channelPropObjsArray;
                for (int i = 0; i < faders.Length; i++)
                    faders[i] = new CFader(faders[i]);
                cPreset.Faders = faders;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.TelcoReceive);
            if (channelPropObjsArray != null)
            {
                CTelcoReceive[] telcoReceives = 
                    (CTelcoReceive[])channelPropObjsArray;
                for (int i = 0; i < telcoReceives.Length; i++)
                    telcoReceives[i] = new CTelcoReceive(telcoReceives[i]);
                cPreset.TelcoReceives = telcoReceives;
            }

            channelPropObjsArray =
                GetChannelPropertyObjectsArray(ERoutableType.TelcoTransmit);
            if (channelPropObjsArray != null)
            {
                CTelcoTransmit[] telcoTransmits =
                    (CTelcoTransmit[])channelPropObjsArray;
                for (int i = 0; i < telcoTransmits.Length; i++)
                    telcoTransmits[i] = new CTelcoTransmit(telcoTransmits[i]);
                cPreset.TelcoTransmits = telcoTransmits;
            }

            cPreset.EventActions = GetEventActionArray();

            int index = 0;

            index = 0;
            var logicalComponentIDs = new CIDList[LogicalCompIDs.Count];
            foreach (uint ID in LogicalCompIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                logicalComponentIDs[index++] = temp;
            }
            cPreset.LogicalComponentIDs = logicalComponentIDs;

            index = 0;
            var deviceResourceIDs = new CIDList[DevResourceIDs.Count];
            foreach (uint ID in DevResourceIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                deviceResourceIDs[index++] = temp;
            }
            cPreset.DeviceResourceIDs = deviceResourceIDs;

            index = 0;
            var gatingGroupIDs = new CIDList[GatingGroupIDs.Count];
            foreach (uint ID in GatingGroupIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                gatingGroupIDs[index++] = temp;
            }
            cPreset.GatingGroupIDs = gatingGroupIDs;

            index = 0;
            var cameraPresetLocIDs = new CLocationID[CameraPresetLocationIDs.Count];
            // Each location ID is rebuilt rather than shared, so a change made to the copy's
            // location IDs does not reach the entries held in CameraPresetLocationIDs.
            foreach (CLocationID loc in CameraPresetLocationIDs)
                cameraPresetLocIDs[index++] = new CLocationID(loc);
            cPreset.CameraPresetLocationIDs = cameraPresetLocIDs;

            index = 0;
            var timerIDs = new CIDList[TimerIDs.Count];
            foreach (uint ID in TimerIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                timerIDs[index++] = temp;
            }
            cPreset.TimerIDs = timerIDs;

            index = 0;
            var gpioIDs = new CIDList[GPIOPinIDs.Count];
            foreach (uint ID in GPIOPinIDs)
            {
                CIDList temp = new CIDList { ID = ID };
                gpioIDs[index++] = temp;
            }
            cPreset.GPIOIDs = gpioIDs;

            return cPreset;
        }
        #endregion
    }

    /// <summary>
    /// Represents a property crosspoint
    /// </summary>
    public class PropertyCrosspoint
    {
        #region Properties

        /// <summary>
        /// Gets the flow ID of the crosspoint
        /// </summary>
        public string FlowID { get; private set; }

        /// <summary>
        /// Gets a reference to a list of current crosspoints
        /// </summary>
        public List<Crosspoint> CurrentCrosspoints { get; private set; }

        /// <summary>
        /// Gets the name of input
        /// </summary>
        public string InputName { get; private set; }

        /// <summary>
        /// Gets the name of output
        /// </summary>
        public string OutputName { get; private set; }

        /// <summary>
        /// Gets the input routable type
        /// </summary>
        public ERoutableType InputRoutableType { get; private set; }

        /// <summary>
        /// Gets the output routable type
        /// </summary>
        public ERoutableType OutputRoutableType { get; private set; }

        /// <summary>
        /// Gets/sets the attenuation at the crosspoint
        /// </summary>
        public string Attenuation { get; set; }

        /// <summary>
        /// Gets/sets the crosspoint type
        /// </summary>
        public CrosspointType CPType { get; set; }

        /// <summary>
        /// Gets/sets whether the crosspoint is muted
        /// </summary>
        public bool IsMuted { get; set; }

        /// <summary>
        /// Gets the input group ID
        /// </summary>
        public uint InputGroupID { get; private set; }

        /// <summary>
        /// Gets the input ID
        /// </summary>
        public uint InputID { get; private set; }

        /// <summary>
        /// Gets the output group ID
        /// </summary>
        public uint OutputGroupID { get; private set; }

        /// <summary>
        /// Gets the output ID
        /// </summary>
        public uint OutputID { get; private set; }

        /// <summary>
        /// Gets the whether the crosspoint is multiple or not.
        /// <para>For one input - one output it is false.</para>
        /// <para>For either input/output being a group, it is true.</para>
        /// </summary>
        public bool IsMultipleCrosspoint { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of a PropertyCrosspoint class without groups
        /// </summary>
        /// <param name="crosspoint">represents a pointer to the actual crosspoint</param>
        /// <param name="flowID">flow ID of the channel-channel crosspoint</param>
        /// <param name="inputName">input device name of the channel-channel crosspoint</param>
        /// <param name="outputName">output device name of the channel-channel crosspoint</param>
        public PropertyCrosspoint(Crosspoint crosspoint, string flowID,
            string inputName, string outputName)
        {
            // A single crosspoint. The group IDs stay at 0 and IsMultipleCrosspoint is false.
            CurrentCrosspoints = new List<Crosspoint> { crosspoint };
            FlowID = flowID;
            InputName = inputName;
            OutputName = outputName;
            // Attenuation, type and mute are read once at construction, so later changes to the
            // crosspoint do not show up here.
            Attenuation = crosspoint.Attenuation;
            CPType = crosspoint.CPType;
            IsMuted = crosspoint.Mute;
            InputRoutableType = crosspoint.InputRoutableType;
            OutputRoutableType = crosspoint.OutputRoutableType;
            InputID = crosspoint.InputID;
            OutputID = crosspoint.OutputID;
            IsMultipleCrosspoint = false;
        }

        /// <summary>
        /// Initializes an instance of a PropertyCrosspoint class having groups in input or output
        /// </summary>
        /// <param name="crosspoints">Pointers to the actual crosspoints of the PropertyCrosspoint</param>
        /// <param name="flowID">flow ID of the channel-channel crosspoint</param>
        /// <param name="inputName">input device name of the channel-channel crosspoint</param>
        /// <param name="outputName">output device name of the channel-channel crosspoint</param>
        /// <param name="inputGroupID">group ID of input</param>
        /// <param name="inputID">ID of the device to which is inside the input group</param>
        /// <param name="outputGroupID">group ID of output</param>
        /// <param name="outputID">ID of the device to which is inside the output group</param>
        public PropertyCrosspoint(List<Crosspoint> crosspoints, string flowID, string inputName,
            string outputName, uint inputGroupID, uint inputID, uint outputGroupID, uint outputID)
        {
            // With an empty list nothing is assigned, so CurrentCrosspoints is null and the
            // strings are null. Callers should pass at least one crosspoint.
            if (crosspoints.Count > 0)
            {
                CurrentCrosspoints = crosspoints;
                // Attenuation, type, mute and routable types are taken from the first crosspoint
                // only. The others are assumed to match it.
                Crosspoint crosspoint = crosspoints.First();
                FlowID = flowID;
                InputName = inputName;
                OutputName = outputName;
                Attenuation = crosspoint.Attenuation;
                CPType = crosspoint.CPType;
                IsMuted = crosspoint.Mute;
                InputRoutableType = crosspoint.InputRoutableType;
                OutputRoutableType = crosspoint.OutputRoutableType;
                InputGroupID = inputGroupID;
                InputID = inputID;
                OutputGroupID = outputGroupID;
                OutputID = outputID;
                IsMultipleCrosspoint = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents a Channel
    /// </summary>
    public class RoomChannel : ModelNotifyChanged, IRoutable
    {
        #region Member Variables
        private uint _kernChannelID;
        private uint _ID;
        private readonly bool _isChannelOwner;
        private readonly ERoomChannelType _roomChannelType;
        private bool _isEnabled;
        private readonly Kernel.GetRoomChannelNamesDelegate _getRoomChannelNamesDelegate;
        private bool _isSelected;
        private string _channelTemplateName;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes an instance of a RoomChannel class
        /// </summary>
        /// <param name="kernChannelID">The kernel channel ID of the kernel channel</param>
        /// <param name="ID">Represents the ID of the channel such that:
        /// <para>1) A channel-channel channel has an ID</para>
        /// <para>2) A Kernel ChannelList channel does not have any ID</para>
        /// </param>
        /// <param name="roomChannelType">Represents parity of the channel</param>
        /// <param name="isChannelOwner">
        /// <para>Represents the ownership of the channel such that if</para>
        /// <para>1) true, current room owns the channel.</para>
        /// <para>2) false, current room does not own the channel.</para>
        ///</param>
        /// <param name="getNamesDelegate">Provides access to the delegate of the kernel</param>
        /// <param name="ChannelTemplateName">
        /// Used to provide the channel template name for the channel
        /// </param>
        public RoomChannel(uint kernChannelID, uint ID, ERoomChannelType roomChannelType,
            bool isChannelOwner, Kernel.GetRoomChannelNamesDelegate getNamesDelegate,
            string ChannelTemplateName)
        {
            // Name is computed through this delegate every time it is read, so the delegate must
            // stay valid for the life of the object.
            _getRoomChannelNamesDelegate = getNamesDelegate;
            _kernChannelID = kernChannelID;
            _ID = ID;
            _isSelected = false;
            _roomChannelType = roomChannelType;
            _isChannelOwner = isChannelOwner;
            _channelTemplateName = ChannelTemplateName;
            // New channels start enabled and not selected.
            _isEnabled = true;
        }
        #endregion

        #region IRoutable Public Members
        /// <summary>
        /// Gets the parity of the RoomChannel object
        /// </summary>
        public ERoomChannelType RoomChannelType { get { return _roomChannelType; } }

        /// <summary>
        /// Gets the Kernel channel ID of the RoomChannel Object.
        /// <para>
        /// The Kernel ID of a channel is common across all the channels that share the 
        /// sample wire between a pair of DSP cards.
        /// </para>
        /// <para>
        /// For example:
        /// <para>
        /// - Channel 1 is between DSP on Room 2 and DSP on Room 1.
        /// </para><para>
        /// - Channel 0 is also between DSP on Room 1 and DSP on Room 2.
        /// </para><para>
        /// - Channel 15 is between DSP on Room 1 and DSP on Room 3.
        /// </para><para>
        /// - Channel 14 is also between DSP on Room 1 and DSP on Room 3.
        /// </para><para>
        /// - Naturally, we need to have 4 Kernel channels to control all 4 channels.
        /// </para>
        /// <para>
        /// - All 4 of these have a broadcast Kernel ID as 32. To uniquely identify
        /// this channel locally - we would need to look at the ID which will be unique.
        /// </para>
        /// <para>
        /// - The IDs of the 4 channels would be 1, 0, 15 and 14 respectively.
        /// </para>
        /// <para>
        /// - Right after OnInitialize (half way through OnStartInitializing),
        /// these IDs would be updated and become 0, 1 and 2 respectively. 
        /// They would not be updated again till we shutdown.
        /// </para>
        /// <para>
        /// - Is here, we are only interested in the ID and not the Kernel ID
        /// unless we use the methods of the kernel (where we are obliged to
        /// provide a Kernel ID instead of an ID).
        /// </para>
        /// 
        /// </para>
        /// </summary>
        public uint KernelRoomChannelID
        {
            get { return _kernChannelID; }
            // Settable only inside the assembly, so the kernel ID can be updated after
            // construction without letting outside callers change it.
            internal set { _kernChannelID = value; }
        }

        /// <summary>
        /// Channel Template name of the RoomChannel object.
        /// <para>
        /// History: a site has
        /// fixed microphones - with assignable audio.
        /// There is no premade firmware configuration that currently matches its needs
        /// </para>
        /// </summary>
        public string ChannelTemplateName
        {
            get { return _channelTemplateName; }
            set
            {
                // Change is not notified.
                _channelTemplateName = value;
            }
        }

        /// <summary>
        /// Name of the channel - used in UI and Kernel.
        /// </summary>
        public string Name
        {
            get
            {
                string roomName;
                string remoteName;
                // Both names come back through the delegate for the kernel channel ID. The local
                // ID is not used here.
                _getRoomChannelNamesDelegate(_kernChannelID, out roomName, out remoteName);

                // The owning room shows only its own name. Otherwise the remote name comes first;
                // for example, remote "A" and room "B" give "A : B".
                if(_isChannelOwner)
                    return roomName;
                else
                    return remoteName + " : " + roomName;
            }
        }

        /// <summary>
        /// Secondary name of the channel - used only in UI.
        /// </summary>
        public string SecondaryName { 
            get { return ""; } 
        }

        /// <summary>
        /// ID of the channel to configure
        /// </summary>
        public uint ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Returns the channel type of the RoomChannel object.
        /// </summary>
        public ERoutableType RoutableType 
        { 
            get
            {
                // Send and receive swap with ownership. An owner's Input is RemoteSend and its
                // Output is RemoteReceive. A non-owner's Input is RemoteReceive and its Output is
                // RemoteSend.
                if (_isChannelOwner)
                {
                    return (_roomChannelType == ERoomChannelType.Input) ? 
                        ERoutableType.RemoteSend : ERoutableType.RemoteReceive;
                }
                else
                {
                    return (_roomChannelType == ERoomChannelType.Input) ? 
                        ERoutableType.RemoteReceive : ERoutableType.RemoteSend;
                }
            } 
        }

        /// <summary>
        /// Represents if an item contained in a logical object is part of the current
        /// selection or not.
        /// </summary>
        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; } }

        /// <summary>
        /// Gets Physical Component ID of the device to which the object belongs to
        /// </summary>
        public uint PhysicalComponentID { get { return 0; } }

        /// <summary>
        /// Represents if an item contained in a logical object is enabled or disabled
        /// </summary>
        public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }

        /// <summary>
        /// Gets the ID of device to which the object is configured to
        /// </summary>
        public uint IDofDevice { get { return 0; } }
        #endregion

        #region RMR Level Public Members
        /// <summary>
        /// Name, selection, enabled state and template name are not part of the protocol object.
        /// Only ID, ownership, kernel ID and parity are sent.
        /// </summary>
        internal CRoomChannel GetRmrObject()
        {
            CRoomChannel roomChannel = new CRoomChannel();
            roomChannel.ID = _ID;
            roomChannel.IsChannelOwner = _isChannelOwner;
            roomChannel.KernelChannelID = _kernChannelID;
            // Parity is sent as its underlying numeric value narrowed to ushort.
            roomChannel.RoomChannelType = (ushort)_roomChannelType;
            return roomChannel;
        }
        #endregion
    }
}
