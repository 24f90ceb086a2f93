using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RmrProtocol_V10;
using Model.Utilities;
using Common;
using static Common.Utahsystem;
using Slf;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
namespace Model
{
    ///-----------------------------------------------------------------------
    /// <summary>
    ///   Base class Config that holds the property objects
    /// </summary>
    ///-----------------------------------------------------------------------
    public abstract partial class Config : ModelNotifyChanged
    {
        /// <summary>
        /// Property objects are removed only for logical components and device resources, and the
        /// PropertyChanged handler is detached first so the removed object no longer notifies this
        /// config. Base property objects are removed for every component type. IDs that are not
        /// present are skipped.
        /// </summary>
        protected void DeletePropertyObjects(List<uint> componentIDs, ComponentType componentDeleteType)
        {
            // remove property objects from property dictionary if logical component or device resource is deleted
            if ((ComponentType.LogicalComponent == componentDeleteType) || (ComponentType.DeviceResource == componentDeleteType))
            {
                foreach (uint logicalComponentID in componentIDs)
                {
                    if (_propertyObjs.ContainsKey(logicalComponentID))
                    {
                        MyDebug.WriteLine("Config", "DeletePropertyObjects", String.Format("{0}, removing property object {1}", Name, _propertyObjs[logicalComponentID]), LogLevel.DEBUG);
                        _propertyObjs[logicalComponentID].PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(PropertyObj_PropertyChanged);
                        _propertyObjs.Remove(logicalComponentID);
                    }
                }
            }

            // remove base property objects from base property dictionary from all component deletion
            foreach (uint compId in componentIDs)
            {
                if (_basePropObjs.ContainsKey(compId))
                {
                    MyDebug.WriteLine("Config", "DeletePropertyObjects", String.Format("{0}, removing property object {1}", Name, _basePropObjs[compId]), LogLevel.DEBUG);
                    _basePropObjs.Remove(compId);
                }
            }
        }


        /// <summary>
        /// Find the PropertyChannelIDNode in the location ID
        /// </summary>
        /// <param name="locationID">Config Location ID</param>
        /// <returns>PropertyChannelIDNode</returns>
        private CIDNode GetPropertyChannelIDNode(CLocationID locationID)
        {
            // The first node is always skipped, since the flag is cleared after the first pass;
            // only nodes after it are tested for a property channel type. Returns null when none
            // matches or the location has one node or fewer.
            bool configNodeFound = true;
            foreach (CIDNode node in locationID.IDNode)
            {
                if (!configNodeFound)
                {
                    if (IsPropertyChannelIDNode(node))
                        return node;
                }

                configNodeFound = false;
            }

            return null;
        }

