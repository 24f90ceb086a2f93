/*
 * Converts between the Roomr object model and EPA command fields. On the Roomr side there are
 * location IDs made of typed CIDNode chains, numeric property ids and byte-array values. On the
 * EPA side there are box, endpoint type and number, block number, parameter number, a parameter
 * value and a text message. Lookup tables turn node types and property ids into block and
 * parameter numbers and back, and GetRoomrSubObjectFromBlockNumber with GetRoomrLocationIdFromEPA
 * rebuilds a Roomr location from EPA coordinates. Each CopyRoomRCmdToEPACmd overload fills one EPA
 * command from one Roomr command and sets its message length through AdjustMSGL once the message
 * text is final. All methods are static and keep no state; the crosspoint and logical-channel
 * conversions read the room's logical and physical component lists and the first kernel device's
 * Dante channel count.
 */
using static Common.Utahsystem;
using RmrProtocol_V10;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;

namespace EPPT2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Function to calculate the BN and PN from given Location
        /// </summary>
        /// <param name="node">Parent Id Node</param>
        /// <param name="propertyId">Property id</param>
        /// <param name="parameterNumber">Return PN</param>
        /// <param name="query">If the command is a query</param>
        /// <param name="isInput">If the command is applied for input</param>
        /// <returns>Return BN</returns>
        internal static decimal GetEPABlockNumberParameterNumberFromRoomrPropertyId(CIDNode node, uint propertyId, out decimal parameterNumber, bool query, bool isInput)
        {
            // The method switches first on the node's type and then on propertyId. It returns the
            // block number and sets parameterNumber through the out argument. A property the type
            // does not list leaves parameterNumber at 0 and the block at 0 or at the type's
            // preset: an _AGC node with an unlisted property returns block 4, parameter 0.
            // GetRoomrPropertyIdFromEPA holds the reverse table for many pairs. For example,
            // _GRDevice property 108 gives block 2, parameter 3, and case 2 there maps block 2,
            // parameter 3 back to 108.
            decimal lBlockNumber = 0;
            parameterNumber = 0;
            // node.Type is a raw number cast to the enum. A number the enum does not name still
            // reaches the default branch, and the exception text then shows the number itself.
            switch ((Constants.EDataType)node.Type)
            {
                // _GRDevice has no preset block, so each listed property sets both numbers and an
                // unlisted one returns 0 and 0.
                case Constants.EDataType._GRDevice:
                    switch (propertyId)
                    {
                        case 0:
                            lBlockNumber = 2;
                            parameterNumber = 6;
                            break;
                        case 108:
                            lBlockNumber = 2;
                            parameterNumber = 3;
                            break;
                        case 118:
                            lBlockNumber = 2;
                            parameterNumber = 4;
                            break;
                        case 168:
                            lBlockNumber = 7;
                            parameterNumber = 1;
                            break;
                        case 177:
                            lBlockNumber = 1;
                            parameterNumber = 1;
                            break;
                        case 185:
                            lBlockNumber = 2;
                            parameterNumber = 7;
                            break;
                        case 65663:
                            lBlockNumber = 2;
                            parameterNumber = 5;
                            break;
                        case 65664:
                            lBlockNumber = 2;
                            parameterNumber = 2;
                            break;
                        case 65871:
                            lBlockNumber = 4;
                            parameterNumber = 10;
                            break;
                    }
                    break;
                // The preset 6 covers every property of this type except one. Below that line,
                // only the parameter number changes.
                case Constants.EDataType._EthernetValues:
                    lBlockNumber = 6;
                    switch (propertyId)
                    {
                        // Property 36 is the only entry whose block depends on the call. A query
                        // (the CGetValue BOX overload passes true) reads block 2, parameter 1. A
                        // set (the CSetValue BOX overload passes false) writes block 6, parameter
                        // 2.
                        case 36:
                            if (query)
                            {
                                lBlockNumber = 2;
                                parameterNumber = 1;
                            }
                            else
                            {
                                parameterNumber = 2;
                            }
                            break;
                        case 79:
                            parameterNumber = 7;
                            break;
                        case 65578:
                            parameterNumber = 5;
                            break;
                        case 65579:
                            parameterNumber = 6;
                            break;
                        case 65580:
                            parameterNumber = 4;
                            break;
                        case 65581:
                            parameterNumber = 3;
                            break;
                        case 65842:
                            parameterNumber = 1;
                            break;
                    }
                    break;
                // Every property of this type lives in block 5; only the parameter number is
                // looked up.
                case Constants.EDataType._SerialPort:
                    lBlockNumber = 5;
                    switch (propertyId)
                    {
                        case 109:
                            parameterNumber = 1;
                            break;
                        case 110:
                            parameterNumber = 5;
                            break;
                        case 180:
                            parameterNumber = 2;
                            break;
                        case 181:
                            parameterNumber = 3;
                            break;
                        case 182:
                            parameterNumber = 4;
                            break;
                        case 183:
                            parameterNumber = 6;
                            break;
                    }
                    break;
                // ObjectID 0 selects block 11 and every other ObjectID selects block 12.
                // GetRoomrSubObjectFromBlockNumber maps 11 and 12 back to card index 0 and 1. The
                // uint cast only picks a whole number before it is widened to decimal.
                case Constants.EDataType._DANTECardInfo:
                    lBlockNumber = (uint)(node.ObjectID == 0 ? 11 : 12);
                    switch (propertyId)
                    {
                        case 118:
                            parameterNumber = 1;
                            break;
                        case 65870:
                            parameterNumber = 2;
                            break;
                        case 36:
                            parameterNumber = 3;
                            break;
                        case 65869:
                            parameterNumber = 4;
                            break;
                        case 186:
                            parameterNumber = 5;
                            break;
                        case 65872:
                            parameterNumber = 6;
                            break;
                        case 0:
                            parameterNumber = 7;
                            break;
                        case 189:
                            parameterNumber = 9;
                            break;
                    }
                    break;
                // Block 14 is reached when the BOX copy methods find an _EthernetValues node
                // directly under _RedundantDevInfo and pass that parent node in here instead.
                case Constants.EDataType._RedundantDevInfo:
                    lBlockNumber = 14;
                    switch (propertyId)
                    {
                        case 36:
                            parameterNumber = 2;
                            break;
                        case 65580:
                            parameterNumber = 4;
                            break;
                        case 65581:
                            parameterNumber = 3;
                            break;
                        case 65842:
                            parameterNumber = 1;
                            break;
                    }
                    break;
                // All listed hardware properties sit in block 4. Parameter 6 is not used by any of
                // them, so parameters 5 and 7 are not consecutive property ids.
                case Constants.EDataType._DeviceHardwareInfo:
                    switch (propertyId)
                    {
                        case 65667:
                            lBlockNumber = 4;
                            parameterNumber = 1;
                            break;
                        case 65668:
                            lBlockNumber = 4;
                            parameterNumber = 2;
                            break;
                        case 65669:
                            lBlockNumber = 4;
                            parameterNumber = 3;
                            break;
                        case 65670:
                            lBlockNumber = 4;
                            parameterNumber = 4;
                            break;
                        case 65671:
                            lBlockNumber = 4;
                            parameterNumber = 5;
                            break;
                        case 65672:
                            lBlockNumber = 4;
                            parameterNumber = 7;
                            break;
                    }
                    break;
                // Monitoring properties use block 3, except 65840, which is parameter 8 of block
                // 4. Case 4 of the reverse table reads it back from there as well.
                case Constants.EDataType._VtableMonitoring:
                    switch (propertyId)
                    {
                        case 65801:
                            lBlockNumber = 3;
                            parameterNumber = 5;
                            break;
                        case 65802:
                            lBlockNumber = 3;
                            parameterNumber = 6;
                            break;
                        case 65803:
                            lBlockNumber = 3;
                            parameterNumber = 7;
                            break;
                        case 65804:
                            lBlockNumber = 3;
                            parameterNumber = 4;
                            break;
                        case 65840:
                            lBlockNumber = 4;
                            parameterNumber = 8;
                            break;
                    }
                    break;
                // Microphone-level properties all belong to block 1. Parameter 4 has no property,
                // and the reverse table throws for it.
                case Constants.EDataType._BasicMicrophone:
                    switch (propertyId)
                    {
                        case 2:
                            lBlockNumber = 1;
                            parameterNumber = 1;
                            break;
                        case 197:
                            lBlockNumber = 1;
                            parameterNumber = 2;
                            break;
                        case 231:
                            lBlockNumber = 1;
                            parameterNumber = 5;
                            break;
                        case 65699:
                            lBlockNumber = 1;
                            parameterNumber = 3;
                            break;
                    }
                    break;
                // The block is 4 for every _AGC property. GetEpaBlockNumberFromRoomR uses the same
                // fixed block for _AGC nodes in EP commands.
                case Constants.EDataType._AGC:
                    lBlockNumber = 4;
                    switch (propertyId)
                    {
                        case 5:
                            parameterNumber = 5;
                            break;
                        case 6:
                            parameterNumber = 3;
                            break;
                        case 7:
                            parameterNumber = 4;
                            break;
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 65541:
                            parameterNumber = 2;
                            break;
                    }
                    break;
                // For _GenericFilter the block comes from the filter slot, not from the property.
                // Slots 0..3 give 7..10 when isInput is true and 3..6 otherwise, e.g. ObjectID 2
                // on an input gives 9. These are the numbers GetBlockNumberForFilter returns for
                // endpoint types 1 and 7 with forFilterCmd false. A slot above 3 throws before the
                // property is examined.
                case Constants.EDataType._GenericFilter:
                    switch (node.ObjectID)
                    {
                        case 0:
                            lBlockNumber = isInput ? 7 : 3;
                            break;
                        case 1:
                            lBlockNumber = isInput ? 8 : 4;
                            break;
                        case 2:
                            lBlockNumber = isInput ? 9 : 5;
                            break;
                        case 3:
                            lBlockNumber = isInput ? 10 : 6;
                            break;
                        default:
                            throw new NotImplementedException(String.Format("Filter number {0} not implemented for getting values", node.ObjectID));
                    }
                    // Properties 30 and 190 share parameter 3; any unlisted property leaves
                    // parameter 0 with the slot's block still set.
                    switch (propertyId)
                    {
                        case 29:
                            parameterNumber = 2;
                            break;
                        case 30:
                            parameterNumber = 3;
                            break;
                        case 31:
                            parameterNumber = 4;
                            break;
                        case 32:
                            parameterNumber = 1;
                            break;
                        case 178:
                            parameterNumber = 5;
                            break;
                        case 190:
                            parameterNumber = 3;
                            break;
                    }
                    break;
                // The whole _Limiter maps to preset block 7 here, whichever property is asked for.
                case Constants.EDataType._Limiter:
                    lBlockNumber = 7;
                    switch (propertyId)
                    {
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 65626:
                            parameterNumber = 3;
                            break;
                        case 65893:
                            parameterNumber = 2;
                            break;
                    }
                    break;
                // Output channel properties sit in block 1. The reverse table under case 7, block
                // 1 gives 2, 197, 95 and 65848 for parameters 1 to 4.
                case Constants.EDataType._OutputGR:
                    lBlockNumber = 1;
                    switch (propertyId)
                    {
                        case 2:
                            parameterNumber = 1;
                            break;
                        case 95:
                            parameterNumber = 3;
                            break;
                        case 65848:
                            parameterNumber = 4;
                            break;
                        case 197:
                            parameterNumber = 2;
                            break;
                    }
                    break;
                // Block 69 is the same block that GetEpaBlockNumberFromRoomR uses for a
                // _Compressor node and for a delay nested inside one.
                case Constants.EDataType._Compressor:
                    lBlockNumber = 69;
                    switch (propertyId)
                    {
                        case 33:
                            parameterNumber = 6;
                            break;
                        case 34:
                            parameterNumber = 7;
                            break;
                        case 35:
                            parameterNumber = 9;
                            break;
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 187:
                            parameterNumber = 2;
                            break;
                        case 65572:
                            parameterNumber = 3;
                            break;
                        case 65573:
                            parameterNumber = 4;
                            break;
                        case 65888:
                            parameterNumber = 5;
                            break;
                        case 65916:
                            parameterNumber = 8;
                            break;
                    }
                    break;
                // Block 68 holds the standalone delay. Parameter 1 and 2 map to properties 178 and
                // 65891, as in the reverse table under case 7, block 68.
                case Constants.EDataType._Opt1Delay:
                    lBlockNumber = 68;
                    switch (propertyId)
                    {
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 65891:
                            parameterNumber = 2;
                            break;
                    }
                    break;
                // Equalizer bands 0..9 use blocks 35..44, that is ObjectID + 35 (band 4 gives 39),
                // the same as GetBlockNumberForGEQ. Any higher band throws NotImplementedException
                // before the property is examined.
                case Constants.EDataType._EQBand:
                    switch (node.ObjectID)
                    {
                        case 0:
                            lBlockNumber = 35;
                            break;
                        case 1:
                            lBlockNumber = 36;
                            break;
                        case 2:
                            lBlockNumber = 37;
                            break;
                        case 3:
                            lBlockNumber = 38;
                            break;
                        case 4:
                            lBlockNumber = 39;
                            break;
                        case 5:
                            lBlockNumber = 40;
                            break;
                        case 6:
                            lBlockNumber = 41;
                            break;
                        case 7:
                            lBlockNumber = 42;
                            break;
                        case 8:
                            lBlockNumber = 43;
                            break;
                        case 9:
                            lBlockNumber = 44;
                            break;
                        default:
                            throw new NotImplementedException(String.Format("GEQ number {0} not implemented for getting values", node.ObjectID));
                    }
                    switch (propertyId)
                    {
                        case 94:
                            parameterNumber = 2;
                            break;
                        case 188:
                            parameterNumber = 1;
                            break;
                    }
                    break;
                // These types are accepted without a table. They return block 0 with
                // parameterNumber 0 instead of throwing, so callers get zeros rather than an
                // error.
                case Constants.EDataType._PTPGenericComponentInfo:
                case Constants.EDataType._GraphicEqualizer:
                case Constants.EDataType._Gate:
                case Constants.EDataType._NoiseCancellation:
                case Constants.EDataType._GenericComponent:
                case Constants.EDataType._VolumeControl:
                    break;
                // Any other type raises a plain Exception that names the type, so a new node type
                // must be added to one of the branches above.
                default:
                    throw new Exception(String.Format("Object {0} not implemented", ((Constants.EDataType)node.Type).ToString()));
            }
            return lBlockNumber;
        }

        /// <summary>
        /// Function to calculate value based on property type id.
        /// </summary>
        /// <param name="valueArray">objectValue in byte array</param>
        /// <param name="propertyTypeId">Property type id gotten from Roomr packet</param>
        /// <returns>value in string format</returns>
        internal static string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            // valueArray is read from offset 0 with BitConverter, which follows the machine's byte
            // order, and the result is turned into text with the current culture. The array must
            // hold at least as many bytes as the type needs (2, 4 or 8, and 4 for _Float); a
            // shorter or empty array makes the conversion throw, and extra bytes are ignored. A
            // type id not listed returns the empty string, which the BOX callers send as an empty
            // message with MSGL 0.
            string value = string.Empty;
            switch ((Constants.EDataType)propertyTypeId)
            {
                case Constants.EDataType._Bytes:
                    // _Bytes produces hyphen-separated hex pairs, e.g. {0x0A, 0xFF} becomes
                    // "0A-FF"; an empty array gives an empty string.
                    value = BitConverter.ToString(valueArray);
                    break;
                case Constants.EDataType._Char:
                    // _Char uses only the first byte and prints its decimal number, so a byte of
                    // 65 gives "65", not a letter.
                    value = valueArray[0].ToString();
                    break;
                case Constants.EDataType._Unsigned16:
                    value = BitConverter.ToUInt16(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Unsigned32:
                    value = BitConverter.ToUInt32(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Unsigned64:
                    value = BitConverter.ToUInt64(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Signed16:
                    value = BitConverter.ToInt16(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Signed32:
                    value = BitConverter.ToInt32(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Signed64:
                    value = BitConverter.ToInt64(valueArray, 0).ToString();
                    break;
                case Constants.EDataType._Float:
                    // The float goes through decimal, which Convert.ToDecimal rounds to seven
                    // significant digits, so 0.1f prints as "0.1". A NaN or infinite value makes
                    // Convert.ToDecimal throw OverflowException.
                    value = Convert.ToDecimal(BitConverter.ToSingle(valueArray, 0)).ToString();
                    break;
                case Constants.EDataType._Boolean:
                    // Any non-zero first byte reads as true, and the text is "True" or "False".
                    value = BitConverter.ToBoolean(valueArray, 0).ToString();
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Only _GreenRiver is known and gives 102; every other device type code gives 0. The
        /// result is a float even though it is always a whole number.
        /// </summary>
        internal static float GetDeviceTypeFromRoomR(ushort deviceType)
        {
            float ept = 0;
            switch ((Constants.EDataType)deviceType)
            {
                case Constants.EDataType._GreenRiver:
                    ept = 102;
                    break;
                default:
                    break;
            }
            return ept;
        }

        /// <summary>
        /// Function to get EndPointType from Roomr ChannelType
        /// </summary>
        /// <param name="channelType">Roomr ChannelType</param>
        /// <returns>EndPointType in EPA</returns>
        internal static decimal GetEPAEndPointTypeFromRoomr(uint channelType)
        {
            // Several Roomr types share one endpoint type: _GreenRiverInterface and _OutputGR both
            // give 7, and the two Dante types both give 12. Any other type, including filter, AGC
            // or other processing nodes, gives 0. The copy methods therefore step back from such
            // nodes to their channel node before calling this.
            decimal ept = 0;
            switch ((Constants.EDataType)channelType)
            {
                case Constants.EDataType._BasicMicrophone:
                    ept = Convert.ToDecimal(1); //IP3
                    break;
                // Because 7 stands for two Roomr types, GetRoomrChannelTypeFromEPA always maps 7
                // back to _OutputGR.
                case Constants.EDataType._GreenRiverInterface:
                case Constants.EDataType._OutputGR:
                    ept = Convert.ToDecimal(7); //VCA
                    break;
                case Constants.EDataType._DanteInput:
                case Constants.EDataType._DanteOutput:
                    ept = Convert.ToDecimal(12); //CH
                    break;
                default:
                    break;
            }
            return ept;
        }

        /// <summary>
        /// Function to get parameterNumber from the Roomr Object type and property id
        /// </summary>
        /// <param name="objectType">Roomr Object for where the parameter belongs to</param>
        /// <param name="propertyId">Roomr Property id for which the parameter is requested</param>
        /// <param name="isInput">flag if this is input or output channel for specific property id requiring differntiating input and output</param>
        /// <returns></returns>
        internal static decimal GetEPAParameterNumberFromRoomr(uint objectType, uint propertyId, bool isInput, uint parentObjectType)
        {
            // Only the parameter number is looked up here, with per-type rules for unlisted
            // properties. _GenericFilter and _AGC throw, while _Channel, _Limiter, _Compressor,
            // _Opt1Delay, _GraphicEqualizer and _EQBand return 0. Channel-like types fall through
            // by recursion: _BasicMicrophone tries its own two properties, then _Dirana, which
            // delegates to _Channel; _OutputGR delegates straight to _Channel. So _BasicMicrophone
            // with property 197 returns 2 after two recursive calls.
            decimal parameterNumber = 0;
            switch ((Constants.EDataType)objectType)
            {
                case Constants.EDataType._Channel:
                    switch (propertyId)
                    {
                        case 197:
                            parameterNumber = 2;
                            break;
                        case 2:
                            parameterNumber = 1;
                            break;
                    }
                    break;
                case Constants.EDataType._Dirana:
                    // _Dirana has no entries of its own and answers exactly as _Channel does.
                    parameterNumber = GetEPAParameterNumberFromRoomr((uint)Constants.EDataType._Channel, propertyId, isInput, parentObjectType);
                    break;
                case Constants.EDataType._BasicMicrophone:
                    switch (propertyId)
                    {
                        case 231:
                            parameterNumber = 5;
                            break;
                        case 65699:
                            parameterNumber = 3;
                            break;
                        // Properties other than 231 and 65699 go through _Dirana to _Channel: 2
                        // gives 1, 197 gives 2, and anything else, such as 95, gives 0.
                        default:
                            parameterNumber = GetEPAParameterNumberFromRoomr((uint)Constants.EDataType._Dirana, propertyId, isInput, parentObjectType);
                            break;
                    }
                    break;
                case Constants.EDataType._GenericFilter:
                    switch (propertyId)
                    {
                        // These two properties are accepted with parameter 0 instead of reaching
                        // the throwing default.
                        case 154:
                        case 65898:
                            break;
                        case 29:
                            parameterNumber = 2;
                            break;
                        case 30:
                        // Properties 30 and 190 share parameter 3, matching the forward
                        // block-and-parameter table.
                        case 190:
                            parameterNumber = 3;
                            break;
                        case 31:
                            parameterNumber = 4;
                            break;
                        case 32:
                            parameterNumber = 1;
                            break;
                        case 178:
                            parameterNumber = 5;
                            break;
                        // The message names both the property number and the object type, so an
                        // unsupported filter property fails loudly here.
                        default:
                            throw new Exception(String.Format("Property {0} not supported in conversion for object {1}", propertyId, ((Constants.EDataType)objectType).ToString()));
                    }
                    break;
                case Constants.EDataType._AGC:
                    switch (propertyId)
                    {
                        // Property 154 is the only _AGC property that is accepted without a
                        // parameter.
                        case 154:
                            break;
                        case 5:
                            parameterNumber = 5;
                            break;
                        case 6:
                            parameterNumber = 3;
                            break;
                        case 7:
                            parameterNumber = 4;
                            break;
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 65541:
                            parameterNumber = 2;
                            break;
                        default:
                            throw new Exception(String.Format("Property {0} not supported in conversion for object {1}", propertyId, ((Constants.EDataType)objectType).ToString()));
                    }
                    break;
                // Unlisted _Limiter properties return 0 rather than throwing, unlike
                // _GenericFilter and _AGC.
                case Constants.EDataType._Limiter:
                    switch (propertyId)
                    {
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 65893:
                            parameterNumber = 2;
                            break;
                        case 65626:
                            parameterNumber = 3;
                            break;
                    }
                    break;
                case Constants.EDataType._OutputGR:
                    switch (propertyId)
                    {
                        // Property 65937 returns 0 directly and never reaches the _Channel
                        // fallback.
                        case 65937:
                            break;
                        case 95:
                            parameterNumber = 3;
                            break;
                        case 65848:
                            parameterNumber = 4;
                            break;
                        // Output channel properties not listed here resolve through _Channel, so 2
                        // gives 1 and 197 gives 2.
                        default:
                            parameterNumber = GetEPAParameterNumberFromRoomr((uint)Constants.EDataType._Channel, propertyId, isInput, parentObjectType);
                            break;
                    }
                    break;
                case Constants.EDataType._Compressor:
                    switch (propertyId)
                    {
                        case 33:
                            parameterNumber = 6;
                            break;
                        case 34:
                            parameterNumber = 7;
                            break;
                        case 35:
                            parameterNumber = 9;
                            break;
                        case 178:
                            parameterNumber = 1;
                            break;
                        case 187:
                            parameterNumber = 2;
                            break;
                        case 65572:
                            parameterNumber = 3;
                            break;
                        case 65573:
                            parameterNumber = 4;
                            break;
                        case 65888:
                            parameterNumber = 5;
                            break;
                        case 65916:
                            parameterNumber = 8;
                            break;
                    }
                    break;
                case Constants.EDataType._Opt1Delay:
                    switch (propertyId)
                    {
                        case 178:
                            // A delay inside a compressor takes parameters 8 and 9 of the
                            // compressor's block instead of 1 and 2. parentObjectType is compared
                            // with _Compressor. The CSetValue EP overload passes the type of the
                            // node directly above the target for this.
                            parameterNumber = (parentObjectType == (uint)Constants.EDataType._Compressor) ? 8 : 1;
                            break;
                        case 65891:
                            parameterNumber = (parentObjectType == (uint)Constants.EDataType._Compressor) ? 9 : 2;
                            break;
                    }
                    break;
                case Constants.EDataType._GraphicEqualizer:
                    switch (propertyId)
                    {
                        // The equalizer uses parameter 1 for property 188 and a band uses
                        // parameter 2 for property 94. GetRoomrLocationIdFromEPA relies on this
                        // split when it picks the equalizer or a band by pn.
                        case 188:
                            parameterNumber = 1;
                            break;
                    }
                    break;
                case Constants.EDataType._EQBand:
                    switch (propertyId)
                    {
                        case 94:
                            parameterNumber = 2;
                            break;
                    }
                    break;
                // These types are accepted with parameter 0 so that commands on them do not throw.
                case Constants.EDataType._Gate:
                case Constants.EDataType._NoiseCancellation:
                case Constants.EDataType._VolumeControl:
                case Constants.EDataType._DanteInput:
                case Constants.EDataType._DanteOutput:
                    break;
                // Any other object type throws, naming the type in the message.
                default:
                    throw new Exception(String.Format("Object {0} not supported in conversion", ((Constants.EDataType)objectType).ToString()));
            }

            return parameterNumber;
        }

        /// <summary>
        /// Function to get the property id length in bytes from the property id gotten from user.
        /// </summary>
        /// <param name="propertyId">PropertyId from tree</param>
        /// <returns>Length of property type in bytes</returns>
        internal static byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            // A property id is sorted into a type code by membership in fixed case lists: the
            // groups yield 0, 1, 2, 3, 4, 5, 6, 7 or 10. No arithmetic links an id to its code. A
            // new property must be added to exactly one list, and the compiler rejects an id
            // listed twice. Any id in no list reaches the throwing default.
            byte tid = 0;
            switch (propertyId)
            {
                case 0:
                case 4:
                case 25:
                case 36:
                case 56:
                case 57:
                case 59:
                case 60:
                case 61:
                case 68:
                case 69:
                case 79:
                case 108:
                case 118:
                case 166:
                case 167:
                case 195:
                case 65564:
                case 65577:
                case 65578:
                case 65579:
                case 65580:
                case 65581:
                case 65582:
                case 65640:
                case 65641:
                case 65650:
                case 65651:
                case 65652:
                case 65657:
                case 65662:
                case 65667:
                case 65668:
                case 65669:
                case 65670:
                case 65671:
                case 65672:
                case 65676:
                case 65677:
                case 65678:
                case 65679:
                case 65692:
                case 65693:
                case 65724:
                case 65725:
                case 65765:
                case 65766:
                case 65767:
                case 65768:
                case 65769:
                case 65770:
                case 65793:
                case 65799:
                case 65802:
                case 65803:
                case 65804:
                case 65812:
                case 65813:
                case 65814:
                case 65840:
                case 65857:
                case 65869:
                case 65870:
                case 65871:
                case 65885:
                case 65886:
                case 65904:
                case 65905:
                    tid = 0;
                    break;
                case 1:
                case 8:
                case 9:
                case 12:
                case 13:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                case 26:
                case 32:
                case 33:
                case 39:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 50:
                case 51:
                case 55:
                case 58:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 70:
                case 71:
                case 72:
                case 75:
                case 76:
                case 77:
                case 80:
                case 83:
                case 84:
                case 85:
                case 86:
                case 87:
                case 88:
                case 89:
                case 90:
                case 91:
                case 92:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                case 101:
                case 103:
                case 104:
                case 106:
                case 107:
                case 109:
                case 110:
                case 111:
                case 115:
                case 116:
                case 117:
                case 122:
                case 123:
                case 124:
                case 125:
                case 126:
                case 127:
                case 128:
                case 129:
                case 130:
                case 132:
                case 133:
                case 134:
                case 135:
                case 139:
                case 140:
                case 141:
                case 149:
                case 150:
                case 153:
                case 159:
                case 168:
                case 170:
                case 171:
                case 172:
                case 173:
                case 177:
                case 178:
                case 180:
                case 181:
                case 182:
                case 183:
                case 185:
                case 187:
                case 188:
                case 197:
                case 231:
                case 234:
                case 65544:
                case 65545:
                case 65546:
                case 65551:
                case 65553:
                case 65565:
                case 65574:
                case 65583:
                case 65615:
                case 65616:
                case 65630:
                case 65642:
                case 65643:
                case 65644:
                case 65645:
                case 65648:
                case 65649:
                case 65654:
                case 65658:
                case 65659:
                case 65680:
                case 65681:
                case 65684:
                case 65690:
                case 65699:
                case 65714:
                case 65716:
                case 65718:
                case 65719:
                case 65720:
                case 65722:
                case 65723:
                case 65729:
                case 65789:
                case 65794:
                case 65816:
                case 65820:
                case 65842:
                case 65843:
                case 65848:
                case 65893:
                case 65916:
                case 65937:
                    tid = 1;
                    break;
                case 114:
                case 65744:
                case 65754:
                    tid = 2;
                    break;
                case 65682:
                    tid = 3;
                    break;
                case 2:
                case 5:
                case 6:
                case 10:
                case 11:
                case 14:
                case 29:
                case 30:
                case 31:
                case 49:
                case 81:
                case 94:
                case 155:
                case 156:
                case 165:
                case 198:
                case 199:
                case 65541:
                case 65547:
                case 65560:
                case 65567:
                case 65568:
                case 65569:
                case 65572:
                case 65573:
                case 65584:
                case 65585:
                case 65586:
                case 65613:
                case 65614:
                case 65617:
                case 65619:
                case 65621:
                case 65626:
                case 65736:
                case 65737:
                case 65738:
                case 65739:
                case 65747:
                case 65748:
                case 65749:
                case 65750:
                case 65817:
                case 65818:
                case 65891:
                    tid = 4;
                    break;
                case 65683:
                    tid = 5;
                    break;
                case 3:
                case 7:
                case 23:
                case 27:
                case 28:
                case 34:
                case 35:
                case 37:
                case 38:
                case 40:
                case 52:
                case 53:
                case 54:
                case 82:
                case 93:
                case 105:
                case 119:
                case 131:
                case 146:
                case 151:
                case 152:
                case 164:
                case 186:
                case 189:
                case 65646:
                case 65647:
                case 65653:
                case 65655:
                case 65664:
                case 65694:
                case 65695:
                case 65698:
                case 65702:
                case 65715:
                case 65717:
                case 65726:
                case 65727:
                case 65728:
                case 65745:
                case 65752:
                case 65755:
                case 65796:
                case 65811:
                case 65845:
                case 65847:
                case 65849:
                case 65853:
                case 65854:
                case 65856:
                case 65872:
                case 65888:
                    tid = 6;
                    break;
                case 78:
                case 102:
                case 112:
                case 120:
                case 138:
                case 142:
                case 143:
                case 144:
                case 145:
                case 154:
                case 158:
                case 160:
                case 65638:
                case 65663:
                case 65691:
                case 65696:
                case 65697:
                case 65703:
                case 65730:
                case 65731:
                case 65732:
                case 65733:
                case 65734:
                case 65735:
                case 65740:
                case 65741:
                case 65753:
                case 65759:
                case 65771:
                case 65772:
                case 65773:
                case 65775:
                case 65776:
                case 65777:
                case 65784:
                case 65786:
                case 65806:
                case 65815:
                case 65819:
                case 65846:
                case 65850:
                case 65855:
                    tid = 7;
                    break;
                case 184:
                case 65887:
                    tid = 10;
                    break;
                // The error message names the property through Constants.EProperties first and
                // Constants.EOverriddenProperties second. If neither enum defines the id, the name
                // stays empty and the message shows no number at all.
                default:
                    string name = string.Empty;
                    // Enum.IsDefined throws when the value's type differs from the enum's
                    // underlying type, so the (int) cast has to match it.
                    if (Enum.IsDefined(typeof(Constants.EProperties), (int)propertyId))
                    {
                        name = ((Constants.EProperties)(int)propertyId).ToString();
                    }
                    else if (Enum.IsDefined(typeof(Constants.EOverriddenProperties), (int)propertyId))
                    {
                        name = ((Constants.EOverriddenProperties)(int)propertyId).ToString();
                    }
                    throw new Exception(String.Format("GetPropertyTypeIdFromPropertyId: Property {0} not implemented.", name));
            }
            return tid;
        }

        /// <summary>
        /// Function to Get Roomr Channel type from EPA ept
        /// </summary>
        /// <param name="ept">EndPointType from EPA</param>
        /// <param name="isInput">indication if the endpoint is Input</param>
        /// <returns></returns>
        internal static Constants.EDataType GetRoomrChannelTypeFromEPA(decimal ept, bool isInput)
        {
            // Endpoint type 1 gives _BasicMicrophone, 7 _OutputGR, 12 one of the Dante types and 2
            // _GRDevice; any other number returns 0. Convert.ToUInt16 rounds a fractional ept to
            // the nearest whole number, with halves going to the even neighbour (7.4 gives 7, 6.5
            // gives 6). It throws OverflowException for a negative ept or one above 65535.
            Constants.EDataType channelType = 0;
            switch (Convert.ToUInt16(ept))
            {
                case 1:
                    channelType = Constants.EDataType._BasicMicrophone;  //IP3
                    break;
                case 7:
                    channelType = Constants.EDataType._OutputGR;  // VCA
                    break;
                // Endpoint type 12 covers both Dante directions, so only isInput can choose
                // between _DanteInput and _DanteOutput.
                case 12:
                    if (isInput)
                        channelType = Constants.EDataType._DanteInput;
                    else
                        channelType = Constants.EDataType._DanteOutput;
                    break;
                // GetEPAEndPointTypeFromRoomr never returns 2. Here, 2 is the way
                // GetRoomrLocationIdFromEPA reaches the device's own objects.
                case 2:
                    channelType = Constants.EDataType._GRDevice;
                    break;
            }
            return channelType;
        }

        /// <summary>
        /// Function to get Roomr locationid from EPA params
        /// </summary>
        /// <param name="bxn">boxnumber from EPA</param>
        /// <param name="ept">EndPointType from EPA</param>
        /// <param name="epn">EndpointNumber from EPA</param>
        /// <param name="bn">BlockNumber from EPA</param>
        /// <param name="boxType">GreenRiver or Genesis box type</param>
        /// <param name="isInput">indication if the command is applied to input or not</param>
        /// <param name="isFilter">indication if the command is applied to a filter node or not</param>
        /// <returns></returns>
        internal static CLocationID GetRoomrLocationIdFromEPA(decimal bxn, decimal ept, decimal epn, decimal bn, uint boxType, bool isInput, bool isFilter, decimal pn)
        {
            // A Roomr location is rebuilt from EPA coordinates by creating a fresh CGreenRiver
            // model and reading the LocationID of the addressed child object. The model is built
            // anew on every call. Only boxType _GreenRiver is handled; any other box type, and any
            // coordinate no branch matches, returns the default-constructed CLocationID. The
            // channel type comes from ept, and for outputs, microphones and the device
            // GetRoomrSubObjectFromBlockNumber turns bn into a sub-object and an index.
            var outLocation = new CLocationID();
            var index = 0;
            if (boxType == (uint)Constants.EDataType._GreenRiver)
            {
                CGreenRiver encl = new CGreenRiver();
                // The model is given six microphone and six output channels and 256 Dante channels
                // in each direction before any channel is looked up.
                encl.BasicMicrophoneCount = 6;
                encl.OutputGRCount = 6;
                encl.DanteInputCount = 256;
                encl.DanteOutputCount = 256;
                // Convert.ToUInt32 rounds a fractional bxn and throws OverflowException for a
                // negative one.
                encl.GRDevice.DeviceID = Convert.ToUInt32(bxn);

                var roomrType = GetRoomrChannelTypeFromEPA(ept, isInput);
                switch (roomrType)
                {
                    case Constants.EDataType._DanteInput:
                        // Dante endpoints have no sub-objects, so bn and pn are ignored and epn 1
                        // addresses channel 0. Convert.ToUInt16(epn - 1) throws OverflowException
                        // for epn 0, because -1 does not fit.
                        outLocation = encl.GetDanteInput((Convert.ToUInt16(epn - 1 /*Roomr Dante Input starts from 0*/))).LocationID;
                        break;
                    case Constants.EDataType._DanteOutput:
                        outLocation = encl.GetDanteOutput((Convert.ToUInt16(epn - 1 /*Roomr Dante Output starts from 0*/))).LocationID;
                        break;
                    case Constants.EDataType._OutputGR:
                        // For outputs, bn picks the sub-object. For example, ept 7, epn 3, bn 69
                        // gives _Compressor and so the compressor of output index 2. bn 5 gives
                        // _GenericFilter with index 2 and so Filter[2]. With isFilter true, bn is
                        // a 1-based filter number, and bn 3 also selects Filter[2].
                        roomrType = GetRoomrSubObjectFromBlockNumber(ept, bn, out index, isFilter);
                        switch (roomrType)
                        {
                            case Constants.EDataType._OutputGR:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).LocationID;
                                break;
                            case Constants.EDataType._GenericFilter:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).Filter[index].LocationID;
                                break;
                            case Constants.EDataType._Compressor:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).Compressor.LocationID;
                                break;
                            case Constants.EDataType._Opt1Delay:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).Delay.LocationID;
                                break;
                            case Constants.EDataType._GraphicEqualizer:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).GraphicEqualizer.LocationID;
                                break;
                            // The equalizer blocks 35..44 carry two levels. Parameter 1 belongs to
                            // the whole graphic equalizer; any other parameter, such as 2,
                            // addresses the band at index bn - 35.
                            case Constants.EDataType._EQBand:
                                if (pn == 1)
                                {
                                    outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).GraphicEqualizer.LocationID;
                                }
                                else
                                    outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).GraphicEqualizer.EQBand[index].LocationID;
                                break;
                            case Constants.EDataType._Limiter:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).Limiter.LocationID;
                                break;
                            // A block with no sub-object match falls back to the output channel
                            // itself. The microphone branch below does the same.
                            default:
                                outLocation = encl.GetOutputGR((Convert.ToUInt16(epn - 1 /*Roomr Outputs start from 1*/))).LocationID;
                                break;
                        }
                        break;
                    case Constants.EDataType._BasicMicrophone:
                        // For microphones, bn 4 gives the AGC, bn 7..10 give Filter[0..3] and bn 1
                        // or any unmatched block gives the microphone channel.
                        roomrType = GetRoomrSubObjectFromBlockNumber(ept, bn, out index, isFilter);
                        switch (roomrType)
                        {
                            case Constants.EDataType._AGC:
                                outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn - 1 /*Roomr Microphone starts from 1*/))).AGC.LocationID;
                                break;
                            case Constants.EDataType._GenericFilter:
                                outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn - 1 /*Roomr Microphone starts from 1*/))).Filter[index].LocationID;
                                break;
                            case Constants.EDataType._Gate:
                                outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn - 1 /*Roomr Microphone starts from 1*/))).Gate.LocationID;
                                break;
                            case Constants.EDataType._NoiseCancellation:
                                outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn - 1 /*Roomr Microphone starts from 1*/))).NoiseCancellation.LocationID;
                                break;
                            default:
                                outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn - 1 /*Roomr Microphone starts from 1*/))).LocationID;
                                break;
                        }
                        break;
                    // For the device, bn 1, 2, 3, 7, 8, 10, 13, 15 and 16 give the device itself.
                    // Blocks 5 and 6 give the serial port and Ethernet values. Blocks 4 and 9 map
                    // to _VtableMonitoring, which has no case here, so they return the empty
                    // location.
                    case Constants.EDataType._GRDevice:
                        roomrType = GetRoomrSubObjectFromBlockNumber(ept, bn, out index, isFilter);
                        switch (roomrType)
                        {
                            case Constants.EDataType._GRDevice:
                                outLocation = encl.GRDevice.LocationID;
                                break;
                            case Constants.EDataType._EthernetValues:
                                outLocation = encl.GRDevice.EthernetValuesObject.LocationID;
                                break;
                            case Constants.EDataType._SerialPort:
                                outLocation = encl.GRDevice.SerialPort.LocationID;
                                break;
                            case Constants.EDataType._DANTECardInfo:
                                // Block 11 gives DanteCardInfo[0] and block 12 gives
                                // DanteCardInfo[1].
                                outLocation = encl.GRDevice.DanteCardInfo[index].LocationID;
                                break;
                            case Constants.EDataType._RedundantDevInfo:
                                // Block 14 returns the Ethernet values object held by
                                // RedundantDevInfo, not RedundantDevInfo itself. This is the node
                                // the BOX copy methods turn back into block 14.
                                outLocation = encl.GRDevice.RedundantDevInfo.EthernetValues.LocationID;
                                break;
                        }
                        break;
                    // This branch is reached when ept is none of 1, 2, 7 or 12, and only filter
                    // addresses are resolved. isInput chooses a microphone or an output, and bn -
                    // 1 is the filter index: epn 0, bn 2 gives Filter[1] of channel 0. Without
                    // isFilter the location stays empty.
                    case 0:
                        if (isInput && isFilter)
                        {
                            outLocation = encl.GetBasicMicrophone((Convert.ToUInt16(epn /*Roomr Microphone starts from 0, Actual channel number start from 1*/))).Filter[Convert.ToUInt16(bn) - 1].LocationID;
                        }
                        else if (!isInput && isFilter)
                        {
                            outLocation = encl.GetOutputGR((Convert.ToUInt16(epn /*Roomr Microphone starts from 0, Actual channel number start from 1*/))).Filter[Convert.ToUInt16(bn) - 1].LocationID;
                        }
                        break;
                }
            }
            return outLocation;
        }

        /// <summary>
        /// An EPA block number is turned into a Roomr sub-object type plus an index into that
        /// object's collection. The index is used for filters, equalizer bands and Dante cards and
        /// stays 0 for single objects. It undoes GetBlockNumberForFilter, GetBlockNumberForGEQ and
        /// the block presets of GetEPABlockNumberParameterNumberFromRoomrPropertyId. An unmatched
        /// ept or bn returns 0, which each branch of GetRoomrLocationIdFromEPA handles in its own
        /// way.
        /// </summary>
        internal static Constants.EDataType GetRoomrSubObjectFromBlockNumber(decimal ept, decimal bn, out int index, bool isFilter)
        {
            Constants.EDataType roomrType = 0;
            index = 0;
            // With isFilter, bn is a 1-based filter number whatever ept is, matching FILTER
            // commands whose FN is filterIndex + 1: bn 3 gives index 2. The (int) cast drops any
            // fraction.
            if (isFilter)
            {
                roomrType = Constants.EDataType._GenericFilter;
                index = (int)bn - 1;
            }
            else
            {
                // ept goes through Convert.ToUInt16, which rounds, while bn below uses a (ushort)
                // cast, which truncates toward zero. So ept 6.6 becomes 7 but bn 3.9 becomes 3,
                // and both throw OverflowException when the result falls outside 0..65535.
                switch (Convert.ToUInt16(ept))
                {
                    // On a microphone, blocks 7..10 are filter slots bn - 7. That is the inverse
                    // of GetBlockNumberForFilter for endpoint type 1 with forFilterCmd false.
                    case 1:
                        switch ((ushort)bn)
                        {
                            case 4:
                                roomrType = Constants.EDataType._AGC;
                                break;
                            case 7:
                                roomrType = Constants.EDataType._GenericFilter;  // in case of filter, assign index to identify which filter index, connection to locationIDs will be made in software code
                                index = 0;
                                break;
                            case 8:
                                roomrType = Constants.EDataType._GenericFilter;
                                index = 1;
                                break;
                            case 9:
                                roomrType = Constants.EDataType._GenericFilter;
                                index = 2;
                                break;
                            case 10:
                                roomrType = Constants.EDataType._GenericFilter;
                                index = 3;
                                break;
                            case 1:
                                roomrType = Constants.EDataType._BasicMicrophone;
                                break;
                        }
                        break;
                    // On an output, blocks 3..6 are filter slots bn - 3 and blocks 35..44
                    // equalizer bands bn - 35. Blocks 67, 68 and 69 are the limiter, delay and
                    // compressor, and block 1 is the channel.
                    case 7:
                        switch ((ushort)bn)
                        {
                            case 69:
                                roomrType = Constants.EDataType._Compressor; //Compressor
                                break;
                            case 68:
                                roomrType = Constants.EDataType._Opt1Delay; // CD delay
                                break;
                            case 3:
                                roomrType = Constants.EDataType._GenericFilter; //Filter
                                index = 0;     // in case of filter, assign index to identify which filter index, connection to locationIDs will be made in software code
                                break;
                            case 4:
                                roomrType = Constants.EDataType._GenericFilter; //Filter
                                index = 1;
                                break;
                            case 5:
                                roomrType = Constants.EDataType._GenericFilter; //Filter
                                index = 2;
                                break;
                            case 6:
                                roomrType = Constants.EDataType._GenericFilter; //Filter
                                index = 3;
                                break;
                            // Block 35 and the nine that follow map to band indexes 0..9, the
                            // inverse of GetBlockNumberForGEQ.
                            case 35:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 0;
                                break;
                            case 36:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 1;
                                break;
                            case 37:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 2;
                                break;
                            case 38:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 3;
                                break;
                            case 39:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 4;
                                break;
                            case 40:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 5;
                                break;
                            case 41:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 6;
                                break;
                            case 42:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 7;
                                break;
                            case 43:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 8;
                                break;
                            case 44:
                                roomrType = Constants.EDataType._EQBand;//Graphic Equalizer
                                index = 9;
                                break;
                            case 1:
                                roomrType = Constants.EDataType._OutputGR;
                                break;
                            case 67:
                                roomrType = Constants.EDataType._Limiter; //Limiter
                                break;
                        }
                        break;
                    // Endpoint type 12 gives _DanteInput for every block, because no Dante output
                    // is identified here.
                    case 12:
                        roomrType = Constants.EDataType._DanteInput; //Dante In
                        break;
                    // The device's blocks split between the device itself, monitoring, the serial
                    // port, Ethernet, two Dante cards and the redundancy information.
                    case 2:
                        switch ((ushort)bn)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 7:
                            case 8:
                            case 10:
                            case 13:
                            case 15:
                            case 16:
                                roomrType = Constants.EDataType._GRDevice; // Green River
                                break;
                            case 4:
                            case 9:
                                roomrType = Constants.EDataType._VtableMonitoring; //VTI
                                break;
                            case 5:
                                roomrType = Constants.EDataType._SerialPort; // Serial Port
                                break;
                            case 6:
                                roomrType = Constants.EDataType._EthernetValues; // Ethernet
                                break;
                            // Blocks 11 and 12 set both the type and the card index that
                            // GetRoomrLocationIdFromEPA uses on DanteCardInfo.
                            case 11:
                                roomrType = Constants.EDataType._DANTECardInfo;
                                index = 0;
                                break;
                            case 12:
                                roomrType = Constants.EDataType._DANTECardInfo;
                                index = 1;
                                break;
                            case 14:
                                roomrType = Constants.EDataType._RedundantDevInfo; // Redundant Device Info
                                break;
                        }
                        break;
                }
            }
            return roomrType;
        }

        /// <summary>
        /// Function to get Roomr propertyId from EPA
        /// </summary>
        /// <param name="epn">EndpointNumber from EPA</param>
        /// <param name="bn">BlockNumber from EPA</param>
        /// <param name="pn">Parameternumber from EPA</param>
        /// <returns>PropertyId in Roomr</returns>
        internal static uint GetRoomrPropertyIdFromEPA(decimal epn, decimal bn, decimal pn)
        {
            // The property id is selected by nested switches on the (ushort) casts of epn, bn and
            // pn. Those casts truncate fractions and throw OverflowException outside 0..65535.
            // Many inner tables mirror the forward lookups: epn 7, bn 69, pn 3 gives 65572, which
            // the forward table maps to block 69, parameter 3 for a _Compressor. Every unmatched
            // combination throws NotImplementedException instead of returning 0, so 0 comes back
            // only where a table maps to property 0.
            uint propertyId = 0;
            switch ((ushort)epn)
            {
                // Both branches under case 12 throw, so this case never produces a property id.
                case 12: //Dante In
                    switch ((ushort)bn)
                    {
                        case 1:
                            throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                        default:
                            throw new NotImplementedException(String.Format("Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                    }
                case 1: //IP3
                    switch ((ushort)bn)
                    {
                        // Block 4 mirrors the _AGC rows of the forward tables: parameters 1..5
                        // give 178, 65541, 6, 7 and 5.
                        case 4:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 178; break;
                                case 2: propertyId = 65541; break;
                                case 3: propertyId = 6; break;
                                case 4: propertyId = 7; break;
                                case 5: propertyId = 5; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            // Parameter 6, the one the EP filter copy methods send, reads back as
                            // property 32, the same as parameter 1.
                            switch ((ushort)pn)
                            {
                                case 5: propertyId = 178; break;
                                case 3: propertyId = 30; break;
                                case 4: propertyId = 31; break;
                                case 2: propertyId = 29; break;
                                case 1: propertyId = 32; break;
                                case 6: propertyId = 32; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Parameter 4 has no microphone property and throws, matching the gap in
                        // the forward _BasicMicrophone table.
                        case 1:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 2; break;
                                case 2: propertyId = 197; break;
                                case 3: propertyId = 65699; break;
                                case 5: propertyId = 231; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        default:
                            throw new NotImplementedException(String.Format("BlockNumber {0} not implemented in EndPoint Number {1}.", bn, epn));
                    }
                    break;
                case 7: //VCA
                    switch ((ushort)bn)
                    {
                        // Block 69 reads back every _Compressor property of the forward table;
                        // parameters 1..9 each map to one property.
                        case 69:
                            switch ((ushort)pn)
                            {
                                case 5: propertyId = 65888; break;
                                case 1: propertyId = 178; break;
                                case 2: propertyId = 187; break;
                                case 3: propertyId = 65572; break;
                                case 6: propertyId = 33; break;
                                case 7: propertyId = 34; break;
                                case 4: propertyId = 65573; break;
                                case 8: propertyId = 65916; break;
                                case 9: propertyId = 35; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Block 68 is the standalone delay, with parameters 1 and 2 only.
                        case 68:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 178; break;
                                case 2: propertyId = 65891; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            switch ((ushort)pn)
                            {
                                case 5: propertyId = 178; break;
                                case 3: propertyId = 30; break;
                                case 4: propertyId = 31; break;
                                case 2: propertyId = 29; break;
                                case 1: propertyId = 32; break;
                                case 6: propertyId = 32; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:
                        case 42:
                        case 43:
                        case 44:
                            // All ten equalizer blocks share one table: parameter 1 gives 188 and
                            // parameter 2 gives 94, whichever band the block addresses.
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 188; break;
                                case 2: propertyId = 94; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // On an output channel, parameters 1 and 2 give the same properties (2 and
                        // 197) as on a microphone, while 3 and 4 are output-only.
                        case 1:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 2; break;
                                case 2: propertyId = 197; break;
                                case 3: propertyId = 95; break;
                                case 4: propertyId = 65848; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Block 67 holds the limiter's three parameters, in the same order as the
                        // _Limiter rows of the parameter table.
                        case 67:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 178; break;
                                case 2: propertyId = 65893; break;
                                case 3: propertyId = 65626; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        default:
                            throw new NotImplementedException(String.Format("Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                    }
                    break;
                case 2: //IP1
                    switch ((ushort)bn)
                    {
                        // Block 2 of the device starts with property 36 at parameter 1, the query
                        // position that the forward table uses for _EthernetValues property 36.
                        case 2:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 36; break;
                                case 2: propertyId = 65664; break;
                                case 3: propertyId = 108; break;
                                case 4: propertyId = 118; break;
                                case 5: propertyId = 65663; break;
                                case 6: propertyId = 0; break;
                                case 7: propertyId = 185; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Blocks 8, 15 and 16 map to _GRDevice in
                        // GetRoomrSubObjectFromBlockNumber, but they have no properties here and
                        // always throw.
                        case 8:
                            throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                        case 3:
                            switch ((ushort)pn)
                            {
                                case 4: propertyId = 114; break;
                                case 5: propertyId = 65801; break;
                                case 6: propertyId = 65802; break;
                                case 7: propertyId = 65803; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 10:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 65724; break;
                                case 2: propertyId = 65725; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Blocks 12 and 11 share identical tables, one per Dante card; parameters
                        // 5 and 6 both give 186.
                        case 12:
                            switch ((ushort)pn)
                            {
                                case 3: propertyId = 36; break;
                                case 1: propertyId = 118; break;
                                case 4: propertyId = 65869; break;
                                case 2: propertyId = 65870; break;
                                case 9: propertyId = 189; break;
                                case 5:
                                case 6:
                                    propertyId = 186; break;
                                case 7: propertyId = 0; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 11:
                            switch ((ushort)pn)
                            {
                                case 3: propertyId = 36; break;
                                case 1: propertyId = 118; break;
                                case 4: propertyId = 65869; break;
                                case 2: propertyId = 65870; break;
                                case 9: propertyId = 189; break;
                                case 5:
                                case 6:
                                    propertyId = 186; break;
                                case 7: propertyId = 0; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Block 6 includes property 36 at parameter 2, the position the forward
                        // table uses when 36 is set rather than queried.
                        case 6:
                            switch ((ushort)pn)
                            {
                                case 6: propertyId = 65579; break;
                                case 1: propertyId = 65842; break;
                                case 5: propertyId = 65578; break;
                                case 7: propertyId = 65577; break;
                                case 4: propertyId = 65580; break;
                                case 2: propertyId = 36; break;
                                case 3: propertyId = 65581; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 1:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 177; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 16:
                            throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                        // Block 4 gathers properties that the forward tables spread over several
                        // node types. Parameters 1..7 are hardware information, 65840 is at
                        // parameter 8 and 65871 at parameter 10.
                        case 4:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 65667; break;
                                case 2: propertyId = 65668; break;
                                case 3: propertyId = 65669; break;
                                case 4: propertyId = 65670; break;
                                case 5: propertyId = 65671; break;
                                case 7: propertyId = 65672; break;
                                case 8: propertyId = 65840; break;
                                case 9: propertyId = 0; break;
                                case 10: propertyId = 65871; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 7:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 168; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Block 14 repeats four of the Ethernet entries at the same parameter
                        // numbers as block 6.
                        case 14:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 65842; break;
                                case 4: propertyId = 65580; break;
                                case 2: propertyId = 36; break;
                                case 3: propertyId = 65581; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        case 15:
                            throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                        // Block 5 is the serial port; the parameter numbers are listed out of
                        // order but match the forward _SerialPort table one for one.
                        case 5:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 109; break;
                                case 6: propertyId = 183; break;
                                case 5: propertyId = 110; break;
                                case 2: propertyId = 180; break;
                                case 4: propertyId = 182; break;
                                case 3: propertyId = 181; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        // Block 9 maps parameters 1..3 to three consecutive property ids.
                        case 9:
                            switch ((ushort)pn)
                            {
                                case 1: propertyId = 65885; break;
                                case 2: propertyId = 65886; break;
                                case 3: propertyId = 65887; break;
                                default:
                                    throw new NotImplementedException(String.Format("Parameter Number {0} in Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                            }
                            break;
                        default:
                            throw new NotImplementedException(String.Format("Block Number {1} in EndPoint Number {2} is not implemented for software.", pn, bn, epn));
                    }
                    break;
                // Any other epn value throws before a block is examined.
                default:
                    throw new NotImplementedException(String.Format("EndPoint number {0} not implemented in the conversion.", epn));
            }
            return propertyId;
        }

        /// <summary>
        /// Text is parsed into the byte layout BitConverter produces for the given type, in the
        /// machine's byte order. It is the counterpart of GetValueFromValueArray for the numeric
        /// types. Parse failures raise FormatException or OverflowException from Convert. A null
        /// val throws before any check, and a type id not listed returns an empty array.
        /// </summary>
        internal static byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] valueArray = new byte[0];
            // "0x" is removed wherever it appears and the rest is then parsed as decimal, so
            // "0x10" becomes 10, not 16. The text "NA" becomes 0 before parsing.
            val = val.Replace("0x", "");
            if (val == "NA")
            {
                val = "0";
            }
            switch ((Constants.EDataType)propertyTypeId)
            {
                case Constants.EDataType._Bytes:
                    // _Bytes encodes the text as UTF-8 after trimming NUL characters from both
                    // ends. It does not read hex, so "0A-FF" becomes five text bytes, not two
                    // values.
                    valueArray = Encoding.UTF8.GetBytes(val.Trim('\0'));
                    break;
                case Constants.EDataType._Char:
                    // _Char parses a decimal number from 0 to 255 and stores it as a two-byte
                    // char, e.g. "65" gives {65, 0} on a little-endian machine.
                    valueArray = BitConverter.GetBytes((char)Convert.ToByte(val));
                    break;
                case Constants.EDataType._Unsigned16:
                    valueArray = BitConverter.GetBytes(Convert.ToUInt16(val));
                    break;
                case Constants.EDataType._Unsigned32:
                    valueArray = BitConverter.GetBytes(Convert.ToUInt32(val));
                    break;
                case Constants.EDataType._Unsigned64:
                    valueArray = BitConverter.GetBytes(Convert.ToUInt64(val));
                    break;
                case Constants.EDataType._Signed16:
                    valueArray = BitConverter.GetBytes(Convert.ToInt16(val));
                    break;
                case Constants.EDataType._Signed32:
                    valueArray = BitConverter.GetBytes(Convert.ToInt32(val));
                    break;
                case Constants.EDataType._Signed64:
                    valueArray = BitConverter.GetBytes(Convert.ToInt64(val));
                    break;
                case Constants.EDataType._Float:
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // expected in val follows the thread's culture.
                    valueArray = BitConverter.GetBytes(Convert.ToSingle(val));
                    break;
                case Constants.EDataType._Boolean:
                    // _Boolean expects a number, not "true" or "false": "0" gives {0}, and any
                    // other value from 1 to 255 gives {1}.
                    valueArray = BitConverter.GetBytes(Convert.ToBoolean(Convert.ToByte(val)));
                    break;

                default:
                    break;
            }
            return valueArray;
        }

        internal static string ConvertToString(float p, bool keepFloat = false)
        {
            // Without keepFloat, Convert.ToInt64 rounds the value with halves going to the even
            // neighbour. So 2.5 gives "2", 3.5 gives "4" and -1.5 gives "-2". NaN and values
            // outside the Int64 range throw OverflowException.
            if (keepFloat)
            {
                // The float is written in the current culture's format, so the decimal separator
                // can differ between machines.
                return Convert.ToString(p);
            }
            else
            {
                return Convert.ToString(Convert.ToInt64(p));
            }
        }

        internal static string GetIPAddressString(uint address)
        {
            return new IPAddress(address).ToString();
        }

        /// <summary>
        /// The members are numbered 0..8 in declaration order on a byte base, and only the
        /// Description text carries the gain figure. 41 and 50 are the two values that
        /// GetCoarseGainFromRoomR moves 42 and 49 to.
        /// </summary>
        internal enum ECoarseGain : byte
        {
            [DescriptionAttribute("0")]
            Gain_0,
            [DescriptionAttribute("7")]
            Gain_7,
            [DescriptionAttribute("14")]
            Gain_14,
            [DescriptionAttribute("21")]
            Gain_21,
            [DescriptionAttribute("28")]
            Gain_28,
            [DescriptionAttribute("35")]
            Gain_35,
            [DescriptionAttribute("41")]
            Gain_41,
            [DescriptionAttribute("50")]
            Gain_50,
            [DescriptionAttribute("56")]
            Gain_56
        }

        /// <summary>
        /// The numbers are the file-type codes the copy methods write into DNLOAD_FT, UPLOAD_FT and
        /// LOADSTAT_FT, e.g. FirmwareBundle gives 7 for a firmware download.
        /// </summary>
        public enum EUploadDownloadFileTypes
        {
            Application = 1,
            Config = 2,
            Syslog = 3,
            Live = 4,
            Kernel = 5,
            Software = 6,
            FirmwareBundle = 7,
            TFTP = 8,
            VBOX = 9,
            // GRHandler: its names for these file types (a push's CSV archive is a
            // configuration and its solution software), and the archive it clears (10)
            FILE_TYPE_VBOXTABLE = VBOX,
            FILE_TYPE_CSV = Config,
            FILE_TYPE_HOST_SWCON = Software,
            /// <summary>
            /// 10 is the only alias value not shared with another member. For the shared values 2,
            /// 6 and 9, Enum.ToString may return either name, so text from an enum value cannot
            /// tell an alias from its original.
            /// </summary>
            FILE_TYPE_ARCHIVE = 10,
        }

        /// <summary>
        /// Macro is 0 and Preset is 1, from declaration order.
        /// </summary>
        internal enum ECommandType
        {
            Macro,
            Preset,
        }

        /// <summary>
        /// The members are numbered 0..4 from slowest to fastest. GetBaudRateFromRoomR reads that
        /// index, not the rate, so 3 gives 57600.
        /// </summary>
        internal enum EBaudRate
        {
            [DescriptionAttribute("9600")]
            Baud_9600,

            [DescriptionAttribute("19200")]
            Baud_19200,

            [DescriptionAttribute("38400")]
            Baud_38400,

            [DescriptionAttribute("57600")]
            Baud_57600,

            [DescriptionAttribute("115200")]
            Baud_115200,
        }

        /// <summary>
        /// Values run from None = 0 to Notch = 11 in declaration order. Where a filter command has
        /// no type field of its own, the copy methods put this byte value first in the message, so
        /// a PEQ message starts with 6, a horn with 7 and a notch with 11.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None = 0,
            AllPass,
            LowPass,
            HighPass,
            LowShelving,
            HighShelving,
            PEQ,
            CDHorn,
            BesselCrossover,
            ButterworthCrossover,
            LinkwitzRileyCrossover,
            Notch,
        }

        internal static uint GetBaudRateFromRoomR(byte baudrate)
        {
            // The byte is an EBaudRate index, so 2 gives 38400. Any index above 4 returns 0
            // instead of throwing.
            switch ((EBaudRate)baudrate)
            {
                case EBaudRate.Baud_115200:
                    return 115200;
                case EBaudRate.Baud_19200:
                    return 19200;
                case EBaudRate.Baud_38400:
                    return 38400;
                case EBaudRate.Baud_57600:
                    return 57600;
                case EBaudRate.Baud_9600:
                    return 9600;
                default:
                    return 0;
            }
        }

        internal static byte GetCoarseGainFromRoomR(byte gain)
        {
            // Two raw values move to neighbouring steps named in ECoarseGain: 42 becomes 41 and 49
            // becomes 50. Every other byte passes through unchanged, including ones that are not
            // steps. The CSetValue EP overload applies this to the first value byte of property
            // 231.
            if (gain == 42) return 41;
            else if (gain == 49) return 50;
            else return gain;
        }

        internal static ushort ConvertPhysicalComponentTypeToEObject(ushort componentType)
        {
            // 0xFFFF is the "no mapping" result for any unlisted component type. The mapping is
            // many-to-one: acoustech_amp and galexis_interface both give _BasicMicrophone, so
            // ConvertEObjectToPhysicalType cannot restore galexis_interface.
            ushort eObject = 0xFFFF;
            switch ((PhysicalComponentType)componentType)
            {
                case PhysicalComponentType.acoustech_amp:
                    eObject = (ushort)Constants.EDataType._BasicMicrophone;
                    break;
                case PhysicalComponentType.acoustech_d_up:
                    eObject = (ushort)Constants.EDataType._AcousTechDUp;
                    break;
                case PhysicalComponentType.dante_input:
                    eObject = (ushort)Constants.EDataType._DanteInput;
                    break;
                case PhysicalComponentType.dante_output:
                    eObject = (ushort)Constants.EDataType._DanteOutput;
                    break;
                case PhysicalComponentType.dirana:
                    eObject = (ushort)Constants.EDataType._Dirana;
                    break;
                case PhysicalComponentType.galexis_interface:
                    eObject = (ushort)Constants.EDataType._BasicMicrophone;
                    break;
                case PhysicalComponentType.green_river_interface:
                    eObject = (ushort)Constants.EDataType._GreenRiverInterface;
                    break;
                case PhysicalComponentType.subcore_speaker:
                    eObject = (ushort)Constants.EDataType._OutputGR;
                    break;
                default:
                    break;
            }
            return eObject;
        }

        internal static Constants.EDataType ConvertRoutableTypeToEObject(uint routeType)
        {
            // Unmapped routable types return the enum cast of 0xFFFF, not 0. GetPhysicalIds stores
            // this result in the crosspoint's routable type fields. GetEPAEndPointTypeFromRoomr
            // later turns it into endpoint type 0, as it does for any type it does not list.
            Constants.EDataType eObject = (Constants.EDataType)0xFFFF;
            switch ((RoutableType)routeType)
            {
                case RoutableType.acoustech_amp_input_OBSOLETE:
                    eObject = Constants.EDataType._BasicMicrophone;
                    break;

                case RoutableType.acoustech_d_up_at_output_OBSOLETE:
                    eObject = Constants.EDataType._AcousTechDUp;
                    break;

                case RoutableType.dante_input:
                    eObject = Constants.EDataType._DanteInput;
                    break;

                case RoutableType.dante_output:
                    eObject = Constants.EDataType._DanteOutput;
                    break;

                // CrossPointModuleInput gives _CrossPointModule, the one type for which
                // GetPhysicalIds skips the physical lookup. CrossPointModuleOutput gives a
                // separate type, _CrossPointModuleOutput, which is not skipped.
                case RoutableType.CrossPointModuleInput:
                    eObject = Constants.EDataType._CrossPointModule;
                    break;

                case RoutableType.dirana_input:
                    eObject = Constants.EDataType._Dirana;
                    break;

                case RoutableType.galexis_input:
                    eObject = Constants.EDataType._BasicMicrophone;
                    break;

                case RoutableType.greenriver_input:
                    eObject = Constants.EDataType._GreenRiverInterface;
                    break;

                case RoutableType.subcore_speaker_input_OBSOLETE:
                    eObject = Constants.EDataType._OutputGR;
                    break;

                case RoutableType.CrossPointModuleOutput:
                    eObject = Constants.EDataType._CrossPointModuleOutput;
                    break;

                case RoutableType.grio_generic_input:
                    eObject = Constants.EDataType._GPIO;
                    break;

                case RoutableType.grio_generic_output:
                    eObject = Constants.EDataType._GPIOGRDevice;
                    break;

                case RoutableType.galexis_output:
                    eObject = Constants.EDataType._AudioConsoleOutput;
                    break;

                case RoutableType.generic_OBSOLETE:
                    eObject = Constants.EDataType._GenericDevice;
                    break;

                case RoutableType.generic_grio_IO:
                    eObject = Constants.EDataType._GenericGPIO;
                    break;

                case RoutableType.grio_generic_IO:
                    eObject = Constants.EDataType._GPIOGeneric;
                    break;

                case RoutableType.dirana_output:
                    eObject = Constants.EDataType._DiranaOutput;
                    break;

                case RoutableType.greenriver_output:
                    eObject = Constants.EDataType._GreenRiverOutput;
                    break;

                default:
                    break;
            }
            return eObject;
        }

        internal static ushort ConvertRoutableTypeToPhysicalComponentType(uint routeType)
        {
            // A PhysicalComponentType is returned as ushort, with 0xFFFF when unmapped.
            // GetRoomrLogicalChannelFromEPA compares it with each component's type, so an unmapped
            // routable type finds nothing unless a component is stored with that value.
            ushort eObject = 0xFFFF;
            switch ((RoutableType)routeType)
            {
                case RoutableType.acoustech_amp_input_OBSOLETE:
                    eObject = (ushort)PhysicalComponentType.acoustech_amp;
                    break;

                case RoutableType.acoustech_d_up_at_output_OBSOLETE:
                    eObject = (ushort)PhysicalComponentType.acoustech_d_up;
                    break;

                case RoutableType.dante_input:
                    eObject = (ushort)PhysicalComponentType.dante_input;
                    break;

                case RoutableType.dante_output:
                    eObject = (ushort)PhysicalComponentType.dante_output;
                    break;

                case RoutableType.dirana_input:
                    eObject = (ushort)PhysicalComponentType.dirana;
                    break;

                case RoutableType.galexis_input:
                    eObject = (ushort)PhysicalComponentType.galexis_interface;
                    break;

                case RoutableType.generic_OBSOLETE:
                    eObject = (ushort)PhysicalComponentType.generic;
                    break;

                case RoutableType.greenriver_input:
                    eObject = (ushort)PhysicalComponentType.green_river_interface;
                    break;

                case RoutableType.subcore_speaker_input_OBSOLETE:
                    eObject = (ushort)PhysicalComponentType.subcore_speaker;
                    break;

                case RoutableType.galexis_output:
                    eObject = (ushort)PhysicalComponentType.galexis_output_interface;
                    break;

                // Both grio directions collapse to generic_grio, and on the next lines both
                // generic I/O spellings collapse to generic_grio_io.
                case RoutableType.grio_generic_input:
                case RoutableType.grio_generic_output:
                    eObject = (ushort)PhysicalComponentType.generic_grio;
                    break;

                case RoutableType.generic_grio_IO:
                case RoutableType.grio_generic_IO:
                    eObject = (ushort)PhysicalComponentType.generic_grio_io;
                    break;

                default:
                    break;
            }
            return eObject;
        }

        internal static Constants.EDataType ConvertLogicalComponentTypeToEObject(ushort componentType)
        {
            // Unmapped types return 0, not 0xFFFF as the routable and physical converters do, so a
            // caller must test for 0 to detect a miss. _AUDIO_CONSOLE and _ACOUSTECH_AMP both give
            // _BasicMicrophone.
            Constants.EDataType eObject = 0;
            switch ((LogicalComponentType)componentType)
            {
                case LogicalComponentType._AUDIO_CONSOLE:
                case LogicalComponentType._ACOUSTECH_AMP:
                    eObject = Constants.EDataType._BasicMicrophone;
                    break;
                case LogicalComponentType._ACOUSTECH_D_UP:
                    eObject = Constants.EDataType._AcousTechDUp;
                    break;
                case LogicalComponentType._DIRANA:
                    eObject = Constants.EDataType._Dirana;
                    break;
                case LogicalComponentType._DEVICE:
                    eObject = Constants.EDataType._GreenRiverInterface;
                    break;
                case LogicalComponentType._GPIO:
                    eObject = Constants.EDataType._GPIO;
                    break;
                case LogicalComponentType._GPIO_OUTPUT:
                    eObject = Constants.EDataType._GPIOGRDevice;
                    break;
                case LogicalComponentType._DANTE_INPUT:
                    eObject = Constants.EDataType._DanteInput;
                    break;
                case LogicalComponentType._DANTE_OUTPUT:
                    eObject = Constants.EDataType._DanteOutput;
                    break;
                case LogicalComponentType._CORE_SPEAKER:
                    eObject = Constants.EDataType._OutputGR;
                    break;
                default:
                    break;
            }
            return eObject;
        }

        internal static uint ConvertRoutableTypeToLogicalComponentType(uint componentType)
        {
            // Unmapped routable types return 0. Among these are galexis_output, dirana_output,
            // greenriver_output, generic_grio_IO and both crosspoint module types.
            uint eObject = 0;
            switch ((RoutableType)componentType)
            {
                case RoutableType.acoustech_amp_input_OBSOLETE:
                    eObject = (uint)LogicalComponentType._ACOUSTECH_AMP;
                    break;

                case RoutableType.acoustech_d_up_at_output_OBSOLETE:
                    eObject = (uint)LogicalComponentType._ACOUSTECH_D_UP;
                    break;

                case RoutableType.dante_input:
                    eObject = (uint)LogicalComponentType._DANTE_INPUT;
                    break;

                case RoutableType.dante_output:
                    eObject = (uint)LogicalComponentType._DANTE_OUTPUT;
                    break;

                case RoutableType.dirana_input:
                    eObject = (uint)LogicalComponentType._DIRANA;
                    break;

                case RoutableType.galexis_input:
                    eObject = (uint)LogicalComponentType._AUDIO_CONSOLE;
                    break;

                // RoutableType.all is the only wildcard among these converters and maps to
                // _ALL_COMPONENTS.
                case RoutableType.all:
                    eObject = (uint)LogicalComponentType._ALL_COMPONENTS;
                    break;

                case RoutableType.greenriver_input:
                    eObject = (uint)LogicalComponentType._DEVICE;
                    break;

                case RoutableType.subcore_speaker_input_OBSOLETE:
                    eObject = (uint)LogicalComponentType._CORE_SPEAKER;
                    break;

                case RoutableType.grio_generic_input:
                    eObject = (uint)LogicalComponentType._GPIO;
                    break;

                case RoutableType.grio_generic_output:
                    eObject = (uint)LogicalComponentType._GPIO_OUTPUT;
                    break;

                default:
                    break;
            }
            return eObject;
        }

        internal static decimal AdjustMSGL(decimal length)
        {
            // The message length is one more than the text length when there is text and 0 for an
            // empty message: "abc" gives 4, "" gives 0. Callers pass the final message, so the
            // count includes any group-name prefix.
            decimal MSGL = length;
            if (MSGL > 0) MSGL += 1;
            return MSGL;
        }

        internal static void CopyRoomRToEPA(CCrosspoint robj, ref EpptProtocol_V3.CMTX eobj)
        {
            // The crosspoint's routable type fields must already hold Constants.EDataType values,
            // as GetPhysicalIds leaves them, because GetEPAEndPointTypeFromRoomr reads them as
            // data types. The channel IDs are taken as they are, so they must already be physical
            // channel numbers.
            eobj.MTX_EPTI = GetEPAEndPointTypeFromRoomr(robj.InputRoutableType);
            eobj.MTX_EPNI = robj.InputChannelID;
            eobj.MTX_EPTO = GetEPAEndPointTypeFromRoomr(robj.OutputRoutableType);
            eobj.MTX_EPNO = robj.OutputChannelID;
            // Only _1to1 crosspoints give a non-zero type, 1. The M-to-M and M-to-N types give 0,
            // and any other type throws.
            eobj.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.CrosspointType);
            eobj.MTX_CPAV = Convert.ToDecimal(robj.Attenuation);
            // The matrix message starts empty with MSGL 0. The CMatrixCmd overload may replace it
            // with group names and then computes the length again.
            eobj.MTX_MSG = "";
            eobj.MTX_MSGL = AdjustMSGL(eobj.MTX_MSG.Length);
        }

        internal static void GetPhysicalIds(CPhysicalRoom room, ref CCrosspoint cp, int danteChannelCount)
        {
            // The crosspoint is rewritten in place: both routable types become Constants.EDataType
            // values and both channel IDs become physical channel numbers, found through the
            // room's logical and physical components. A side whose type is _CrossPointModule, or
            // whose logical ID matches nothing, ends with channel 0.
            Constants.EDataType inputChan = ConvertRoutableTypeToEObject(cp.InputRoutableType);
            Constants.EDataType outputChan = ConvertRoutableTypeToEObject(cp.OutputRoutableType);
            uint inputId = 0;
            uint outputId = 0;
            bool found = false;
            // A crosspoint module has no physical component, so its side keeps inputId or outputId
            // at 0.
            if (inputChan != Constants.EDataType._CrossPointModule)
                GetPhysicalIdFromLogicalId(room, cp.InputChannelID, ref inputId, inputChan, ref found, danteChannelCount);
            // found has to be reset here. GetPhysicalIdFromLogicalId only ever sets it, and its
            // outer loop stops once it is true, so a leftover true from the input search would end
            // the output search after the first logical component.
            found = false;
            if (outputChan != Constants.EDataType._CrossPointModule)
                GetPhysicalIdFromLogicalId(room, cp.OutputChannelID, ref outputId, outputChan, ref found, danteChannelCount);
            cp.InputChannelID = inputId;
            cp.InputRoutableType = (ushort)inputChan;
            cp.OutputChannelID = outputId;
            cp.OutputRoutableType = (ushort)outputChan;
        }

        internal static decimal GetBlockNumberForFilter(decimal ept, decimal filterIndex, bool forFilterCmd)
        {
            // The block number is worked out for filter slot filterIndex 0..3 on a channel of
            // endpoint type ept. With forFilterCmd the result is filterIndex + 1 for ept 1 or 7;
            // without it, it is the slot's block in the channel, 7..10 on ept 1 and 3..6 on ept 7.
            // For example, ept 7 with index 2 gives 3 with forFilterCmd and 5 without. Any other
            // ept returns 0, and an index outside 0..3 throws NotImplementedException after the
            // (int) cast drops any fraction.
            decimal blockNumber = 0.0m;
            switch ((int)filterIndex)
            {
                case 0:
                    if (ept == 1)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 7);
                    if (ept == 7)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 3);
                    break;
                case 1:
                    if (ept == 1)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 8);
                    if (ept == 7)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 4);
                    break;
                case 2:
                    if (ept == 1)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 9);
                    if (ept == 7)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 5);
                    break;
                case 3:
                    if (ept == 1)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 10);
                    if (ept == 7)
                        blockNumber = (forFilterCmd ? (filterIndex + 1) : 6);
                    break;
                default:
                    throw new NotImplementedException(String.Format("filter number {0} not implemented in GetBlockNumberForFilter", filterIndex));
            }
            return blockNumber;
        }

        internal static void GetPhysicalIdFromLogicalId(CPhysicalRoom room, uint logicalId, ref uint physicalId, Constants.EDataType iTypeId, ref bool found, int danteChannelCount)
        {
            // room.LogicalComponents is searched for logicalId, its PhysicalComponentID is
            // followed into room.PhysicalComponents, and the 1-based physical channel number is
            // written to physicalId with found set. Non-Dante types give DeviceConnectorIndex + 1.
            // When nothing matches, physicalId and found keep their values from entry.
            foreach (RmrProtocol_V10.CLogicalComponent lc in room.LogicalComponents)
            {
                if (lc.ID == logicalId)
                {
                    foreach (RmrProtocol_V10.CPhysicalComponent pc in room.PhysicalComponents)
                    {
                        if (pc.ID == lc.PhysicalComponentID)
                        {
                            // The Dante numbering is chosen by iTypeId, the crosspoint side's data
                            // type, not by the physical component's own type.
                            if ((iTypeId == Constants.EDataType._DanteInput) || (iTypeId == Constants.EDataType._DanteOutput))
                            {
                                if (pc.CardID == 0)
                                {
                                    // Dante channels count 64 per connector from 1: DanteIndex 5
                                    // on connector 2 gives 5 + 1 + 64 = 70, and DanteIndex 0 on
                                    // connector 1 gives 1.
                                    physicalId = (pc.DanteIndex + 1 + (64 * (pc.DanteConnectorNumber - 1)));
                                }
                                else
                                {
                                    physicalId = (pc.DanteIndex + 1 + (64 * (pc.DanteConnectorNumber - 1)));
                                    // Channels on a card other than 0 are shifted past the card-0
                                    // range. With a count of 64, DanteIndex 5 on connector 2 gives
                                    // 70 + 64 = 134.
                                    physicalId += (uint)danteChannelCount;
                                }
                            }
                            else
                            {
                                physicalId = (pc.DeviceConnectorIndex + 1);
                            }
                            found = true;
                            break;
                        }
                    }
                }
                // The inner break leaves only the physical-component loop, and this test then ends
                // the logical-component loop too. So the first logical component that has a
                // matching physical component wins.
                if (found)
                    break;
            }
        }

        internal static void CopyRoomRCmdToEPACmd(CAudioPresenceCmd robj, ref EpptProtocol_V3.CMETERPRESENTCmd eobj)
        {
            //METERPRESENT
            eobj.METERPRESENT.METERPRESENT_MSG = string.Empty;
            // The message is empty, so MSGL is 0.
            eobj.METERPRESENT.METERPRESENT_MSGL = AdjustMSGL(eobj.METERPRESENT.METERPRESENT_MSG.Length);
            eobj.METERPRESENT.METERPRESENT_RN = 1;
            // TOV is 75 when Enable is exactly 1 and 0 for any other value, including 2.
            eobj.METERPRESENT.METERPRESENT_TOV = (robj.Enable == 1) ? 75 : 0;
        }

        internal static void CopyRoomRCmdToEPACmd(CClearFilter robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // When the last node is a _GenericFilter or _AGC, the node before it is the channel
            // that gives EPT and EPN; for any other last node, that node serves as both. EPN is
            // ObjectID + 1, so channel 0 becomes endpoint 1. For example, [..., _OutputGR 2,
            // _GenericFilter 3] gives EPT 7, EPN 3 and FN 4.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            // EPT has to be assigned before this call, because GetBlockNumberForFilter returns 0
            // for endpoint types other than 1 and 7.
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            eobj.FILTER.FILTER_MSG = String.Format("0 0 0 0");
            // With a group name, the message becomes the name, a space and the filter fields. EPT
            // and EPN are zeroed, while FN keeps the value computed from the channel.
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            // MSGL is taken from the final text: "0 0 0 0" gives 8, and with group "G" the text "G
            // 0 0 0 0" gives 10.
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CClearMatrix robj, ref EpptProtocol_V3.CCLRMATRIXCmd eobj)
        {
            // The command carries no data: the empty message gives MSGL 0, and robj is not read.
            eobj.CLRMATRIX.CLRMATRIX_MSG = "";
            eobj.CLRMATRIX.CLRMATRIX_MSGL = AdjustMSGL(eobj.CLRMATRIX.CLRMATRIX_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CConnect robj, ref EpptProtocol_V3.CAUTHENTICATIONCmd eobj)
        {
            // The message is the user name and password joined by one space; "u1" and "p2" give
            // "u1 p2" with MSGL 6.
            eobj.AUTHENTICATION.AUTHENTICATION_MSG = robj.Connection.UsrName + " " + robj.Connection.Password;
            eobj.AUTHENTICATION.AUTHENTICATION_MSGL = AdjustMSGL(eobj.AUTHENTICATION.AUTHENTICATION_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CCrossoverFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // The EP form uses the filter's in-channel block (forFilterCmd false) and fixes PN at
            // 6, which GetRoomrPropertyIdFromEPA reads back as property 32. An output filter in
            // slot 1 on channel 0 gives EPT 7, EPN 1, BN 4.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            // GetBlockNumberForFilter takes EP_EPT, so EP_EPT must be filled in before this line.
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // The crossover message lists type, frequency, slope, sub-type and enable in that
            // order. Numeric fields are formatted with the current culture.
            eobj.EP.EP_MSG = String.Format("{0} {1} {2} {3} {4}", robj.Type, robj.Frequency, robj.Slope, robj.FilterSubType, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CCrossoverFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // In the FILTER form, FN is the 1-based filter number. The message has the same five
            // fields as the EP form, so unlike the pass, horn and notch FILTER messages it needs
            // no zero padding.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} {2} {3} {4}", robj.Type, robj.Frequency, robj.Slope, robj.FilterSubType, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CDanteGlobalPortCmd robj, ref EpptProtocol_V3.CGPCmd eobj)
        {
            // GP_EN takes the command's ID and the message passes through unchanged; a null
            // Message throws NullReferenceException when MSGL is computed.
            eobj.GP.GP_EN = robj.ID;
            eobj.GP.GP_MSG = robj.Message;
            eobj.GP.GP_MSGL = AdjustMSGL(eobj.GP.GP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CDeleteFiles robj, ref EpptProtocol_V3.CDELFILECmd eobj)
        {
            // The command type is sent as the file type code without any table, through
            // GetFileTypeFromCommandType, so type 3 gives FT 3.
            eobj.DELFILE.DELFILE_BXN = robj.ID;
            eobj.DELFILE.DELFILE_FT = GetFileTypeFromCommandType((byte)robj.CommandType);
            eobj.DELFILE.DELFILE_MSG = robj.FileName;
            eobj.DELFILE.DELFILE_MSGL = AdjustMSGL(eobj.DELFILE.DELFILE_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CDiscovery robj, ref EpptProtocol_V3.CDISCOVERYCmd eobj)
        {
            // PA and ST are copied directly. VDID is set only when VirtualDID holds text, and
            // otherwise keeps whatever eobj already held.
            eobj.DISCOVERY.DISCOVERY_PA = robj.VTable.AuthenticationPort;
            eobj.DISCOVERY.DISCOVERY_ST = robj.StatusMessage;
            // VirtualDID is parsed as hexadecimal, so "1A" gives 26. Text that is not hex throws
            // FormatException, and a value above UInt64's range throws OverflowException.
            if (robj.VirtualDID.Length > 0)
                eobj.DISCOVERY.DISCOVERY_VDID = Convert.ToDecimal(Convert.ToUInt64(robj.VirtualDID, 16)); 
            eobj.DISCOVERY.DISCOVERY_MSG = "";
            eobj.DISCOVERY.DISCOVERY_MSGL = AdjustMSGL(eobj.DISCOVERY.DISCOVERY_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CFirmwareUpdate robj, ref EpptProtocol_V3.CDNLOADCmd eobj)
        {
            // The box number comes from the did argument, not from robj. The file type is always
            // FirmwareBundle (7), and the message is the firmware name.
            eobj.DNLOAD.DNLOAD_BXN = did;
            eobj.DNLOAD.DNLOAD_FT = (int)EUploadDownloadFileTypes.FirmwareBundle;
            eobj.DNLOAD.DNLOAD_MSG = robj.Name;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustMSGL(eobj.DNLOAD.DNLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CFirmwareUpgradeStatus robj, ref EpptProtocol_V3.CLOADSTATCmd eobj)
        {
            // Status queries use file type Application (1) with an empty message, so MSGL is 0 and
            // nothing is read from robj.
            eobj.LOADSTAT.LOADSTAT_BXN = did;
            eobj.LOADSTAT.LOADSTAT_FT = (int)EUploadDownloadFileTypes.Application;
            eobj.LOADSTAT.LOADSTAT_MSG = "";
            eobj.LOADSTAT.LOADSTAT_MSGL = AdjustMSGL(eobj.LOADSTAT.LOADSTAT_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CGetLiveValues robj, ref EpptProtocol_V3.CUPLOADCmd eobj)
        {
            // The live-values upload takes its box number from robj.ID and uses file type Live
            // (4), with the name as the message.
            eobj.UPLOAD.UPLOAD_BXN = robj.ID;
            eobj.UPLOAD.UPLOAD_FT = (int)EUploadDownloadFileTypes.Live;
            eobj.UPLOAD.UPLOAD_MSG = robj.Name;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustMSGL(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CGetLog robj, ref EpptProtocol_V3.CUPLOADCmd eobj)
        {
            // The log upload takes its box number from did and uses file type Syslog (3).
            eobj.UPLOAD.UPLOAD_BXN = did;
            eobj.UPLOAD.UPLOAD_FT = (int)EUploadDownloadFileTypes.Syslog;
            eobj.UPLOAD.UPLOAD_MSG = robj.Name;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustMSGL(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CGetSystemFileCmd robj, ref EpptProtocol_V3.CUPLOADCmd eobj)
        {
            // The software upload uses file type Software (6) and sends BinaryFilename, matching
            // the CSetSystemFileCmd download below.
            eobj.UPLOAD.UPLOAD_BXN = did;
            eobj.UPLOAD.UPLOAD_FT = (int)EUploadDownloadFileTypes.Software;
            eobj.UPLOAD.UPLOAD_MSG = robj.BinaryFilename;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustMSGL(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CGetValue robj, ref EpptProtocol_V3.CBOXCmd eobj)
        {
            #region paranoyacompliant
            // BXN is the ObjectID of the first location node. Block and parameter come from
            // GetEPABlockNumberParameterNumberFromRoomrPropertyId with query true, and the message
            // is the value bytes turned into text by type.
            eobj.BOX.BOX_BXN = robj.LocationID.IDNode[0].ObjectID;
            decimal paramNumber;
            CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            var index = robj.LocationID.Count - 2;
            // index > 0 requires at least three nodes, so the first node is never taken as the
            // parent. An _EthernetValues node under _RedundantDevInfo is replaced by that parent,
            // so its properties resolve to block 14.
            if (objectNode.Type == (uint)Constants.EDataType._EthernetValues && index > 0 &&
                robj.LocationID.IDNode[index].Type == (uint)Constants.EDataType._RedundantDevInfo)
            {
                objectNode = robj.LocationID.IDNode[index];
            }
            // input depends on the object node's own type and reaches only the _GenericFilter
            // branch of the block lookup.
            bool input = (objectNode.Type == (uint)Constants.EDataType._BasicMicrophone);
            // For example, [box, _GRDevice, _EthernetValues] with property 36 gives BN 2, PN 1.
            // With _RedundantDevInfo in place of _GRDevice it gives BN 14, PN 2.
            eobj.BOX.BOX_BN = GetEPABlockNumberParameterNumberFromRoomrPropertyId(objectNode, robj.PropertyID, out paramNumber, true, input);
            eobj.BOX.BOX_PN = paramNumber;
            eobj.BOX.BOX_MSG = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.BOX.BOX_MSGL = AdjustMSGL(eobj.BOX.BOX_MSG.Length);
            #endregion
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CGpioOutputPinUpdate robj, ref EpptProtocol_V3.CGPIOCmd eobj)
        {
            // Connector, pin number and pin state are copied straight across, the box number comes
            // from did and the message is empty.
            eobj.GPIO.GPIO_BXN = did;
            eobj.GPIO.GPIO_OPC = robj.OutputConnector;
            eobj.GPIO.GPIO_OPN = robj.OutputPinNumber;
            eobj.GPIO.GPIO_OPS = robj.OutputPinState;
            eobj.GPIO.GPIO_MSG = ""; 
            eobj.GPIO.GPIO_MSGL = AdjustMSGL(eobj.GPIO.GPIO_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CHeartBeat robj, ref EpptProtocol_V3.CHEARTBEATCmd eobj)
        {
            // The heartbeat carries robj's ID as the box number and robj's message text as is.
            eobj.HEARTBEAT.HEARTBEAT_BXN = robj.ID;
            eobj.HEARTBEAT.HEARTBEAT_MSG = robj.Message;
            eobj.HEARTBEAT.HEARTBEAT_MSGL = AdjustMSGL(eobj.HEARTBEAT.HEARTBEAT_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CHornFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // Horn filters have no type field of their own, so the message starts with
            // (byte)EFilterTypes.CDHorn, which is 7.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // With a frequency of 800 and enable 1, the EP message reads "7 800 1".
            eobj.EP.EP_MSG = String.Format("{0} {1} {2}", (byte)EFilterTypes.CDHorn, robj.Frequency, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CHornFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // The FILTER form addresses the slot by FN 1..4 instead of the in-channel block.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            // The FILTER message is padded to five fields with two zeros between frequency and
            // enable: "7 800 0 0 1".
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} 0 0 {2}", (byte)EFilterTypes.CDHorn, robj.Frequency, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CMacroDelay robj, ref EpptProtocol_V3.CWAITCmd eobj)
        {
            // WAIT_DLY is copied as it is, whereas the CSetValue WAIT overload decodes the delay
            // from float bytes.
            eobj.WAIT.WAIT_DLY = robj.DelayTime;
            eobj.WAIT.WAIT_MSG = "";
            eobj.WAIT.WAIT_MSGL = AdjustMSGL(eobj.WAIT.WAIT_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CGetValue robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // EPT and EPN come from the channel node, BN from GetEpaBlockNumberFromRoomR and PN
            // from GetEPAParameterNumberFromRoomr, and the empty message makes MSGL 0. Only
            // _GenericFilter and _AGC last nodes step back to their channel here. For any other
            // last node, that node itself supplies EPT and EPN, while the CSetValue EP overload
            // steps back for more types.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third.
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            bool input = (epObj.Type == (uint)Constants.EDataType._BasicMicrophone);
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            //convert to BlockNumber and ParameterNumber
            GetEpaBlockNumberFromRoomR(robj.PropertyID, ref eobj, IDObj, epObj);
            // The parent type passed here is epObj's: the channel for filters and AGC, and the
            // target node itself otherwise.
            eobj.EP.EP_PN = GetEPAParameterNumberFromRoomr(IDObj.Type, robj.PropertyID, input, epObj.Type);
            eobj.EP.EP_MSG = "";
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CPhysicalRoom room, CMatrixCmd robj, ref EpptProtocol_V3.CMTXCmd eobj, CKernel kernel)
        {
            // robj.Crosspoint is turned into a new CCrosspoint, and GetPhysicalIds rewrites that
            // object's routable types and channel IDs. The EPA matrix fields are filled from the
            // result, then group names are applied.
            CCrosspoint cp = new CCrosspoint(robj.Crosspoint);
            // kernel.Devices[0] supplies the Dante channel count that shifts channels on cards
            // other than 0.
            GetPhysicalIds(room, ref cp, (int)kernel.Devices[0].DanteChannelCount);
            EpptProtocol_V3.CMTX c = new EpptProtocol_V3.CMTX(eobj.MTX);
            // GetPhysicalIds must run before this call. Only then do the routable types hold data
            // types that GetEPAEndPointTypeFromRoomr recognises, and the IDs hold channel numbers.
            CopyRoomRToEPA(cp, ref c);
            // An input group name zeroes the input EPT and EPN and becomes the message.
            if (robj.InputGroupName != string.Empty)
            {
                c.MTX_EPTI = 0;
                c.MTX_EPNI = 0;
                c.MTX_MSG = robj.InputGroupName;
            }
            if (robj.OutputGroupName != string.Empty)
            {
                c.MTX_EPTO = 0;
                c.MTX_EPNO = 0;
                // The "|" separator is added only when an input group name is already present.
                // Input "A" with output "B" gives "A|B", while an output group alone gives just
                // its name.
                if (robj.InputGroupName != string.Empty)
                    c.MTX_MSG += "|";
                c.MTX_MSG += robj.OutputGroupName;
            }
            eobj.MTX = c;
            // MSGL is computed last, after the group names are in place; "A|B" gives 4.
            eobj.MTX.MTX_MSGL = AdjustMSGL(eobj.MTX.MTX_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref EpptProtocol_V3.CLEVELQUERYCmd eobj)
        {
            // NLQ is the number of meters, and each meter in turn writes its box, endpoint, meter
            // type and level into the single set of LEVELQUERY fields. EPN here is the ObjectID
            // without the + 1 that the CMeter overload adds.
            eobj.LEVELQUERY.LEVELQUERY_NLQ = robj.Count;
            for (int i = 0; i < robj.Count; i++)
            {
                CIDNode BXNObj = robj.Meter[i].LocationID.IDNode[i];
                CIDNode EPTObj = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.Count - 1];
                eobj.LEVELQUERY.LEVELQUERY_BXN = BXNObj.ObjectID;
                eobj.LEVELQUERY.LEVELQUERY_EPT = GetEPAEndPointTypeFromRoomr(EPTObj.Type);
                eobj.LEVELQUERY.LEVELQUERY_EPN = EPTObj.ObjectID;
                eobj.LEVELQUERY.LEVELQUERY_MT = robj.Meter[i].MeterType;
                eobj.LEVELQUERY.LEVELQUERY_MV = Convert.ToDecimal(robj.Meter[i].Level);
            }
            eobj.LEVELQUERY.LEVELQUERY_MSG = "";
            eobj.LEVELQUERY.LEVELQUERY_MSGL = AdjustMSGL(eobj.LEVELQUERY.LEVELQUERY_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref EpptProtocol_V3.CMETERTABLECmd eobj)
        {
            // TN is fixed at 1 and only Enable is read from robj.
            eobj.METERTABLE.METERTABLE_TOV = ((robj.Enable == 1) ? 75 : 1); //1 to periodically enable the channel
            eobj.METERTABLE.METERTABLE_TN = 1;
            eobj.METERTABLE.METERTABLE_MSG = "";
            eobj.METERTABLE.METERTABLE_MSGL = AdjustMSGL(eobj.METERTABLE.METERTABLE_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CMeter robj, ref EpptProtocol_V3.CMETERCmd eobj)
        {
            // Only the last location node is used as the endpoint. A filter or other processing
            // node there would give endpoint type 0.
            CIDNode EPTObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            eobj.METER.METER_EPT = GetEPAEndPointTypeFromRoomr(EPTObj.Type);
            eobj.METER.METER_EPN = EPTObj.ObjectID + 1; // EPA Endpoint for meter is always 1 more than room
            eobj.METER.METER_MT = robj.MeterType;
            eobj.METER.METER_MSG = "";
            eobj.METER.METER_MSGL = AdjustMSGL(eobj.METER.METER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // The notch EP message is 11, frequency, bandwidth and enable, e.g. "11 1000 2 1".
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // The notch type comes from EFilterTypes.Notch, not from robj.
            eobj.EP.EP_MSG = String.Format("{0} {1} {2} {3}", (byte)EFilterTypes.Notch, robj.Frequency, robj.Bandwidth, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // The FILTER form uses FN 1..4 through GetBlockNumberForFilter with forFilterCmd true.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            // The notch FILTER message puts a 0 in the gain slot: "11 1000 0 2 1".
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} 0 {2} {3}", (byte)EFilterTypes.Notch, robj.Frequency, robj.Bandwidth, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // The pass filter's type comes from robj.Type, unlike the horn, notch and PEQ
            // commands, whose type is fixed.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // The EP message has three fields: type, frequency and enable.
            eobj.EP.EP_MSG = String.Format("{0} {1} {2}", robj.Type, robj.Frequency, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // The FILTER form resolves the endpoint the same way but addresses the slot by FN.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            // The FILTER message is padded to five fields with zero gain and bandwidth: "type freq
            // 0 0 enable".
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} 0 0 {2}", robj.Type, robj.Frequency, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // In the PEQ EP form, BN is the in-channel filter block and PN is 6; the message has
            // five fields starting with 6.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // Both PEQ forms send the same five fields: 6, frequency, gain, bandwidth and enable.
            eobj.EP.EP_MSG = String.Format("{0} {1} {2} {3} {4}", (byte)EFilterTypes.PEQ, robj.Frequency, robj.FilterGain, robj.Bandwidth, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // Only the FILTER form's addressing differs: FN is the filter number 1..4.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} {2} {3} {4}", (byte)EFilterTypes.PEQ, robj.Frequency, robj.FilterGain, robj.Bandwidth, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CRunCommand robj, ref EpptProtocol_V3.CEPCFCmd eobj)
        {
            // These four overloads each copy only the command name; the type of eobj that the
            // caller passes decides which EPA command is filled.
            eobj.EPCF.EPCF_MSG = robj.CommandName;
            eobj.EPCF.EPCF_MSGL = AdjustMSGL(eobj.EPCF.EPCF_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CRunCommand robj, ref EpptProtocol_V3.CGPIOATUCmd eobj)
        {
            eobj.GPIOATU.GPIOATU_MSG = robj.CommandName;
            eobj.GPIOATU.GPIOATU_MSGL = AdjustMSGL(eobj.GPIOATU.GPIOATU_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CRunCommand robj, ref EpptProtocol_V3.CMCCFCmd eobj)
        {
            eobj.MCCF.MCCF_MSG = robj.CommandName;
            eobj.MCCF.MCCF_MSGL = AdjustMSGL(eobj.MCCF.MCCF_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CRunCommand robj, ref EpptProtocol_V3.CMTCFCmd eobj)
        {
            eobj.MTCF.MTCF_MSG = robj.CommandName;
            eobj.MTCF.MTCF_MSGL = AdjustMSGL(eobj.MTCF.MTCF_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CSetValue robj, ref EpptProtocol_V3.CBOXCmd eobj)
        {
            #region paranoyacompliant
            // Resolution is the same as in the CGetValue BOX overload but with query false. That
            // changes only property 36 on _EthernetValues, which is written at block 6, parameter
            // 2.
            eobj.BOX.BOX_BXN = robj.LocationID.IDNode[0].ObjectID;
            decimal paramNumber;
            CIDNode objectNode = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            var index = robj.LocationID.Count - 2;
            if (objectNode.Type == (uint)Constants.EDataType._EthernetValues && index > 0 &&
                robj.LocationID.IDNode[index].Type == (uint)Constants.EDataType._RedundantDevInfo)
            {
                objectNode = robj.LocationID.IDNode[index];
            }
            bool input = (objectNode.Type == (uint)Constants.EDataType._BasicMicrophone);
            // The message is the new value turned into text from ValueArray according to
            // PropertyTypeID.
            eobj.BOX.BOX_BN = GetEPABlockNumberParameterNumberFromRoomrPropertyId(objectNode, robj.PropertyID, out paramNumber, false, input);
            eobj.BOX.BOX_PN = paramNumber;
            eobj.BOX.BOX_MSG = GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID);
            eobj.BOX.BOX_MSGL = AdjustMSGL(eobj.BOX.BOX_MSG.Length);
            #endregion
        }

        internal static void CopyRoomRCmdToEPACmd(CSetValue robj, ref EpptProtocol_V3.CWAITCmd eobj)
        {
            // The first four bytes of ValueArray are read as a float in machine byte order and
            // converted to decimal, so the bytes of 2.5f give WAIT_DLY 2.5. Fewer than four bytes
            // make BitConverter throw.
            eobj.WAIT.WAIT_DLY = Convert.ToDecimal(BitConverter.ToSingle(robj.ValueArray, 0));
            eobj.WAIT.WAIT_MSG = "";
            eobj.WAIT.WAIT_MSGL = AdjustMSGL(eobj.WAIT.WAIT_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CSetValue robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // The endpoint node is chosen by how deep the target sits, then EPT, EPN, BN, PN and
            // the value EP_PV are filled, and finally the group name and MSGL. Unlike the filter
            // commands, a group name here replaces the message outright, and the value always
            // travels in EP_PV.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third.
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._Compressor ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._Opt1Delay ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._Limiter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._Gate ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._NoiseCancellation ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GraphicEqualizer)
            {
                // Processing blocks and the graphic equalizer sit one level under their channel,
                // so the channel is the second-to-last node.
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            // An _EQBand under its equalizer, or a delay inside a compressor, sits two levels down
            // and overrides the step above. For example, [box, _OutputGR 1, _GraphicEqualizer,
            // _EQBand 4] with property 94 gives EPT 7, EPN 2, BN 39, PN 2.
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._EQBand ||
                (robj.LocationID.IDNode[robj.LocationID.Count - 2].Type == (uint)Constants.EDataType._Compressor &&
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._Opt1Delay))
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 3];
            }
            // input is true only when the chosen endpoint node is a microphone.
            bool input = (epObj.Type == (uint)Constants.EDataType._BasicMicrophone);
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            // The block lookup receives the node directly above the target. That node only matters
            // for _Opt1Delay, where a _Compressor parent gives block 69 instead of 68.
            GetEpaBlockNumberFromRoomR(robj.PropertyID, ref eobj, IDObj, robj.LocationID.IDNode[robj.LocationID.Count - 2]);
            // The same parent type is passed to the parameter lookup, so a delay inside a
            // compressor gets parameter 8 or 9 instead of 1 or 2.
            eobj.EP.EP_PN = GetEPAParameterNumberFromRoomr(IDObj.Type, robj.PropertyID, input, robj.LocationID.IDNode[robj.LocationID.Count - 2].Type);
            // Property 231 takes its value from the first byte alone, adjusted by
            // GetCoarseGainFromRoomR (42 becomes 41, 49 becomes 50).
            if (robj.PropertyID == 231)
            {
                eobj.EP.EP_PV = GetCoarseGainFromRoomR(robj.ValueArray[0]);
            }
            else
            {
                // Multi-byte values are decoded by C1Packet.BytesToObject according to
                // PropertyTypeID and converted to decimal.
                if (robj.ValueArray.Length > 1)
                {
                    float f1 = Convert.ToSingle(C1Packet.BytesToObject((RmrProtocol_V10.Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
                    eobj.EP.EP_PV = Convert.ToDecimal(C1Packet.BytesToObject((RmrProtocol_V10.Constants.EDataType)robj.PropertyTypeID, robj.ValueArray));
                }
                else
                {
                    // A single byte is used as its number 0..255 whatever the type, and an empty
                    // ValueArray throws IndexOutOfRangeException here.
                    eobj.EP.EP_PV = robj.ValueArray[0];
                }
            }
            // A group name zeroes EPT and EPN and becomes the whole message; without one the
            // message is empty and MSGL is 0.
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
                eobj.EP.EP_MSG = robj.GroupName;
            }
            else
            {
                eobj.EP.EP_MSG = string.Empty;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref EpptProtocol_V3.CEPCmd eobj)
        {
            // In the shelving EP form, BN is the in-channel filter block, PN is 6 and the type
            // comes from robj.Type.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.EP.EP_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.EP.EP_EPN = epObj.ObjectID + 1;
            eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, IDObj.ObjectID, false);
            eobj.EP.EP_PN = 6;
            // The bandwidth slot is always 0 for shelving filters: "type freq gain 0 enable".
            eobj.EP.EP_MSG = String.Format("{0} {1} {2} 0 {3}", robj.Type, robj.Frequency, robj.FilterGain, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.EP.EP_MSG = String.Format("{0} {1}", robj.GroupName, eobj.EP.EP_MSG);
                eobj.EP.EP_EPT = 0;
                eobj.EP.EP_EPN = 0;
            }
            eobj.EP.EP_MSGL = AdjustMSGL(eobj.EP.EP_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CShelvingFilterCmd robj, ref EpptProtocol_V3.CFILTERCmd eobj)
        {
            // The FILTER form sends the same five fields and addresses the slot by FN 1..4.
            CIDNode IDObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            CIDNode epObj = robj.LocationID.IDNode[robj.LocationID.Count - 1];
            // in location ID each filter will have 1 more CIDNode (struct) then other type of objects
            // because ept-epn is 2 level and index comes in third
            if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._GenericFilter ||
                robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType._AGC)
            {
                epObj = robj.LocationID.IDNode[robj.LocationID.Count - 2];
            }
            eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(epObj.Type);
            eobj.FILTER.FILTER_EPN = epObj.ObjectID + 1;
            eobj.FILTER.FILTER_FN = GetBlockNumberForFilter(eobj.FILTER.FILTER_EPT, IDObj.ObjectID, true);
            eobj.FILTER.FILTER_MSG = String.Format("{0} {1} {2} 0 {3}", robj.Type, robj.Frequency, robj.FilterGain, robj.Enable);
            if (robj.GroupName != string.Empty)
            {
                eobj.FILTER.FILTER_MSG = String.Format("{0} {1}", robj.GroupName, eobj.FILTER.FILTER_MSG);
                eobj.FILTER.FILTER_EPT = 0;
                eobj.FILTER.FILTER_EPN = 0;
            }
            eobj.FILTER.FILTER_MSGL = AdjustMSGL(eobj.FILTER.FILTER_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CSystemDefault robj, ref EpptProtocol_V3.CFACTORYDEFAULTCmd eobj)
        {
            // The box number comes from robj.ID, and the message is empty.
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_BXN = robj.ID;
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG = "";
            eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSGL = AdjustMSGL(eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CSetSystemFileCmd robj, ref EpptProtocol_V3.CDNLOADCmd eobj)
        {
            // A software file named by BinaryFilename is downloaded to box did with file type
            // Software (6); the CGetSystemFileCmd overload is the matching upload.
            eobj.DNLOAD.DNLOAD_BXN = did;
            eobj.DNLOAD.DNLOAD_FT = (int)EUploadDownloadFileTypes.Software;
            eobj.DNLOAD.DNLOAD_MSG = robj.BinaryFilename;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustMSGL(eobj.DNLOAD.DNLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CStackDateTimeCmd robj, ref EpptProtocol_V3.CBOXCmd eobj, byte did)
        {
            // robj.Time is taken as seconds: × 1000 gives milliseconds and × 10000 more gives the
            // 100-nanosecond ticks DateTime counts from its zero point. Time 90 gives 900,000,000
            // ticks, read as hour 0, minute 1, second 30. A result beyond DateTime's range makes
            // the constructor throw ArgumentOutOfRangeException.
            DateTime dt = new DateTime((long)robj.Time * 1000 * 10000);
            eobj.BOX.BOX_BXN = did;
            // The clock is always sent as box block 3, parameter 3, whatever robj holds.
            eobj.BOX.BOX_BN = 3;
            eobj.BOX.BOX_PN = 3;
            // The fields are month, day, year, hour, minute and second, separated by spaces and
            // without zero padding.
            eobj.BOX.BOX_MSG = String.Format("{0} {1} {2} {3} {4} {5}", dt.Month, dt.Day, dt.Year, dt.Hour, dt.Minute, dt.Second);
            eobj.BOX.BOX_MSGL = AdjustMSGL(eobj.BOX.BOX_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CSystemReset robj, ref EpptProtocol_V3.CRESETCmd eobj)
        {
            // The box number comes from robj.ID, and the message is empty.
            eobj.RESET.RESET_BXN = robj.ID;
            eobj.RESET.RESET_MSG = "";
            eobj.RESET.RESET_MSGL = AdjustMSGL(eobj.RESET.RESET_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CSystemShutdown robj, ref EpptProtocol_V3.CSHUTDOWNCmd eobj)
        {
            // The shutdown command's box field is named ID rather than SHUTDOWN_BXN; it still
            // receives robj.ID.
            eobj.SHUTDOWN.ID = robj.ID;
            eobj.SHUTDOWN.SHUTDOWN_MSG = "";
            eobj.SHUTDOWN.SHUTDOWN_MSGL = AdjustMSGL(eobj.SHUTDOWN.SHUTDOWN_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CTransferFile robj, ref EpptProtocol_V3.CDNLOADCmd eobj)
        {
            // FileType is cast to int and sent as is, so the file type goes out as its number,
            // such as those in EUploadDownloadFileTypes.
            eobj.DNLOAD.DNLOAD_BXN = did;
            eobj.DNLOAD.DNLOAD_FT = (int)robj.FileType;
            eobj.DNLOAD.DNLOAD_MSG = robj.Name;
            eobj.DNLOAD.DNLOAD_MSGL = AdjustMSGL(eobj.DNLOAD.DNLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(byte did, CTransferFile robj, ref EpptProtocol_V3.CUPLOADCmd eobj)
        {
            // The upload direction copies the same three values into UPLOAD instead of DNLOAD.
            eobj.UPLOAD.UPLOAD_BXN = did;
            eobj.UPLOAD.UPLOAD_FT = (int)robj.FileType;
            eobj.UPLOAD.UPLOAD_MSG = robj.Name;
            eobj.UPLOAD.UPLOAD_MSGL = AdjustMSGL(eobj.UPLOAD.UPLOAD_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CVersionCmd robj, ref EpptProtocol_V3.CVERSIONCmd eobj)
        {
            // Device ID, type, type number and version text are copied straight across, and the
            // version text is the message.
            eobj.VERSION.VERSION_BXN = robj.DeviceID;
            eobj.VERSION.VERSION_DT = robj.DeviceType;
            eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;
            eobj.VERSION.VERSION_MSG = robj.VersionString;
            eobj.VERSION.VERSION_MSGL = AdjustMSGL(eobj.VERSION.VERSION_MSG.Length);
        }

        internal static void CopyRoomRCmdToEPACmd(CVTableCmd robj, ref EpptProtocol_V3.CVBOXTABLECmd eobj)
        {
            // BT is the device type of the first VTable device only, and DID is always 0.
            eobj.VBOXTABLE.VBOXTABLE_BT = (decimal)(robj.VTable.VTableDevice[0].DeviceType);
            eobj.VBOXTABLE.VBOXTABLE_DID = 0;
            eobj.VBOXTABLE.VBOXTABLE_MSG = "";
            eobj.VBOXTABLE.VBOXTABLE_MSGL = AdjustMSGL(eobj.VBOXTABLE.VBOXTABLE_MSG.Length);
        }

        /// <summary>
        /// Function to set the EPA block number of an EP command from the Roomr node type
        /// </summary>
        /// <param name="propertyID">Roomr property id</param>
        /// <param name="eobj">EP command to fill</param>
        /// <param name="originalNode">node the command is applied to</param>
        /// <param name="parentNode">parent of the node</param>
        private static void GetEpaBlockNumberFromRoomR(uint propertyID, ref EpptProtocol_V3.CEPCmd eobj, CIDNode originalNode, CIDNode parentNode)
        {
            // EP_BN is set from the target node's type. _AGC, _Limiter, _Compressor and channels
            // get fixed blocks (4, 67, 69 and 1). Filters and equalizer nodes get computed blocks.
            // _Opt1Delay gets 69 inside a compressor and 68 otherwise. Any other type leaves EP_BN
            // as it was.
            switch ((Constants.EDataType)originalNode.Type)
            {
                case Constants.EDataType._AGC:
                    eobj.EP.EP_BN = 4;
                    break;
                case Constants.EDataType._GenericFilter:
                    // Filters need EP_EPT already set by the caller; forFilterCmd false gives the
                    // in-channel blocks 7..10 or 3..6.
                    eobj.EP.EP_BN = GetBlockNumberForFilter(eobj.EP.EP_EPT, originalNode.ObjectID, false);
                    break;
                case Constants.EDataType._Limiter:
                    eobj.EP.EP_BN = 67;
                    break;
                case Constants.EDataType._Compressor:
                    eobj.EP.EP_BN = 69;
                    break;
                // Only _Opt1Delay looks at parentNode, so the caller's choice of parent matters
                // only for delays.
                case Constants.EDataType._Opt1Delay:
                    if (parentNode.Type == (uint)Constants.EDataType._Compressor)
                        eobj.EP.EP_BN = 69;
                    else
                        eobj.EP.EP_BN = 68;
                    break;
                // A _GraphicEqualizer node also goes through GetBlockNumberForGEQ with its own
                // ObjectID, so equalizer 0 gets block 35, the same as band 0.
                case Constants.EDataType._GraphicEqualizer:
                case Constants.EDataType._EQBand:
                    eobj.EP.EP_BN = GetBlockNumberForGEQ(eobj.EP.EP_EPT, originalNode.ObjectID);
                    break;
                case Constants.EDataType._BasicMicrophone:
                case Constants.EDataType._OutputGR:
                case Constants.EDataType._DanteInput:
                case Constants.EDataType._DanteOutput:
                    // Channel-level properties all sit in block 1, for microphones, outputs and
                    // both Dante directions.
                    eobj.EP.EP_BN = 1;
                    break;
            }
        }

        /// <summary>
        /// Function to get GEQ block number from geq index
        /// </summary>
        /// <param name="ept">ept of current channel</param>
        /// <param name="geqIndex">index of geq from roomr packet</param>
        /// <returns>Block number</returns>
        private static decimal GetBlockNumberForGEQ(decimal ept, uint geqIndex)
        {
            // The block number is 35 + geqIndex for indexes 0..9, so index 4 gives 39. The result
            // does not depend on ept, and any other index throws NotImplementedException.
            decimal blockNumber = 0.0m;
            switch ((int)geqIndex)
            {
                case 0:
                    blockNumber = 35;
                    break;
                case 1:
                    blockNumber = 36;
                    break;
                case 2:
                    blockNumber = 37;
                    break;
                case 3:
                    blockNumber = 38;
                    break;
                case 4:
                    blockNumber = 39;
                    break;
                case 5:
                    blockNumber = 40;
                    break;
                case 6:
                    blockNumber = 41;
                    break;
                case 7:
                    blockNumber = 42;
                    break;
                case 8:
                    blockNumber = 43;
                    break;
                case 9:
                    blockNumber = 44;
                    break;
                default:
                    throw new NotImplementedException(String.Format("geq number {0} not implemented in GetBlockNumberForGEQ", geqIndex));
            }
            return blockNumber;
        }

        internal static uint GetRoomrLogicalChannelFromEPA(CPhysicalRoom room, uint routableType, uint epaChannelNumber, CKernel kernel)
        {
            // The physical component of the routable type's kind whose channel number equals
            // epaChannelNumber is found first. Then the ID of the first logical component pointing
            // at it is returned, or uint.MaxValue when either search fails. Non-Dante types match
            // DeviceConnectorIndex + 1.
            ushort compType = ConvertRoutableTypeToPhysicalComponentType(routableType);
            uint physicalId = uint.MaxValue;
            uint logicalId = uint.MaxValue;

            foreach (RmrProtocol_V10.CPhysicalComponent pc in room.PhysicalComponents)
            {
                if (pc.PhysicalComponentType == compType)
                {
                    // Dante channel numbers above the first kernel device's Dante channel count
                    // belong to cards other than 0. With a count of 64, channel 70 looks for
                    // DanteIndex 5 on a card, while channel 6 looks for DanteIndex 5 on card 0.
                    if (compType == (ushort)PhysicalComponentType.dante_input || compType == (ushort)PhysicalComponentType.dante_output)
                    {
                        uint danteChannelCount = (uint)kernel.Devices[0].DanteChannelCount;
                        // The card-0 and card ranges are told apart only by comparing with
                        // danteChannelCount, so that count must match the one GetPhysicalIds used.
                        if (epaChannelNumber > danteChannelCount)
                        {
                            if (pc.CardID > 0 && (pc.DanteIndex == epaChannelNumber - 1 - danteChannelCount))
                            {
                                physicalId = pc.ID;
                                break;
                            }
                        }
                        else if (pc.CardID == 0 && (pc.DanteIndex == epaChannelNumber - 1))
                        {
                            physicalId = pc.ID;
                            break;
                        }
                        // A Dante component that does not match goes straight to the next one and
                        // never reaches the connector test.
                        continue;
                    }
                    if (((pc.DeviceConnectorIndex) + 1) == epaChannelNumber)
                    {
                        physicalId = pc.ID;
                        break;
                    }
                }
            }
            // The logical search runs only when a physical component was found, and the first
            // logical component referring to it wins.
            if (physicalId != uint.MaxValue)
            {
                foreach (RmrProtocol_V10.CLogicalComponent lc in room.LogicalComponents)
                {
                    if (lc.PhysicalComponentID == physicalId)
                    {
                        logicalId = lc.ID;
                        break;
                    }
                }
            }
            return logicalId;
        }

        internal static ushort ConvertEObjectToRoutableType(Constants.EDataType eObjects)
        {
            // Each type maps back to its input-side routable type, and unlisted types give 0 cast
            // to RoutableType, among them _CrossPointModuleOutput and _DiranaOutput.
            // _BasicMicrophone gives acoustech_amp_input_OBSOLETE, so a crosspoint that came from
            // galexis_input does not return to galexis_input.
            RoutableType routableType = 0;
            switch (eObjects)
            {
                case Constants.EDataType._BasicMicrophone:
                    routableType = RoutableType.acoustech_amp_input_OBSOLETE;
                    break;
                case Constants.EDataType._AcousTechDUp:
                    routableType = RoutableType.acoustech_d_up_at_output_OBSOLETE;
                    break;
                case Constants.EDataType._DanteInput:
                    routableType = RoutableType.dante_input;
                    break;
                case Constants.EDataType._DanteOutput:
                    routableType = RoutableType.dante_output;
                    break;
                case Constants.EDataType._CrossPointModule:
                    routableType = RoutableType.CrossPointModuleInput;
                    break;
                case Constants.EDataType._Dirana:
                    routableType = RoutableType.dirana_input;
                    break;
                case Constants.EDataType._GreenRiverInterface:
                    routableType = RoutableType.greenriver_input;
                    break;
                case Constants.EDataType._OutputGR:
                    routableType = RoutableType.subcore_speaker_input_OBSOLETE;
                    break;
                case Constants.EDataType._GPIO:
                    routableType = RoutableType.grio_generic_input;
                    break;
                case Constants.EDataType._GPIOGRDevice:
                    routableType = RoutableType.grio_generic_output;
                    break;
            }
            return (ushort)routableType;
        }

        internal static ushort ConvertEObjectToPhysicalType(Constants.EDataType eObjects)
        {
            // Unlisted types give 0 here, while ConvertPhysicalComponentTypeToEObject uses 0xFFFF
            // for a miss in the other direction. _GPIO and _GPIOGRDevice both give generic_grio.
            PhysicalComponentType physicalType = 0;
            switch (eObjects)
            {
                case Constants.EDataType._BasicMicrophone:
                    physicalType = PhysicalComponentType.acoustech_amp;
                    break;
                case Constants.EDataType._AcousTechDUp:
                    physicalType = PhysicalComponentType.acoustech_d_up;
                    break;
                case Constants.EDataType._DanteInput:
                    physicalType = PhysicalComponentType.dante_input;
                    break;
                case Constants.EDataType._DanteOutput:
                    physicalType = PhysicalComponentType.dante_output;
                    break;
                case Constants.EDataType._Dirana:
                    physicalType = PhysicalComponentType.dirana;
                    break;
                case Constants.EDataType._GreenRiverInterface:
                    physicalType = PhysicalComponentType.green_river_interface;
                    break;
                case Constants.EDataType._OutputGR:
                    physicalType = PhysicalComponentType.subcore_speaker;
                    break;
                case Constants.EDataType._GPIO:
                    physicalType = PhysicalComponentType.generic_grio;
                    break;
                case Constants.EDataType._GPIOGRDevice:
                    physicalType = PhysicalComponentType.generic_grio;
                    break;
            }
            return (ushort)physicalType;
        }

        internal static decimal ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
        {
            // _1to1 gives 1 and _MtoM or _MtoN give 0. Any other value throws
            // NotImplementedException, whose message names the type, or shows its number if the
            // enum does not define it.
            decimal outType = 0.0m;
            switch ((CrosspointType)cpType)
            {
                case CrosspointType._1to1:
                    outType = 1.0m;
                    break;
                case CrosspointType._MtoM:
                case CrosspointType._MtoN:
                    break;
                default:
                    throw new NotImplementedException(String.Format("Crosspoint type {0} not implemented in translation.", ((CrosspointType)cpType).ToString()));
            }
            return outType;
        }

        /// <summary>
        /// Function to get file type value from file type
        /// </summary>
        /// <param name="fileType">File type in Roomr</param>
        /// <returns>Filetype equivalent in EPA</returns>
        private static decimal GetFileTypeFromCommandType(byte fileType)
        {
            // The byte is widened unchanged through int to decimal, so 3 gives 3m; no table
            // translates between the two code sets.
            return Convert.ToDecimal((int)fileType);
        }
    }
}
