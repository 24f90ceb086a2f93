/*
 * Extension helpers that gather routable resources from a room model, classify routable types as
 * inputs or outputs, and wrap a routable in a property-channel wrapper. The first two
 * GetPropertyObject overloads build a device channel object from product and device identifiers
 * through a factory and pass it on with the routable. The overload that takes a channel looks up
 * the routable's type in routableTypeToWrapperMap, creates that wrapper around the channel and
 * copies the routable's name onto it. A second map, from model types to display types, backs
 * GetDisplayNameForPhysicalObject. Both maps are private and static, built once when the type
 * loads and only read afterwards.
 */
using Common.Devices;
using Common.Extensions;
using Common.Interfaces;
using static Common.Utahsystem;
using Model.Interfaces;
using RmrProtocol_V10;
using Model;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;

namespace MacroCommandCompiler.Utils
{
    public static class RoutableToWChannel
    {
        /// <summary>
        /// Mask of the original logical component types; used on its own only for the list that
        /// leaves out Dante.
        /// </summary>
        static readonly ELogicalComponentType _allComponentTypes = ELogicalComponentType.AllOriginalComponentTypesMask;
        /// <summary>
        /// Widens the original mask with summating amplifiers and groups, and is used only for the
        /// list that includes Dante.
        /// </summary>
        static readonly ELogicalComponentType _allRoutableComponentTypes = _allComponentTypes | ELogicalComponentType.SummatingAmplifier | ELogicalComponentType.Group;

        /// <summary>
        /// Collects logical components of the original types plus resources of type Device. A null
        /// room yields an empty list rather than null, so callers can iterate without a check.
        /// </summary>
        public static List<IRoutable> GetRoomResourcesExcludingDante(this IRoomResources room)
        {
            var resources = new List<IRoutable>();
            if (room != null)
            {
                resources.AddRange(room.GetLogicalComponents(_allComponentTypes));
                resources.AddRange(room.GetDeviceResources(EModelResourceType.Device));
            }
            return resources;
        }
        /// <summary>
        /// Same shape as the Dante-excluding variant, but uses the wider component mask and takes
        /// DANTE_Phycon device resources instead of Device ones.
        /// </summary>
        public static List<IRoutable> GetRoomResourcesIncludingDante(this IRoomResources room)
        {
            var resources = new List<IRoutable>();
            if (room != null)
            {
                resources.AddRange(room.GetLogicalComponents(_allRoutableComponentTypes));
                resources.AddRange(room.GetDeviceResources(EModelResourceType.DANTE_Phycon));
            }
            return resources;
        }

        /// <summary>
        /// Copies the room's component groups into a fresh list; a null room gives an empty list.
        /// </summary>
        public static List<IRoutable> GetComponentGroups(this IRoomResources room)
        {
            var resources = new List<IRoutable>();
            if (room != null)
            {
                resources.AddRange(room.GetAllComponentGroupsToList());
            }
            return resources;
        }

        /// <summary>
        /// Builds the channel object for one connector through DeviceChannelPropertyObjectFactory,
        /// keyed by product, device ID, the routable's own type and the connector index, then hands
        /// that channel to GetPropertyObject to be wrapped.
        /// </summary>
        public static IWPropertyChannel GetPropertyObject(this IRoutable iRoutable, DeviceInfo.ProductID productId, uint IDofDevice, int connectorIndex)
        {
            // The connector index is cast to ushort, so it must lie in 0 to 65535 to reach the
            // factory unchanged.
            IRChannel propertyObj = DeviceChannelPropertyObjectFactory.GetPropertyObject(productId, IDofDevice, iRoutable.RoutableType, (ushort)connectorIndex);
            return iRoutable.GetPropertyObject(propertyObj);
        }