        /// <summary>
        /// Determines whether a PropertyChannelIDNode in the location ID represents
        /// one of the Property Channel types
        /// </summary>
        /// <param name="node">the ID Node</param>
        /// <returns>an indicator of whether</returns>
        private bool IsPropertyChannelIDNode(CIDNode node)
        {
            // Any type not listed here is not treated as a property channel node.
            switch ((Constants.EDataType)node.Type)
            {
                // Property channels
                case Constants.EDataType.MICROPHONE_CHANNEL:
                case Constants.EDataType.OUTPUT_CHANNEL:
                case Constants.EDataType.STANDARD_MICROPHONE_CHANNEL:
                case Constants.EDataType.STATUS_TEXT_ID:
                case Constants.EDataType.SYSTEM_CONFIG_ID:
                case Constants.EDataType.SERVERMANAGER_CONFIG_ID:
                case Constants.EDataType.MASTERCLOCK_CONFIG_ID:
                case Constants.EDataType.THIRD_PARTY_NETWORK_INTERFACE_ID:
                case Constants.EDataType.THIRD_PARTY_DEVICE_ID:
                case Constants.EDataType.DEVICE_STATUS_ID:
                case Constants.EDataType.UNISETUP_ID:
                case Constants.EDataType.MIXER_BLOCK_PROPERTIES:
                case Constants.EDataType.VTC_SETTINGS:
                case Constants.EDataType.RDP_CAMERA_SETTINGS:
                case Constants.EDataType.RDP_AREA_MICS_SETTINGS:
                case Constants.EDataType.ATTACHMENT_LOGIC_CONTROL:
                case Constants.EDataType.MEDIA_CONTROL:
                case Constants.EDataType.AUXILLARY_POWER_CONTROL:
                case Constants.EDataType.SERVER_INFORMATION_ID:
                case Constants.EDataType.CLIENT_INFORMATION_ID:
                case Constants.EDataType.DEVICE_IP_ID:
                case Constants.EDataType.LC_GAIN_CONTROL:
                case Constants.EDataType.PERSISTENT_NOTIFICATION:
                case Constants.EDataType.THIRD_PARTY_AUDIO_EXPORT_ID:
                case Constants.EDataType.THIRD_PARTY_MEDIA_IMPORT_ID:
                case Constants.EDataType.DEVICE_CONFIG_ID:
                case Constants.EDataType.DSP_ALGORITHM_CONFIG:
                case Constants.EDataType.MICROPHONE_CHANNEL_LEVELS:
                case Constants.EDataType.DANTE_MODE_CONFIG:
                case Constants.EDataType.RDP:
                case Constants.EDataType.CLIENT_SETTINGS:
                case Constants.EDataType.HTTP_SETTINGS:
                case Constants.EDataType.BRIDGE:
                case Constants.EDataType.DEVICE_LICENSE:
                case Constants.EDataType.DELETE_COMPONENT:
                case Constants.EDataType.ECHO_CANCELING_SETTINGS:
                case Constants.EDataType.ACTIVATE:
                case Constants.EDataType.CAMERA_PTZ_SETTING:
                case Constants.EDataType.NETWORK_AUDIO_RX: //U-DES281
                case Constants.EDataType.NETWORK_AUDIO_TX: //U-DES281
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Log the message
        /// </summary>
        /// <param name="method">method name</param>
        /// <param name="message">message</param>
        /// <param name="level">message type</param>
        private void Log(string method, string message, LogLevel level)
        {
            // The message is prefixed with the namespace of the runtime type, for example "[Model]
            // Method: text".
            LogItem item = new LogItem
            {
                LogLevel = level,
                Message = String.Concat("[", this.GetType().Namespace, "] ", method, ": ", message)
            };

            LogItem newDebugItem = item;
            LoggerService.GetLogger().Log(newDebugItem);
        }

        /// <summary>
        /// Handle the component deletion based on component deletion message
        /// </summary>
        /// <param name="componentIDs">IDs of the deleted components</param>
        /// <param name="componentDeleteType">type of the deleted components</param>
        internal virtual void HandleComponentDeletion(List<uint> componentIDs, ComponentType componentDeleteType)
        {
            foreach (uint componentID in componentIDs)
            {
                // check if the component is used as input component for crosspoint
                if (_crosspoints.ContainsKey(componentID))
                {
                    // notify all the crosspoints that it has been deleted!!
                    foreach (Crosspoint cp in _crosspoints[componentID].Values)
                    {
                        CrosspointChanged?.Invoke(CrosspointChangeType.Delete, cp);
                    }
                    MyDebug.WriteLine("Config", "HandleComponentDeletion", String.Format("{0}, Removing input crosspoint row of logical component {1}", Name, componentID), LogLevel.DEBUG);
                    _crosspoints.Remove(componentID);
                }

                // check if the component is used as input component for crosspoint in _crosspointsOutputs
                if (_crosspointsOutputs.ContainsKey(componentID))
                {
                    MyDebug.WriteLine("Config", "HandleComponentDeletion", String.Format("{0}, Removing crosspoint outputs row of logical component {1}", Name, componentID), LogLevel.DEBUG);
                    _crosspointsOutputs.Remove(componentID);
                }
                else
                {
                    // check if the component is used as output component for crosspoints
                    List<uint> emptyCrosspointList = new List<uint>();
                    // When the deleted ID is itself an output row key, the whole row goes and this
                    // per-row scan is skipped; only otherwise are its entries removed from every
                    // other row, and rows left empty are dropped afterwards.
                    foreach (KeyValuePair<uint, Dictionary<uint, Crosspoint>> outerPair in _crosspointsOutputs)
                    {
                        if (outerPair.Value.ContainsKey(componentID))
                        {
                            MyDebug.WriteLine("Config", "HandleComponentDeletion", String.Format("{0}, Removing crosspoint {1} from crosspoint output {2}", Name, outerPair.Value[componentID], outerPair.Key), LogLevel.DEBUG);
                            outerPair.Value.Remove(componentID);
                        }

                        // check if inner dictionary is empty
                        if (outerPair.Value.Count == 0)
                            emptyCrosspointList.Add(outerPair.Key);
                    }

                    // remove the entry with empty dictionary
                    foreach (uint key in emptyCrosspointList)
                        _crosspointsOutputs.Remove(key);
                }
            }

            //For _crosspoints table, purge the deleted logical component from all My-microphones
            foreach (KeyValuePair<uint, Dictionary<uint, Crosspoint>> micId in _crosspoints) 
            {
                foreach (uint deletedCompId in componentIDs) 
                {
                    if (micId.Value.ContainsKey(deletedCompId)) 
                    {
                        CrosspointChanged?.Invoke(CrosspointChangeType.Delete, micId.Value[deletedCompId]);
                        MyDebug.WriteLine("Config", "HandleComponentDeletion", String.Format("{0}, Removing output crosspoint of logical component {1} from input logical component {2} ", Name, deletedCompId, micId.Key), LogLevel.DEBUG);
                        micId.Value.Remove(deletedCompId);
                    }
                }
            }

            foreach (uint componentID in componentIDs)
            {
                // remove the component ID from reference props if it is used as a reference in all output target props
                //Model removes Output Refs when a logical component is deleted, but if its not used
                //as a Reference for that Microphone or in its Exclusion List it shouldnt throw an exception
                foreach (KeyValuePair<uint, OutputReferenceProps> outputRefPropObj in _outputReferencePropsObjs)
                {
                    // Called for every output reference object whether or not it references the
                    // component; per the note above, an unreferenced ID must not throw here.
                    outputRefPropObj.Value.DeleteMicrophoneRef(componentID, true);
                    outputRefPropObj.Value.DeleteExclusionListItem(componentID);
                }

                //If the logical component is found in any event response for a Timer or Device,
                //then that event response must be removed
                List<KeyValuePair<EEventType, uint>> eventKeysToRemove = new List<KeyValuePair<EEventType, uint>>();
                // Each action string is split on spaces and matched against whole tokens, so a
                // channel name that only appears inside a longer token does not count. The keys
                // are gathered first and deleted after the loop, because DeleteEventAction may
                // change EventActions while it is being enumerated.
                foreach (KeyValuePair<KeyValuePair<EEventType, uint>, string> kvp in EventActions)
                {
                    string[] parameters = kvp.Value.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    //Only need to look at Actions on current Logical Components
                    if (_propertyObjs.ContainsKey(componentID))
                    {
                        string param = parameters.Where(r => r == _propertyObjs[componentID].Name).FirstOrDefault();
                        if (param != null) 
                        {
                            eventKeysToRemove.Add(kvp.Key);
                        }
                    }
                }

                foreach (KeyValuePair<EEventType, uint> key in eventKeysToRemove)
                {
                    //Removes event response for Timer & Device events in Derived class through Delegate
                    DeleteEventAction(key.Key, key.Value);
                }
            }

            // Gating groups only drop microphone references when logical components are deleted;
            // device resources leave them untouched.
            if (ComponentType.LogicalComponent == componentDeleteType && _gatingGrpPropObjs.Count > 0)
            {
                foreach (var gatingGrp in _gatingGrpPropObjs)
                {
                    foreach (var componentId in componentIDs)
                        gatingGrp.Value.DeleteMicrophoneRef(componentId);
                }
            }

            // remove the property object if it logical or device or current configuration
            DeletePropertyObjects(componentIDs, componentDeleteType);
            
            //Clear References to Deleted Device/Logical Component from any STANDARD/PRIMARY
            //Microphones that reference it, if no longer valid as a reference.
            //Note for PRIMARY Microphones, current validation for deleting a referenced Device/Logical
            //Component from configuration doesnt hit this line of code,
            //a Device/Logical Component that is referenced by another Microphone can't be deleted
            //from any picker.
            foreach (CMicrophone mic in _propertyObjs.Where(propObj => propObj.Value.DataType == Constants.EDataType.MICROPHONE_CHANNEL).Select(propObj => propObj.Value.GetRoomRObject()).ToList()) 
            {
                if (componentIDs.Contains(mic.ChannelSourceID))
                {
                    mic.ChannelSourceID = 0;
                }
            }
            foreach (CStandardMicrophone standardMic in _propertyObjs.Where(propObj => propObj.Value.DataType == Constants.EDataType.STANDARD_MICROPHONE_CHANNEL).Select(propObj => propObj.Value.GetRoomRObject()).ToList())
            {
                if (componentIDs.Contains(standardMic.ChannelSourceID))
                {
                    standardMic.ChannelSourceID = 0;
                }
            }

            //U-DES280 Clear references to deleted device/logical component
            foreach (COutput output in _propertyObjs.Where(propObj => propObj.Value.DataType == Constants.EDataType.OUTPUT_CHANNEL).Select(propObj => propObj.Value.GetRoomRObject()).ToList())
            {
                if (componentIDs.Contains(output.ChannelDeliveryID))
                {
                    output.ChannelDeliveryID = 0;
                }
            }

            // Each component is removed from the input side if present there, otherwise from the
            // output side; an ID on both sides is only removed from the inputs.
            foreach (KeyValuePair<uint, MixerBlockProps> mixerBlock in _mixerBlockGroup)
            {
                foreach (uint componentId in componentIDs)
                {
                    if (mixerBlock.Value.InputChannels.Contains(componentId))
                        RemoveFromLeftSideMixerBlock(mixerBlock.Key, componentId, true);
                    else if (mixerBlock.Value.OutputChannels.Contains(componentId))
                        RemoveFromRightSideMixerBlock(mixerBlock.Key, componentId, true);
                }
            }
        }

        /// <summary>
        /// Removes only the event action keyed by TIMER and this ID.
        /// </summary>
        internal virtual void HandleTimerDeletion(uint timerID)
        {
            DeleteEventAction(EEventType.TIMER, timerID);
        }

        /// <summary>
        /// The array is sized by a first pass over all rows, then filled in row order by a second
        /// pass. For example, rows holding 2 and 3 crosspoints give a 5-element array. Empty when
        /// there are no crosspoints.
        /// </summary>
        protected CCrosspoint[] GetCrosspointObjectArray()
        {
            int count = 0, crosspointCount = 0;
            foreach (KeyValuePair<uint, Dictionary<uint, Crosspoint>> row in _crosspoints)
            {
                crosspointCount += row.Value.Count();
            }
            CCrosspoint[] crosspointObjects = new CCrosspoint[crosspointCount];
            foreach (KeyValuePair<uint, Dictionary<uint, Crosspoint>> row in _crosspoints)
            {
                foreach (KeyValuePair<uint, Crosspoint> crosspoint in row.Value)
                {
                    crosspointObjects[count++] = crosspoint.Value.GetRmrObject();
                }
            }
            return crosspointObjects;
        }

        /// <summary>
        /// Collects every base property object that is a CDanteInput, in dictionary enumeration
        /// order. Returns an empty array when there are none.
        /// </summary>
        protected CDanteInput[] GetDanteInputsArray()
        {
            List<CDanteInput> danteInputs = new List<CDanteInput>();

            foreach(KeyValuePair<uint, IWRoutableChannel> channel in _basePropObjs)
            {
                if (channel.Value is CDanteInput)
                    danteInputs.Add((CDanteInput)channel.Value);
            }

            CDanteInput[] returnArray = new CDanteInput[danteInputs.Count];
            int count = 0;

            foreach (CDanteInput danteInput in danteInputs)
                returnArray[count++] = danteInput;

            return returnArray;
        }


        /// <summary>
        /// Collects every base property object that is a CDanteOutput, in dictionary enumeration
        /// order. Returns an empty array when there are none.
        /// </summary>
        protected CDanteOutput[] GetDanteOutputsArray()
        {
            List<CDanteOutput> danteOutputs = new List<CDanteOutput>();

            foreach (KeyValuePair<uint, IWRoutableChannel> channel in _basePropObjs)
            {
                if (channel.Value is CDanteOutput)
                    danteOutputs.Add((CDanteOutput)channel.Value);
            }

            CDanteOutput[] returnArray = new CDanteOutput[danteOutputs.Count];
            int count = 0;

            foreach (CDanteOutput danteOutput in danteOutputs)
                returnArray[count++] = danteOutput;

            return returnArray;
        }  
    }
}
