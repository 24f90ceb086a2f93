/*
 * Turns the model-level identifiers stored on a routing crosspoint into the physical identifiers
 * used on the device side. It also provides lookups from property id to property type tag and from
 * endpoint type back to data type. For each side of a crosspoint, GetPhysicalIdsInput or
 * GetPhysicalIdsOutput maps the routable type to a data type and searches every subroom's first
 * audio configuration for the object whose ModelID equals the crosspoint's channel ID. From the
 * matched object it takes a device value from the first location node and an instance tag from the
 * last. For some object types, the parent device serial from GetSerialNumberFromParent feeds
 * GetSepnFromVTable, and a nonzero result replaces the computed system number. Both methods
 * overwrite the crosspoint's routable type and channel ID in place, so a second call on the same
 * crosspoint would treat already-converted values as model IDs.
 */
using System.Linq;
using Common;
using Slf;
using System;
using System.Globalization;
using System.Linq;
using RmrProtocol_V10;
using String = System.String;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rewrites the input side of cp. On return, cp.InputRoutableType holds the endpoint type
        /// and cp.InputChannelID holds either the sepn or the system number. name receives the
        /// matched object's ChannelName and is left unchanged when nothing matches. The caller must
        /// pass cp with InputChannelID still holding a ModelID, because that value is the search
        /// key for every case below.
        /// </summary>
        internal void GetPhysicalIdsInput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // Read before anything in cp is assigned. This data type selects both the collection
            // to search and, at the end, the endpoint type, and cp.InputRoutableType is
            // overwritten afterwards.
            Constants.EDataType inputDataType = ConvertRoutableTypeToEObject(cp.InputRoutableType);

            // These zero defaults are what reach the tuple at the end when no object matches.
            uint instanceTag = 0;
            uint fwDid = 0;
            // Stays 0 unless a sepn-resolving case matches, and 0 selects the system-number branch
            // at the end.
            ushort sepn = 0;
            bool foundName = false;

            // Subrooms are searched in order and the first subroom with a match wins; foundName
            // ends this loop after the switch.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (inputDataType)
                {
                    case Constants.EDataType.SXI_MIC:
                        // Every case has this shape: AudioConfigurations needs at least one
                        // element, and element 0 must be a CConfig. Otherwise the indexer throws,
                        // or the member access on the null result of the as cast throws
                        // NullReferenceException.
                        foreach (CMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).Microphones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                // The instance tag is one more than the ObjectID of the last
                                // location node, so IDNode needs at least one element. For
                                // example, nodes with ObjectIDs 4, 0, 7 give instanceTag 8 and
                                // pass 4 to GetFwDidFromModelID on the next line.
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                // The first location node names the device whose value is looked
                                // up through the kernel.
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                // This break leaves only the inner foreach; the case's own break
                                // follows, and the outer loop stops on foundName.
                                break;
                            }
                        }
                        break;
                    // Same shape as SXI_MIC, but matched against the StandardMicrophone list.
                    case Constants.EDataType.SXI_STANDARD:
                        foreach (CStandardMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).StandardMicrophone)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SXIM_VOL and SXIM_PROC are also cases in GetPhysicalIdsOutput, which
                    // searches the same Faders and ProcBlocks lists against the output channel ID.
                    case Constants.EDataType.SXIM_VOL:
                        foreach (CFader inputObject in (subroom.AudioConfigurations[0] as CConfig).Faders)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_PROC:
                        foreach (CProcBlock inputObject in (subroom.AudioConfigurations[0] as CConfig).ProcBlocks)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // Telephone receive objects are found only by ModelID; no sepn is resolved, so
                    // the system number becomes the channel ID.
                    case Constants.EDataType.SXI_TEL:
                        foreach (CTelcoReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).TelcoReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_VOIP:
                        foreach (CVoipReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).VoipReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        // SkypeReceives is scanned even after a match in VoipReceives, because the
                        // break above only left that loop. A match in this list is written last
                        // and is the one kept.
                        foreach (CVoipReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).SkypeReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SXI_USB searches UsbReceives without a sepn, while SXI_USB2 below searches
                    // UsbReceiveExps and does resolve one.
                    case Constants.EDataType.SXI_USB:
                        foreach (CUsbReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).UsbReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_USB2:
                        foreach (CUsbReceiveExp inputObject in (subroom.AudioConfigurations[0] as CConfig).UsbReceiveExps)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                // For this type, the serial of the parent device and the vtable
                                // yield a sepn. When that sepn is nonzero, it replaces the system
                                // number as the final channel ID.
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                // sepn depends only on the location, the serial from the line
                                // above, kernel and vtable, not on instanceTag or fwDid.
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // The beam-forming cases (SXI_BFM, SXI_CTBFM, SXI_CTHBFM, SXI_CTDBFM) and
                    // SXI_DIALOG_MIC take the same sepn path as SXI_USB2.
                    case Constants.EDataType.SXI_BFM:
                        foreach (CBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).BeamFormingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTBFM:
                        foreach (CCTBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTHBFM:
                        foreach (CCTHBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTHBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTDBFM:
                        foreach (CCTDBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTDBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SXI_DANTE and the input cases after it, other than SXI_DIALOG_MIC, use only
                    // the system number, so sepn stays 0 for them.
                    case Constants.EDataType.SXI_DANTE:
                        foreach (CDanteInput inputObject in (subroom.AudioConfigurations[0] as CConfig).DanteInput)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DIALOG_MIC:
                        foreach (CDialogMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).DialogMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // Huddle aux, Bluetooth, line input, microphone and proc block inputs all
                    // follow the plain shape without a sepn.
                    case Constants.EDataType.SXI_AUX:
                        foreach (CHuddleAuxReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleAuxReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_BLUETOOTH:
                        foreach (CBluetoothReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).BluetoothReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_IN:
                        foreach (CHuddleLineInput inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleLineInputs)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML:
                        foreach (CHuddleMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SML_HPIM is handled on both sides and searches HuddleProcBlocks against
                    // whichever channel ID is being resolved.
                    case Constants.EDataType.SML_HPIM:
                        foreach (CHuddleProcBlock inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleProcBlocks)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // Reached for any other data type. If ThrowNotImplementedException
                        // returns, foundName stays false, so this branch runs once per subroom and
                        // the zero defaults are used below.
                        ThrowNotImplementedException("GetPhysicalIds", MyFormat("Input object {0} not implemented.", inputDataType.ToString()), LogLevel.Error);
                        break;
                }

                // Stops at the first subroom that produced a match.
                if (foundName)
                    break;
            }

            // Packs the device value, the endpoint type for the data type's numeric value, and the
            // instance tag. The byte cast keeps only the low 8 bits of fwDid in the default
            // unchecked context, e.g. 0x0105 becomes 0x05.
            var routableTypeEpid = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)inputDataType)), MyConvert.ToUInt16(instanceTag));
            // The system number is built from the device value and the instance tag only; the
            // endpoint type does not enter it.
            var systemNumber = GetSystemNumbering(routableTypeEpid.Item1, routableTypeEpid.Item3);
            // Overwritten only now, after inputDataType was used both for the search and for the
            // endpoint type above.
            cp.InputRoutableType = routableTypeEpid.Item2;
            // A sepn of 0 means either that no sepn case matched or that GetSepnFromVTable
            // returned 0; in both cases the system number is used. Example: a SXI_MIC match always
            // takes this branch.
            if (sepn == 0)
            {
                cp.InputChannelID = MyConvert.ToUInt32(systemNumber);
            }
            else
            {
                // The ushort sepn widens implicitly to the uint channel ID. For example, a sepn of
                // 12 from a SXI_BFM match ends as InputChannelID 12.
                cp.InputChannelID = sepn;
            }
        }
        
        /// <summary>
        /// Returns the value stored under kernel property 108 for the given location as text. If
        /// the location itself has none, it tries the parent one level up. Returns string.Empty
        /// when neither has a value.
        /// </summary>
        internal string GetSerialNumberFromParent(CLocationID locationID, CKernel kernel)
        {
            // The lookup works on a new CLocationID. Array.Resize below allocates a fresh array
            // that is assigned only to this object, so the caller's locationID keeps its full node
            // path.
            var parentDeviceLocationId = new CLocationID(locationID);
            var deviceId = kernel.GetValue(parentDeviceLocationId, 108u);
            if (deviceId == null)
            {
                // Drops the last node to address the parent: for nodes 4, 0, 7 the retry uses 4,
                // 0. An empty IDNode makes the new length -1, and Array.Resize then throws
                // ArgumentOutOfRangeException.
                var placeholder = parentDeviceLocationId.IDNode;
                Array.Resize(ref placeholder, parentDeviceLocationId.IDNode.Length - 1);
                parentDeviceLocationId.IDNode = placeholder;
                // Only one level up is tried; a grandparent is never consulted.
                deviceId = kernel.GetValue(parentDeviceLocationId, 108u);
            }
            // True only when both the location and its parent returned null.
            if (deviceId == null)
            {
                return string.Empty;
            }
            // Any non-null value is turned into text by its own ToString, whatever its runtime
            // type.
            var serialNumber = deviceId.ToString();
            return serialNumber;
        }

        /// <summary>
        /// Output-side counterpart of GetPhysicalIdsInput. It uses the same search, tag derivation
        /// and final rewrite, but is keyed on cp.OutputChannelID and writes cp.OutputRoutableType
        /// and cp.OutputChannelID. It handles its own set of data types, and its sepn cases are
        /// SXI_CTSPK, SXI_CTHSPK and PTX.
        /// </summary>
        internal void GetPhysicalIdsOutput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // Converted before cp.OutputRoutableType is overwritten at the end of the method.
            Constants.EDataType outputDataType = ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            // As on the input side, these zeros reach the tuple when nothing matches, and sepn 0
            // selects the system number.
            uint instanceTag = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool foundName = false;


            // The first subroom containing a matching output object wins.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (outputDataType)
                {
                    // AMP_IN is treated here as an output data type and searches the Outputs list.
                    case Constants.EDataType.AMP_IN:
                        foreach (COutput outputObject in (subroom.AudioConfigurations[0] as CConfig).Outputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SXI searches SpeakerOutput; its CT variants below add the sepn step.
                    case Constants.EDataType.SXI:
                        foreach (CSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).SpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTSPK:
                        foreach (CCTSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).CTSpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                // The parent serial feeds GetSepnFromVTable, and a nonzero sepn
                                // becomes the output channel ID instead of the system number.
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(outputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(outputObject.LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTHSPK:
                        foreach (CCTHSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).CTHSpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(outputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(outputObject.LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // Shares the Faders list with the input side, so a fader is found by ModelID
                    // whichever side of the crosspoint refers to it.
                    case Constants.EDataType.SXIM_VOL:
                        foreach (CFader outputObject in (subroom.AudioConfigurations[0] as CConfig).Faders)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_PROC:
                        foreach (CProcBlock outputObject in (subroom.AudioConfigurations[0] as CConfig).ProcBlocks)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // SXI_DSP on the output side searches TelcoTransmits.
                    case Constants.EDataType.SXI_DSP:
                        foreach (CTelcoTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).TelcoTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_VOIP_OUT:
                        foreach (CVoipTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).VoipTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        // SkypeTransmits is scanned after VoipTransmits even when the first loop
                        // matched, so a match here is the one kept.
                        foreach (CVoipTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).SkypeTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_USB_OUT:
                        foreach (CUsbTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).UsbTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // PTX searches UsbTransmitExps and, like the CT speaker cases, resolves a sepn
                    // from the parent serial.
                    case Constants.EDataType.PTX:
                        foreach (CUsbTransmitExp outputObject in (subroom.AudioConfigurations[0] as CConfig).UsbTransmitExps)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(outputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(outputObject.LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DANTE2:
                        foreach (CDanteOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).DanteOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    // The huddle, Bluetooth and network output cases that follow all use the plain
                    // shape without a sepn.
                    case Constants.EDataType.SXI_HUDDLE_AUX:
                        foreach (CHuddleAuxTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleAuxTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_BLUETOOTH:
                        foreach (CBluetoothTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).BluetoothTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_HUDDLE_NETWORK_IN:
                        foreach (CHuddleOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleOutputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_HPIM:
                        foreach (CHuddleProcBlock outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleProcBlocks)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_OUT:
                        foreach (CHuddleSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleSpeakerOutputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // Reached for unhandled output types. If the call returns, it repeats for
                        // every subroom, and the zero defaults are written into cp.
                        ThrowNotImplementedException("GetPhysicalIds", MyFormat("Output object {0} not implemented.", outputDataType.ToString()), LogLevel.Error);
                        break;
                }

                if (foundName)
                    break;
            }

            // Same packing as on the input side; only the low 8 bits of fwDid survive the byte
            // cast.
            var routableTypeEpid = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)outputDataType)), MyConvert.ToUInt16(instanceTag));
            var systemNumber = GetSystemNumbering(routableTypeEpid.Item1, routableTypeEpid.Item3);
            // Overwritten only after outputDataType has served the search and the endpoint type
            // lookup.
            cp.OutputRoutableType = routableTypeEpid.Item2;
            // Example: a PTX match whose GetSepnFromVTable result is 12 ends with OutputChannelID
            // 12, while an SML_OUT match ends with the system number.
            if (sepn == 0)
            {
                cp.OutputChannelID = MyConvert.ToUInt32(systemNumber);
            }
            else
            {
                cp.OutputChannelID = sepn;
            }
        }

        /// <summary>
        /// Returns the property type tag for propertyId from PropertyTypeMapping. An unmapped id
        /// other than uint.MaxValue is reported through ThrowNotImplementedException with a
        /// readable name. uint.MaxValue, and any path that continues past that call, return 0.
        /// </summary>
        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            byte propertyTypeTag = 0;
            if (RmrProtocol_V10.Constants.PropertyTypeMapping.ContainsKey(propertyId))
            {
                return RmrProtocol_V10.Constants.PropertyTypeMapping[propertyId];
            }
            else if (propertyId != uint.MaxValue)
            {
                // Starts from the decimal text of the id, formatted with the en-US culture so the
                // text does not depend on the current thread culture. An EProperties name takes
                // precedence over an EOverriddenProperties one, and the numeric text remains when
                // neither enum defines the value.
                string ePropertiesName = propertyId.ToString(new CultureInfo("en-US"));
                if (Enum.IsDefined(typeof(RmrProtocol_V10.Constants.EProperties), (int)propertyId))
                    ePropertiesName = ((RmrProtocol_V10.Constants.EProperties)(int)propertyId).ToString();
                else if (Enum.IsDefined(typeof(RmrProtocol_V10.Constants.EOverriddenProperties), (int)propertyId))
                    ePropertiesName = ((RmrProtocol_V10.Constants.EOverriddenProperties)(int)propertyId).ToString();
                ThrowNotImplementedException("GetPropertyTypeIdFromPropertyId", MyFormat("Property {0} not implemented.", ePropertiesName), LogLevel.Error);
            }
            // Still 0 here; an id of uint.MaxValue reaches this line without any report.
            return propertyTypeTag;
        }
        
        /// <summary>
        /// Maps an endpoint type, given as a decimal, back to a data type by finding the block
        /// number among the values of _ObjectToBlockNumberMapping. Only entries whose key has equal
        /// first and second items qualify, and the second item of the first qualifying key is
        /// returned.
        /// </summary>
        internal Constants.EDataType GetRoomrChannelTypeFromEPA(decimal ept)
        {
            RmrProtocol_V10.Constants.EDataType roomrType = default(RmrProtocol_V10.Constants.EDataType);
            // MyConvert.ToUInt16 turns the decimal into the block number that is compared against
            // the mapping's values.
            var blockNumer = MyConvert.ToUInt16(ept);
            // ContainsValue scans all values; it only chooses between the search below and the
            // report.
            if (_ObjectToBlockNumberMapping.ContainsValue(blockNumer))
            {
                // When entries carry the block number but none has equal key items, FirstOrDefault
                // yields null. The ?. operator propagates that null and ?? keeps roomrType at its
                // default, the enum's zero value. Among several qualifying entries, enumeration
                // order decides which key is taken.
                roomrType = _ObjectToBlockNumberMapping.Where(keyPair => keyPair.Value.Equals(blockNumer) && keyPair.Key.Item1 == keyPair.Key.Item2)
                                                      .Select(keyPair => keyPair.Key).FirstOrDefault()?.Item2 ?? roomrType;
            }
            else
            {
                // If ThrowNotImplementedException returns, the enum's default value is returned
                // for the unknown endpoint type.
                ThrowNotImplementedException("GetRoomrChannelTypeFromEPA", MyFormat("end point type {0} not implemented", ept), LogLevel.Error);
            }

            return roomrType;
        }
    }
}