        /// <summary>
        /// Plink variant: the channel comes from PLinkDeviceObjectFactory, chosen by the Plink
        /// product, the object kind and the two indexes, and is then wrapped in the same way.
        /// </summary>
        public static IWPropertyChannel GetPropertyObject(
            this IRoutable iRoutable,
            DeviceInfo.ProductID productId,
            uint IDofDevice,
            PlinkDeviceInfo.PlinkProductID plinkProductId,
            int index,
            PlinkDeviceInfo.PlinkDeviceObject objtype,
            int deviceIndex)
        {
            // The factory result is cast with as, so an object that is not an IRChannel becomes
            // null here and that null is what gets passed on as the channel.
            IRChannel propertyObj = PLinkDeviceObjectFactory.GetPlinkDevicePropertyObject(productId, IDofDevice, plinkProductId, index, objtype, deviceIndex) as IRChannel;
            return iRoutable.GetPropertyObject(propertyObj);
        }

        /// <summary>
        /// Returns null for a null routable, for a routable type that is missing from
        /// routableTypeToWrapperMap or mapped to null there (UnspecifiedRoutable, Filter, Gate),
        /// and when the created object is not an IWPropertyChannel.
        /// </summary>
        public static IWPropertyChannel GetPropertyObject(this IRoutable iRoutable, IRChannel propertyObj = null)
        {
            if (iRoutable == null)
            {
                return null;
            }

            IWPropertyChannel wChannel = null;

            // The ContainsKey check comes first because the dictionary indexer throws on an
            // unknown key.
            if (routableTypeToWrapperMap.ContainsKey(iRoutable.RoutableType))
            {
                Type type = routableTypeToWrapperMap[iRoutable.RoutableType];
                if (null != type)
                {
                    // With a channel, the wrapper is created from it; without one, GetInstance is
                    // called with no arguments.
                    if (propertyObj != null)
                    {
                        // The as cast leaves wChannel null instead of throwing when the created
                        // type does not implement IWPropertyChannel.
                        wChannel = type.GetInstance<IRChannel>(propertyObj) as IWPropertyChannel;
                    }
                    else
                    {
                        wChannel = type.GetInstance() as IWPropertyChannel;
                    }
                }
            }

            // The wrapper takes the routable's name so both carry the same name; this is skipped
            // when no wrapper was made.
            if (wChannel != null)
            {
                wChannel.Name = iRoutable.Name;
            }

            return wChannel;
        }
        /// <summary>
        /// False for null and for any object that is not an IRoutable; otherwise the answer comes
        /// from IsInput on its routable type.
        /// </summary>
        public static bool IsInputObj(this object obj)
        {
            var iRoutable = obj as IRoutable;
            return iRoutable != null && iRoutable.RoutableType.IsInput();
        }
        /// <summary>
        /// ProcBlock and Fader are listed here and in IsOutput, so both checks can be true for the
        /// same type. Filter is listed only here and Gate only in IsOutput.
        /// </summary>
        public static bool IsInput(this ERoutableType routeType)
        {
            var val = false;

            switch (routeType)
            {
                case ERoutableType.Microphone:
                case ERoutableType.BasicMic:
                case ERoutableType.BeamFormingMic:
                case ERoutableType.Input:
                case ERoutableType.TelcoReceive:
                case ERoutableType.ProcBlock:
                case ERoutableType.Fader:
                case ERoutableType.Filter:
                case ERoutableType.DANTEInput:
                case ERoutableType.VoipReceive:
                case ERoutableType.UsbReceive:
                case ERoutableType.StandardMic:
                case ERoutableType.DialogMic:
                case ERoutableType.SkypeReceive:
                case ERoutableType.UsbReceive1:
                case ERoutableType.BluetoothReceive:
                case ERoutableType.CCTBeamFormingMic:
                case ERoutableType.CCTHBeamFormingMic:
                case ERoutableType.CCT2BeamFormingMic:
                    val = true;
                    break;
                default:
                    break;
            }

            return val;
        }

        /// <summary>
        /// Mirror of IsInputObj, but the answer comes from IsOutput.
        /// </summary>
        public static bool IsOutputObj(this object obj)
        {
            var iRoutable = obj as IRoutable;
            return iRoutable != null && iRoutable.RoutableType.IsOutput();
        }
        
