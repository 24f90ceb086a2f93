/*
 * Converts a whole CKernel between neighbouring protocol namespaces: SellaLin down to
 * RmrProtocol_V4 and up to NorvaVex, and NorvaVex down to SellaLin and up to RmrProtocol_V7, all
 * as extension methods on the partial static class RmrConversion. Each method builds a new target
 * kernel, copies plain and string fields directly, and rebuilds every array at the same length by
 * calling the matching ConvertDown or ConvertUp overload on each element, so a kernel is
 * translated by recursing through per-type converters. The methods keep no fields of their own and
 * never assign into obj. Only the NorvaVex to RmrProtocol_V7 method ends with extra update passes
 * on its finished result. Crossing more than one step means chaining calls, for example
 * NorvaVex.ConvertDown then SellaLin.ConvertDown to reach RmrProtocol_V4.
 */
using System;
using System.ComponentModel;
using VellaRel;

#region V4 - V5
namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Convert V5 CKernel object to a V4 CKernel object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V4.CKernel ConvertDown(this SellaLin.CKernel obj)
        {
            // The target starts empty and every field below is filled from obj; a null obj fails
            // with a NullReferenceException at the first array length read, before anything is
            // returned.
            RmrProtocol_V4.CKernel v4 = new RmrProtocol_V4.CKernel();

            // Each array follows one pattern: a new target array of the same length as the source,
            // then element i converted into slot i, so order, duplicates and count are kept; a
            // null source array throws, while an empty one yields an empty target array.
            v4.AllocatedConnectors = new RmrProtocol_V4.CChannelConnector[obj.AllocatedConnectors.Length];
            for (int i = 0; i < v4.AllocatedConnectors.Length; i++)
            {
                // The compiler picks the ConvertDown overload from the static element type, so
                // each loop calls the per-type converter for that element's SellaLin class; adding
                // a new array field needs such an overload or this line will not compile.
                v4.AllocatedConnectors[i] = obj.AllocatedConnectors[i].ConvertDown();
            }

            // Strings are immutable, so sharing the same reference between source and result
            // cannot let a later change to one kernel alter the other's text.
            v4.Author = obj.Author;

            v4.BeamForm2DeviceProps = new RmrProtocol_V4.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            for(int i =0 ; i < v4.BeamForm2DeviceProps.Length; i++)
            {
                v4.BeamForm2DeviceProps[i] = obj.BeamForm2DeviceProps[i].ConvertDown();
            }

            v4.BeamFormingMicrophones = new RmrProtocol_V4.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for(int i=0;i<v4.BeamFormingMicrophones.Length;i++)
            {
                v4.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
            }

            // CONNECTCobraNets and CONNECTDantes are written only in this downward direction; the
            // ConvertUp to NorvaVex further down reads neither array, so these values do not
            // travel from a SellaLin kernel up to NorvaVex.
            v4.CONNECTCobraNets = new RmrProtocol_V4.CCONNECTCobraNet[obj.CONNECTCobraNets.Length];
            for(int i=0;i<v4.CONNECTCobraNets.Length;i++)
            {
                v4.CONNECTCobraNets[i] = obj.CONNECTCobraNets[i].ConvertDown();
            }

            v4.CONNECTDantes = new RmrProtocol_V4.CCONNECTDante[obj.CONNECTDantes.Length];
            for(int i=0; i<v4.CONNECTDantes.Length ; i++)
            {
                v4.CONNECTDantes[i] = obj.CONNECTDantes[i].ConvertDown();
            }

            v4.ConnectorsInUseArray = new RmrProtocol_V4.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for(int i=0; i <v4.ConnectorsInUseArray.Length; i++)
            {
                v4.ConnectorsInUseArray[i] = obj.ConnectorsInUseArray[i].ConvertDown();
            }

            v4.ControllerAllocationObjArray = new RmrProtocol_V4.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for(int i=0; i < v4.ControllerAllocationObjArray.Length;i++)
            {
                v4.ControllerAllocationObjArray[i] = obj.ControllerAllocationObjArray[i].ConvertDown();
            }

            // The source field DanteBoxes holds CDanteInput elements and is converted element by
            // element like every other array; the names differ but the target type follows the
            // source type.
            v4.DanteBoxes = new RmrProtocol_V4.CDanteInput[obj.DanteBoxes.Length];
            for(int i=0;i<v4.DanteBoxes.Length;i++)
            {
                v4.DanteBoxes[i] = obj.DanteBoxes[i].ConvertDown();
            }

            v4.Description = obj.Description;

            v4.DevCardArray = new RmrProtocol_V4.CDevCard[obj.DevCardArray.Length];
            for(int i=0;i<v4.DevCardArray.Length;i++)
            {
                v4.DevCardArray[i] = obj.DevCardArray[i].ConvertDown();
            }

            v4.DeviceCardPairArray = new RmrProtocol_V4.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for(int i=0; i<v4.DeviceCardPairArray.Length ; i++ )
            {
                v4.DeviceCardPairArray[i] = obj.DeviceCardPairArray[i].ConvertDown();
            }

            v4.DevicePoolResources = new RmrProtocol_V4.CDevicePoolResource[obj.DevicePoolResources.Length];
            for(int i=0;i<v4.DevicePoolResources.Length;i++)
            {
                v4.DevicePoolResources[i] = obj.DevicePoolResources[i].ConvertDown();
            }

            v4.Devices = new RmrProtocol_V4.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < v4.Devices.Length; i++)
            {
                v4.Devices[i] = obj.Devices[i].ConvertDown();
            }

            v4.GPIOPins = new RmrProtocol_V4.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < v4.GPIOPins.Length; i++)
            {
                v4.GPIOPins[i] = obj.GPIOPins[i].ConvertDown();
            }

            // ID is copied as-is, so the converted kernel keeps the same identity as the source
            // and the two can be matched by ID afterwards.
            v4.ID = obj.ID;

            v4.KernelRoomChannels = new RmrProtocol_V4.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < v4.KernelRoomChannels.Length; i++)
            {
                v4.KernelRoomChannels[i] = obj.KernelRoomChannels[i].ConvertDown();
            }

            // LocationID is a single nested object rather than an array, so it goes through its
            // own ConvertDown overload directly with no length or loop; there is no null check
            // here.
            v4.LocationID = obj.LocationID.ConvertDown();

            // MajorVersion and MinorVersion are copied unchanged rather than set here, so the
            // returned kernel reports whatever version numbers obj held.
            v4.MajorVersion = obj.MajorVersion;

            v4.MinorVersion = obj.MinorVersion;

            v4.Name = obj.Name;

            // All the Next...ID counters are copied verbatim and never recomputed from array
            // sizes: a source with NextCardID 12 and three DevCardArray entries gives a result
            // with NextCardID 12 and three entries.
            v4.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;

            v4.NextCardID = obj.NextCardID;

            v4.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;

            v4.NextGPIOPinID = obj.NextGPIOPinID;

            v4.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            v4.NextNewDeviceID = obj.NextNewDeviceID;

            v4.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;

            v4.NextPhysRoomID = obj.NextPhysRoomID;

            v4.NextProjectNoteID = obj.NextProjectNoteID;

            v4.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;

            v4.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            v4.OutputRefCustomTrackers = new RmrProtocol_V4.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            for (int i = 0; i < v4.OutputRefCustomTrackers.Length; i++)
            {
                v4.OutputRefCustomTrackers[i] = obj.OutputRefCustomTrackers[i].ConvertDown();
            }

            v4.PhysicalRooms = new RmrProtocol_V4.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < v4.PhysicalRooms.Length; i++)
            {
                v4.PhysicalRooms[i] = obj.PhysicalRooms[i].ConvertDown();
            }

            v4.PLinkDeviceAllocations = new RmrProtocol_V4.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < v4.PLinkDeviceAllocations.Length; i++)
            {
                v4.PLinkDeviceAllocations[i] = obj.PLinkDeviceAllocations[i].ConvertDown();
            }

            v4.ProjectNotes = new RmrProtocol_V4.CProjectNote[obj.ProjectNotes.Length];
            for (int i = 0; i < v4.ProjectNotes.Length; i++)
            {
                v4.ProjectNotes[i] = obj.ProjectNotes[i].ConvertDown();
            }

            // RoomLocationID is another field only this downward conversion handles; the SellaLin
            // to NorvaVex method below does not read it.
            v4.RoomLocationID = obj.RoomLocationID.ConvertDown();

            v4.SolutionName = obj.SolutionName;

            v4.StackName = obj.StackName;

            // StackSettingsObj and, below, SystemRoom are single nested objects converted through
            // their own overloads, the same way as LocationID.
            v4.StackSettingsObj = obj.StackSettingsObj.ConvertDown();

            v4.SystemPoolResources = new RmrProtocol_V4.CSystemPoolResource[obj.SystemPoolResources.Length];
            for (int i = 0; i < v4.SystemPoolResources.Length; i++)
            {
                v4.SystemPoolResources[i] = obj.SystemPoolResources[i].ConvertDown();
            }

            v4.SystemRoom = obj.SystemRoom.ConvertDown();

            v4.TimpDevicePropObjs = new RmrProtocol_V4.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            for (int i = 0; i < v4.TimpDevicePropObjs.Length; i++)
            {
                v4.TimpDevicePropObjs[i] = obj.TimpDevicePropObjs[i].ConvertDown();
            }

            v4.UserDefinedProjectProperties = new RmrProtocol_V4.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];
            for (int i = 0; i < v4.UserDefinedProjectProperties.Length; i++)
            {
                v4.UserDefinedProjectProperties[i] = obj.UserDefinedProjectProperties[i].ConvertDown();
            }


            // If any element conversion throws, the exception leaves this method and the partly
            // filled v4 is never returned, so callers either get a fully converted kernel or none.
            return v4;
        }

        /// <summary>
        /// Convert V5 CKernel object to a V6 CKernel Object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static NorvaVex.CKernel ConvertUp(this SellaLin.CKernel obj)
        {
            // Builds the NorvaVex kernel field by field in the same order as the downward method,
            // but reads three fewer source fields: CONNECTCobraNets, CONNECTDantes and
            // RoomLocationID.
            NorvaVex.CKernel v6 = new NorvaVex.CKernel();

            // Same array pattern as above: same length, index i to index i, each element through
            // the ConvertUp overload chosen by its SellaLin element type.
            v6.AllocatedConnectors = new NorvaVex.CChannelConnector[obj.AllocatedConnectors.Length];
            for (int i = 0; i < v6.AllocatedConnectors.Length; i++)
            {
                v6.AllocatedConnectors[i] = obj.AllocatedConnectors[i].ConvertUp();
            }

            v6.Author = obj.Author;

            v6.BeamForm2DeviceProps = new NorvaVex.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            for (int i = 0; i < v6.BeamForm2DeviceProps.Length; i++)
            {
                v6.BeamForm2DeviceProps[i] = obj.BeamForm2DeviceProps[i].ConvertUp();
            }

            v6.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < v6.BeamFormingMicrophones.Length; i++)
            {
                v6.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }

            // Here the downward method converted CONNECTCobraNets and CONNECTDantes between
            // BeamFormingMicrophones and ConnectorsInUseArray; this method goes straight on to
            // ConnectorsInUseArray.
            v6.ConnectorsInUseArray = new NorvaVex.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for (int i = 0; i < v6.ConnectorsInUseArray.Length; i++)
            {
                v6.ConnectorsInUseArray[i] = obj.ConnectorsInUseArray[i].ConvertUp();
            }

            v6.ControllerAllocationObjArray = new NorvaVex.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < v6.ControllerAllocationObjArray.Length; i++)
            {
                v6.ControllerAllocationObjArray[i] = obj.ControllerAllocationObjArray[i].ConvertUp();
            }

            v6.DanteBoxes = new NorvaVex.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < v6.DanteBoxes.Length; i++)
            {
                v6.DanteBoxes[i] = obj.DanteBoxes[i].ConvertUp();
            }

            v6.Description = obj.Description;

            v6.DevCardArray = new NorvaVex.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < v6.DevCardArray.Length; i++)
            {
                v6.DevCardArray[i] = obj.DevCardArray[i].ConvertUp();
            }

            v6.DeviceCardPairArray = new NorvaVex.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < v6.DeviceCardPairArray.Length; i++)
            {
                v6.DeviceCardPairArray[i] = obj.DeviceCardPairArray[i].ConvertUp();
            }

            v6.DevicePoolResources = new NorvaVex.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < v6.DevicePoolResources.Length; i++)
            {
                v6.DevicePoolResources[i] = obj.DevicePoolResources[i].ConvertUp();
            }

            v6.Devices = new NorvaVex.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < v6.Devices.Length; i++)
            {
                v6.Devices[i] = obj.Devices[i].ConvertUp();
            }

            v6.GPIOPins = new NorvaVex.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < v6.GPIOPins.Length; i++)
            {
                v6.GPIOPins[i] = obj.GPIOPins[i].ConvertUp();
            }

            // ID is carried across unchanged, keeping the kernel's identity the same on both
            // sides.
            v6.ID = obj.ID;

            v6.KernelRoomChannels = new NorvaVex.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < v6.KernelRoomChannels.Length; i++)
            {
                v6.KernelRoomChannels[i] = obj.KernelRoomChannels[i].ConvertUp();
            }

            // LocationID is converted as one object through its ConvertUp overload, with no null
            // check.
            v6.LocationID = obj.LocationID.ConvertUp();

            // Version numbers come from obj unchanged, so the NorvaVex kernel reports the same
            // MajorVersion and MinorVersion the SellaLin kernel had.
            v6.MajorVersion = obj.MajorVersion;

            v6.MinorVersion = obj.MinorVersion;

            v6.Name = obj.Name;

            // The Next...ID counters pass through unchanged, so a counter of 7 in obj stays 7 in
            // the result regardless of how many elements the matching array holds.
            v6.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;

            v6.NextCardID = obj.NextCardID;

            v6.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;

            v6.NextGPIOPinID = obj.NextGPIOPinID;

            v6.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            v6.NextNewDeviceID = obj.NextNewDeviceID;

            v6.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;

            v6.NextPhysRoomID = obj.NextPhysRoomID;

            v6.NextProjectNoteID = obj.NextProjectNoteID;

            v6.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;

            v6.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            v6.OutputRefCustomTrackers = new NorvaVex.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            for (int i = 0; i < v6.OutputRefCustomTrackers.Length; i++)
            {
                v6.OutputRefCustomTrackers[i] = obj.OutputRefCustomTrackers[i].ConvertUp();
            }

            v6.PhysicalRooms = new NorvaVex.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < v6.PhysicalRooms.Length; i++)
            {
                v6.PhysicalRooms[i] = obj.PhysicalRooms[i].ConvertUp();
            }

            v6.PLinkDeviceAllocations = new NorvaVex.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < v6.PLinkDeviceAllocations.Length; i++)
            {
                v6.PLinkDeviceAllocations[i] = obj.PLinkDeviceAllocations[i].ConvertUp();
            }

            v6.ProjectNotes = new NorvaVex.CProjectNote[obj.ProjectNotes.Length];
            for (int i = 0; i < v6.ProjectNotes.Length; i++)
            {
                v6.ProjectNotes[i] = obj.ProjectNotes[i].ConvertUp();
            }

            // Between ProjectNotes and SolutionName the downward method set RoomLocationID; this
            // method reads no RoomLocationID from obj.
            v6.SolutionName = obj.SolutionName;

            v6.StackName = obj.StackName;

            v6.StackSettingsObj = obj.StackSettingsObj.ConvertUp();

            v6.SystemPoolResources = new NorvaVex.CSystemPoolResource[obj.SystemPoolResources.Length];
            for (int i = 0; i < v6.SystemPoolResources.Length; i++)
            {
                v6.SystemPoolResources[i] = obj.SystemPoolResources[i].ConvertUp();
            }

            v6.SystemRoom = obj.SystemRoom.ConvertUp();

            v6.TimpDevicePropObjs = new NorvaVex.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            for (int i = 0; i < v6.TimpDevicePropObjs.Length; i++)
            {
                v6.TimpDevicePropObjs[i] = obj.TimpDevicePropObjs[i].ConvertUp();
            }

            v6.UserDefinedProjectProperties = new NorvaVex.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];
            for (int i = 0; i < v6.UserDefinedProjectProperties.Length; i++)
            {
                v6.UserDefinedProjectProperties[i] = obj.UserDefinedProjectProperties[i].ConvertUp();
            }

            // Unlike the NorvaVex to RmrProtocol_V7 conversion, this result is returned as built,
            // with no update pass afterwards.
            return v6;
        }
    }

}

