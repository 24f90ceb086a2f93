/*
 * Repairs and inspects room configuration data while it is converted between protocol generations.
 * One group of methods edits room objects in place: logical component names are aligned with their
 * physical component and a channel-direction suffix, zeroed version headers are filled in, and
 * macro and event commands whose location IDs hold null nodes are rewritten. The other group
 * classifies an incoming object by its runtime type (packet, payload, byte array, file path or
 * other class) and reports its object kind, version and payload or data type through ref
 * parameters. A file path is read into bytes and then classified again as a byte array. Bytes that
 * give no binary version are tried as zipped XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Constants = RmrProtocol_V10.Constants;
using VellaRel;
using Common.Helpers;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Finds the logical component whose ID is modelID, reconciles its name, and reports
        /// whether channelName already matches. The name is reconciled in place on the room object,
        /// first with the physical component's name and then with a suffix chosen by channel type
        /// and objectId. For example, physical name "Mic1", component name "Mic1", a stereo input
        /// type and objectId 0 make the component "Mic1_L_Rx". A channelName of "Mic1" then returns
        /// false with newName "Mic1_L_Rx". With no logical component, the device resource with the
        /// same ID is compared instead, and its name is never changed.
        /// </summary>
        private bool CheckComponentNames(RmrProtocol_V10.CPhysicalRoom room, string channelName, Constants.EDataType channelType, uint objectId, uint modelID, out string newName)
        {
            // newName starts as channelName, so every path that returns true hands back the
            // caller's name unchanged.
            bool result = true;
            newName = channelName;
            RmrProtocol_V10.CLogicalComponent component = room.LogicalComponents.FirstOrDefault(x => x.ID == modelID);
            if (component != null)
            {
                string conventionName = string.Empty;
                // The physical component is found through the logical component's
                // PhysicalComponentID. If there is none, the name is not replaced, though a suffix
                // can still be added below.
                var pc = room.PhysicalComponents.FirstOrDefault(x => x.ID == component.PhysicalComponentID);
                if (pc != null)
                {
                    conventionName = pc.Name;
                    // This is a Contains test rather than equality, so "Mic1_L_Rx" is kept when
                    // the physical name is "Mic1". A name lacking the physical name is replaced
                    // whole, which drops any old suffix; the switch below then adds it back.
                    if (!component.Name.Contains(conventionName))
                    {
                        component.Name = conventionName;
                        FixApplied = true;
                    }
                }
                switch (channelType)
                {
                    case Constants.EDataType.E_CHANNEL_AUDIO_IN_STEREO_V10:
                    case Constants.EDataType.E_CHANNEL_AUDIO_IN_DIGITAL_STEREO_V12:
                    case Constants.EDataType.E_CHANNEL_AUDIO_IN_ANALOG_STEREO_V13:
                    case Constants.EDataType.E_CHANNEL_AUDIO_AES67_IN_V15:
                        // objectId picks the side: 0 gives the left suffix and 1 the right. Any
                        // other objectId adds nothing. The Contains tests keep repeated calls from
                        // appending the same suffix twice.
                        if (objectId == 0 && !component.Name.Contains("_L_Rx"))
                        {
                            component.Name += "_L_Rx";
                            FixApplied = true;
                        }
                        else if (objectId == 1 && !component.Name.Contains("_R_Rx"))
                        {
                            component.Name += "_R_Rx";
                            FixApplied = true;
                        }
                        break;
                    case Constants.EDataType.E_CHANNEL_AUDIO_IN_MONO_V6:
                    case Constants.EDataType.E_CHANNEL_AUDIO_IN_ANALOG_MONO_V16:
                        // "_Rx" is a substring of "_L_Rx" and "_R_Rx", so a name that already has
                        // a stereo input suffix is left as it is.
                        if (!component.Name.Contains("_Rx"))
                        {
                            component.Name += "_Rx";
                            FixApplied = true;
                        }
                        break;
                    case Constants.EDataType.E_CHANNEL_AUDIO_OUT_STEREO_V9:
                    case Constants.EDataType.E_CHANNEL_AUDIO_AES67_OUT_V14:
                        if (objectId == 0 && !component.Name.Contains("_L_Tx"))
                        {
                            component.Name += "_L_Tx";
                            FixApplied = true;
                        }
                        else if (objectId == 1 && !component.Name.Contains("_R_Tx"))
                        {
                            component.Name += "_R_Tx";
                            FixApplied = true;
                        }
                        break;
                    case Constants.EDataType.E_CHANNEL_AUDIO_OUT_MONO_V7:
                    case Constants.EDataType.E_CHANNEL_AUDIO_OUT_COMBO_V8:
                    case Constants.EDataType.E_CHANNEL_AUDIO_OUT_HEADPHONE_V17:
                        // As with "_Rx", a name already ending in a stereo "_L_Tx" or "_R_Tx"
                        // suffix passes this test and gets nothing appended.
                        if (!component.Name.Contains("_Tx"))
                        {
                            component.Name += "_Tx";
                            FixApplied = true;
                        }
                        break;
                }
                // The comparison runs after all renames and is ordinal and case-sensitive. A
                // component renamed above therefore yields false even if the caller passed its old
                // name.
                if (!channelName.Equals(component.Name))
                {
                    newName = component.Name;
                    result = false;
                }
            }
            else
            {
                // Fallback when modelID names no logical component. A matching device resource is
                // only compared, never renamed. If neither lookup finds anything, the method
                // returns true with newName equal to channelName.
                RmrProtocol_V10.CDeviceResource device = room.DeviceResources.FirstOrDefault(x => x.ID == modelID);
                if (device != null && !device.Name.Equals(channelName))
                {
                    newName = device.Name;
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Handles two container types, chosen by as-casts; any other object is left untouched. The
        /// object is changed in place and never reassigned. A zero major in OriginalVersion is
        /// treated as missing: HighChannelCLinkCount is cleared and the major is taken from
        /// currentVersion. A zero major in CurrentVersion is replaced by a fixed version. For the
        /// WelsaTro container, a currentVersion of 9 stores an original major of 8, and a
        /// currentVersion of 7 stores 7.
        /// </summary>
        private void FixCLinkCountBug(ref object newKernel, int currentVersion)
        {
            var newFile = newKernel as WelsaTro.CFileContainer;
            if (newFile != null)
            {
                if (newFile.Kernel.OriginalVersion.Major == 0)
                {
                    newFile.Kernel.StackSettingsObj.HighChannelCLinkCount = 0;
                    if (currentVersion == 9)
                    {
                        newFile.Kernel.OriginalVersion.Major = 8;
                    }
                    else
                    {
                        // currentVersion is narrowed to byte here, so it must lie between 0 and
                        // 255 to be stored as given.
                        newFile.Kernel.OriginalVersion.Major = (byte)currentVersion;
                    }
                }
                // This check is independent of the original-version check above, so either header,
                // both, or neither may be filled in a single call. The result here is 9.1.0.0.
                if (newFile.Kernel.CurrentVersion.Major == 0)
                {
                    newFile.Kernel.CurrentVersion.Major = 9;
                    newFile.Kernel.CurrentVersion.Minor = 1;
                    newFile.Kernel.CurrentVersion.Revision = 0;
                    newFile.Kernel.CurrentVersion.Build = 0;
                }
            }
            else
            {
                var newFileV10 = newKernel as RmrProtocol_V10.CFileContainer;
                if (newFileV10 != null)
                {
                    if (newFileV10.Kernel.OriginalVersion.Major == 0)
                    {
                        newFileV10.Kernel.StackSettingsObj.HighChannelCLinkCount = 0;
                        newFileV10.Kernel.OriginalVersion.Major = (byte)currentVersion;
                    }
                    // The same rule applies to the V10 container, which gets 10.1.0.0. Its
                    // original major is always currentVersion, with no special case for 9.
                    if (newFileV10.Kernel.CurrentVersion.Major == 0)
                    {
                        newFileV10.Kernel.CurrentVersion.Major = 10;
                        newFileV10.Kernel.CurrentVersion.Minor = 1;
                        newFileV10.Kernel.CurrentVersion.Revision = 0;
                        newFileV10.Kernel.CurrentVersion.Build = 0;
                    }
                }
            }
        }

        /// <summary>
        /// With targetVersion 9, the method only upgrades the macros of every room and returns,
        /// skipping the node repair. Otherwise it works only on a V10 container. Each macro command
        /// and each subroom event command is decoded; SetValue commands with faulty location IDs
        /// are replaced by a repaired binary, and matrix commands are cleaned and re-encoded. Macro
        /// failures are logged per macro, so the other macros are still processed.
        /// </summary>
        private void FixIDNodes(ref object newKernel, ushort targetVersion)
        {
            if (targetVersion == 9)
            {
                // This branch expects newKernel to hold a V10 container. It does not check the
                // type the way the branch below does.
                var file_V10 = (newKernel as RmrProtocol_V10.CFileContainer);
                foreach (var room in file_V10.Kernel.PhysicalRooms)
                {
                    try
                    {
                        // Each room's Macros array is replaced with the upgraded sequence,
                        // materialized with ToArray.
                        room.Macros = RmrConversion.UpgradeMacrosFromV9toV10Only(room.Macros).ToArray();
                    }
                    catch (Exception ex)
                    {
                        Slf.LoggerService.GetLogger().Error("[FileConverter][ConvertFile] Error {0} ", ex.ToString());
                        // The rethrow stops the conversion at the first room that fails. Rooms
                        // processed before it keep their upgraded macros.
                        throw;
                    }
                }
                return;
            }
            if (newKernel is RmrProtocol_V10.CFileContainer)
            {
                var file_V10 = (newKernel as RmrProtocol_V10.CFileContainer);
                foreach (var room in file_V10.Kernel.PhysicalRooms)
                {
                    foreach (var macro in room.Macros)
                    {
                        try
                        {
                            // An indexed loop is used so the repaired command can be written back
                            // into the same slot. CommandStrings is read with the same index i, so
                            // the two arrays are treated as parallel.
                            for (int i = 0; i < macro.BinaryCommands.Length; i++)
                            {
                                var binaryCommand = macro.BinaryCommands[i];
                                var command = Decoder.FromCCommand(binaryCommand);

                                if (command is RmrProtocol_V10.CSetValue)
                                {
                                    var setValue = command as RmrProtocol_V10.CSetValue;
                                    // A SetValue command is only rewritten when its location ID is
                                    // faulty. The repair itself is done by RmrConversion on the
                                    // original binary, not on the decoded object.
                                    if (HasFaultyLocationID(setValue.LocationID))
                                    {
                                        macro.BinaryCommands[i] = RmrConversion.GetLocationFixedMacroCommandBinary(macro.BinaryCommands[i]);
                                    }
                                }
                                else if (command is RmrProtocol_V10.CMatrixCmd)
                                {
                                    // Matrix commands have null nodes removed from three location
                                    // IDs: the command's own, the crosspoint's, and the output
                                    // reference properties'. At the end they are always
                                    // re-encoded, even when nothing changed.
                                    var matrixCmd = command as RmrProtocol_V10.CMatrixCmd;
                                    matrixCmd.LocationID = RemoveNullNodes(matrixCmd.LocationID);
                                    matrixCmd.Crosspoint.LocationID = RemoveNullNodes(matrixCmd.Crosspoint.LocationID);
                                    matrixCmd.OutputRefCpt.OutputRefPropsLocID = RemoveNullNodes(matrixCmd.OutputRefCpt.OutputRefPropsLocID);
                                    // A group name is looked up again only when it is non-empty
                                    // and does not appear in the command's text at index i. The
                                    // lookup uses InputGroupID in the room's ComponentGroups. If
                                    // the group is missing, the command's SetDefaultValues is
                                    // called instead.
                                    if (!string.IsNullOrEmpty(matrixCmd.InputGroupName) && !macro.CommandStrings[i].CmdString.Contains(matrixCmd.InputGroupName))
                                    {
                                        var inputCompGroup = room.ComponentGroups.FirstOrDefault(x => x.ID == matrixCmd.InputGroupID);
                                        if (inputCompGroup != null)
                                        {
                                            matrixCmd.InputGroupName = inputCompGroup.Name;
                                        }
                                        else
                                        {
                                            matrixCmd.SetDefaultValues();
                                        }
                                    }
                                    // The output group follows the same rule, using OutputGroupID.
                                    // Here SetDefaultValues can run after the input side has
                                    // already been handled.
                                    if (!string.IsNullOrEmpty(matrixCmd.OutputGroupName) && !macro.CommandStrings[i].CmdString.Contains(matrixCmd.OutputGroupName))
                                    {
                                        var outputCompGroup = room.ComponentGroups.FirstOrDefault(x => x.ID == matrixCmd.OutputGroupID);
                                        if (outputCompGroup != null)
                                        {
                                            matrixCmd.OutputGroupName = outputCompGroup.Name;
                                        }
                                        else
                                        {
                                            matrixCmd.SetDefaultValues();
                                        }
                                    }
                                    // The decoded and edited matrix command is encoded back into
                                    // the slot it came from.
                                    macro.BinaryCommands[i] = Decoder.ToCCommand(matrixCmd);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only the message is logged and nothing is rethrown, so the remaining
                            // commands of this macro are skipped while later macros and the
                            // subroom pass still run.
                            Slf.LoggerService.GetLogger().Error("FileConverter.FixIDNodes threw exception " + ex.Message);
                        }
                    }
                    try
                    {
                        // Event actions are walked through subroom, then audio configuration, then
                        // action. Unlike macros, matrix commands here are replaced only when their
                        // location ID is faulty, and they use the same binary repair as SetValue.
                        foreach (RmrProtocol_V10.CSubroom sub in room.Subrooms)
                        {
                            foreach (RmrProtocol_V10.CAudioConfiguration acfg in sub.AudioConfigurations)
                            {
                                foreach (RmrProtocol_V10.CEventAction evtA in acfg.EventActions)
                                {
                                    var command = Decoder.FromCCommand(evtA.EventCommand);
                                    if (command is RmrProtocol_V10.CSetValue)
                                    {
                                        var setValue = command as RmrProtocol_V10.CSetValue;
                                        if (HasFaultyLocationID(setValue.LocationID))
                                        {
                                            evtA.EventCommand = RmrConversion.GetLocationFixedMacroCommandBinary(evtA.EventCommand);
                                        }
                                    }
                                    else if (command is RmrProtocol_V10.CMatrixCmd)
                                    {
                                        var matrixCmd = command as RmrProtocol_V10.CMatrixCmd;
                                        if (HasFaultyLocationID(matrixCmd.LocationID))
                                        {
                                            evtA.EventCommand = RmrConversion.GetLocationFixedMacroCommandBinary(evtA.EventCommand);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A single try covers every subroom of the room, so one failure ends this
                        // pass for the current room only. Other rooms are still processed.
                        Slf.LoggerService.GetLogger().Error("FileConverter.FixIDNodes threw exception " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Compacts the IDNode array in place, keeping the order of the non-null nodes, and returns
        /// the same instance. For example, [A, null, B] becomes [A, B]. Both id and its IDNode
        /// array must be non-null.
        /// </summary>
        private RmrProtocol_V10.CLocationID RemoveNullNodes(RmrProtocol_V10.CLocationID id)
        {
            var list = new System.Collections.Generic.List<RmrProtocol_V10.CIDNode>();
            foreach (var node in id.IDNode)
            {
                if (node != null)
                    list.Add(node);
            }
            id.IDNode = list.ToArray();
            return id;
        }

        /// <summary>
        /// Returns true when the location ID or its node array is null, or when any node is null.
        /// An empty node array returns false. For [A, null] the loop returns true at index 1.
        /// </summary>
        private bool HasFaultyLocationID(RmrProtocol_V10.CLocationID locId)
        {
            if (locId != null && locId.IDNode != null)
            {
                for (int i = 0; i < locId.IDNode.Length; i++)
                {
                    if (locId.IDNode[i] == null)
                    {
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dispatches on the runtime type in a fixed order: packets of eight protocol families,
        /// then payloads of the same families, then byte arrays, strings, and finally anything else
        /// as a class. A packet sets PacketStructure, the header version and payloadType. A payload
        /// sets PayloadStructure, the header version and dataType. In both cases newCommand
        /// receives a fresh empty object of the same type. Any ref value that a branch does not
        /// assign keeps the value the caller passed in.
        /// </summary>
        private void AnalyzeIncomingRoomRObject(object oldCommand, ref object newCommand, ref EObjectType oType, ref int version, ref Constants.EPayloadType payloadType, ref Constants.EDataType dataType)
        {
            if (oldCommand is IxteLix.C1Packet.SPacket)
            {
                var incomingClass = (IxteLix.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new IxteLix.C1Packet.SPacket();
                // Every packet family's header PayloadType is cast into the single shared
                // EPayloadType enum.
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V4.C1Packet.SPacket)
            {
                var incomingClass = (RmrProtocol_V4.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V4.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is SellaLin.C1Packet.SPacket)
            {
                var incomingClass = (SellaLin.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new SellaLin.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is NorvaVex.C1Packet.SPacket)
            {
                var incomingClass = (NorvaVex.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new NorvaVex.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V7.C1Packet.SPacket)
            {
                var incomingClass = (RmrProtocol_V7.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V7.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is BradeTia.C1Packet.SPacket)
            {
                var incomingClass = (BradeTia.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new BradeTia.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is WelsaTro.C1Packet.SPacket)
            {
                var incomingClass = (WelsaTro.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new WelsaTro.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V10.C1Packet.SPacket)
            {
                var incomingClass = (RmrProtocol_V10.C1Packet.SPacket)oldCommand;
                var hdr = incomingClass.Payload.Header;
                oType = EObjectType.PacketStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V10.C1Packet.SPacket();
                payloadType = (Constants.EPayloadType)incomingClass.Payload.Header.PayloadType;
            }
            else if (oldCommand is IxteLix.C1Packet.SPayload)
            {
                var incomingClass = (IxteLix.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new IxteLix.C1Packet.SPayload();
                // In payload branches the same header field, PayloadType, is read as an EDataType
                // instead of an EPayloadType.
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V4.C1Packet.SPayload)
            {
                var incomingClass = (RmrProtocol_V4.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V4.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is SellaLin.C1Packet.SPayload)
            {
                var incomingClass = (SellaLin.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new SellaLin.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is NorvaVex.C1Packet.SPayload)
            {
                var incomingClass = (NorvaVex.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new NorvaVex.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V7.C1Packet.SPayload)
            {
                var incomingClass = (RmrProtocol_V7.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V7.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is BradeTia.C1Packet.SPayload)
            {
                var incomingClass = (BradeTia.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new BradeTia.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is WelsaTro.C1Packet.SPayload)
            {
                var incomingClass = (WelsaTro.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new WelsaTro.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is RmrProtocol_V10.C1Packet.SPayload)
            {
                var incomingClass = (RmrProtocol_V10.C1Packet.SPayload)oldCommand;
                var hdr = incomingClass.Header;
                oType = EObjectType.PayloadStructure;
                version = hdr.PayloadVersion;
                newCommand = new RmrProtocol_V10.C1Packet.SPayload();
                dataType = (Constants.EDataType)hdr.PayloadType;
            }
            else if (oldCommand is byte[])
            {
                // If reading the binary version throws, version becomes 0 and the zipped XML
                // attempt below runs. newCommand then keeps its incoming value.
                try
                {
                    oType = EObjectType.ByteArray;
                    version = GetRoomRVersionFromByteArray((byte[])oldCommand, ref payloadType, ref dataType);
                    newCommand = new byte[0];
                }
                catch
                {
                    version = 0;
                }

                // A version of 0 means the bytes were not recognized as binary data. oType drops
                // to None and stays there unless the zipped XML read succeeds.
                if (version == 0)
                {
                    object errObj = null;
                    try
                    {
                        oType = EObjectType.None;
                        //The file can be zip compressed xml?
                        if (RmrProtocol_V10.C1Packet.ZippedXmlToObject((byte[])oldCommand, out errObj, out version))
                        {
                            // When the version 10 reader reports version 9, the bytes are parsed
                            // again with the version 9 reader, so newCommand holds that family's
                            // object. GetRoomRInformationFromClass is then called only to refresh
                            // version, payloadType and dataType; the kernel it fills is discarded.
                            oType = EObjectType.Xml;
                            if (version == 9)
                                WelsaTro.C1Packet.ZippedXmlToObject((byte[])oldCommand, out errObj, out version);
                            newCommand = errObj;
                            object newKernel = new object();
                            GetRoomRInformationFromClass(newCommand, ref version, ref newKernel, ref payloadType, ref dataType, false);
                        }
                    }
                    catch
                    {
                        // If the version 10 reader threw but had already reported version 9, the
                        // version 9 reader is tried here. For any other version errObj stays null
                        // and the bytes are left unconverted.
                        if (version == 9)
                            WelsaTro.C1Packet.ZippedXmlToObject((byte[])oldCommand, out errObj, out version);
                        // If no reader produced an object, newCommand becomes null here and oType
                        // stays None.
                        newCommand = errObj;
                        object newKernel = new object();
                        if (errObj != null)
                            GetRoomRInformationFromClass(newCommand, ref version, ref newKernel, ref payloadType, ref dataType, false);
                    }
                }
            }
            else if (oldCommand is string)
            {
                // The file's bytes are analyzed recursively, and the byte-array branch sets oType
                // again.
                oType = EObjectType.FilePath;
                byte[] fileBytes = GetBytesFromFile((string)oldCommand);
                AnalyzeIncomingRoomRObject(fileBytes, ref newCommand, ref oType, ref version, ref payloadType, ref dataType);
            }
            else
            {
                // Unlike the XML path, this call passes newCommand itself and true as the last
                // argument, so whatever that call produces is returned to the caller.
                oType = EObjectType.Class;
                GetRoomRInformationFromClass(oldCommand, ref version, ref newCommand, ref payloadType, ref dataType, true);
            }
        }

        /// <summary>
        /// Opens the file read-only with FileShare.Read, sizes the buffer from the stream length
        /// and fills it with one Read call. Any exception is logged and null is returned. The
        /// finally block closes the stream on both the success and the failure path.
        /// </summary>
        private byte[] GetBytesFromFile(string path)
        {
            byte[] result = null;
            FileStream stream = null;
            try
            {
                stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                if (stream != null)
                {
                    result = new byte[stream.Length];
                    stream.Read(result, 0, (int)stream.Length);
                }
            }
            catch (Exception ex)
            {
                Slf.LoggerService.GetLogger().Error("[FileConverter][GetBytesFromFile] Error {0} ", ex.ToString());
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return result;
        }
    }
}