        /// <summary>
        /// Any type not listed returns false, including Filter and every microphone type.
        /// </summary>
        public static bool IsOutput(this ERoutableType routeType)
        {
            var val = false;

            switch (routeType)
            {
                case ERoutableType.Output:
                case ERoutableType.TelcoTransmit:
                case ERoutableType.ProcBlock:
                case ERoutableType.Fader:
                case ERoutableType.Gate:
                case ERoutableType.DANTEOutput:
                case ERoutableType.OutputGR:
                case ERoutableType.VoipTransmit:
                case ERoutableType.UsbTransmit:
                case ERoutableType.SpeakerOutput:
                case ERoutableType.SkypeTransmit:
                case ERoutableType.UsbTransmit1:
                case ERoutableType.BluetoothTransmit:
                case ERoutableType.CCTSpeakerOutput:
                case ERoutableType.CCTHSpeakerOutput:
                case ERoutableType.CCT2SpeakerOutput:
                    val = true;
                    break;
                default:
                    break;
            }

            return val;
        }

        /// <summary>
        /// Maps model object types to the type whose display name is shown. Every entry maps a type
        /// to itself except CAdaptiveVolume, which maps to null and so gets no name from this map.
        /// </summary>
        private static Dictionary<Type, Type> roomrToWrapperMap = new Dictionary<Type, Type>
        {
            { typeof(CBasicMicrophone), typeof(CBasicMicrophone)},
            { typeof(CBeamFormingMicrophone), typeof(CBeamFormingMicrophone)},
            { typeof(CCTBeamFormingMicrophone), typeof(CCTBeamFormingMicrophone)},
            { typeof(CCT2BeamFormingMicrophone), typeof(CCT2BeamFormingMicrophone)},
            { typeof(CCTHBeamFormingMicrophone), typeof(CCTHBeamFormingMicrophone)},
            { typeof(CMicrophone), typeof(CMicrophone)},
            { typeof(CInput), typeof(CInput)},
            { typeof(COutput), typeof(COutput)},
            { typeof(COutputGR), typeof(COutputGR) },
            { typeof(CFader), typeof(CFader)},
            { typeof(CDelay), typeof(CDelay)},
            { typeof(CAutomaticGainControl), typeof(CAutomaticGainControl)},
            { typeof(CCompressor), typeof(CCompressor)},
            { typeof(CNoiseCancellation), typeof(CNoiseCancellation)},
            { typeof(CFilter), typeof(CFilter)},
            { typeof(CGate), typeof(CGate)},
            { typeof(CProcBlock), typeof(CProcBlock)},
            { typeof(CGatingGroupProps), typeof(CGatingGroupProps)},
            { typeof(CTelcoTransmit), typeof(CTelcoTransmit)},
            { typeof(CTelcoReceive), typeof(CTelcoReceive)},
            { typeof(CVirtualReference), typeof(CVirtualReference)},
            { typeof(CLimiter), typeof(CLimiter)},
            { typeof(CEQBand), typeof(CEQBand)},
            { typeof(CMeter), typeof(CMeter)},
            { typeof(CGraphicEqualizer), typeof(CGraphicEqualizer)},
            { typeof(CDanteInput), typeof(CDanteInput)},
            { typeof(CDanteOutput), typeof(CDanteOutput)},
            { typeof(CUsbReceive), typeof(CUsbReceive)},
            { typeof(CUsbTransmit), typeof(CUsbTransmit)},
            { typeof(CSignalGenerator), typeof(CSignalGenerator)},
            { typeof(CStandardMicrophone), typeof(CStandardMicrophone)},
            { typeof(CFeedbackElimination), typeof(CFeedbackElimination)},
            { typeof(CBFZone), typeof(CBFZone)},
            { typeof(CUsbTransmitExp), typeof(CUsbTransmitExp)},
            { typeof(CUsbReceiveExp), typeof(CUsbReceiveExp)},
            { typeof(CMicDelay), typeof(CMicDelay)},
            { typeof(CSpeakerOutput), typeof(CSpeakerOutput) },
            { typeof(CCTSpeakerOutput), typeof(CCTSpeakerOutput) },
            { typeof(CCT2SpeakerOutput), typeof(CCT2SpeakerOutput)},
            { typeof(CCTHSpeakerOutput), typeof(CCTHSpeakerOutput)},
            { typeof(CBluetoothReceive), typeof(CBluetoothReceive)},
            { typeof(CBluetoothTransmit), typeof(CBluetoothTransmit)},
            { typeof(CZone), typeof(CZone)},
            { typeof(CAdaptiveVolume), null},
        };

