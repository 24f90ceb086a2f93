/*
 * Converts a physical room, with every collection it holds, between neighbouring protocol models:
 * RmrProtocol_V4 and SellaLin in both directions, SellaLin and NorvaVex in both directions, and
 * NorvaVex up to RmrProtocol_V7. Each method builds a fresh target room and gives every collection
 * a new array of the source's length. It fills that array slot by slot through the ConvertUp or
 * ConvertDown overload for the element type, while plain values are assigned across unchanged. The
 * overload is chosen by the static type of the receiver, so a V4 room reaches V7 only through
 * three chained ConvertUp calls: V4 to SellaLin, SellaLin to NorvaVex, NorvaVex to V7. The methods
 * keep no state of their own and only read from the room they are given.
 */
using System;
using IxteLix;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Up
        /// <summary>
        /// Lifts a RmrProtocol_V4 room into the SellaLin model. Every array member, plus LocationID
        /// and RoomLocationID, goes through a per-type ConvertUp overload, and the remaining
        /// members are copied as they are. A null obj, or a null array on it, throws
        /// NullReferenceException at the first Length read. If anything throws partway, the caller
        /// gets no partial room, because converted is only returned at the end.
        /// </summary>
        public static SellaLin.CPhysicalRoom ConvertUp(this RmrProtocol_V4.CPhysicalRoom obj)
        {
            // Commands is sized in the object initializer and each other array is sized in its own
            // block below; the blocks can run in any order, since none of them reads what another
            // wrote.
            SellaLin.CPhysicalRoom converted = new SellaLin.CPhysicalRoom
            {
                Commands = new SellaLin.CCommand[obj.Commands.Length]
            };
            // Filling by index keeps positions aligned: a source with three commands gives a
            // target of length three whose slot 0 comes from source slot 0, slot 1 from slot 1 and
            // slot 2 from slot 2, so anything that refers to elements by position still lines up.
            for (int i = 0; i < obj.Commands.Length; i++)
                converted.Commands[i] = obj.Commands[i].ConvertUp();

            // An empty source array yields an empty target array, not null, because the array is
            // allocated before the loop and the loop body then never runs.
            converted.ComponentGroups = new SellaLin.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
                converted.ComponentGroups[i] = obj.ComponentGroups[i].ConvertUp();

            converted.Controllers = new SellaLin.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
                converted.Controllers[i] = obj.Controllers[i].ConvertUp();

            converted.DeviceResources = new SellaLin.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
                converted.DeviceResources[i] = obj.DeviceResources[i].ConvertUp();

            converted.Dividers = new SellaLin.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
                converted.Dividers[i] = obj.Dividers[i].ConvertUp();

            converted.EventAction = new SellaLin.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
                converted.EventAction[i] = obj.EventAction[i].ConvertUp();

            converted.GatingGroups = new SellaLin.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
                converted.GatingGroups[i] = obj.GatingGroups[i].ConvertUp();

            // Control and status pins share the element type CGPIOPin and the same converter, but
            // they go into separate arrays, so the two lists never mix and each keeps its own
            // order.
            converted.GPIOControlPins = new SellaLin.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
                converted.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertUp();

            converted.GPIOStatusPins = new SellaLin.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
                converted.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertUp();

            // Height, ID and IsSystemRoom are assigned directly, with no conversion call, so the
            // target members must accept the source values as they are.
            converted.Height = obj.Height;
            converted.ID = obj.ID;
            converted.IsSystemRoom = obj.IsSystemRoom;
            // LocationID is not copied but passed through its own ConvertUp overload, unlike the
            // scalar members assigned just above it.
            converted.LocationID = obj.LocationID.ConvertUp();

            converted.LogicalComponents = new SellaLin.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
                converted.LogicalComponents[i] = obj.LogicalComponents[i].ConvertUp();

            converted.Macros = new SellaLin.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
                converted.Macros[i] = obj.Macros[i].ConvertUp();

            converted.MicDanteLinks = new SellaLin.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
                converted.MicDanteLinks[i] = obj.MicDanteLinks[i].ConvertUp();

            // Name is assigned by reference, so source and target share one string instance;
            // strings are immutable, so neither room can alter it through the other.
            converted.Name = obj.Name;
            // The Next...ID counters are carried over unchanged, so the target holds the same next
            // values as the source; a NextSubroomID of 5, for example, stays 5.
            converted.NextDividerID = obj.NextDividerID;
            converted.NextGatingGroupID = obj.NextGatingGroupID;
            converted.NextOutputRefID = obj.NextOutputRefID;
            converted.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            converted.NextRoutableID = obj.NextRoutableID;
            converted.NextScheduledEventID = obj.NextScheduledEventID;
            converted.NextSubroomID = obj.NextSubroomID;
            converted.OrderIndex = obj.OrderIndex;

            converted.OutputRefs = new SellaLin.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
                converted.OutputRefs[i] = obj.OutputRefs[i].ConvertUp();

            // The PhysicalComponents array and NextPhysicalComponentID are copied independently;
            // nothing here recalculates a counter from the length or contents of a converted
            // array.
            converted.PhysicalComponents = new SellaLin.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
                converted.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertUp();

            converted.RoomChannels = new SellaLin.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
                converted.RoomChannels[i] = obj.RoomChannels[i].ConvertUp();

            // RoomLocationID, like LocationID, goes through a conversion overload; among the room
            // conversions in this class, only the two V4 methods carry this member across.
            converted.RoomLocationID = obj.RoomLocationID.ConvertUp();

            converted.Subrooms = new SellaLin.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
                converted.Subrooms[i] = obj.Subrooms[i].ConvertUp();

            converted.TimedEvents = new SellaLin.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
                converted.TimedEvents[i] = obj.TimedEvents[i].ConvertUp();

            // This statement spans two lines; the bracketed length on the next line belongs to the
            // array creation.
            converted.VirtualReferences = new SellaLin.CVirtualReference
            [obj.VirtualReferences.Length];

            for (int i = 0; i < obj.VirtualReferences.Length; i++)
                converted.VirtualReferences[i] = obj.VirtualReferences[i].ConvertUp();

            // Width is the last member set, and the room is returned only after every collection
            // has been filled.
            converted.Width = obj.Width;
            return converted;
        }
        /// <summary>
        /// Lowers a SellaLin room back to RmrProtocol_V4, mirroring the V4 ConvertUp member for
        /// member, with ConvertDown overloads in place of ConvertUp for every array element and for
        /// both location identifiers. This method only copies values and dispatches to the element
        /// converters, so whether a round trip up and down returns an equal room depends on what
        /// those converters do.
        /// </summary>
        public static RmrProtocol_V4.CPhysicalRoom ConvertDown(this SellaLin.CPhysicalRoom obj)
        {
            // Each target array is newly allocated, so the V4 room never shares an array instance
            // with the SellaLin room; writing to a slot in one leaves the other's array intact.
            RmrProtocol_V4.CPhysicalRoom converted = new RmrProtocol_V4.CPhysicalRoom
            {
                Commands = new RmrProtocol_V4.CCommand[obj.Commands.Length]
            };
            for (int i = 0; i < obj.Commands.Length; i++)
                converted.Commands[i] = obj.Commands[i].ConvertDown();

            converted.ComponentGroups = new RmrProtocol_V4.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
                converted.ComponentGroups[i] = obj.ComponentGroups[i].ConvertDown();

            converted.Controllers = new RmrProtocol_V4.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
                converted.Controllers[i] = obj.Controllers[i].ConvertDown();

            converted.DeviceResources = new RmrProtocol_V4.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
                converted.DeviceResources[i] = obj.DeviceResources[i].ConvertDown();

            converted.Dividers = new RmrProtocol_V4.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
                converted.Dividers[i] = obj.Dividers[i].ConvertDown();

            converted.EventAction = new RmrProtocol_V4.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
                converted.EventAction[i] = obj.EventAction[i].ConvertDown();

            converted.GatingGroups = new RmrProtocol_V4.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
                converted.GatingGroups[i] = obj.GatingGroups[i].ConvertDown();

            converted.GPIOControlPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
                converted.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertDown();

            converted.GPIOStatusPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
                converted.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertDown();

            // These scalars are copied exactly as in the upward method, so the values that went up
            // come back down unchanged.
            converted.Height = obj.Height;
            converted.ID = obj.ID;
            converted.IsSystemRoom = obj.IsSystemRoom;
            // LocationID uses the ConvertDown overload for its type, the reverse of the step in
            // the V4 ConvertUp.
            converted.LocationID = obj.LocationID.ConvertDown();

            converted.LogicalComponents = new RmrProtocol_V4.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
                converted.LogicalComponents[i] = obj.LogicalComponents[i].ConvertDown();

            converted.Macros = new RmrProtocol_V4.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
                converted.Macros[i] = obj.Macros[i].ConvertDown();

            converted.MicDanteLinks = new RmrProtocol_V4.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
                converted.MicDanteLinks[i] = obj.MicDanteLinks[i].ConvertDown();

            // Name again shares the source string instance rather than a copy.
            converted.Name = obj.Name;
            converted.NextDividerID = obj.NextDividerID;
            converted.NextGatingGroupID = obj.NextGatingGroupID;
            converted.NextOutputRefID = obj.NextOutputRefID;
            converted.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            converted.NextRoutableID = obj.NextRoutableID;
            converted.NextScheduledEventID = obj.NextScheduledEventID;
            converted.NextSubroomID = obj.NextSubroomID;
            converted.OrderIndex = obj.OrderIndex;

            converted.OutputRefs = new RmrProtocol_V4.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
                converted.OutputRefs[i] = obj.OutputRefs[i].ConvertDown();

            converted.PhysicalComponents = new RmrProtocol_V4.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
                converted.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertDown();

            converted.RoomChannels = new RmrProtocol_V4.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
                converted.RoomChannels[i] = obj.RoomChannels[i].ConvertDown();

            // RoomLocationID is converted back here as well, keeping this method symmetric with
            // the V4 ConvertUp.
            converted.RoomLocationID = obj.RoomLocationID.ConvertDown();

            converted.Subrooms = new RmrProtocol_V4.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
                converted.Subrooms[i] = obj.Subrooms[i].ConvertDown();

            converted.TimedEvents = new RmrProtocol_V4.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
                converted.TimedEvents[i] = obj.TimedEvents[i].ConvertDown();

            converted.VirtualReferences = new RmrProtocol_V4.CVirtualReference
            [obj.VirtualReferences.Length];

            for (int i = 0; i < obj.VirtualReferences.Length; i++)
                converted.VirtualReferences[i] = obj.VirtualReferences[i].ConvertDown();

            // Width completes the V4 room before it is returned.
            converted.Width = obj.Width;
            return converted;
        }
        /// <summary>
        /// Lifts a SellaLin room into the NorvaVex model with the same allocate-then-fill pattern.
        /// It covers the same collections and scalars as the V4 conversions except RoomLocationID,
        /// which this method never reads from obj. That value therefore has no part in the NorvaVex
        /// room it builds.
        /// </summary>
        public static NorvaVex.CPhysicalRoom ConvertUp(this SellaLin.CPhysicalRoom obj)
        {
            // As in the other methods, a null obj or a null Commands array throws at this Length
            // read, before any other member is touched.
            NorvaVex.CPhysicalRoom converted = new NorvaVex.CPhysicalRoom
            {
                Commands = new NorvaVex.CCommand[obj.Commands.Length]
            };
            for (int i = 0; i < obj.Commands.Length; i++)
                converted.Commands[i] = obj.Commands[i].ConvertUp();

            converted.ComponentGroups = new NorvaVex.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
                converted.ComponentGroups[i] = obj.ComponentGroups[i].ConvertUp();

            converted.Controllers = new NorvaVex.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
                converted.Controllers[i] = obj.Controllers[i].ConvertUp();

            converted.DeviceResources = new NorvaVex.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
                converted.DeviceResources[i] = obj.DeviceResources[i].ConvertUp();

            converted.Dividers = new NorvaVex.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
                converted.Dividers[i] = obj.Dividers[i].ConvertUp();

            converted.EventAction = new NorvaVex.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
                converted.EventAction[i] = obj.EventAction[i].ConvertUp();

            converted.GatingGroups = new NorvaVex.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
                converted.GatingGroups[i] = obj.GatingGroups[i].ConvertUp();

            converted.GPIOControlPins = new NorvaVex.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
                converted.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertUp();

            // Status pins are converted after control pins, but the two arrays stay independent,
            // so their order of conversion has no effect on the result.
            converted.GPIOStatusPins = new NorvaVex.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
                converted.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertUp();

            converted.Height = obj.Height;
            converted.ID = obj.ID;
            converted.IsSystemRoom = obj.IsSystemRoom;
            // LocationID is again mapped by a conversion overload rather than assigned.
            converted.LocationID = obj.LocationID.ConvertUp();

            converted.LogicalComponents = new NorvaVex.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
                converted.LogicalComponents[i] = obj.LogicalComponents[i].ConvertUp();

            converted.Macros = new NorvaVex.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
                converted.Macros[i] = obj.Macros[i].ConvertUp();

            converted.MicDanteLinks = new NorvaVex.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
                converted.MicDanteLinks[i] = obj.MicDanteLinks[i].ConvertUp();

            // Name and the ID counters pass through untouched, the same as in the V4 methods.
            converted.Name = obj.Name;
            converted.NextDividerID = obj.NextDividerID;
            converted.NextGatingGroupID = obj.NextGatingGroupID;
            converted.NextOutputRefID = obj.NextOutputRefID;
            converted.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            converted.NextRoutableID = obj.NextRoutableID;
            converted.NextScheduledEventID = obj.NextScheduledEventID;
            converted.NextSubroomID = obj.NextSubroomID;
            converted.OrderIndex = obj.OrderIndex;

            converted.OutputRefs = new NorvaVex.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
                converted.OutputRefs[i] = obj.OutputRefs[i].ConvertUp();

            converted.PhysicalComponents = new NorvaVex.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
                converted.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertUp();

            converted.RoomChannels = new NorvaVex.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
                converted.RoomChannels[i] = obj.RoomChannels[i].ConvertUp();

            // No RoomLocationID step comes between RoomChannels and Subrooms in this method,
            // unlike the V4 conversions.
            converted.Subrooms = new NorvaVex.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
                converted.Subrooms[i] = obj.Subrooms[i].ConvertUp();

            converted.TimedEvents = new NorvaVex.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
                converted.TimedEvents[i] = obj.TimedEvents[i].ConvertUp();

            converted.VirtualReferences = new NorvaVex.CVirtualReference
            [obj.VirtualReferences.Length];

            for (int i = 0; i < obj.VirtualReferences.Length; i++)
                converted.VirtualReferences[i] = obj.VirtualReferences[i].ConvertUp();

            // Width completes the copy, and the new NorvaVex room is returned.
            converted.Width = obj.Width;
            return converted;
        }
        /// <summary>
        /// Lowers a NorvaVex room to SellaLin, the inverse of the SellaLin-to-NorvaVex ConvertUp.
        /// RoomLocationID is never assigned here, so the returned SellaLin room holds whatever
        /// value its object initializer leaves in that member, not one taken from obj. A later
        /// ConvertDown from SellaLin to V4 then converts that value, not anything that came from
        /// the NorvaVex room.
        /// </summary>
        public static SellaLin.CPhysicalRoom ConvertDown(this NorvaVex.CPhysicalRoom obj)
        {
            // Commands is sized from the NorvaVex source; every other array follows the same
            // source-length rule.
            SellaLin.CPhysicalRoom converted = new SellaLin.CPhysicalRoom
            {
                Commands = new SellaLin.CCommand[obj.Commands.Length]
            };
            for (int i = 0; i < obj.Commands.Length; i++)
                converted.Commands[i] = obj.Commands[i].ConvertDown();

            converted.ComponentGroups = new SellaLin.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
                converted.ComponentGroups[i] = obj.ComponentGroups[i].ConvertDown();

            converted.Controllers = new SellaLin.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
                converted.Controllers[i] = obj.Controllers[i].ConvertDown();

            converted.DeviceResources = new SellaLin.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
                converted.DeviceResources[i] = obj.DeviceResources[i].ConvertDown();

            converted.Dividers = new SellaLin.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
                converted.Dividers[i] = obj.Dividers[i].ConvertDown();

            converted.EventAction = new SellaLin.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
                converted.EventAction[i] = obj.EventAction[i].ConvertDown();

            converted.GatingGroups = new SellaLin.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
                converted.GatingGroups[i] = obj.GatingGroups[i].ConvertDown();

            converted.GPIOControlPins = new SellaLin.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
                converted.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertDown();

            converted.GPIOStatusPins = new SellaLin.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
                converted.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertDown();

            converted.Height = obj.Height;
            converted.ID = obj.ID;
            converted.IsSystemRoom = obj.IsSystemRoom;
            // LocationID goes down through its ConvertDown overload; it is the only location
            // identifier this method sets.
            converted.LocationID = obj.LocationID.ConvertDown();

            converted.LogicalComponents = new SellaLin.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
                converted.LogicalComponents[i] = obj.LogicalComponents[i].ConvertDown();

            converted.Macros = new SellaLin.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
                converted.Macros[i] = obj.Macros[i].ConvertDown();

            converted.MicDanteLinks = new SellaLin.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
                converted.MicDanteLinks[i] = obj.MicDanteLinks[i].ConvertDown();

            // Scalars are assigned across as in every other method here, so the same values appear
            // in the SellaLin room.
            converted.Name = obj.Name;
            converted.NextDividerID = obj.NextDividerID;
            converted.NextGatingGroupID = obj.NextGatingGroupID;
            converted.NextOutputRefID = obj.NextOutputRefID;
            converted.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            converted.NextRoutableID = obj.NextRoutableID;
            converted.NextScheduledEventID = obj.NextScheduledEventID;
            converted.NextSubroomID = obj.NextSubroomID;
            converted.OrderIndex = obj.OrderIndex;

            converted.OutputRefs = new SellaLin.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
                converted.OutputRefs[i] = obj.OutputRefs[i].ConvertDown();

            converted.PhysicalComponents = new SellaLin.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
                converted.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertDown();

            converted.RoomChannels = new SellaLin.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
                converted.RoomChannels[i] = obj.RoomChannels[i].ConvertDown();

            // Subrooms follows RoomChannels directly, with no RoomLocationID step between them.
            converted.Subrooms = new SellaLin.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
                converted.Subrooms[i] = obj.Subrooms[i].ConvertDown();

            converted.TimedEvents = new SellaLin.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
                converted.TimedEvents[i] = obj.TimedEvents[i].ConvertDown();

            converted.VirtualReferences = new SellaLin.CVirtualReference
            [obj.VirtualReferences.Length];

            for (int i = 0; i < obj.VirtualReferences.Length; i++)
                converted.VirtualReferences[i] = obj.VirtualReferences[i].ConvertDown();

            // Width is set last and the SellaLin room is returned.
            converted.Width = obj.Width;
            return converted;
        }
        /// <summary>
        /// Lifts a NorvaVex room to RmrProtocol_V7. It follows the same pattern as the other
        /// methods and, like the NorvaVex pair, has no RoomLocationID step. Its one extra rule is
        /// that each converted gating group receives an Index equal to its position in the array.
        /// </summary>
        public static RmrProtocol_V7.CPhysicalRoom ConvertUp(this NorvaVex.CPhysicalRoom obj)
        {
            // The V7 room is built from scratch, so any V7 member this method never assigns keeps
            // the value its construction gives it.
            RmrProtocol_V7.CPhysicalRoom converted = new RmrProtocol_V7.CPhysicalRoom
            {
                Commands = new RmrProtocol_V7.CCommand[obj.Commands.Length]
            };
            for (int i = 0; i < obj.Commands.Length; i++)
                converted.Commands[i] = obj.Commands[i].ConvertUp();

            converted.ComponentGroups = new RmrProtocol_V7.CComponentGroup[obj.ComponentGroups.Length];
            for (int i = 0; i < obj.ComponentGroups.Length; i++)
                converted.ComponentGroups[i] = obj.ComponentGroups[i].ConvertUp();

            converted.Controllers = new RmrProtocol_V7.CController[obj.Controllers.Length];
            for (int i = 0; i < obj.Controllers.Length; i++)
                converted.Controllers[i] = obj.Controllers[i].ConvertUp();

            converted.DeviceResources = new RmrProtocol_V7.CDeviceResource[obj.DeviceResources.Length];
            for (int i = 0; i < obj.DeviceResources.Length; i++)
                converted.DeviceResources[i] = obj.DeviceResources[i].ConvertUp();

            converted.Dividers = new RmrProtocol_V7.CDivider[obj.Dividers.Length];
            for (int i = 0; i < obj.Dividers.Length; i++)
                converted.Dividers[i] = obj.Dividers[i].ConvertUp();

            converted.EventAction = new RmrProtocol_V7.CEventAction[obj.EventAction.Length];
            for (int i = 0; i < obj.EventAction.Length; i++)
                converted.EventAction[i] = obj.EventAction[i].ConvertUp();

            // The gating-group loop uses braces because each slot needs two steps: convert the
            // group, then stamp its position.
            converted.GatingGroups = new RmrProtocol_V7.CGatingGroup[obj.GatingGroups.Length];
            for (int i = 0; i < obj.GatingGroups.Length; i++)
            {
                // Conversion must come first, because the next line writes into the object that
                // ConvertUp returned and replaces any Index that conversion set.
                converted.GatingGroups[i] = obj.GatingGroups[i].ConvertUp();
                // Index comes from the group's position in obj.GatingGroups, so reordering that
                // array before the call changes the Index of every group it moves. The cast keeps
                // only the low eight bits of i in the default unchecked context: positions 0 to
                // 255 map to themselves, position 256 gets 0 and position 300 gets 44. A build
                // with checked arithmetic throws OverflowException at position 256 instead.
                converted.GatingGroups[i].Index = (Byte)i;
            }

            converted.GPIOControlPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOControlPins.Length];
            for (int i = 0; i < obj.GPIOControlPins.Length; i++)
                converted.GPIOControlPins[i] = obj.GPIOControlPins[i].ConvertUp();

            converted.GPIOStatusPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOStatusPins.Length];
            for (int i = 0; i < obj.GPIOStatusPins.Length; i++)
                converted.GPIOStatusPins[i] = obj.GPIOStatusPins[i].ConvertUp();

            converted.Height = obj.Height;
            converted.ID = obj.ID;
            converted.IsSystemRoom = obj.IsSystemRoom;
            // LocationID goes up through its ConvertUp overload, as in the earlier upward methods.
            converted.LocationID = obj.LocationID.ConvertUp();

            converted.LogicalComponents = new RmrProtocol_V7.CLogicalComponent[obj.LogicalComponents.Length];
            for (int i = 0; i < obj.LogicalComponents.Length; i++)
                converted.LogicalComponents[i] = obj.LogicalComponents[i].ConvertUp();

            converted.Macros = new RmrProtocol_V7.CMacro[obj.Macros.Length];
            for (int i = 0; i < obj.Macros.Length; i++)
                converted.Macros[i] = obj.Macros[i].ConvertUp();

            converted.MicDanteLinks = new RmrProtocol_V7.CIDPair[obj.MicDanteLinks.Length];
            for (int i = 0; i < obj.MicDanteLinks.Length; i++)
                converted.MicDanteLinks[i] = obj.MicDanteLinks[i].ConvertUp();

            // Name and the counters are copied unchanged; NextGatingGroupID is not derived from
            // the Index values stamped above.
            converted.Name = obj.Name;
            converted.NextDividerID = obj.NextDividerID;
            converted.NextGatingGroupID = obj.NextGatingGroupID;
            converted.NextOutputRefID = obj.NextOutputRefID;
            converted.NextPhysicalComponentID = obj.NextPhysicalComponentID;
            converted.NextRoutableID = obj.NextRoutableID;
            converted.NextScheduledEventID = obj.NextScheduledEventID;
            converted.NextSubroomID = obj.NextSubroomID;
            converted.OrderIndex = obj.OrderIndex;

            converted.OutputRefs = new RmrProtocol_V7.COutputRef[obj.OutputRefs.Length];
            for (int i = 0; i < obj.OutputRefs.Length; i++)
                converted.OutputRefs[i] = obj.OutputRefs[i].ConvertUp();

            converted.PhysicalComponents = new RmrProtocol_V7.CPhysicalComponent[obj.PhysicalComponents.Length];
            for (int i = 0; i < obj.PhysicalComponents.Length; i++)
                converted.PhysicalComponents[i] = obj.PhysicalComponents[i].ConvertUp();

            converted.RoomChannels = new RmrProtocol_V7.CRoomChannel[obj.RoomChannels.Length];
            for (int i = 0; i < obj.RoomChannels.Length; i++)
                converted.RoomChannels[i] = obj.RoomChannels[i].ConvertUp();

            // Subrooms directly follows RoomChannels here too, with no RoomLocationID step.
            converted.Subrooms = new RmrProtocol_V7.CSubroom[obj.Subrooms.Length];
            for (int i = 0; i < obj.Subrooms.Length; i++)
                converted.Subrooms[i] = obj.Subrooms[i].ConvertUp();

            converted.TimedEvents = new RmrProtocol_V7.CTimedEvent[obj.TimedEvents.Length];
            for (int i = 0; i < obj.TimedEvents.Length; i++)
                converted.TimedEvents[i] = obj.TimedEvents[i].ConvertUp();

            converted.VirtualReferences = new RmrProtocol_V7.CVirtualReference
            [obj.VirtualReferences.Length];

            for (int i = 0; i < obj.VirtualReferences.Length; i++)
                converted.VirtualReferences[i] = obj.VirtualReferences[i].ConvertUp();

            // Width is set last and the V7 room is returned only after every collection, including
            // the indexed gating groups, is complete.
            converted.Width = obj.Width;
            return converted;
        }
        #endregion
    }
}