#endregion
#region V5 - V6
namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Convert V6 CKernel object to a V5 CKernel Object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static SellaLin.CKernel ConvertDown(this NorvaVex.CKernel obj)
        {
            // Mirrors the SellaLin to NorvaVex method field for field, so CONNECTCobraNets,
            // CONNECTDantes and RoomLocationID on the SellaLin kernel are not assigned here.
            SellaLin.CKernel v5 = new SellaLin.CKernel();

            // Same array pattern: each source array's length sizes the target, and element i goes
            // through the ConvertDown overload for its NorvaVex element type into slot i.
            v5.AllocatedConnectors = new SellaLin.CChannelConnector[obj.AllocatedConnectors.Length];
            for (int i = 0; i < v5.AllocatedConnectors.Length; i++)
            {
                v5.AllocatedConnectors[i] = obj.AllocatedConnectors[i].ConvertDown();
            }

            v5.Author = obj.Author;

            v5.BeamForm2DeviceProps = new SellaLin.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            for (int i = 0; i < v5.BeamForm2DeviceProps.Length; i++)
            {
                v5.BeamForm2DeviceProps[i] = obj.BeamForm2DeviceProps[i].ConvertDown();
            }

            v5.BeamFormingMicrophones = new SellaLin.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < v5.BeamFormingMicrophones.Length; i++)
            {
                v5.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertDown();
            }

            // No CONNECTCobraNets or CONNECTDantes are assigned between BeamFormingMicrophones and
            // ConnectorsInUseArray, so a SellaLin kernel made here and then sent down to
            // RmrProtocol_V4 passes on whatever those arrays hold after construction.
            v5.ConnectorsInUseArray = new SellaLin.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for (int i = 0; i < v5.ConnectorsInUseArray.Length; i++)
            {
                v5.ConnectorsInUseArray[i] = obj.ConnectorsInUseArray[i].ConvertDown();
            }

            v5.ControllerAllocationObjArray = new SellaLin.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < v5.ControllerAllocationObjArray.Length; i++)
            {
                v5.ControllerAllocationObjArray[i] = obj.ControllerAllocationObjArray[i].ConvertDown();
            }

            v5.DanteBoxes = new SellaLin.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < v5.DanteBoxes.Length; i++)
            {
                v5.DanteBoxes[i] = obj.DanteBoxes[i].ConvertDown();
            }

            v5.Description = obj.Description;

            v5.DevCardArray = new SellaLin.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < v5.DevCardArray.Length; i++)
            {
                v5.DevCardArray[i] = obj.DevCardArray[i].ConvertDown();
            }

            v5.DeviceCardPairArray = new SellaLin.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < v5.DeviceCardPairArray.Length; i++)
            {
                v5.DeviceCardPairArray[i] = obj.DeviceCardPairArray[i].ConvertDown();
            }

            v5.DevicePoolResources = new SellaLin.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < v5.DevicePoolResources.Length; i++)
            {
                v5.DevicePoolResources[i] = obj.DevicePoolResources[i].ConvertDown();
            }

            v5.Devices = new SellaLin.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < v5.Devices.Length; i++)
            {
                v5.Devices[i] = obj.Devices[i].ConvertDown();
            }

            v5.GPIOPins = new SellaLin.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < v5.GPIOPins.Length; i++)
            {
                v5.GPIOPins[i] = obj.GPIOPins[i].ConvertDown();
            }

            // ID is copied unchanged, so a kernel converted from SellaLin up to NorvaVex and back
            // down keeps its original ID.
            v5.ID = obj.ID;

            v5.KernelRoomChannels = new SellaLin.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < v5.KernelRoomChannels.Length; i++)
            {
                v5.KernelRoomChannels[i] = obj.KernelRoomChannels[i].ConvertDown();
            }

            // LocationID is converted as one nested object through its ConvertDown overload.
            v5.LocationID = obj.LocationID.ConvertDown();

            // MajorVersion and MinorVersion come from obj unchanged, as in the other three
            // methods.
            v5.MajorVersion = obj.MajorVersion;

            v5.MinorVersion = obj.MinorVersion;

            v5.Name = obj.Name;

            // The Next...ID counters are copied verbatim, so a round trip SellaLin to NorvaVex to
            // SellaLin through these methods returns the same counter values.
            v5.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;

            v5.NextCardID = obj.NextCardID;

            v5.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;

            v5.NextGPIOPinID = obj.NextGPIOPinID;

            v5.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            v5.NextNewDeviceID = obj.NextNewDeviceID;

            v5.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;

            v5.NextPhysRoomID = obj.NextPhysRoomID;

            v5.NextProjectNoteID = obj.NextProjectNoteID;

            v5.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;

            v5.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            v5.OutputRefCustomTrackers = new SellaLin.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            for (int i = 0; i < v5.OutputRefCustomTrackers.Length; i++)
            {
                v5.OutputRefCustomTrackers[i] = obj.OutputRefCustomTrackers[i].ConvertDown();
            }

            v5.PhysicalRooms = new SellaLin.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < v5.PhysicalRooms.Length; i++)
            {
                v5.PhysicalRooms[i] = obj.PhysicalRooms[i].ConvertDown();
            }

            v5.PLinkDeviceAllocations = new SellaLin.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < v5.PLinkDeviceAllocations.Length; i++)
            {
                v5.PLinkDeviceAllocations[i] = obj.PLinkDeviceAllocations[i].ConvertDown();
            }

            v5.ProjectNotes = new SellaLin.CProjectNote[obj.ProjectNotes.Length];
            for (int i = 0; i < v5.ProjectNotes.Length; i++)
            {
                v5.ProjectNotes[i] = obj.ProjectNotes[i].ConvertDown();
            }

            // RoomLocationID is not assigned here, matching the upward method that never read it.
            v5.SolutionName = obj.SolutionName;

            v5.StackName = obj.StackName;

            // StackSettingsObj and SystemRoom are single nested objects, each converted through
            // its own ConvertDown overload.
            v5.StackSettingsObj = obj.StackSettingsObj.ConvertDown();

            v5.SystemPoolResources = new SellaLin.CSystemPoolResource[obj.SystemPoolResources.Length];
            for (int i = 0; i < v5.SystemPoolResources.Length; i++)
            {
                v5.SystemPoolResources[i] = obj.SystemPoolResources[i].ConvertDown();
            }

            v5.SystemRoom = obj.SystemRoom.ConvertDown();

            v5.TimpDevicePropObjs = new SellaLin.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            for (int i = 0; i < v5.TimpDevicePropObjs.Length; i++)
            {
                v5.TimpDevicePropObjs[i] = obj.TimpDevicePropObjs[i].ConvertDown();
            }

            v5.UserDefinedProjectProperties = new SellaLin.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];
            for (int i = 0; i < v5.UserDefinedProjectProperties.Length; i++)
            {
                v5.UserDefinedProjectProperties[i] = obj.UserDefinedProjectProperties[i].ConvertDown();
            }


            // An exception from any element converter leaves this method before the return, so no
            // partly converted kernel reaches the caller.
            return v5;
        }

        /// <summary>
        /// Convert V6 CKernel object to a V7 CKernel object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static RmrProtocol_V7.CKernel ConvertUp(this NorvaVex.CKernel obj)
        {
            // Fills retVal with the same field-for-field copy as the other methods, then runs
            // three update passes on the finished kernel before returning it.
            RmrProtocol_V7.CKernel retVal = new RmrProtocol_V7.CKernel();

            // Same array pattern: a new RmrProtocol_V7 array of the source length, with element i
            // converted into slot i by the ConvertUp overload for its NorvaVex type.
            retVal.AllocatedConnectors = new RmrProtocol_V7.CChannelConnector[obj.AllocatedConnectors.Length];
            for (int i = 0; i < retVal.AllocatedConnectors.Length; i++)
            {
                retVal.AllocatedConnectors[i] = obj.AllocatedConnectors[i].ConvertUp();
            }

            retVal.Author = obj.Author;

            retVal.BeamForm2DeviceProps = new RmrProtocol_V7.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            for (int i = 0; i < retVal.BeamForm2DeviceProps.Length; i++)
            {
                retVal.BeamForm2DeviceProps[i] = obj.BeamForm2DeviceProps[i].ConvertUp();
            }

            retVal.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            for (int i = 0; i < retVal.BeamFormingMicrophones.Length; i++)
            {
                retVal.BeamFormingMicrophones[i] = obj.BeamFormingMicrophones[i].ConvertUp();
            }

            retVal.ConnectorsInUseArray = new RmrProtocol_V7.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            for (int i = 0; i < retVal.ConnectorsInUseArray.Length; i++)
            {
                retVal.ConnectorsInUseArray[i] = obj.ConnectorsInUseArray[i].ConvertUp();
            }

            retVal.ControllerAllocationObjArray = new RmrProtocol_V7.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            for (int i = 0; i < retVal.ControllerAllocationObjArray.Length; i++)
            {
                retVal.ControllerAllocationObjArray[i] = obj.ControllerAllocationObjArray[i].ConvertUp();
            }

            retVal.DanteBoxes = new RmrProtocol_V7.CDanteInput[obj.DanteBoxes.Length];
            for (int i = 0; i < retVal.DanteBoxes.Length; i++)
            {
                retVal.DanteBoxes[i] = obj.DanteBoxes[i].ConvertUp();
            }

            retVal.Description = obj.Description;

            retVal.DevCardArray = new RmrProtocol_V7.CDevCard[obj.DevCardArray.Length];
            for (int i = 0; i < retVal.DevCardArray.Length; i++)
            {
                retVal.DevCardArray[i] = obj.DevCardArray[i].ConvertUp();
            }

            retVal.DeviceCardPairArray = new RmrProtocol_V7.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            for (int i = 0; i < retVal.DeviceCardPairArray.Length; i++)
            {
                retVal.DeviceCardPairArray[i] = obj.DeviceCardPairArray[i].ConvertUp();
            }

            retVal.DevicePoolResources = new RmrProtocol_V7.CDevicePoolResource[obj.DevicePoolResources.Length];
            for (int i = 0; i < retVal.DevicePoolResources.Length; i++)
            {
                retVal.DevicePoolResources[i] = obj.DevicePoolResources[i].ConvertUp();
            }

            retVal.Devices = new RmrProtocol_V7.CGRDevice[obj.Devices.Length];
            for (int i = 0; i < retVal.Devices.Length; i++)
            {
                retVal.Devices[i] = obj.Devices[i].ConvertUp();
            }

            retVal.GPIOPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOPins.Length];
            for (int i = 0; i < retVal.GPIOPins.Length; i++)
            {
                retVal.GPIOPins[i] = obj.GPIOPins[i].ConvertUp();
            }

            // ID is copied unchanged, keeping the kernel's identity across the step to
            // RmrProtocol_V7.
            retVal.ID = obj.ID;

            retVal.KernelRoomChannels = new RmrProtocol_V7.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            for (int i = 0; i < retVal.KernelRoomChannels.Length; i++)
            {
                retVal.KernelRoomChannels[i] = obj.KernelRoomChannels[i].ConvertUp();
            }

            // LocationID is converted as one nested object through its ConvertUp overload.
            retVal.LocationID = obj.LocationID.ConvertUp();

            // Versions are copied from obj unchanged rather than set to new values here.
            retVal.MajorVersion = obj.MajorVersion;

            retVal.MinorVersion = obj.MinorVersion;

            retVal.Name = obj.Name;

            // The Next...ID counters are copied verbatim before the update passes below run.
            retVal.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;

            retVal.NextCardID = obj.NextCardID;

            retVal.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;

            retVal.NextGPIOPinID = obj.NextGPIOPinID;

            retVal.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;

            retVal.NextNewDeviceID = obj.NextNewDeviceID;

            retVal.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;

            retVal.NextPhysRoomID = obj.NextPhysRoomID;

            retVal.NextProjectNoteID = obj.NextProjectNoteID;

            retVal.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;

            retVal.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            retVal.OutputRefCustomTrackers = new RmrProtocol_V7.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            for (int i = 0; i < retVal.OutputRefCustomTrackers.Length; i++)
            {
                retVal.OutputRefCustomTrackers[i] = obj.OutputRefCustomTrackers[i].ConvertUp();
            }

            retVal.PhysicalRooms = new RmrProtocol_V7.CPhysicalRoom[obj.PhysicalRooms.Length];
            for (int i = 0; i < retVal.PhysicalRooms.Length; i++)
            {
                retVal.PhysicalRooms[i] = obj.PhysicalRooms[i].ConvertUp();
            }

            retVal.PLinkDeviceAllocations = new RmrProtocol_V7.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            for (int i = 0; i < retVal.PLinkDeviceAllocations.Length; i++)
            {
                retVal.PLinkDeviceAllocations[i] = obj.PLinkDeviceAllocations[i].ConvertUp();
            }

            retVal.ProjectNotes = new RmrProtocol_V7.CProjectNote[obj.ProjectNotes.Length];
            for (int i = 0; i < retVal.ProjectNotes.Length; i++)
            {
                retVal.ProjectNotes[i] = obj.ProjectNotes[i].ConvertUp();
            }

            retVal.SolutionName = obj.SolutionName;

            retVal.StackName = obj.StackName;

            // StackSettingsObj and SystemRoom are single nested objects, each through its own
            // ConvertUp overload.
            retVal.StackSettingsObj = obj.StackSettingsObj.ConvertUp();

            retVal.SystemPoolResources = new RmrProtocol_V7.CSystemPoolResource[obj.SystemPoolResources.Length];
            for (int i = 0; i < retVal.SystemPoolResources.Length; i++)
            {
                retVal.SystemPoolResources[i] = obj.SystemPoolResources[i].ConvertUp();
            }

            retVal.SystemRoom = obj.SystemRoom.ConvertUp();

            retVal.TimpDevicePropObjs = new RmrProtocol_V7.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            for (int i = 0; i < retVal.TimpDevicePropObjs.Length; i++)
            {
                retVal.TimpDevicePropObjs[i] = obj.TimpDevicePropObjs[i].ConvertUp();
            }

            retVal.UserDefinedProjectProperties = new RmrProtocol_V7.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];
            for (int i = 0; i < retVal.UserDefinedProjectProperties.Length; i++)
            {
                retVal.UserDefinedProjectProperties[i] = obj.UserDefinedProjectProperties[i].ConvertUp();
            }

            // The passes run only after every field is assigned, so each sees the complete
            // converted kernel; moving them earlier would hand them fields not yet copied from
            // obj. Passing by ref lets a pass replace retVal itself, and the method returns
            // whatever retVal refers to afterwards.
            UpdateBeamFormers(ref retVal);
            // Runs after UpdateBeamFormers, so it sees any change that pass made to retVal.
            UpdateGpioPinLocationIds(ref retVal);
            // Runs last of the three, so it sees changes from both earlier passes.
            UpdatePhysicalAndLogicalComponents(ref retVal);

            // Returns the kernel as left by the three update passes, which may not be the object
            // created at the start if a pass replaced it through the ref.
            return retVal;
        }
    }
    }

#endregion