        /// <summary>
        /// Gives, for each routable type, the type GetPropertyObject creates as the wrapper.
        /// Entries mapped to null, and routable types absent from the map, produce no wrapper.
        /// </summary>
        private static Dictionary<ERoutableType, Type> routableTypeToWrapperMap = new Dictionary<ERoutableType, Type>
            {
                { ERoutableType.UnspecifiedRoutable, null },
                { ERoutableType.BeamFormingMic, typeof(WBeamFormingMicrophone) },
                { ERoutableType.CCTBeamFormingMic, typeof(WCTBeamFormingMicrophone) },
                { ERoutableType.CCT2BeamFormingMic, typeof(WCT2BeamFormingMicrophone) },
                { ERoutableType.CCTHBeamFormingMic, typeof(WCTHBeamFormingMicrophone) },
                { ERoutableType.Microphone, typeof(WMicrophone) },
                { ERoutableType.Input, typeof(WInput) },
                { ERoutableType.Output, typeof(WOutput) },
                { ERoutableType.OutputGR, typeof(WOutputGR) },
                { ERoutableType.Fader, typeof(WFader) },
                { ERoutableType.TelcoTransmit, typeof(WTelcoTransmit) },
                { ERoutableType.TelcoReceive, typeof(WTelcoReceive) },
                { ERoutableType.DANTEInput, typeof(WDanteInput) },
                { ERoutableType.DANTEOutput, typeof(WDanteOutput) },
                { ERoutableType.UsbReceive, typeof(CUsbReceive) },
                { ERoutableType.UsbTransmit, typeof(CUsbTransmit) },
                { ERoutableType.UsbReceive1, typeof(CUsbReceiveExp) },
                { ERoutableType.UsbTransmit1, typeof(CUsbTransmitExp) },
                { ERoutableType.StandardMic, typeof(WStandardMicrophone) },
                { ERoutableType.VoipReceive, typeof(CVoipReceive) },
                { ERoutableType.VoipTransmit, typeof(CVoipTransmit) },
                { ERoutableType.SkypeReceive, typeof(WSkypeReceive) },
                { ERoutableType.SkypeTransmit, typeof(WSkypeTransmit) },
                { ERoutableType.SpeakerOutput, typeof(WSpeakerOutput) },
                { ERoutableType.CCTSpeakerOutput, typeof(WCTSpeakerOutput) },
                { ERoutableType.CCT2SpeakerOutput, typeof(WCT2SpeakerOutput) },
                { ERoutableType.CCTHSpeakerOutput, typeof(WCTHSpeakerOutput) },
                { ERoutableType.ProcBlock, typeof(WProcBlock) },
                { ERoutableType.BasicMic, typeof(WBasicMicrophone) },
                { ERoutableType.Filter, null },
                { ERoutableType.Gate, null },
                { ERoutableType.DialogMic, typeof(WDialogMicrophone) },
                { ERoutableType.BluetoothReceive, typeof(WBluetoothReceive) },
                { ERoutableType.BluetoothTransmit, typeof(WBluetoothTransmit) },
                { ERoutableType.VoiceLift, typeof(WVoiceLift) }
            };

        /// <summary>
        /// Matches the object's exact runtime type, so a subclass of a mapped type is not found. On
        /// a hit with a non-null entry, the result comes from GetDisplayName on the mapped type.
        /// </summary>
        public static string GetDisplayNameForPhysicalObject(object physicalObj)
        {
            if (roomrToWrapperMap.ContainsKey(physicalObj.GetType()))
            {
                var wrapperType = roomrToWrapperMap[physicalObj.GetType()];
                if (null != wrapperType)
                {
                    return wrapperType.GetDisplayName();
                }
            }

            // Reached for unmapped types and for CAdaptiveVolume, whose entry is null.
            return "DEADBEEF";
        }
    }
}
