using System;
using System.Linq;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Gets the Logical channel given the DID and ePA channel number.
        /// </summary>
        /// <param name="did">Physical device Id</param>
        /// <param name="epaChannelNumber">Physical device index</param>
        /// <param name="eobject">RoomR object</param>
        /// <param name="logicalChannelID">Logical channel in roomR</param>
        /// <param name="room">Physical Room perspective</param>
        /// <param name="kernel"></param>
        /// <param name="vtable"></param>
        internal void GetLogicalChannel(uint did, uint epaChannelNumber, EDataType eobject, ref uint logicalChannelID,
            CPhysicalRoom room, CKernel kernel, CVTable vtable)
        {
            // If nothing matches in any subroom, logicalChannelID keeps the value the caller
            // passed in by ref, so the caller must seed it with something it can recognise as "not
            // found".
            bool found = false;
            // Get model id from Firewall did
            uint modelID = GetModelIDFromFwDid(did, kernel);
            // Only the first subroom that contains a match is used; once found is set the outer
            // loop stops, so later subrooms are never searched for the same channel.
            foreach (var subroom in room.Subrooms)
            {
                // Every case reads AudioConfigurations[0] only, so each subroom must have at least
                // one audio configuration or the indexer throws.
                switch (eobject)
                {
                    case EDataType.cOUTPUT:
                        // Direct channels are matched by location: the first IDNode must carry the
                        // model id and the last IDNode the zero-based channel index, so ePA
                        // channel 1 matches index 0.
                        foreach (COutput op in subroom.AudioConfigurations[0].Outputs)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cSPEAKEROUTPUT:
                        foreach (CSpeakerOutput op in subroom.AudioConfigurations[0].SpeakerOutput)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cMICROPHONE:
                        foreach (CMicrophone mic in subroom.AudioConfigurations[0].Microphones)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (mic.LocationID.IDNode[0].ObjectID == modelID && mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = mic.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cSTANDARDMICROPHONE:
                        foreach (CStandardMicrophone mic in subroom.AudioConfigurations[0].StandardMicrophone)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (mic.LocationID.IDNode[0].ObjectID == modelID && mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = mic.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cBASICMICROPHONE:
                        foreach (CBasicMicrophone mic in subroom.AudioConfigurations[0].BasicMicrophones)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (mic.LocationID.IDNode[0].ObjectID == modelID && mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = mic.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Beamforming and expander channels cannot be matched by model id and index;
                    // they are matched on the first two IDNodes of the parent device location,
                    // found by serial number.
                    case EDataType.cBEAMFORMINGMICROPHONE:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        var parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        // A null parent location means no device with the channel's serial number
                        // was found, and the case is left without a match.
                        if (parentLocationID != null)
                        {
                            foreach (CBeamFormingMicrophone mic in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                            {
                                // compare bf mic parent Id with parentLocationID
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCTBEAMFORMINGMICROPHONE:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CCTBeamFormingMicrophone mic in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCTSPEAKEROUTPUT:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            // Speaker outputs share one parent location, so the parity of ID + 1
                            // must equal the parity of the ePA channel: ID 0 pairs with odd
                            // channel numbers such as 1 and 3, ID 1 with even ones such as 2 and
                            // 4.
                            foreach (CCTSpeakerOutput mic in subroom.AudioConfigurations[0].CTSpeakerOutput)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && (mic.ID + 1) % 2 == (epaChannelNumber) % 2)
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCT2BEAMFORMINGMICROPHONE:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CCT2BeamFormingMicrophone mic in subroom.AudioConfigurations[0].CT2BeamFormingMicrophone)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cDIALOG360MIC:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CDialog360Microphone mic in subroom.AudioConfigurations[0].Dialog360Microphone)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCT2SPEAKEROUTPUT:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            // Four outputs share a parent here, so matching uses modulo 4: ID 0
                            // pairs with channel 1 or 5, ID 3 with channel 4 or 8 (both give 0).
                            foreach (CCT2SpeakerOutput mic in subroom.AudioConfigurations[0].CT2SpeakerOutput)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && ((mic.ID + 1) % 4 == (epaChannelNumber % 4)))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cDIALOG360SPEAKEROUTPUT:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CDialog360SpeakerOutput mic in subroom.AudioConfigurations[0].Dialog360SpeakerOutput)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && ((mic.ID + 1) % 2 == (epaChannelNumber % 2)))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCTHBEAMFORMINGMICROPHONE:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CCTHBeamFormingMicrophone mic in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cCTHSPEAKEROUTPUT:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CCTHSpeakerOutput mic in subroom.AudioConfigurations[0].CTHSpeakerOutput)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && (mic.ID + 1) % 2 == (epaChannelNumber % 2))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cDIALOGMICROPHONE:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CDialogMicrophone mic in subroom.AudioConfigurations[0].DialogMicrophones)
                            {
                                // compare type and serial number
                                if (mic.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && mic.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && ((mic.ID + 1) % 2 == (epaChannelNumber % 2)))
                                {
                                    logicalChannelID = mic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cFADER:
                        foreach (CFader op in subroom.AudioConfigurations[0].Faders)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cPROCBLOCK:
                        foreach (CProcBlock op in subroom.AudioConfigurations[0].ProcBlocks)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cTELCORECEIVE:
                        foreach (CTelcoReceive op in subroom.AudioConfigurations[0].TelcoReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cTELCOTRANSMIT:
                        foreach (CTelcoTransmit op in subroom.AudioConfigurations[0].TelcoTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cVOIPRECEIVE:
                        foreach (CVoipReceive op in subroom.AudioConfigurations[0].VoipReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        // Skype receives use the same type as VoIP receives and are searched after
                        // them; a match here overwrites any earlier VoIP match, because the break
                        // only leaves the inner loop.
                        foreach (CVoipReceive op in subroom.AudioConfigurations[0].SkypeReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cVOIPTRANSMIT:
                        foreach (CVoipTransmit op in subroom.AudioConfigurations[0].VoipTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        // Skype transmits are searched after VoIP transmits, and a later match
                        // overwrites an earlier one in the same way.
                        foreach (CVoipTransmit op in subroom.AudioConfigurations[0].SkypeTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cUSBRECEIVE:
                        foreach (CUsbReceive op in subroom.AudioConfigurations[0].UsbReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cUSBTRANSMIT:
                        foreach (CUsbTransmit op in subroom.AudioConfigurations[0].UsbTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cUSBRECEIVEEXP:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            // The expander receive parity rule is the same as for speaker outputs:
                            // (ID + 1) % 2 must equal the channel number % 2.
                            foreach (CUsbReceiveExp usbrcvExp in subroom.AudioConfigurations[0].UsbReceiveExps)
                            {
                                // compare type and serial number
                                if (usbrcvExp.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && usbrcvExp.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && ((usbrcvExp.ID + 1) % 2 == (epaChannelNumber % 2)))
                                {
                                    logicalChannelID = usbrcvExp.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.cUSBTRANSMITEXP:
                        // we need parent location to get the valeu, USB Expander + Virtual mic + Device
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            foreach (CUsbTransmitExp usbTransExp in subroom.AudioConfigurations[0].UsbTransmitExps)
                            {
                                // compare type and serial number
                                if (usbTransExp.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && usbTransExp.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && ((usbTransExp.ID + 1) % 2 == (epaChannelNumber % 2)))
                                {
                                    logicalChannelID = usbTransExp.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // for cOutputRefCustomProps
                    case EDataType.cOUTPUTREFCUSTOMPROPS:
                        // Unlike every other case, this one returns the item's ID rather than its
                        // ModelID.
                        foreach (COutputRefCustomProps op in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (op.LocationID.IDNode[0].ObjectID == modelID && op.LocationID.IDNode[op.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = op.ID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cDANTEINPUT:
                        foreach (CDanteInput dante in subroom.AudioConfigurations[0].DanteInput)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (dante.LocationID.IDNode[0].ObjectID == modelID && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = dante.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cDANTEOUTPUT:
                        foreach (CDanteOutput dante in subroom.AudioConfigurations[0].DanteOutput)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (dante.LocationID.IDNode[0].ObjectID == modelID && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = dante.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLEAUXRECEIVE:
                        foreach (CHuddleAuxReceive huddle in subroom.AudioConfigurations[0].HuddleAuxReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLEAUXTRANSMIT:
                        foreach (CHuddleAuxTransmit huddle in subroom.AudioConfigurations[0].HuddleAuxTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cBLUETOOTHRECEIVE:
                        foreach (CBluetoothReceive bt in subroom.AudioConfigurations[0].BluetoothReceives)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (bt.LocationID.IDNode[0].ObjectID == modelID && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = bt.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cBLUETOOTHTRANSMIT:
                        foreach (CBluetoothTransmit bt in subroom.AudioConfigurations[0].BluetoothTransmits)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (bt.LocationID.IDNode[0].ObjectID == modelID && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = bt.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLELINEINPUT:
                        foreach (CHuddleLineInput huddle in subroom.AudioConfigurations[0].HuddleLineInputs)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLEMICROPHONE:
                        foreach (CHuddleMicrophone huddle in subroom.AudioConfigurations[0].HuddleMicrophones)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLEOUTPUT:
                        foreach (CHuddleOutput huddle in subroom.AudioConfigurations[0].HuddleOutputs)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLEPROCBLOCK:
                        foreach (CHuddleProcBlock huddle in subroom.AudioConfigurations[0].HuddleProcBlocks)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cHUDDLESPEAKEROUTPUT:
                        foreach (CHuddleSpeakerOutput huddle in subroom.AudioConfigurations[0].HuddleSpeakerOutputs)
                        {
                            // first idnode's objectID is model Id and the end idnode is the index of it
                            if (huddle.LocationID.IDNode[0].ObjectID == modelID && huddle.LocationID.IDNode[huddle.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = huddle.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.cVOICELIFT:
                        parentLocationID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (parentLocationID != null)
                        {
                            // Voice lift channels use the modulo 4 rule, so four entries share one
                            // parent location.
                            foreach (CVoiceLift voicelift in subroom.AudioConfigurations[0].VoiceLifts)
                            {
                                // compare type and serial number
                                if (voicelift.LocationID.IDNode[0].Equals(parentLocationID.IDNode[0]) && voicelift.LocationID.IDNode[1].Equals(parentLocationID.IDNode[1]) && (voicelift.ID + 1) % 4 == (epaChannelNumber % 4))
                                {
                                    logicalChannelID = voicelift.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;

                    // Types not listed here are reported as not implemented at FATAL level; the
                    // loop then moves on to the next subroom, and the error is reported again each
                    // time.
                    default:
                        ThrowNotImplementedException("GetLogicalChannel",
                            MyFormat("object {0} not implemented.", new object[] { eobject.ToString() }), Slf.LogLevel.FATAL);
                        break;
                }
                if (found)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Gets the parent location identifier for the channel.
        /// </summary>
        /// <param name="did">Physical device Id</param>
        /// <param name="epaChannelNumber">Physical Channel number.</param>
        /// <param name="eobject">RoomR object</param>
        /// <param name="kernel">RoomR kernel</param>
        /// <param name="vtable">VTable</param>
        /// <returns></returns>
        private CLocationID GetParentLocID(uint did, uint epaChannelNumber, EDataType eobject, CKernel kernel, CVTable vtable)
        {
            // Returns null when no plink matches or no device entry carries the serial number.
            CLocationID locid = null;
            // get real device Serial number
            string sn = string.Empty;
            // Finds the serial number by looking for a plink on the device whose type equals the
            // data type and whose ID equals the system numbering of the channel.
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.IDNode.ObjectID == did)
                {
                    foreach (CVTablePlink link in device.VTablePlink)
                    {
                        if (link.Type == (UInt32)eobject && link.ID == GetSystemNumbering(did, epaChannelNumber))
                        {
                            sn = link.SerialNumber;
                            break;
                        }
                    }
                    // An empty serial number is treated as "not found yet" and the search goes on
                    // to the next device with the same did.
                    if (sn != string.Empty) break;
                }
            }
            // Virtual Device
            foreach (CBeamForm2DeviceProps bfdp in kernel.BeamForm2DeviceProps)
            {
                if (bfdp.SerialNumber == sn)
                {
                    // A new CLocationID is built from the device's location, so the caller gets
                    // its own instance.
                    locid = new CLocationID(bfdp.LocationID);
                    break;
                }
            }
            if (locid == null)
            {
                foreach (CCTBeamForm2DeviceProps cctbfdp in kernel.CTBeamForm2DeviceProps)
                {
                    if (cctbfdp.SerialNumber == sn)
                    {
                        locid = new CLocationID(cctbfdp.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CCT2DeviceProps cctbfdp in kernel.CT2DeviceProps)
                {
                    if (cctbfdp.SerialNumber == sn)
                    {
                        locid = new CLocationID(cctbfdp.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CDialog360DeviceProps dtfdp in kernel.Dialog360DeviceProps)
                {
                    if (dtfdp.SerialNumber == sn)
                    {
                        locid = new CLocationID(dtfdp.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CDialog360MicDeviceProps dtmdp in kernel.Dialog360MicDeviceProps)
                {
                    if (dtmdp.SerialNumber == sn)
                    {
                        locid = new CLocationID(dtmdp.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CDialog20DeviceProps d2db in kernel.Dialog20DevicePropsArray)
                {
                    if (d2db.SerialNumber == sn)
                    {
                        locid = new CLocationID(d2db.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CCP2USBExpanderDeviceProps cp2usbe in kernel.CP2USBExpanderDevicePropsArray)
                {
                    if (cp2usbe.SerialNumber == sn)
                    {
                        locid = new CLocationID(cp2usbe.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CCP2GPIOExpanderDeviceProps cp2usbe in kernel.CP2GPIOExpanderDevicePropsArray)
                {
                    if (cp2usbe.SerialNumber == sn)
                    {
                        locid = new CLocationID(cp2usbe.LocationID);
                        break;
                    }
                }
            }
            if (locid == null)
            {
                foreach (CCTHBeamForm2DeviceProps cctbfdp in kernel.CTHBeamForm2DeviceProps)
                {
                    if (cctbfdp.SerialNumber == sn)
                    {
                        locid = new CLocationID(cctbfdp.LocationID);
                        break;
                    }
                }
            }
            return locid;
        }

        /// <summary>
        /// ePA DSP has 6 addtional reserved property that we didn't have in RoomR to represent them locational because the find/name/gpioinput and gpiooutput level is different to the level we need to move locations with MacroCmd.
        /// What we have done below is to add these 6 reserverd property into roomr's property mapping because we will use notify to sync those system value.
        /// </summary>
        /// <param name="ept"></param>
        /// <param name="bn"></param>
        /// <param name="pn"></param>
        /// <param name="supported"></param>
        /// <returns></returns>
        internal UInt32 GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            // Starts as true, so a mapped GPIO_CONFIG property is reported as supported whatever
            // the ept is; the isgpio check below never sets it to false.
            supported = true;
            UInt32 result;
            // The decimal inputs are cast to ushort, so values outside 0 to 65535 or with a
            // fraction are cut before the lookup.
            var key = new Tuple<ushort, ushort, ushort>((UInt16)ept, (UInt16)bn, (UInt16)pn);
            if (_PropertyMappingE2R.ContainsKey(key))
            {
                // Item3 of the mapped tuple is the RoomR property id returned to the caller, even
                // when supported ends up false.
                result = _PropertyMappingE2R[key].Item3;
                var tuple = _PropertyMappingE2R[key];
                if (tuple.Item1 == EDataType.cSYSTEM && tuple.Item2 == EDataType.cSYSTEM && tuple.Item3 == (uint)ESystemProps.GPIO_CONFIG)
                {
                    bool isgpio;
                    // Only ept values 31 and 32 are treated as GPIO.
                    if (ept == (decimal)31 || ept == (decimal)32)
                    {
                        isgpio = true;
                    }
                    else
                    {
                        isgpio = false;
                    }
                    if (isgpio)
                    {
                        supported = true;
                    }
                }
                else if ((tuple.Item1 == EDataType.cROOM && tuple.Item2 == EDataType.cROOM && tuple.Item3 == (uint)ERoomProps.NAME)
                    || (tuple.Item1 == EDataType.cROOM && tuple.Item2 == EDataType.cROOM && tuple.Item3 == (uint)ERoomProps.GPI_STATES))
                {
                    // Currently, system name is not used to store location string. The RoomR object does not have locational attribute to them. We map it manually here without re-location mapping.
                    supported = true;
                }
                else if (_PropertyMappingR2E.ContainsKey(tuple) && result != uint.MaxValue)
                {
                    // check whether the locational mapping is symmetry with RoomR.
                    var r = _PropertyMappingR2E[tuple];
                    // The property counts as supported only if the reverse mapping leads back to
                    // the same ept, block and property numbers; a property id shared by several
                    // ePA keys maps back to only one of them.
                    if (key.Item1 != r.Item1 || key.Item2 != r.Item2 || key.Item3 != r.Item3)
                    {
                        // not symmetry.
                        supported = false;
                    }
                }
                else
                {
                    // if not in Roomr property list.
                    supported = false;
                }
            }
            else
            {
                // An unmapped key is reported at FATAL level; if that report returns, the result
                // is uint.MaxValue and supported is false.
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", 
                    MyFormat("ept {0} bn {1} pn {2} not implemented", new object[] { ept, bn, pn}), Slf.LogLevel.FATAL);
                result = uint.MaxValue;
                supported = false;
            }
            return result;
        }
    }
}
