#region dependencies

using System;
using System.Linq;

using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

using System.Xml.Linq;

#endregion

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Version 10 to prior versions

        #region Conversions for the allObjects classes

        #region Statement containing Methods ConvertDown

        #region Method to convert class CGate from V8 object to V7 object
        /// <summary>
        /// Only the listed fields are carried. LocationID is converted down with its own overload,
        /// not copied.
        /// </summary>
        public static RmrProtocol_V7.CGate
            ConvertDown(this BradeTia.CGate obj)
        {
            return new RmrProtocol_V7.CGate
            {
                //Properties in CGate
                AdaptiveAmbientEnable = obj.AdaptiveAmbientEnable,
                AmbientLevel = obj.AmbientLevel,
                ChairmanOverrideEnable = obj.ChairmanOverrideEnable,
                DecayRate = obj.DecayRate,
                GateHold = obj.GateHold,
                GateMode = obj.GateMode,
                GateRatio = obj.GateRatio,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                OffAttenuation = obj.OffAttenuation,
                OverrideEnable = obj.OverrideEnable
            };
        }

        #endregion


        #region Method to convert class CGate from V9 object to V10 object
        /// <summary>
        /// From V9 to V10 the conversion goes through XML serialization instead of copying fields,
        /// so it follows whatever the two ToXml/FromXml forms define.
        /// </summary>
        public static RmrProtocol_V10.CGate
            ConvertUp(this WelsaTro.CGate obj)
        {
            var newObj = new RmrProtocol_V10.CGate();
            // The element name is only a wrapper. ToXml writes the object as a child of it, and
            // FromXml is given that first child, not the wrapper itself.
            var xelem = new XElement("CGate");
            obj.ToXml(ref xelem);

            // If ToXml adds no child, or the first node is not an element, the as-cast yields null
            // and FromXml receives null. The fields carried across are exactly those both
            // versions' XML forms agree on. Anything the target does not read is dropped, and
            // anything the source does not write keeps the target's defaults.
            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGate from V10 object to V9 object
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CGate
            ConvertDown(this RmrProtocol_V10.CGate obj)
        {
            var newObj = new WelsaTro.CGate();
            var xelem = new XElement("CGate");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endif
        #endregion


        #region Method to convert the LocationID of class CGate within a V9 object
        /// <summary>
        /// This overload changes the V9 object in place and returns the same instance, so the
        /// caller's reference sees the converted LocationID. Calling it twice converts the
        /// LocationID twice.
        /// </summary>
        public static WelsaTro.CGate
            ConvertDown(this WelsaTro.CGate newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);

            return newObj;
        }

        #endregion


        #region Method to convert class CGatePresenceCmd from V4 object to V5 object
        public static SellaLin.CGatePresenceCmd
            ConvertUp(this RmrProtocol_V4.CGatePresenceCmd obj)
        {
            // The new array has the same length as the source, and the loop below fills each slot
            // with a converted element. GatePresence must be non-null; an empty array gives an
            // empty result. Elements are converted one by one, never shared between versions.
            var newObj = new SellaLin.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new SellaLin.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            // The loop bound comes from the new array, which was sized from the source, so both
            // indexes stay in range.
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertUp(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd from V5 object to V4 object
        public static RmrProtocol_V4.CGatePresenceCmd
            ConvertDown(this SellaLin.CGatePresenceCmd obj)
        {
            var newObj = new RmrProtocol_V4.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new RmrProtocol_V4.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertDown(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd from V5 object to V6 object
        public static NorvaVex.CGatePresenceCmd
            ConvertUp(this SellaLin.CGatePresenceCmd obj)
        {
            var newObj = new NorvaVex.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new NorvaVex.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertUp(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd from V6 object to V5 object
        public static SellaLin.CGatePresenceCmd
            ConvertDown(this NorvaVex.CGatePresenceCmd obj)
        {
            var newObj = new SellaLin.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new SellaLin.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertDown(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd from V6 object to V7 object
        public static RmrProtocol_V7.CGatePresenceCmd
            ConvertUp(this NorvaVex.CGatePresenceCmd obj)
        {
            var newObj = new RmrProtocol_V7.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new RmrProtocol_V7.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertUp(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd fromV7 object to V6 object
        public static NorvaVex.CGatePresenceCmd
            ConvertDown(this RmrProtocol_V7.CGatePresenceCmd obj)
        {
            var newObj = new NorvaVex.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new NorvaVex.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertDown(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd fromV7 object to V8 object
        public static BradeTia.CGatePresenceCmd
            ConvertUp(this RmrProtocol_V7.CGatePresenceCmd obj)
        {
            var newObj = new BradeTia.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new BradeTia.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertUp(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd fromV8 object to V7 object
        public static RmrProtocol_V7.CGatePresenceCmd
            ConvertDown(this BradeTia.CGatePresenceCmd obj)
        {
            var newObj = new RmrProtocol_V7.CGatePresenceCmd
            {
                //Properties in CPresenceCmd
                Enable = obj.Enable,
                GatePresence = new RmrProtocol_V7.CGatePresence[obj.GatePresence.Length],
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Proprties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus
            };
            for (int i = 0; i < newObj.GatePresence.Length; i++)
            {
                newObj.GatePresence[i] = ConvertDown(obj.GatePresence[i]);
            };
            return newObj;
        }
        #endregion


        #region Method to convert class CGatePresenceCmd from V9 object to V10 object
        public static RmrProtocol_V10.CGatePresenceCmd
            ConvertUp(this WelsaTro.CGatePresenceCmd obj)
        {
            // The XML round trip copies the whole command, including its GatePresence array, as
            // the XML forms define, rather than going through the per-element loop used for
            // earlier versions.
            var newObj = new RmrProtocol_V10.CGatePresenceCmd();
            var xelem = new XElement("CGatePresenceCmd");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresenceCmd from V10 object to V9 object
        public static WelsaTro.CGatePresenceCmd
            ConvertDown(this RmrProtocol_V10.CGatePresenceCmd obj)
        {
            var newObj = new WelsaTro.CGatePresenceCmd();
            var xelem = new XElement("CGatePresenceCmd");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion


        #region Method to convert class CGatePresence from V4 object to V5 object
        /// <summary>
        /// RoomLocationID exists on both V4 and V5 presence objects and is converted along with
        /// LocationID.
        /// </summary>
        public static SellaLin.CGatePresence
            ConvertUp(this RmrProtocol_V4.CGatePresence obj)
        {
            return new SellaLin.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertUp(obj.LocationID),
                PresenceValue = obj.PresenceValue,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
            };
        }
        #endregion

        #region Method to convert class CGatePresence from V5 object to V4 object
        public static RmrProtocol_V4.CGatePresence
            ConvertDown(this SellaLin.CGatePresence obj)
        {
            return new RmrProtocol_V4.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertDown(obj.LocationID),
                PresenceValue = obj.PresenceValue,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
            };
        }
        #endregion

        #region Method to convert class CGatePresence fromV5 object to V6 object
        /// <summary>
        /// V6 CGatePresence has no RoomLocationID here, so that value is not carried forward from
        /// V5.
        /// </summary>
        public static NorvaVex.CGatePresence
            ConvertUp(this SellaLin.CGatePresence obj)
        {
            return new NorvaVex.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertUp(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence fromV6 object to V5 object
        /// <summary>
        /// Coming down from V6, RoomLocationID is not set, so the V5 object keeps its default.
        /// </summary>
        public static SellaLin.CGatePresence
            ConvertDown(this NorvaVex.CGatePresence obj)
        {
            return new SellaLin.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertDown(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence from V6 object to V7 object
        public static RmrProtocol_V7.CGatePresence
            ConvertUp(this NorvaVex.CGatePresence obj)
        {
            return new RmrProtocol_V7.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertUp(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence fromV7 object to V6 object
        public static NorvaVex.CGatePresence
            ConvertDown(this RmrProtocol_V7.CGatePresence obj)
        {
            return new NorvaVex.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertDown(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence from V7 object to V8 object
        public static BradeTia.CGatePresence
            ConvertUp(this RmrProtocol_V7.CGatePresence obj)
        {
            return new BradeTia.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertUp(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence fromV8 object to V7 object
        public static RmrProtocol_V7.CGatePresence
            ConvertDown(this BradeTia.CGatePresence obj)
        {
            return new RmrProtocol_V7.CGatePresence
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatePresence
                LocationID = ConvertDown(obj.LocationID),
                PresenceValue = obj.PresenceValue,
            };
        }
        #endregion

        #region Method to convert class CGatePresence from V9 object to V10 object
        public static RmrProtocol_V10.CGatePresence
            ConvertUp(this WelsaTro.CGatePresence obj)
        {
            var newObj = new RmrProtocol_V10.CGatePresence();
            var xelem = new XElement("CGatePresence");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGatePresence from V10 object to V9 object
        public static WelsaTro.CGatePresence
            ConvertDown(this RmrProtocol_V10.CGatePresence obj)
        {
            var newObj = new WelsaTro.CGatePresence();
            var xelem = new XElement("CGatePresence");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion


        #region Method to convert class CGatingGroup from V3 object to V4 object
        /// <summary>
        /// Going up from V3, nothing is read for RoomLocationID, so the V4 group keeps its default.
        /// </summary>
        public static RmrProtocol_V4.CGatingGroup
            ConvertUp(this IxteLix.CGatingGroup obj)
        {
            return new RmrProtocol_V4.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V4 object to V3 object
        /// <summary>
        /// RoomLocationID is not passed down to V3.
        /// </summary>
        public static IxteLix.CGatingGroup
            ConvertDown(this RmrProtocol_V4.CGatingGroup obj)
        {
            return new IxteLix.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V4 object to V5 object
        public static SellaLin.CGatingGroup
            ConvertUp(this RmrProtocol_V4.CGatingGroup obj)
        {
            return new SellaLin.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                RoomLocationID = ConvertUp(obj.RoomLocationID),
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V5 object to V4 object
        public static RmrProtocol_V4.CGatingGroup
            ConvertDown(this SellaLin.CGatingGroup obj)
        {
            return new RmrProtocol_V4.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V5 object to V6 object
        /// <summary>
        /// V6 is built without RoomLocationID, so the V5 value is not carried over.
        /// </summary>
        public static NorvaVex.CGatingGroup
            ConvertUp(this SellaLin.CGatingGroup obj)
        {
            return new NorvaVex.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup fromV6 object to V5 object
        /// <summary>
        /// RoomLocationID is left at the V5 default when converting down from V6.
        /// </summary>
        public static SellaLin.CGatingGroup
            ConvertDown(this NorvaVex.CGatingGroup obj)
        {
            return new SellaLin.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V6 object to V7 object
        public static RmrProtocol_V7.CGatingGroup
            ConvertUp(this NorvaVex.CGatingGroup obj)
        {
            return new RmrProtocol_V7.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup fromV7 object to V6 object
        public static NorvaVex.CGatingGroup
            ConvertDown(this RmrProtocol_V7.CGatingGroup obj)
        {
            return new NorvaVex.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGatingGroup
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V7 object to V8 object
        /// <summary>
        /// Index is copied first at the V7-to-V8 step. Earlier steps do not set it.
        /// </summary>
        public static BradeTia.CGatingGroup
            ConvertUp(this RmrProtocol_V7.CGatingGroup obj)
        {
            return new BradeTia.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                Index = obj.Index,
                //Properties in CGatingGroup
                LocationID = ConvertUp(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup fromV8 object to V7 object
        public static RmrProtocol_V7.CGatingGroup
            ConvertDown(this BradeTia.CGatingGroup obj)
        {
            return new RmrProtocol_V7.CGatingGroup
            {
                //Properties in CNmmItem
                DevResPoolID = obj.DevResPoolID,
                //Properties in CNode
                ID = obj.ID,
                Index = obj.Index,
                //Properties in CGatingGroup
                LocationID = ConvertDown(obj.LocationID),
                Name = obj.Name,
                SubroomID = obj.SubroomID
            };
        }
        #endregion

        #region Method to convert class CGatingGroup from V9 object to V10 object
        public static RmrProtocol_V10.CGatingGroup
            ConvertUp(this WelsaTro.CGatingGroup obj)
        {
            var newObj = new RmrProtocol_V10.CGatingGroup();
            var xelem = new XElement("CGatingGroup");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroup from V10 object to V9 object
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CGatingGroup
            ConvertDown(this RmrProtocol_V10.CGatingGroup obj)
        {
            var newObj = new WelsaTro.CGatingGroup();
            var xelem = new XElement("CGatingGroup");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endif
        #endregion


        #region Method to convert the LocationID of class CGatingGroup within a V9 object
        /// <summary>
        /// This works in place like the CGate overload. The argument itself is modified and
        /// returned, and repeating the call applies ConvertDown to LocationID again.
        /// </summary>
        public static WelsaTro.CGatingGroup
            ConvertDown(this WelsaTro.CGatingGroup newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);

            return newObj;
        }
        #endregion


        #region Method to convert class CGatingGroupProps from V3 object to V4 object
        public static RmrProtocol_V4.CGatingGroupProps
            ConvertUp(this IxteLix.CGatingGroupProps obj)
        {
            // Each MicIDs entry is converted with the CIDList overload. MicIDs must be non-null,
            // and an empty list converts to an empty list.
            var newObj = new RmrProtocol_V4.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = obj.LastMic,
                LocationID = ConvertUp(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new RmrProtocol_V4.CIDList[obj.MicIDs.Length],
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertUp(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V4 object to V3 object
        public static IxteLix.CGatingGroupProps
            ConvertDown(this RmrProtocol_V4.CGatingGroupProps obj)
        {
            var newObj = new IxteLix.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = (byte)obj.LastMic,
                LocationID = ConvertDown(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new IxteLix.CIDList[obj.MicIDs.Length],
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V4 object to V5 object
        /// <summary>
        /// NOM and RoomLocationID are carried between V4 and V5. The V5-to-V6 step below keeps NOM
        /// but not RoomLocationID.
        /// </summary>
        public static SellaLin.CGatingGroupProps
            ConvertUp(this RmrProtocol_V4.CGatingGroupProps obj)
        {
            var newObj = new SellaLin.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = obj.LastMic,
                LocationID = ConvertUp(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new SellaLin.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertUp(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V5 object to V4 object
        public static RmrProtocol_V4.CGatingGroupProps
            ConvertDown(this SellaLin.CGatingGroupProps obj)
        {
            var newObj = new RmrProtocol_V4.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = (uint)(byte)obj.LastMic,
                LocationID = ConvertDown(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new RmrProtocol_V4.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
                RoomLocationID = ConvertDown(obj.RoomLocationID),
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps fromV5 object to V6 object
        /// <summary>
        /// RoomLocationID is not set on the V6 object.
        /// </summary>
        public static NorvaVex.CGatingGroupProps
            ConvertUp(this SellaLin.CGatingGroupProps obj)
        {
            var newObj = new NorvaVex.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = obj.LastMic,
                LocationID = ConvertUp(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new NorvaVex.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertUp(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps fromV6 object to V5 object
        public static SellaLin.CGatingGroupProps
            ConvertDown(this NorvaVex.CGatingGroupProps obj)
        {
            var newObj = new SellaLin.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = (uint)(byte)obj.LastMic,
                LocationID = ConvertDown(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new SellaLin.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V6 object to V7 object
        /// <summary>
        /// GatingGroupIndex is copied only from the V6/V7 step onward. It is not set when going up
        /// from V5.
        /// </summary>
        public static RmrProtocol_V7.CGatingGroupProps
            ConvertUp(this NorvaVex.CGatingGroupProps obj)
        {
            var newObj = new RmrProtocol_V7.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupIndex = obj.GatingGroupIndex,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = obj.LastMic,
                LocationID = ConvertUp(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new RmrProtocol_V7.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertUp(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps fromV7 object to V6 object
        public static NorvaVex.CGatingGroupProps
            ConvertDown(this RmrProtocol_V7.CGatingGroupProps obj)
        {
            var newObj = new NorvaVex.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupIndex = obj.GatingGroupIndex,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = (uint)(byte)obj.LastMic,
                LocationID = ConvertDown(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new NorvaVex.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V7 object to V8 object
        public static BradeTia.CGatingGroupProps
            ConvertUp(this RmrProtocol_V7.CGatingGroupProps obj)
        {
            var newObj = new BradeTia.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupIndex = obj.GatingGroupIndex,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = obj.LastMic,
                LocationID = ConvertUp(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new BradeTia.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertUp(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps fromV8 object to V7 object
        public static RmrProtocol_V7.CGatingGroupProps
            ConvertDown(this BradeTia.CGatingGroupProps obj)
        {
            var newObj = new RmrProtocol_V7.CGatingGroupProps
            {
                //Properties in CRRConfigCmd
                FirstMicPriorityEnable = obj.FirstMicPriorityEnable,
                GatingGroupID = obj.GatingGroupID,
                GatingGroupIndex = obj.GatingGroupIndex,
                GatingGroupMode = obj.GatingGroupMode,
                ID = obj.ID,
                LastMic = (uint)(byte)obj.LastMic,
                LocationID = ConvertDown(obj.LocationID),
                MaxMics = obj.MaxMics,
                MicIDs = new RmrProtocol_V7.CIDList[obj.MicIDs.Length],
                //Properties in CGatingGroupProps
                NOM = obj.NOM,
            };
            for (int i = 0; i < obj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(obj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V9 object to V10 object
        /// <summary>
        /// The V9-to-V10 props conversion goes through XML, so MicIDs and LocationID are carried as
        /// serialized, with no per-element ConvertUp call.
        /// </summary>
        public static RmrProtocol_V10.CGatingGroupProps
            ConvertUp(this WelsaTro.CGatingGroupProps obj)
        {
            var newObj = new RmrProtocol_V10.CGatingGroupProps();
            var xelem = new XElement("CGatingGroupProps");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGatingGroupProps from V10 object to V9 object
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Unlike the V9 in-place overload, this does not apply ConvertDown to LocationID or
        /// MicIDs. It only carries what the XML forms transfer.
        /// </summary>
        public static WelsaTro.CGatingGroupProps
            ConvertDown(this RmrProtocol_V10.CGatingGroupProps obj)
        {
            var newObj = new WelsaTro.CGatingGroupProps();
            var xelem = new XElement("CGatingGroupProps");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endif
        #endregion


        #region Method to convert the LocationID and MicIDs of class CGatingGroupProps within a V9 object
        /// <summary>
        /// This works in place, converting LocationID and each MicIDs entry on the passed V9
        /// object. MicIDs must be non-null. Each element is replaced by its converted value, so a
        /// repeated call converts every entry again.
        /// </summary>
        public static WelsaTro.CGatingGroupProps
            ConvertDown(this WelsaTro.CGatingGroupProps newObj)
        {
            newObj.LocationID = ConvertDown(newObj.LocationID);
            for (int i = 0; i < newObj.MicIDs.Length; i++)
            {
                newObj.MicIDs[i] = ConvertDown(newObj.MicIDs[i]);
            };
            return newObj;
        }
        #endregion

        #region Method to convert class CGetLiveValues from V3 object to V4 object
        /// <summary>
        /// Message is not read from V3, so the V4 object keeps its default Message.
        /// </summary>
        public static RmrProtocol_V4.CGetLiveValues
            ConvertUp(this IxteLix.CGetLiveValues obj)
        {
            return new RmrProtocol_V4.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V4 object to V3 object
        /// <summary>
        /// Message is not passed down to V3.
        /// </summary>
        public static IxteLix.CGetLiveValues
            ConvertDown(this RmrProtocol_V4.CGetLiveValues obj)
        {
            return new IxteLix.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V4 object to V5 object
        public static SellaLin.CGetLiveValues
            ConvertUp(this RmrProtocol_V4.CGetLiveValues obj)
        {
            return new SellaLin.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V5 object to V4 object
        public static RmrProtocol_V4.CGetLiveValues
            ConvertDown(this SellaLin.CGetLiveValues obj)
        {
            return new RmrProtocol_V4.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V5 object to V6 object
        public static NorvaVex.CGetLiveValues
            ConvertUp(this SellaLin.CGetLiveValues obj)
        {
            return new NorvaVex.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V6 object to V5 object
        public static SellaLin.CGetLiveValues
            ConvertDown(this NorvaVex.CGetLiveValues obj)
        {
            return new SellaLin.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V6 object to V7 object
        public static RmrProtocol_V7.CGetLiveValues
            ConvertUp(this NorvaVex.CGetLiveValues obj)
        {
            return new RmrProtocol_V7.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues fromV7 object to V6 object
        public static NorvaVex.CGetLiveValues
            ConvertDown(this RmrProtocol_V7.CGetLiveValues obj)
        {
            return new NorvaVex.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V7 object to V8 object
        public static BradeTia.CGetLiveValues
            ConvertUp(this RmrProtocol_V7.CGetLiveValues obj)
        {
            return new BradeTia.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues fromV8 object to V7 object
        public static RmrProtocol_V7.CGetLiveValues
            ConvertDown(this BradeTia.CGetLiveValues obj)
        {
            return new RmrProtocol_V7.CGetLiveValues
            {
                //Properties in CNode
                ID = obj.ID,
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLiveValues
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
            };
        }
        #endregion

        #region Method to convert class CGetLiveValues from V9 object to V10 object
        public static RmrProtocol_V10.CGetLiveValues
            ConvertUp(this WelsaTro.CGetLiveValues obj)
        {
            var newObj = new RmrProtocol_V10.CGetLiveValues();
            var xelem = new XElement("CGetLiveValues");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion

        #region Method to convert class CGetLiveValues from V10 object to V9 object
        public static WelsaTro.CGetLiveValues
            ConvertDown(this RmrProtocol_V10.CGetLiveValues obj)
        {
            var newObj = new WelsaTro.CGetLiveValues();
            var xelem = new XElement("CGetLiveValues");
            obj.ToXml(ref xelem);

            newObj.FromXml(xelem.FirstNode as XElement);

            return newObj;
        }
        #endregion


        #region Method to convert class CGetLog from V3 object to V4 object
        /// <summary>
        /// Only the fields listed here and the log bytes are copied. Any other V3 field is not
        /// carried into V4.
        /// </summary>
        public static RmrProtocol_V4.CGetLog
            ConvertUp(this IxteLix.CGetLog obj)
        {
            // The copy is built in two steps so that SystemLog can be allocated from the already
            // copied SystemLogLength.
            var newObj = new RmrProtocol_V4.CGetLog
            {
                //Properties in CProcCmdMsg
                Message = obj.Message,
                //Properties in CGetLog
                Name = obj.Name,
                //Properties in CSuccessStatus
                SuccessStatus = obj.SuccessStatus,
                SystemLogLength = obj.SystemLogLength
            };
            // The buffer is sized from SystemLogLength, but the copy count comes from the source
            // array's own length. SystemLog must therefore be non-null and hold no more than
            // SystemLogLength bytes, or Array.Copy throws. If the source is shorter, the remaining
            // bytes stay zero. For example, a length of 8 with a 5-byte source gives 5 copied
            // bytes followed by 3 zeros.
            newObj.SystemLog = new byte[newObj.SystemLogLength];
            System.Array.Copy(obj.SystemLog, newObj.SystemLog, obj.SystemLog.Length);
            return newObj;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
