using System;
using System.Linq;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Builds a new V6 room from a V7 room. Every array is sized to the source and filled
        /// element by element in source order, so indexes line up one to one. A null source array
        /// throws NullReferenceException on Length rather than producing an empty array.
        /// </summary>
        public static NorvaVex.CPhysicalRoom ConvertDown(this RmrProtocol_V7.CPhysicalRoom obj)
        {
            var e = new NorvaVex.CPhysicalRoom();
            // Empty source arrays give empty target arrays, not null.
            e.Commands = new NorvaVex.CCommand[obj.Commands.Length];
            for (int i = 0; i < obj.Commands.Length; i++)
            {
                e.Commands[i] = ConvertDown(obj.Commands[i]);
            }
            e.ComponentGroups = new NorvaVex.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
            {
                e.ComponentGroups[i] = ConvertDown(obj.ComponentGroups[i]);
            }
            e.Controllers = new NorvaVex.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
            {
                e.Controllers[i] = ConvertDown(obj.Controllers[i]);
            }
            e.DeviceResources = new NorvaVex.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
            {
                e.DeviceResources[i] = ConvertDown(obj.DeviceResources[i]);
            }
            e.Dividers = new NorvaVex.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
            {
                e.Dividers[i] = ConvertDown(obj.Dividers[i]);
            }
            e.EventAction = new NorvaVex.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
            {
                e.EventAction[i] = ConvertDown(obj.EventAction[i]);
            }
            e.GatingGroups = new NorvaVex.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                e.GatingGroups[i] = ConvertDown(obj.GatingGroups[i]);
            }
            e.GPIOControlPins = new NorvaVex.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
            {
                e.GPIOControlPins[i] = ConvertDown(obj.GPIOControlPins[i]);
            }
            e.GPIOStatusPins = new NorvaVex.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
            {
                e.GPIOStatusPins[i] = ConvertDown(obj.GPIOStatusPins[i]);
            }
            e.Height = obj.Height;
            e.ID = obj.ID;
            e.IsSystemRoom = obj.IsSystemRoom;
            // LocationID is converted rather than copied because its type differs between
            // versions.
            e.LocationID = ConvertDown(obj.LocationID);
            e.LogicalComponents = new NorvaVex.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
            {
                e.LogicalComponents[i] = ConvertDown(obj.LogicalComponents[i]);
            }
            e.Macros = new NorvaVex.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
            {
                e.Macros[i] = ConvertDown(obj.Macros[i]);
            }
            e.MicDanteLinks = new NorvaVex.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
            {
                e.MicDanteLinks[i] = ConvertDown(obj.MicDanteLinks[i]);
            }
            e.Name = obj.Name;
            // The Next*ID counters are copied unchanged so that new IDs handed out after
            // conversion continue from the same values and do not clash with existing items.
            e.NextDividerID = obj.NextDividerID;
            e.NextGatingGroupID = obj.NextGatingGroupID;
            e.NextOutputRefID = obj.NextOutputRefID;
            e.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            e.NextRoutableID = obj.NextRoutableID;
            e.NextScheduledEventID = obj.NextScheduledEventID;
            e.NextSubroomID = obj.NextSubroomID;
            e.OrderIndex = obj.OrderIndex;
            e.OutputRefs = new NorvaVex.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
            {
                e.OutputRefs[i] = ConvertDown(obj.OutputRefs[i]);
            }
            e.PhysicalComponents = new NorvaVex.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
            {
                e.PhysicalComponents[i] = ConvertDown(obj.PhysicalComponents[i]);
            }
            e.RoomChannels = new NorvaVex.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
            {
                e.RoomChannels[i] = ConvertDown(obj.RoomChannels[i]);
            }
            e.Subrooms = new NorvaVex.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
            {
                e.Subrooms[i] = ConvertDown(obj.Subrooms[i]);
            }
            e.TimedEvents = new NorvaVex.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
            {
                e.TimedEvents[i] = ConvertDown(obj.TimedEvents[i]);
            }
            e.VirtualReferences = new NorvaVex.CVirtualReference[obj.VirtualReferences.Length];
            for (int i = 0; i < obj.VirtualReferences.Length; i++)
            {
                e.VirtualReferences[i] = ConvertDown(obj.VirtualReferences[i]);
            }
            e.Width = obj.Width;
            return e;
        }

        /// <summary>
        /// Builds a new V8 room from a V7 room with the same one-to-one, order-preserving array
        /// copies as the downgrade. The only value changed along the way is the gating group Index
        /// below.
        /// </summary>
        public static BradeTia.CPhysicalRoom ConvertUp(this RmrProtocol_V7.CPhysicalRoom obj)
        {
            BradeTia.CPhysicalRoom e = new BradeTia.CPhysicalRoom();
            e.Commands = new BradeTia.CCommand[obj.Commands.Length];
            for (int i = 0; i < obj.Commands.Length; i++)
            {
                e.Commands[i] = ConvertUp(obj.Commands[i]);
            }
            e.ComponentGroups = new BradeTia.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
            {
                e.ComponentGroups[i] = ConvertUp(obj.ComponentGroups[i]);
            }
            e.Controllers = new BradeTia.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
            {
                e.Controllers[i] = ConvertUp(obj.Controllers[i]);
            }
            e.DeviceResources = new BradeTia.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
            {
                e.DeviceResources[i] = ConvertUp(obj.DeviceResources[i]);
            }
            e.Dividers = new BradeTia.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
            {
                e.Dividers[i] = ConvertUp(obj.Dividers[i]);
            }
            e.EventAction = new BradeTia.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
            {
                e.EventAction[i] = ConvertUp(obj.EventAction[i]);
            }
            // Gating groups are converted one at a time so each result can be checked against its
            // position right after conversion.
            e.GatingGroups = new BradeTia.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                e.GatingGroups[i] = ConvertUp(obj.GatingGroups[i]);
                // A gating group whose Index is 0 after conversion takes its position in the array
                // instead. For example, the third group (i = 2) with Index 0 becomes 2. The first
                // group keeps 0 either way, so 0 at position 0 stays as it was.
                if (e.GatingGroups[i].Index == 0)
                {
                    // The cast to byte keeps only the low eight bits in the default unchecked
                    // context, so positions of 256 and above wrap: i = 257 gives Index 1.
                    e.GatingGroups[i].Index = (byte)i;
                }
            }
            e.GPIOControlPins = new BradeTia.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
            {
                e.GPIOControlPins[i] = ConvertUp(obj.GPIOControlPins[i]);
            }
            e.GPIOStatusPins = new BradeTia.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
            {
                e.GPIOStatusPins[i] = ConvertUp(obj.GPIOStatusPins[i]);
            }
            e.Height = obj.Height;
            e.ID = obj.ID;
            e.IsSystemRoom = obj.IsSystemRoom;
            // The location is converted to the V8 type, like every nested item.
            e.LocationID = ConvertUp(obj.LocationID);
            e.LogicalComponents = new BradeTia.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
            {
                e.LogicalComponents[i] = ConvertUp(obj.LogicalComponents[i]);
            }
            e.Macros = new BradeTia.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
            {
                e.Macros[i] = ConvertUp(obj.Macros[i]);
            }
            e.MicDanteLinks = new BradeTia.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
            {
                e.MicDanteLinks[i] = ConvertUp(obj.MicDanteLinks[i]);
            }
            e.Name = obj.Name;
            e.NextDividerID = obj.NextDividerID;
            // ID counters pass through unchanged, keeping later ID allocation consistent with the
            // items already present.
            e.NextGatingGroupID = obj.NextGatingGroupID;
            e.NextOutputRefID = obj.NextOutputRefID;
            e.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            e.NextRoutableID = obj.NextRoutableID;
            e.NextScheduledEventID = obj.NextScheduledEventID;
            e.NextSubroomID = obj.NextSubroomID;
            e.OrderIndex = obj.OrderIndex;
            e.OutputRefs = new BradeTia.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
            {
                e.OutputRefs[i] = ConvertUp(obj.OutputRefs[i]);
            }
            e.PhysicalComponents = new BradeTia.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
            {
                e.PhysicalComponents[i] = ConvertUp(obj.PhysicalComponents[i]);
            }
            e.RoomChannels = new BradeTia.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
            {
                e.RoomChannels[i] = ConvertUp(obj.RoomChannels[i]);
            }
            e.Subrooms = new BradeTia.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
            {
                e.Subrooms[i] = ConvertUp(obj.Subrooms[i]);
            }
            e.TimedEvents = new BradeTia.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
            {
                e.TimedEvents[i] = ConvertUp(obj.TimedEvents[i]);
            }
            e.VirtualReferences = new BradeTia.CVirtualReference[obj.VirtualReferences.Length];
            for (int i = 0; i < obj.VirtualReferences.Length; i++)
            {
                e.VirtualReferences[i] = ConvertUp(obj.VirtualReferences[i]);
            }
            e.Width = obj.Width;
            return e;
        }

        /// <summary>
        /// Builds a new V7 room from a V8 room. The gating group Index that the upgrade may have
        /// filled in is not reset here, so a down-then-up trip does not return the original zeros.
        /// </summary>
        public static RmrProtocol_V7.CPhysicalRoom ConvertDown(this BradeTia.CPhysicalRoom obj)
        {
            var e = new RmrProtocol_V7.CPhysicalRoom();
            e.Commands = new RmrProtocol_V7.CCommand[obj.Commands.Length];
            for (int i = 0; i < obj.Commands.Length; i++)
            {
                e.Commands[i] = ConvertDown(obj.Commands[i]);
            }
            e.ComponentGroups = new RmrProtocol_V7.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
            {
                e.ComponentGroups[i] = ConvertDown(obj.ComponentGroups[i]);
            }
            e.Controllers = new RmrProtocol_V7.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
            {
                e.Controllers[i] = ConvertDown(obj.Controllers[i]);
            }
            e.DeviceResources = new RmrProtocol_V7.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
            {
                e.DeviceResources[i] = ConvertDown(obj.DeviceResources[i]);
            }
            e.Dividers = new RmrProtocol_V7.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
            {
                e.Dividers[i] = ConvertDown(obj.Dividers[i]);
            }
            e.EventAction = new RmrProtocol_V7.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
            {
                e.EventAction[i] = ConvertDown(obj.EventAction[i]);
            }
            e.GatingGroups = new RmrProtocol_V7.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                e.GatingGroups[i] = ConvertDown(obj.GatingGroups[i]);
            }
            e.GPIOControlPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
            {
                e.GPIOControlPins[i] = ConvertDown(obj.GPIOControlPins[i]);
            }
            e.GPIOStatusPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
            {
                e.GPIOStatusPins[i] = ConvertDown(obj.GPIOStatusPins[i]);
            }
            e.Height = obj.Height;
            e.ID = obj.ID;
            e.IsSystemRoom = obj.IsSystemRoom;
            e.LocationID = ConvertDown(obj.LocationID);
            e.LogicalComponents = new RmrProtocol_V7.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
            {
                e.LogicalComponents[i] = ConvertDown(obj.LogicalComponents[i]);
            }
            e.Macros = new RmrProtocol_V7.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
            {
                e.Macros[i] = ConvertDown(obj.Macros[i]);
            }
            e.MicDanteLinks = new RmrProtocol_V7.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
            {
                e.MicDanteLinks[i] = ConvertDown(obj.MicDanteLinks[i]);
            }
            e.Name = obj.Name;
            e.NextDividerID = obj.NextDividerID;
            e.NextGatingGroupID = obj.NextGatingGroupID;
            e.NextOutputRefID = obj.NextOutputRefID;
            e.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            e.NextRoutableID = obj.NextRoutableID;
            e.NextScheduledEventID = obj.NextScheduledEventID;
            e.NextSubroomID = obj.NextSubroomID;
            e.OrderIndex = obj.OrderIndex;
            e.OutputRefs = new RmrProtocol_V7.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
            {
                e.OutputRefs[i] = ConvertDown(obj.OutputRefs[i]);
            }
            e.PhysicalComponents = new RmrProtocol_V7.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
            {
                e.PhysicalComponents[i] = ConvertDown(obj.PhysicalComponents[i]);
            }
            e.RoomChannels = new RmrProtocol_V7.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
            {
                e.RoomChannels[i] = ConvertDown(obj.RoomChannels[i]);
            }
            e.Subrooms = new RmrProtocol_V7.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
            {
                e.Subrooms[i] = ConvertDown(obj.Subrooms[i]);
            }
            e.TimedEvents = new RmrProtocol_V7.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
            {
                e.TimedEvents[i] = ConvertDown(obj.TimedEvents[i]);
            }
            e.VirtualReferences = new RmrProtocol_V7.CVirtualReference[obj.VirtualReferences.Length];
            for (int i = 0; i < obj.VirtualReferences.Length; i++)
            {
                e.VirtualReferences[i] = ConvertDown(obj.VirtualReferences[i]);
            }
            e.Width = obj.Width;
            return e;
        }

        #region V9 -> V10
        /// <summary>
        /// Upgrades a V9 room to V10 by writing it out as XML and reading it back with the V10
        /// reader. Any difference between the versions has to be handled by their ToXml and
        /// FromXml.
        /// </summary>
        public static RmrProtocol_V10.CPhysicalRoom ConvertUp(this WelsaTro.CPhysicalRoom obj)
        {
            var newPR = new RmrProtocol_V10.CPhysicalRoom();
            // The converted room is carried across through XML instead of field by field. The
            // wrapper element's name only serves as a container, since the room is read back from
            // its first child.
            var x = new System.Xml.Linq.XElement("CPhysicalRoom");
            // ToXml takes the element by ref and is expected to append the room as the first child
            // node of x.
            obj.ToXml(ref x);
            // If the first node is missing or is not an element, the "as" cast yields null and
            // that null is what FromXml receives.
            newPR.FromXml(x.FirstNode as System.Xml.Linq.XElement);
            return newPR;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CPhysicalRoom ConvertDown(this RmrProtocol_V10.CPhysicalRoom obj)
        {
            var newPR = new WelsaTro.CPhysicalRoom();
            // Same XML round trip as the upgrade, with the two versions swapped. Fields that exist
            // only in V10 are kept only if the V9 reader accepts them.
            var x = new System.Xml.Linq.XElement("CPhysicalRoom");
            obj.ToXml(ref x);
            newPR.FromXml(x.FirstNode as System.Xml.Linq.XElement);
            return newPR;
        }
        #endif
        /// <summary>
        /// Unlike the other converters, this one builds no new object. It rewrites the given V9
        /// room's nested items in place and returns the same instance, so the caller's object is
        /// changed.
        /// </summary>
        public static WelsaTro.CPhysicalRoom ConvertDown(this WelsaTro.CPhysicalRoom newObj)
        {
            // Each array keeps its length and order, and every element is replaced by the result
            // of its own V9 ConvertDown. A null array throws NullReferenceException on Length.
            for (int i = 0; i < newObj.Commands.Length; i++)
            {
                newObj.Commands[i] = newObj.Commands[i].ConvertDown();
            }
              
            for (int i = 0; i < newObj.ComponentGroups.Length; i++)
            {
                newObj.ComponentGroups[i] = newObj.ComponentGroups[i].ConvertDown();
            }
           
            for (int i = 0; i < newObj.Controllers.Length; i++)
            {
                newObj.Controllers[i] = newObj.Controllers[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.DeviceResources.Length; i++)
            {
                newObj.DeviceResources[i] = newObj.DeviceResources[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.Dividers.Length; i++)
            {
                newObj.Dividers[i] = newObj.Dividers[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.EventAction.Length; i++)
            {
                newObj.EventAction[i] = newObj.EventAction[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.GatingGroups.Length; i++)
            {
                newObj.GatingGroups[i] = newObj.GatingGroups[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.GPIOControlPins.Length; i++)
            {
                newObj.GPIOControlPins[i] = newObj.GPIOControlPins[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.GPIOStatusPins.Length; i++)
            {
                newObj.GPIOStatusPins[i] = newObj.GPIOStatusPins[i].ConvertDown();
            }
            
            // LocationID is replaced the same way. Scalar fields such as Name, Width and the
            // Next*ID counters are left untouched because the instance is reused.
            newObj.LocationID = newObj.LocationID.ConvertDown();

            for (int i = 0; i < newObj.LogicalComponents.Length; i++)
            {
                newObj.LogicalComponents[i] = newObj.LogicalComponents[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.Macros.Length; i++)
            {
                newObj.Macros[i] = newObj.Macros[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.MicDanteLinks.Length; i++)
            {
                newObj.MicDanteLinks[i] = newObj.MicDanteLinks[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.OutputRefs.Length; i++)
            {
                newObj.OutputRefs[i] = newObj.OutputRefs[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.PhysicalComponents.Length; i++)
            {
                newObj.PhysicalComponents[i] = newObj.PhysicalComponents[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.RoomChannels.Length; i++)
            {
                newObj.RoomChannels[i] = newObj.RoomChannels[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.Subrooms.Length; i++)
            {
                newObj.Subrooms[i] = newObj.Subrooms[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.TimedEvents.Length; i++)
            {
                newObj.TimedEvents[i] = newObj.TimedEvents[i].ConvertDown();
            }
            
            for (int i = 0; i < newObj.VirtualReferences.Length; i++)
            {
                newObj.VirtualReferences[i] = newObj.VirtualReferences[i].ConvertDown();
            }

            // The returned reference is the argument itself, not a copy.
            return newObj;
        }
        #endregion

        #region V_3 -> V_4

        /// <summary>
        /// Copies each allocation field one to one. Only LocationID needs a conversion call,
        /// because its type belongs to the protocol version.
        /// </summary>
        public static RmrProtocol_V4.CPLinkDeviceAllocation ConvertUp(this IxteLix.CPLinkDeviceAllocation obj)
        {
            RmrProtocol_V4.CPLinkDeviceAllocation migratedObj = new RmrProtocol_V4.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID
            };
            return migratedObj;
        }
        /// <summary>
        /// The exact reverse of the V3 to V4 upgrade, so a round trip keeps every field.
        /// </summary>
        public static IxteLix.CPLinkDeviceAllocation ConvertDown(this RmrProtocol_V4.CPLinkDeviceAllocation obj)
        {
            IxteLix.CPLinkDeviceAllocation migratedObj = new IxteLix.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID
            };
            return migratedObj;
        }

        #endregion

        #region V_4 -> V_5

        /// <summary>
        /// RoomLocationID exists from V4 on and is carried into V5 with its own conversion.
        /// </summary>
        public static SellaLin.CPLinkDeviceAllocation ConvertUp(this RmrProtocol_V4.CPLinkDeviceAllocation obj)
        {
            SellaLin.CPLinkDeviceAllocation migratedObj = new SellaLin.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
                RoomLocationID = ConvertUp(obj.RoomLocationID)
            };
            return migratedObj;

        }
        /// <summary>
        /// RoomLocationID is converted back along with LocationID, so V4 and V5 round trips keep
        /// both locations.
        /// </summary>
        public static RmrProtocol_V4.CPLinkDeviceAllocation ConvertDown(this SellaLin.CPLinkDeviceAllocation obj)
        {
            RmrProtocol_V4.CPLinkDeviceAllocation migratedObj = new RmrProtocol_V4.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
                RoomLocationID = ConvertDown(obj.RoomLocationID)
            };
            return migratedObj;
        }

        #endregion

        #region V_5 -> V_6

        /// <summary>
        /// The V6 allocation is built without RoomLocationID, so that value is not carried past V5.
        /// </summary>
        public static NorvaVex.CPLinkDeviceAllocation ConvertUp(this SellaLin.CPLinkDeviceAllocation obj)
        {
            NorvaVex.CPLinkDeviceAllocation migratedObj = new NorvaVex.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }
        /// <summary>
        /// RoomLocationID is not set here, so a V5 allocation produced from V6 keeps whatever
        /// default the V5 type gives it.
        /// </summary>
        public static SellaLin.CPLinkDeviceAllocation ConvertDown(this NorvaVex.CPLinkDeviceAllocation obj)
        {
            SellaLin.CPLinkDeviceAllocation migratedObj = new SellaLin.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }

        #endregion

        #region V_6 -> V_8

        /// <summary>
        /// This region covers both the V6 to V7 and the V7 to V8 steps. Each step copies the same
        /// six fields and converts LocationID.
        /// </summary>
        public static RmrProtocol_V7.CPLinkDeviceAllocation ConvertUp(this NorvaVex.CPLinkDeviceAllocation obj)
        {
            RmrProtocol_V7.CPLinkDeviceAllocation migratedObj = new RmrProtocol_V7.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }
        public static NorvaVex.CPLinkDeviceAllocation ConvertDown(this RmrProtocol_V7.CPLinkDeviceAllocation obj)
        {
            NorvaVex.CPLinkDeviceAllocation migratedObj = new NorvaVex.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }

        /// <summary>
        /// Same field-by-field copy as the step before it. Nothing is added or dropped between V7
        /// and V8 for allocations.
        /// </summary>
        public static BradeTia.CPLinkDeviceAllocation ConvertUp(this RmrProtocol_V7.CPLinkDeviceAllocation obj)
        {
            BradeTia.CPLinkDeviceAllocation migratedObj = new BradeTia.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertUp(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }
        public static RmrProtocol_V7.CPLinkDeviceAllocation ConvertDown(this BradeTia.CPLinkDeviceAllocation obj)
        {
            RmrProtocol_V7.CPLinkDeviceAllocation migratedObj = new RmrProtocol_V7.CPLinkDeviceAllocation()
            {
                DeviceID = obj.DeviceID,
                ID = obj.ID,
                Index = obj.Index,
                LocationID = ConvertDown(obj.LocationID),
                PhysRoomID = obj.PhysRoomID,
                PLinkDeviceID = obj.PLinkDeviceID,
            };
            return migratedObj;
        }

        #endregion

        #region V_9 -> V_10

        /// <summary>
        /// Upgrades through an XML round trip, like the V9 room, instead of copying fields.
        /// </summary>
        public static RmrProtocol_V10.CPLinkDeviceAllocation ConvertUp(this WelsaTro.CPLinkDeviceAllocation obj)
        {
            var newPR = new RmrProtocol_V10.CPLinkDeviceAllocation();
            // The round trip reads back the first child of this wrapper, as in the room
            // conversion. A non-element first node leaves FromXml with null.
            var x = new System.Xml.Linq.XElement("CPLinkDeviceAllocation");
            obj.ToXml(ref x);
            newPR.FromXml(x.FirstNode as System.Xml.Linq.XElement);
            return newPR;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CPLinkDeviceAllocation ConvertDown(this RmrProtocol_V10.CPLinkDeviceAllocation obj)
        {
            var newPR = new WelsaTro.CPLinkDeviceAllocation();
            var x = new System.Xml.Linq.XElement("CPLinkDeviceAllocation");
            obj.ToXml(ref x);
            newPR.FromXml(x.FirstNode as System.Xml.Linq.XElement);
            return newPR;
        }
        #endif
        /// <summary>
        /// Only LocationID is rewritten, in place, and the same allocation object is returned.
        /// </summary>
        public static WelsaTro.CPLinkDeviceAllocation ConvertDown(this WelsaTro.CPLinkDeviceAllocation newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion

        #region V_3 -> V_4

        /// <summary>
        /// Power amp common settings are copied field by field, and only LocationID goes through a
        /// conversion call.
        /// </summary>
        public static RmrProtocol_V4.CPowerAmpCommon ConvertUp(this IxteLix.CPowerAmpCommon obj)
        {
            var newObj = new RmrProtocol_V4.CPowerAmpCommon()
            {
                AdaptiveVolumeReferenceChannel = obj.AdaptiveVolumeReferenceChannel,
                AdaptiveVolumeReferenceObject = obj.AdaptiveVolumeReferenceObject,
                EnergySaverEnable = obj.EnergySaverEnable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
            };
            return newObj;
        }
        /// <summary>
        /// The reverse of the V3 to V4 upgrade. All five fields map back one to one.
        /// </summary>
        public static IxteLix.CPowerAmpCommon ConvertDown(this RmrProtocol_V4.CPowerAmpCommon obj)
        {
            var newObj = new IxteLix.CPowerAmpCommon()
            {
                AdaptiveVolumeReferenceChannel = obj.AdaptiveVolumeReferenceChannel,
                AdaptiveVolumeReferenceObject = obj.AdaptiveVolumeReferenceObject,
                EnergySaverEnable = obj.EnergySaverEnable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
            };
            return newObj;
        }

        #endregion

        #region V_4 -> V_5

        /// <summary>
        /// RoomLocationID is converted alongside LocationID. Both location values are carried from
        /// V4 into V5.
        /// </summary>
        public static SellaLin.CPowerAmpCommon ConvertUp(this RmrProtocol_V4.CPowerAmpCommon obj)
        {
            var newObj = new SellaLin.CPowerAmpCommon()
            {
                AdaptiveVolumeReferenceChannel = obj.AdaptiveVolumeReferenceChannel,
                AdaptiveVolumeReferenceObject = obj.AdaptiveVolumeReferenceObject,
                EnergySaverEnable = obj.EnergySaverEnable,
                ID = obj.ID,
                LocationID = ConvertUp(obj.LocationID),
                RoomLocationID = ConvertUp(obj.RoomLocationID),
            };
            return newObj;
        }
        /// <summary>
        /// Both location IDs are converted back, so a V4 to V5 to V4 trip keeps all six fields.
        /// </summary>
        public static RmrProtocol_V4.CPowerAmpCommon ConvertDown(this SellaLin.CPowerAmpCommon obj)
        {
            var newObj = new RmrProtocol_V4.CPowerAmpCommon()
            {
                AdaptiveVolumeReferenceChannel = obj.AdaptiveVolumeReferenceChannel,
                AdaptiveVolumeReferenceObject = obj.AdaptiveVolumeReferenceObject,
                EnergySaverEnable = obj.EnergySaverEnable,
                ID = obj.ID,
                LocationID = ConvertDown(obj.LocationID),
                RoomLocationID = ConvertDown(obj.RoomLocationID),
            };
            return newObj;
        }
        #endregion


    }
}
