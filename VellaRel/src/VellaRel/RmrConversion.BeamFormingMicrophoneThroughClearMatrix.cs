using System;
using System.Linq;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CBeamformingMicrophone

        // into a version
        public static RmrProtocol_V7.CBeamFormingMicrophone ConvertDown(this BradeTia.CBeamFormingMicrophone obj)
        {
            // One step down from v8 to v7, built field by field. Nested parts (zones, filters,
            // gate, location, noise cancellation) go through their own ConvertDown so each lands
            // in the v7 type.
            RmrProtocol_V7.CBeamFormingMicrophone newObj = new RmrProtocol_V7.CBeamFormingMicrophone();

            newObj.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
            newObj.BFMode = obj.BFMode;
            // The loop bound is the target array's length, so the v7 constructor decides how many
            // zones exist. The source needs at least that many entries or indexing throws, and any
            // source entries beyond that count are dropped.
            for (int i = 0; i < newObj.BFZone.Length; i++)
            {
                newObj.BFZone[i] = ConvertDown(obj.BFZone[i]);
            }
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.DeviceID = obj.DeviceID;
            // Sized by the target's Filter array just like BFZone, so the same length rule applies
            // to the source filters.
            for (int i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = ConvertDown(obj.Filter[i]);
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            // Gate, LocationID and NoiseCancellation are nested protocol objects, so they are
            // converted rather than assigned, because the v8 and v7 types differ.
            newObj.Gate = ConvertDown(obj.Gate);
            newObj.HDEchoCancelEnable = obj.HDEchoCancelEnable;
            newObj.HDEchoCancelMode = obj.HDEchoCancelMode;
            newObj.ID = obj.ID;
            newObj.LedBlinkMode = obj.LedBlinkMode;
            newObj.LocationID = ConvertDown(obj.LocationID);
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.MuteOffCommand = obj.MuteOffCommand;
            newObj.MuteOnCommand = obj.MuteOnCommand;
            newObj.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
            newObj.NonLinearProcessing = obj.NonLinearProcessing; ;

            return newObj;
        }

        // UP one
        public static RmrProtocol_V10.CBeamFormingMicrophone ConvertUp(this WelsaTro.CBeamFormingMicrophone obj)
        {
            // v9 to v10 does no field mapping. The object is written to XML under a wrapper
            // element and read back by the v10 type, so the field correspondence lives entirely in
            // the two types' ToXml and FromXml.
            RmrProtocol_V10.CBeamFormingMicrophone newObj = new RmrProtocol_V10.CBeamFormingMicrophone();

            XElement topElem = new XElement("CBeamFormingMicrophone");
            // ToXml receives the wrapper by ref; the element it adds under the wrapper is what
            // FromXml reads next.
            obj.ToXml(ref topElem, "", 0);

            // Only the first child of the wrapper is read. The `as` cast gives null if that node
            // is not an element.
            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        // down a version
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CBeamFormingMicrophone ConvertDown(this RmrProtocol_V10.CBeamFormingMicrophone obj)
        {
            // Same XML round trip as the up direction, read back by the v9 type, so any v10
            // element the v9 reader does not handle is lost.
            WelsaTro.CBeamFormingMicrophone newObj = new WelsaTro.CBeamFormingMicrophone();

            XElement topElem = new XElement("CBeamFormingMicrophone");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;

        }
        #endif

        // v9 only - convert the nonconverted routines
        public static WelsaTro.CBeamFormingMicrophone ConvertDown(this WelsaTro.CBeamFormingMicrophone newObj)
        {
            // array convert, use the loops
            for (int i = 0; i < newObj.BFZone.Length; i++)
            {
                // Same-type overload on v9 that converts the nested parts one step down into the
                // v8 types. It is meant to follow the XML round trip from v10, because that round
                // trip leaves the nested parts in their v9 form. The bound is this object's own
                // arrays, so every existing element is visited.
                newObj.BFZone[i] = ConvertDown(newObj.BFZone[i]);
            }
            for (int i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = ConvertDown(newObj.Filter[i]);
            }
            // The fields are overwritten in place and the same instance is returned; the caller's
            // object is changed, not copied.
            newObj.Gate = ConvertDown(newObj.Gate);
            newObj.LocationID = ConvertDown(newObj.LocationID);
            newObj.NoiseCancellation = ConvertDown(newObj.NoiseCancellation);
            return newObj;
        }
        #endregion


        #region CBFZone
        /// <summary>
        /// v4 to v5 carries both LocationID and RoomLocationID, and each is converted one step.
        /// </summary>
        public static SellaLin.CBFZone ConvertUp(this RmrProtocol_V4.CBFZone obj)
        {
            SellaLin.CBFZone newObj = new SellaLin.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
            return newObj;
        }
        public static RmrProtocol_V4.CBFZone ConvertDown(this SellaLin.CBFZone obj)
        {
            RmrProtocol_V4.CBFZone newObj = new RmrProtocol_V4.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
            return newObj;
        }
        //v5 to v6
        public static NorvaVex.CBFZone ConvertUp(this SellaLin.CBFZone obj)
        {
            // v6 has no RoomLocationID, so going up from v5 drops it, and going back down leaves
            // it at the v5 default.
            NorvaVex.CBFZone newObj = new NorvaVex.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
            };
            return newObj;
        }
        public static SellaLin.CBFZone ConvertDown(this NorvaVex.CBFZone obj)
        {
            // RoomLocationID is not set here, so a v5 zone rebuilt from v6 keeps whatever the v5
            // constructor gives it.
            SellaLin.CBFZone newObj = new SellaLin.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
            };
            return newObj;
        }
        //v6 to v7
        public static RmrProtocol_V7.CBFZone ConvertUp(this NorvaVex.CBFZone obj)
        {
            RmrProtocol_V7.CBFZone newObj = new RmrProtocol_V7.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
            };
            return newObj;
        }
        public static NorvaVex.CBFZone ConvertDown(this RmrProtocol_V7.CBFZone obj)
        {
            NorvaVex.CBFZone newObj = new NorvaVex.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
            };
            return newObj;
        }
        //v7 to v8
        public static BradeTia.CBFZone ConvertUp(this RmrProtocol_V7.CBFZone obj)
        {
            BradeTia.CBFZone newObj = new BradeTia.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
            };
            return newObj;
        }
        public static RmrProtocol_V7.CBFZone ConvertDown(this BradeTia.CBFZone obj)
        {
            RmrProtocol_V7.CBFZone newObj = new RmrProtocol_V7.CBFZone
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
            };
            return newObj;
        }

        // up 
        public static RmrProtocol_V10.CBFZone ConvertUp(this WelsaTro.CBFZone obj)
        {
            // Same XML round-trip scheme as the beamforming microphone; the wrapper element name
            // matches the type name.
            RmrProtocol_V10.CBFZone newObj = new RmrProtocol_V10.CBFZone();

            XElement topElem = new XElement("CBFZone");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        //down a version
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CBFZone ConvertDown(this RmrProtocol_V10.CBFZone obj)
        {
            WelsaTro.CBFZone newObj = new WelsaTro.CBFZone();

            XElement topElem = new XElement("CBFZone");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }
        #endif
        // into a version
        public static WelsaTro.CBFZone ConvertDown(this WelsaTro.CBFZone newObj)
        {
            // In-place v9 overload: only LocationID is nested in a zone, so only it is converted
            // down, and the same instance is returned.
            newObj.LocationID = ConvertDown(newObj.LocationID);
            return newObj;
        }
        #endregion Zone

        #region CChannelConnector

        /// <summary>
        /// "Converting means creating a new structure and pumping contents from the older structure
        /// into the new structure. Creation also allows for defaults to be set where no arguments
        /// are supplied. This gives the most reliability"
        /// This works up/down single version revision
        /// You can include more than one version up/down
        /// But if either the older version or the new version change,
        /// you create a new method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        // Up version
        // here, deviceConnectorType gets changed into a DialPhone
        public static RmrProtocol_V4.CChannelConnector ConvertUp(this IxteLix.CChannelConnector obj)
        {
            // Created a default updated object
            RmrProtocol_V4.CChannelConnector newObj = new RmrProtocol_V4.CChannelConnector();

            //     * All of the problems with converting the CChannelConnector were with only one property,
            //     * DeviceConnectorType. This property changed in meaning from Rev5 to Rev6 â€“ v5 means this device
            //     * is a monitoring device in a conference room, with a phone number, but with no way to make the call from 
            //     * the antenna in the conference room.In v6, if it has a phone number, 
            //     * then it has a way to make the call from that antenna, so now it means it's a DialPhone.
            //     * So, because in the original converter, all properties were handled with a straight copy, 
            //     * the DeviceConnectorType was treated the same way, but that isn't what is expected in this instance.

            newObj.DeviceConnectorType = (ushort)(obj.DeviceConnectorType == 1 ? 9 : obj.DeviceConnectorType); //1-CT, 3-SDCT
            // Only DeviceConnectorType is remapped in this step; the remaining fields are straight
            // copies, and LocationID is converted one step like every nested part.
            newObj.DeviceID = obj.DeviceID;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            // LocationID is a versioned type, so it is converted one step rather than copied.
            newObj.LocationID = ConvertUp(obj.LocationID);
            newObj.PhysComponentID = obj.PhysComponentID;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PhysRoomID = obj.PhysRoomID;
            return newObj;
        }
        // down version.
        public static IxteLix.CChannelConnector ConvertDown(this RmrProtocol_V4.CChannelConnector obj)
        {
            IxteLix.CChannelConnector newObj = new IxteLix.CChannelConnector();
            // Inverse of the up mapping: 9 goes back to 1 and every other value passes through
            // unchanged. A v3 value that was already 9 also comes back as 1, so that round trip
            // does not restore it.
            newObj.DeviceConnectorType = (ushort) (obj.DeviceConnectorType == 9 ? 1 : obj.DeviceConnectorType); //1-CT, 3-SDCT
            newObj.DeviceID = obj.DeviceID;
            newObj.ID = obj.ID;
            newObj.Index = obj.Index;
            newObj.LocationID = ConvertDown(obj.LocationID);
            newObj.PhysComponentID = obj.PhysComponentID;
            newObj.PhysicalComponentType = obj.PhysicalComponentType;
            newObj.PhysRoomID = obj.PhysRoomID;
            return newObj;
        }
        //v4 to v5 up
        public static SellaLin.CChannelConnector ConvertUp(this RmrProtocol_V4.CChannelConnector obj)
        {
            // DeviceConnectorType is a plain copy from here on; only the v3/v4 step remaps it.
            SellaLin.CChannelConnector newObj = new SellaLin.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
            return newObj;
        }
        // v4 to v5 down
        public static RmrProtocol_V4.CChannelConnector ConvertDown(this SellaLin.CChannelConnector obj)
        {
            RmrProtocol_V4.CChannelConnector newObj = new RmrProtocol_V4.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID,
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
            return newObj;
        }
        //v5 to v6 up
        public static NorvaVex.CChannelConnector ConvertUp(this SellaLin.CChannelConnector obj)
        {
            // RoomLocationID exists only up to v5 and is dropped when going to v6.
            NorvaVex.CChannelConnector newObj = new NorvaVex.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        // v5 to v6 down
        public static SellaLin.CChannelConnector ConvertDown(this NorvaVex.CChannelConnector obj)
        {
            // RoomLocationID is left at the v5 default because v6 carries none.
            SellaLin.CChannelConnector newObj = new SellaLin.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        //v6 to v7 up
        public static RmrProtocol_V7.CChannelConnector ConvertUp(this NorvaVex.CChannelConnector obj)
        {
            RmrProtocol_V7.CChannelConnector newObj = new RmrProtocol_V7.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        // v6 to v7 down
        public static NorvaVex.CChannelConnector ConvertDown(this RmrProtocol_V7.CChannelConnector obj)
        {
            NorvaVex.CChannelConnector newObj = new NorvaVex.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        //v7 to v8 up
        public static BradeTia.CChannelConnector ConvertUp(this RmrProtocol_V7.CChannelConnector obj)
        {
            // HostPlinkDeviceID is copied in both directions between v7 and v8.
            BradeTia.CChannelConnector newObj = new BradeTia.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                HostPlinkDeviceID = obj.HostPlinkDeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        // v7 to v8 down
        public static RmrProtocol_V7.CChannelConnector ConvertDown(this BradeTia.CChannelConnector obj)
        {
            RmrProtocol_V7.CChannelConnector newObj = new RmrProtocol_V7.CChannelConnector
            {
                DeviceCardID = obj.DeviceCardID,
                DeviceConnectorType = obj.DeviceConnectorType,
                DeviceID = obj.DeviceID,
                HostPlinkDeviceID = obj.HostPlinkDeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysComponentID = obj.PhysComponentID,
                PhysicalComponentType = obj.PhysicalComponentType,
                PhysRoomID = obj.PhysRoomID
            };
            return newObj;
        }
        // up
        public static RmrProtocol_V10.CChannelConnector ConvertUp(this WelsaTro.CChannelConnector obj)
        {
            // The v9/v10 connector uses the XML round trip like the other types.
            RmrProtocol_V10.CChannelConnector newObj = new RmrProtocol_V10.CChannelConnector();

            XElement topElem = new XElement("CChannelConnector");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        // down
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CChannelConnector ConvertDown(this RmrProtocol_V10.CChannelConnector obj)
        {
            // After this step the nested LocationID is still in its v9 form; the v9-only overload
            // below converts it the rest of the way.
            WelsaTro.CChannelConnector newObj = new WelsaTro.CChannelConnector();

            XElement topElem = new XElement("CChannelConnector");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }
        #endif

        // v9 only
        public static WelsaTro.CChannelConnector ConvertDown(this WelsaTro.CChannelConnector obj)
        {
            // only the location ID
            obj.LocationID = ConvertDown(obj.LocationID);
            // Mutates and returns the caller's instance.
            return obj;
        }
        #endregion

        #region CChannel
        // v3 to v4 up
        public static RmrProtocol_V4.CChannel ConvertUp(this IxteLix.CChannel obj)
        {
            // The v3 channel names are Name and SecondaryName; v4 renames them ChannelName and
            // ChannelSecondaryName, so they are mapped by hand.
            RmrProtocol_V4.CChannel newObj = new RmrProtocol_V4.CChannel
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v4 to v3 down
        public static IxteLix.CChannel ConvertDown(this RmrProtocol_V4.CChannel obj)
        {
            // Reverse rename from ChannelName and ChannelSecondaryName back to the v3 Name and
            // SecondaryName.
            IxteLix.CChannel newObj = new IxteLix.CChannel
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,

            };
            return newObj;
        }
        // v4 to v5 up
        public static SellaLin.CChannel ConvertUp(this RmrProtocol_V4.CChannel obj)
        {
            SellaLin.CChannel newObj = new SellaLin.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
            return newObj;
        }
        // v4 to v5 down
        public static RmrProtocol_V4.CChannel ConvertDown(this SellaLin.CChannel obj)
        {
            RmrProtocol_V4.CChannel newObj = new RmrProtocol_V4.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
            return newObj;
        }
        // v5 to v6 up
        public static NorvaVex.CChannel ConvertUp(this SellaLin.CChannel obj)
        {
            // RoomLocationID is dropped going from v5 to v6.
            NorvaVex.CChannel newObj = new NorvaVex.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v5 to v6 down
        public static SellaLin.CChannel ConvertDown(this NorvaVex.CChannel obj)
        {
            // A v5 channel rebuilt from v6 gets no RoomLocationID value from the source.
            SellaLin.CChannel newObj = new SellaLin.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v6 to v7 up
        public static RmrProtocol_V7.CChannel ConvertUp(this NorvaVex.CChannel obj)
        {
            RmrProtocol_V7.CChannel newObj = new RmrProtocol_V7.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v6 to v7 down
        public static NorvaVex.CChannel ConvertDown(this RmrProtocol_V7.CChannel obj)
        {
            NorvaVex.CChannel newObj = new NorvaVex.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v7 to v8 up
        public static BradeTia.CChannel ConvertUp(this RmrProtocol_V7.CChannel obj)
        {
            BradeTia.CChannel newObj = new BradeTia.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }
        // v7 to v8 down
        public static RmrProtocol_V7.CChannel ConvertDown(this BradeTia.CChannel obj)
        {
            RmrProtocol_V7.CChannel newObj = new RmrProtocol_V7.CChannel
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
            };
            return newObj;
        }

        // v9 to v10 up
        public static RmrProtocol_V10.CChannel ConvertUp(this WelsaTro.CChannel obj)
        {
            // The channel crosses v9 to v10 through the XML round trip.
            RmrProtocol_V10.CChannel newObj = new RmrProtocol_V10.CChannel();

            XElement topElem = new XElement("CChannel");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        // v10 to v9 down
        public static WelsaTro.CChannel ConvertDown(this RmrProtocol_V10.CChannel obj)
        {
            // There is no in-place v9 channel overload in this file, so the LocationID read back
            // here stays in its v9 form.
            WelsaTro.CChannel newObj = new WelsaTro.CChannel();

            XElement topElem = new XElement("CChannel");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }
        #endregion

        #region CClassDOutput
        // v3 to v4
        public static RmrProtocol_V4.CClassDOutput ConvertUp(this IxteLix.CClassDOutput obj)
        {
            // The v3 output is handled through its CChannel view, so only the channel fields are
            // read. Anything else the v3 output carries is not carried up.
            IxteLix.CChannel channel = obj;
            RmrProtocol_V4.CClassDOutput newObj = new RmrProtocol_V4.CClassDOutput
            {
                ChannelName = channel.Name,
                ChannelSecondaryName = channel.SecondaryName,
                Gain = channel.Gain,
                GainMax = channel.GainMax,
                GainMin = channel.GainMin,
                ID = channel.ID,
                LocationID = ConvertUp(channel.LocationID),
                Mute = channel.Mute,
            };
            return newObj;
        }
        // v4 to v3
        public static IxteLix.CClassDOutput ConvertDown(this RmrProtocol_V4.CClassDOutput obj)
        {
            // The target is a v3 CClassDOutput, but it is filled with the v3 channel names Name
            // and SecondaryName.
            IxteLix.CClassDOutput newObj = new IxteLix.CClassDOutput
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,

            };
            return newObj;
        }
        // v4 to v5 up
        public static SellaLin.CClassDOutput ConvertUp(this RmrProtocol_V4.CClassDOutput obj)
        {
            // CClassDOutput conversions in this file stop at v5; no v5 to v6 step is defined here.
            SellaLin.CClassDOutput newObj = new SellaLin.CClassDOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Mute = obj.Mute,
                RoomLocationID = ConvertUp(obj.RoomLocationID)

            };
            return newObj;
        }
        // v4 to v5 down
        public static RmrProtocol_V4.CClassDOutput ConvertDown(this SellaLin.CClassDOutput obj)
        {
            RmrProtocol_V4.CClassDOutput newObj = new RmrProtocol_V4.CClassDOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Mute = obj.Mute,
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
            return newObj;
        }

        #endregion CClassDOutput

        #region CClearFilter
        // v3 to v4 up
        public static RmrProtocol_V4.CClearFilter ConvertUp(this IxteLix.CClearFilter obj)
        {
            // Group fields are copied unchanged between v3 and v4.
            RmrProtocol_V4.CClearFilter newObj = new RmrProtocol_V4.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                LocationID = ConvertUp(obj.LocationID),
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
            return newObj;
        }
        // v4 to v3 down
        public static IxteLix.CClearFilter ConvertDown(this RmrProtocol_V4.CClearFilter obj)
        {
            IxteLix.CClearFilter newObj = new IxteLix.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus,
            };
            return newObj;
        }

        // v4 to v5 up
        public static SellaLin.CClearFilter ConvertUp(this RmrProtocol_V4.CClearFilter obj)
        {
            // RoomLocationID appears only in the v4 and v5 steps, as it does for the other types.
            SellaLin.CClearFilter newObj = new SellaLin.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                LocationID = ConvertUp(obj.LocationID),
                ID = obj.ID,
                Message = obj.Message,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                SuccessStatus = obj.SuccessStatus,
            };
            return newObj;
        }
        // v4 to v5 down
        public static RmrProtocol_V4.CClearFilter ConvertDown(this SellaLin.CClearFilter obj)
        {
            RmrProtocol_V4.CClearFilter newObj = new RmrProtocol_V4.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                SuccessStatus = obj.SuccessStatus,
            };
            return newObj;
        }
        // v5 to v6 up
        public static NorvaVex.CClearFilter ConvertUp(this SellaLin.CClearFilter obj)
        {
            NorvaVex.CClearFilter newObj = new NorvaVex.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v5 to v6 down
        public static SellaLin.CClearFilter ConvertDown(this NorvaVex.CClearFilter obj)
        {
            // The v6 GroupType is narrowed to ushort for v5. Values above 65535 keep only their
            // low 16 bits, so 70000 becomes 4464.
            SellaLin.CClearFilter newObj = new SellaLin.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType =(ushort) obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }

        // v6 to v7 up
        public static RmrProtocol_V7.CClearFilter ConvertUp(this NorvaVex.CClearFilter obj)
        {
            // The up direction copies GroupType without a cast, so it needs no narrowing.
            RmrProtocol_V7.CClearFilter newObj = new RmrProtocol_V7.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v6 to v7 down
        public static NorvaVex.CClearFilter ConvertDown(this RmrProtocol_V7.CClearFilter obj)
        {
            // The v7 GroupType goes through ushort before widening to uint, so only the low 16
            // bits survive. For example 70000 arrives as 4464, while 300 stays 300.
            NorvaVex.CClearFilter newObj = new NorvaVex.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }

        // v7 to v8 up
        public static BradeTia.CClearFilter ConvertUp(this RmrProtocol_V7.CClearFilter obj)
        {
            BradeTia.CClearFilter newObj = new BradeTia.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType, 
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v7 to v8 down
        public static RmrProtocol_V7.CClearFilter ConvertDown(this BradeTia.CClearFilter obj)
        {
            // Same 16-bit truncation as the v7 to v6 step, so only values up to 65535 round-trip
            // unchanged.
            RmrProtocol_V7.CClearFilter newObj = new RmrProtocol_V7.CClearFilter
            {
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }

        // v9 to v10 up
        public static RmrProtocol_V10.CClearFilter ConvertUp(this WelsaTro.CClearFilter obj)
        {
            // The filter crosses v9 to v10 through the XML round trip.
            RmrProtocol_V10.CClearFilter newObj = new RmrProtocol_V10.CClearFilter();

            XElement topElem = new XElement("CClearFilter");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        // v10 to v9 down
        public static WelsaTro.CClearFilter ConvertDown(this RmrProtocol_V10.CClearFilter obj)
        {
            // The v9 reader decides which v10 filter elements survive the trip down.
            WelsaTro.CClearFilter newObj = new WelsaTro.CClearFilter();

            XElement topElem = new XElement("CClearFilter");
            obj.ToXml(ref topElem, "", 0);

            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #endregion CClearFilter

        #region CClearMatrix
        /// <summary>
        /// A matrix clear carries only an ID, a location, a message and a status; the location is
        /// the only nested part that needs converting.
        /// </summary>
        public static RmrProtocol_V4.CClearMatrix ConvertUp(this IxteLix.CClearMatrix obj)
        {
            RmrProtocol_V4.CClearMatrix newObj = new RmrProtocol_V4.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        public static IxteLix.CClearMatrix ConvertDown(this RmrProtocol_V4.CClearMatrix obj)
        {
            IxteLix.CClearMatrix newObj = new IxteLix.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v4 to v5 up
        public static SellaLin.CClearMatrix ConvertUp(this RmrProtocol_V4.CClearMatrix obj)
        {
            // RoomLocationID is carried only between v4 and v5.
            SellaLin.CClearMatrix newObj = new SellaLin.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v4 to v5 down
        public static RmrProtocol_V4.CClearMatrix ConvertDown(this SellaLin.CClearMatrix obj)
        {

            RmrProtocol_V4.CClearMatrix newObj = new RmrProtocol_V4.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;
        }
        // v5 to v6 up
        public static NorvaVex.CClearMatrix ConvertUp(this SellaLin.CClearMatrix obj)
        {
            // RoomLocationID is dropped going to v6.
            NorvaVex.CClearMatrix newObj = new NorvaVex.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }
        // v5 to v6 down
        public static SellaLin.CClearMatrix ConvertDown(this NorvaVex.CClearMatrix obj)
        {
            SellaLin.CClearMatrix newObj = new SellaLin.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }
        // v6 to v7 up
        public static RmrProtocol_V7.CClearMatrix ConvertUp(this NorvaVex.CClearMatrix obj)
        {
            RmrProtocol_V7.CClearMatrix newObj = new RmrProtocol_V7.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }
        // v6 to v7 down
        public static NorvaVex.CClearMatrix ConvertDown(this RmrProtocol_V7.CClearMatrix obj)
        {
            NorvaVex.CClearMatrix newObj = new NorvaVex.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }
        // v7 to v8 up
        public static BradeTia.CClearMatrix ConvertUp(this RmrProtocol_V7.CClearMatrix obj)
        {
            BradeTia.CClearMatrix newObj = new BradeTia.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }
        // v7 to v8 down
        public static RmrProtocol_V7.CClearMatrix ConvertDown(this BradeTia.CClearMatrix obj)
        {
            RmrProtocol_V7.CClearMatrix newObj = new RmrProtocol_V7.CClearMatrix
            {
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
            return newObj;

        }

        // up version
        public static RmrProtocol_V10.CClearMatrix ConvertUp(this WelsaTro.CClearMatrix obj)
        {
            // Only the up direction between v9 and v10 is defined for the matrix in this file.
            RmrProtocol_V10.CClearMatrix newObj = new RmrProtocol_V10.CClearMatrix();

            XElement topElem = new XElement("CClearMatrix");
            obj.ToXml(ref topElem, "", 0);

            // As with the other round trips, the first child of the wrapper is read back, and the
            // `as` cast gives null if that node is not an element.
            newObj.FromXml(topElem.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #endregion
    }
}
