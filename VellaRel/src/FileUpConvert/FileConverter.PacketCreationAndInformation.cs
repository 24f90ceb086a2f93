/*
 * Routes RoomR packet and command conversion work to the right protocol version, 3 through 10,
 * using the namespace aliases above to pick the packet, payload and constants types for each.
 * GetRoomRByteArrayFromNewClass serializes a converted object either as a whole packet or as a
 * payload built by GetRoomRPayloadStructureFromNewClass. The two GetRoomRClassFrom methods pass a
 * packet or payload to a per-version reader. GetRoomRInformationFromClass looks up the old
 * object's type name in per-version tables, filling each version's tables on first use, to find
 * the newer command and its payload or data type. The V9 and V10 aliases both name
 * RmrProtocol_V10, so those two cases share one set of types.
 */
using System;
using System.Linq;
using V3Comms = IxteLix.Constants;
using V3 = IxteLix.C1Packet;
using V3Payload = IxteLix.C1Packet.SPayload;
using V4Comms = RmrProtocol_V4.Constants;
using V4 = RmrProtocol_V4.C1Packet;
using V4Payload = RmrProtocol_V4.C1Packet.SPayload;
using V5Comms = SellaLin.Constants;
using V5 = SellaLin.C1Packet;
using V5Payload = SellaLin.C1Packet.SPayload;
using V6Comms = NorvaVex.Constants;
using V6 = NorvaVex.C1Packet;
using V6Payload = NorvaVex.C1Packet.SPayload;
using V7Comms = RmrProtocol_V7.Constants;
using V7 = RmrProtocol_V7.C1Packet;
using V7Payload = RmrProtocol_V7.C1Packet.SPayload;
using V8Comms = BradeTia.Constants;
using V8 = BradeTia.C1Packet;
using V8Payload = BradeTia.C1Packet.SPayload;
using V9Comms = RmrProtocol_V10.Constants;
using V9 = RmrProtocol_V10.C1Packet;
using V9Payload = RmrProtocol_V10.C1Packet.SPayload;
using V10Comms = RmrProtocol_V10.Constants;
using V10 = RmrProtocol_V10.C1Packet;
using V10Payload = RmrProtocol_V10.C1Packet.SPayload;

namespace FileUpConvert {
    public partial class FileConverter {
        
#region packet/command creation        
        /// <summary>
        /// Retrieves a byte array from the given data class.
        /// </summary>
        /// <param name="newClass">The command or packet to convert to byte array.</param>
        /// <param name="targetVersion">The target RoomR version of the command.</param>
        /// <param name="success">True if successful, false if otherwise.</param>
        /// <param name="isPacket">True if the given class is a packet, false if it's a command.</param>
        /// <returns>The converted class as an array of bytes.</returns>
        private object GetRoomRByteArrayFromNewClass(object newClass, int targetVersion,  ref bool success, bool isPacket)
        {
            // Stays null when the version is not handled, so callers must check success before
            // using the result.
            object byteArray = null;
            // Holding the object as dynamic lets GetPacketData be resolved at run time. Because
            // its result is dynamic, the chosen PacketToByteArray overload is also bound at run
            // time, from the actual packet data type. An object without GetPacketData fails at run
            // time, not at compile time.
            dynamic dynamicClass = newClass;
            
            // Set to true before the switch so the payload path can still turn it false through
            // GetRoomRPayloadStructureFromNewClass, which receives the same ref. The default
            // branch resets it for versions outside 3 to 10.
            success = true;

            // Each case has the same shape. A packet is serialized from its own packet data. A
            // command is first turned into that version's payload structure, cast to the aliased
            // SPayload type, and then serialized. For example, targetVersion 7 with isPacket false
            // casts the structure to RmrProtocol_V7.C1Packet.SPayload before calling
            // PayloadToByteArray.
            switch (targetVersion) {
                case 3:
                    // The cast only works if GetRoomRPayloadStructureFromNewClass returned an
                    // object of this version's payload type, so targetVersion must match the
                    // version that method built for.
                    byteArray = isPacket
                        ? V3.PacketToByteArray(dynamicClass.GetPacketData())
                        : V3.PayloadToByteArray(
                            (V3Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 4:
                    byteArray = isPacket
                        ? V4.PacketToByteArray(dynamicClass.GetPacketData())
                        : V4.PayloadToByteArray(
                            (V4Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 5:
                    byteArray = isPacket
                        ? V5.PacketToByteArray(dynamicClass.GetPacketData())
                        : V5.PayloadToByteArray(
                            (V5Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 6:
                    byteArray = isPacket
                        ? V6.PacketToByteArray(dynamicClass.GetPacketData())
                        : V6.PayloadToByteArray(
                            (V6Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 7:
                    byteArray = isPacket
                        ? V7.PacketToByteArray(dynamicClass.GetPacketData())
                        : V7.PayloadToByteArray(
                            (V7Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 8:
                    byteArray = isPacket
                        ? V8.PacketToByteArray(dynamicClass.GetPacketData())
                        : V8.PayloadToByteArray(
                            (V8Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                case 9:
                    byteArray = isPacket
                        ? V9.PacketToByteArray(dynamicClass.GetPacketData())
                        : V9.PayloadToByteArray(
                            (V9Payload)GetRoomRPayloadStructureFromNewClass(newClass, ref success));
                    break;
                // Cases 9 and 10 go through the same RmrProtocol_V10 types through different
                // aliases.
                case 10:
                    byteArray = isPacket
                        ? V10.PacketToByteArray(dynamicClass.GetPacketData())
                        : V10.PayloadToByteArray(
                            (V10Payload)GetRoomRPayloadStructureFromNewClass(newClass,
                                ref success));
                    break;
                // Versions outside 3 to 10, for example 2 or 11, produce no bytes and report
                // failure.
                default:
                    success = false;
                    break;
            }
            // Returned as object so every version's array type fits one signature. The caller must
            // know the target version to use the result.
            return byteArray;
        }
        
        /// <summary>
        /// Retrieves the respective command from the given RoomR packet of the given version.
        /// </summary>
        /// <param name="version">RmrProtocol version.</param>
        /// <param name="packet">The packet to read the command from.</param>
        /// <param name="payloadType">The type of data contained in the payload.</param>
        /// <param name="success">True if command was successful, false if otherwise.</param>
        /// <returns>The command from the given packet.</returns>
        private object GetRoomRClassFromPacket(int version, object packet, 
            V10Comms.EPayloadType payloadType, ref bool success) {
            // Stays null for unhandled versions. For handled versions, the value comes entirely
            // from the per-version reader.
            object oldClass = null;

            // Unlike GetRoomRByteArrayFromNewClass, this method never sets success to true itself.
            // For versions 3 to 10, success is only what the per-version reader writes, so a false
            // left over from an earlier step stays false unless the reader resets it.
            switch (version) {
                case 3:
                    oldClass = GetRoomRV3ClassFromV3Packet(packet, payloadType, ref success);
                    break;
                case 4:
                    oldClass = GetRoomRV4ClassFromV4Packet(packet, payloadType, ref success);
                    break;
                case 5:
                    oldClass = GetRoomRV5ClassFromV5Packet(packet, payloadType, ref success);
                    break;
                case 6:
                    oldClass = GetRoomRV6ClassFromV6Packet(packet, payloadType, ref success);
                    break;
                case 7:
                    oldClass = GetRoomRV7ClassFromV7Packet(packet, payloadType, ref success);
                    break;
                case 8:
                    oldClass = GetRoomRV8ClassFromV8Packet(packet, payloadType, ref success);
                    break;
                case 9:
                    oldClass = GetRoomRV9ClassFromV9Packet(packet, payloadType, ref success);
                    break;
                case 10:
                    oldClass = GetRoomRV10ClassFromV9Packet(packet, payloadType, ref success);
                    break;
                // An unhandled version sets success to false and returns null without reading the
                // packet.
                default:
                    success = false;
                    break;
            }
            return oldClass;
        }

        /// <summary>
        /// Retrieves the respective object from the given RoomR payload of the given version.
        /// </summary>
        /// <param name="version">RmrProtocol version.</param>
        /// <param name="payload">The payload of the packet.</param>
        /// <param name="objectType">The type of data contained in the payload.</param>
        /// <param name="success">True if command was successful, false if otherwise.</param>
        /// <returns>The command from the given packet.</returns>
        private object GetRoomRClassFromPayload(int version, object payload,
            V10Comms.EDataType objectType, ref bool success) {
            // Stays null for versions outside 3 to 10. Otherwise it holds whatever the per-version
            // payload reader builds for the requested data type.
            object retObj = null;

            // objectType is always given as the version 10 EDataType. Each per-version reader
            // receives it unchanged and is responsible for matching it to that version's data.
            switch (version) {
                case 3:
                    retObj = GetRoomRV3ClassFromV3Payload(payload, objectType, ref success);
                    break;
                case 4:
                    retObj = GetRoomRV4ClassFromV4Payload(payload, objectType, ref success);
                    break;
                case 5:
                    retObj = GetRoomRV5ClassFromV5Payload(payload, objectType, ref success);
                    break;
                case 6:
                    retObj = GetRoomRV6ClassFromV6Payload(payload, objectType, ref success);
                    break;
                case 7:
                    retObj = GetRoomRV7ClassFromV7Payload(payload, objectType, ref success);
                    break;
                case 8:
                    retObj = GetRoomRV8ClassFromV8Payload(payload, objectType, ref success);
                    break;
                case 9:
                    retObj = GetRoomRV9ClassFromV9Payload(payload, objectType, ref success);
                    break;
                case 10:
                    retObj = GetRoomRV10ClassFromV10Payload(payload, objectType, ref success);
                    break;
                // Like the packet dispatcher, this method only writes success on this path. For
                // the handled versions, the reader decides the flag.
                default:
                    success = false;
                    break;
            }
            return retObj;
        }
        #endregion

        #region data information retrieval
        /// <summary>
        /// Retrieves the respective command/payload element of the old command given from
        /// the information stored in the dictionary.
        /// </summary>
        /// <param name="oldCommand">The old command to convert to new version.</param>
        /// <param name="version">Version of RoomR protocol of old command.</param>
        /// <param name="newCommand">The respective command from the new version.</param>
        /// <param name="payloadType">The respective payload type of the command from the
        ///     newer version.</param>
        /// <param name="dataType">The respective data type of the command from the newer
        ///     version.</param>
        /// <param name="updateVersion">Bool value of if the version of the given command
        /// should be updated to the correct version level.</param>
        private void GetRoomRInformationFromClass(object oldCommand, ref int version,
            ref object newCommand,
            ref V10Comms.EPayloadType payloadType, ref V10Comms.EDataType dataType,
            bool updateVersion = true) {
            // oldCommand must not be null, because its runtime type is read here. Both the
            // namespace and the simple type name of this type drive every lookup below.
            Type commandType = oldCommand.GetType();

            //update version with correct version level
            if (updateVersion && _PacketVersions.ContainsKey(commandType.Namespace)) {
                // The namespace of the old object's type can override the version the caller
                // passed in. Because version is a ref parameter, the caller sees the corrected
                // value afterwards. With updateVersion false, or an unknown namespace, the passed
                // version is used unchanged.
                version = _PacketVersions[commandType.Namespace];
            }
                    
            // A version outside 3 to 10 matches no case, so all ref outputs keep the values they
            // had on entry.
            switch (version) {
                case 3:
                    // The command and data tables for a version are filled together, the first
                    // time that version is looked up. The flag is set only after both Init calls
                    // return, so if either one throws, the next call tries again.
                    if (!_Inited_V3Command) {
                        InitV3CommandInformation();
                        InitV3DataInformation();
                        _Inited_V3Command = true;
                    }
                    // Lookups use the simple type name, without the namespace, so names only need
                    // to be unique within one version's tables. The data table is checked first. A
                    // name found in both tables is treated as data, and payloadType is left
                    // untouched.
                    if (_V3DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V3DataInformation[commandType.Name].Item1;
                        // The cast keeps the numeric value of the older enum, not its member name.
                        // For example, an older data type whose underlying value is 4 becomes the
                        // version 10 EDataType member with value 4.
                        dataType = (V10Comms.EDataType)_V3DataInformation[commandType.Name].Item2;
                    }
                    else if (_V3CommandInformation.ContainsKey(commandType.Name)) {
                        // Reached only when the name is not a data entry. Here newCommand and
                        // payloadType are set, and dataType keeps its incoming value. If the name
                        // is in neither table, none of the three outputs change, so callers cannot
                        // tell a miss from an earlier value.
                        newCommand = _V3CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V3CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 4:
                    if (!_Inited_V4Command) {
                        InitV4CommandInformation();
                        InitV4DataInformation();
                        _Inited_V4Command = true;
                    }
                    if (_V4DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V4DataInformation[commandType.Name].Item1;
                        dataType = (V10Comms.EDataType)_V4DataInformation[commandType.Name].Item2;
                    }
                    else if (_V4CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V4CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V4CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 5:
                    if (!_Inited_V5Command) {
                        InitV5CommandInformation();
                        InitV5DataInformation();
                        _Inited_V5Command = true;
                    }
                    if (_V5DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V5DataInformation[commandType.Name].Item1;
                        dataType = (V10Comms.EDataType)_V5DataInformation[commandType.Name].Item2;
                    }
                    else if (_V5CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V5CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V5CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 6:
                    if (!_Inited_V6Command) {
                        InitV6CommandInformation();
                        InitV6DataInformation();
                        _Inited_V6Command = true;
                    }
                    if (_V6DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V6DataInformation[commandType.Name].Item1;
                        dataType = (V10Comms.EDataType)_V6DataInformation[commandType.Name].Item2;
                    }
                    else if (_V6CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V6CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V6CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 7:
                    if (!_Inited_V7Command) {
                        InitV7CommandInformation();
                        InitV7DataInformation();
                        _Inited_V7Command = true;
                    }
                    if (_V7DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V7DataInformation[commandType.Name].Item1;
                        dataType = (V10Comms.EDataType)_V7DataInformation[commandType.Name].Item2;
                    }
                    else if (_V7CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V7CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V7CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 8:
                    if (!_Inited_V8Command) {
                        InitV8CommandInformation();
                        InitV8DataInformation();
                        _Inited_V8Command = true;
                    }
                    if (_V8DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V8DataInformation[commandType.Name].Item1;
                        dataType = (V10Comms.EDataType)_V8DataInformation[commandType.Name].Item2;
                    }
                    else if (_V8CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V8CommandInformation[commandType.Name].Item1;
                        payloadType = (V10Comms.EPayloadType)_V8CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 9:
                    if (!_Inited_V9Command) {
                        InitV9CommandInformation();
                        InitV9DataInformation();
                        _Inited_V9Command = true;
                    }
                    // No cast is needed here, because the version 9 tables already store the
                    // version 10 enum types. Both aliases name RmrProtocol_V10.
                    if (_V9DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V9DataInformation[commandType.Name].Item1;
                        dataType = _V9DataInformation[commandType.Name].Item2;
                    }
                    else if (_V9CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V9CommandInformation[commandType.Name].Item1;
                        payloadType = _V9CommandInformation[commandType.Name].Item2;
                    }
                    break;
                case 10:
                    // The version 10 tables follow the same one-time fill and data-before-command
                    // order as the older versions. Their second items are already the target enum
                    // types.
                    if (!_Inited_V10Command) {
                        InitV10CommandInformation();
                        InitV10DataInformation();
                        _Inited_V10Command = true;
                    }
                    if (_V10DataInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V10DataInformation[commandType.Name].Item1;
                        dataType = _V10DataInformation[commandType.Name].Item2;
                    }
                    else if (_V10CommandInformation.ContainsKey(commandType.Name)) {
                        newCommand = _V10CommandInformation[commandType.Name].Item1;
                        payloadType = _V10CommandInformation[commandType.Name].Item2;
                    }
                    break;
            }
        }
        
        #endregion
    }
}
