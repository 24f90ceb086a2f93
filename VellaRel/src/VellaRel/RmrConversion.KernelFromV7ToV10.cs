using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// Builds a new V6 kernel from a V7 kernel; the V7 object is only read. Every array on the
        /// source must be non-null, because each one's Length is read before any element is copied,
        /// so a missing array throws here. The CP2 expander, Dialog20 and Huddle arrays that V7
        /// carries have no V6 slot and are not carried over.
        /// </summary>
        public static NorvaVex.CKernel ConvertDown(this RmrProtocol_V7.CKernel obj)
        {
            // The V6 kernel starts out with default values. Anything not assigned below keeps that
            // default in the output.
            NorvaVex.CKernel output = new NorvaVex.CKernel();

            // Allocations must be made
            output.AllocatedConnectors = new NorvaVex.CChannelConnector[obj.AllocatedConnectors.Length];
            // Each output array is sized from its source array, so an empty source gives an empty
            // output array rather than null. The copy loops below then bound on the output length,
            // which always equals the source length.
            output.BeamForm2DeviceProps = new NorvaVex.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            output.BeamFormingMicrophones = new NorvaVex.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            output.ConnectorsInUseArray = new NorvaVex.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            output.ControllerAllocationObjArray = new NorvaVex.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            output.DanteBoxes = new NorvaVex.CDanteInput[obj.DanteBoxes.Length];
            output.DevCardArray = new NorvaVex.CDevCard[obj.DevCardArray.Length];
            output.DeviceCardPairArray = new NorvaVex.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            output.DevicePoolResources = new NorvaVex.CDevicePoolResource[obj.DevicePoolResources.Length];
            output.Devices = new NorvaVex.CGRDevice[obj.Devices.Length];
            output.GPIOPins = new NorvaVex.CGPIOPin[obj.GPIOPins.Length];
            output.KernelRoomChannels = new NorvaVex.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            output.OutputRefCustomTrackers = new NorvaVex.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            output.PhysicalRooms = new NorvaVex.CPhysicalRoom[obj.PhysicalRooms.Length];
            output.PLinkDeviceAllocations = new NorvaVex.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            output.ProjectNotes = new NorvaVex.CProjectNote[obj.ProjectNotes.Length];
            output.SystemPoolResources = new NorvaVex.CSystemPoolResource[obj.SystemPoolResources.Length];
            output.TimpDevicePropObjs = new NorvaVex.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            output.UserDefinedProjectProperties = new NorvaVex.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];

            // Elements are converted one by one through the matching ConvertDown overload and keep
            // their index. Index order matters because other records may refer to entries by
            // position or by ID.
            for (int l = 0; l < output.AllocatedConnectors.Length; l++)
            {
                output.AllocatedConnectors[l] = ConvertDown(obj.AllocatedConnectors[l]);
            }

            // Plain scalars such as strings and numbers go across unchanged; only nested protocol
            // objects need their own conversion.
            output.Author = obj.Author;

            for (int l = 0; l < output.BeamForm2DeviceProps.Length; l++)
            {
                output.BeamForm2DeviceProps[l] = ConvertDown(obj.BeamForm2DeviceProps[l]);
            }
            for (int l = 0; l < output.BeamFormingMicrophones.Length; l++)
            {
                output.BeamFormingMicrophones[l] = ConvertDown(obj.BeamFormingMicrophones[l]);
            }
            for (int l = 0; l < output.ConnectorsInUseArray.Length; l++)
            {
                output.ConnectorsInUseArray[l] = ConvertDown(obj.ConnectorsInUseArray[l]);
            }
            for (int l = 0; l < output.ControllerAllocationObjArray.Length; l++)
            {
                output.ControllerAllocationObjArray[l] = ConvertDown(obj.ControllerAllocationObjArray[l]);
            }
            for (int l = 0; l < output.DanteBoxes.Length; l++)
            {
                output.DanteBoxes[l] = ConvertDown(obj.DanteBoxes[l]);
            }

            output.Description = obj.Description;

            for (int l = 0; l < output.DevCardArray.Length; l++)
            {
                output.DevCardArray[l] = ConvertDown(obj.DevCardArray[l]);
            }
            for (int l = 0; l < output.DeviceCardPairArray.Length; l++)
            {
                output.DeviceCardPairArray[l] = ConvertDown(obj.DeviceCardPairArray[l]);
            }
            for (int l = 0; l < output.DevicePoolResources.Length; l++)
            {
                output.DevicePoolResources[l] = ConvertDown(obj.DevicePoolResources[l]);
            }
            for (int l = 0; l < output.Devices.Length; l++)
            {
                output.Devices[l] = ConvertDown(obj.Devices[l]);
            }
            for (int l = 0; l < output.GPIOPins.Length; l++)
            {
                output.GPIOPins[l] = ConvertDown(obj.GPIOPins[l]);
            }

            // The kernel ID is copied as is so the converted project keeps its identity.
            output.ID = obj.ID;

            for (int l = 0; l < output.KernelRoomChannels.Length; l++)
            {
                output.KernelRoomChannels[l] = ConvertDown(obj.KernelRoomChannels[l]);
            }

            // LocationID is a protocol object rather than a scalar, so it goes through its own
            // ConvertDown overload.
            output.LocationID = ConvertDown(obj.LocationID);
            // The version fields are copied from the source rather than set to V6 values, so the
            // output still records the source's major and minor version.
            output.MajorVersion = obj.MajorVersion;
            output.MinorVersion = obj.MinorVersion;
            output.Name = obj.Name;
            // The Next*ID counters are copied verbatim and not recomputed from the arrays. That
            // way IDs handed out after conversion continue past the existing ones and do not
            // collide with IDs already used by converted records.
            output.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;
            output.NextCardID = obj.NextCardID;
            output.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            output.NextGPIOPinID = obj.NextGPIOPinID;
            output.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;
            output.NextNewDeviceID = obj.NextNewDeviceID;
            output.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;
            output.NextPhysRoomID = obj.NextPhysRoomID;
            output.NextProjectNoteID = obj.NextProjectNoteID;
            output.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;
            output.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            for (int l = 0; l < output.OutputRefCustomTrackers.Length; l++)
            {
                output.OutputRefCustomTrackers[l] = ConvertDown(obj.OutputRefCustomTrackers[l]);
            }
            for (int l = 0; l < output.PhysicalRooms.Length; l++)
            {
                output.PhysicalRooms[l] = ConvertDown(obj.PhysicalRooms[l]);
            }
            for (int l = 0; l < output.PLinkDeviceAllocations.Length; l++)
            {
                output.PLinkDeviceAllocations[l] = ConvertDown(obj.PLinkDeviceAllocations[l]);
            }
            for (int l = 0; l < output.ProjectNotes.Length; l++)
            {
                output.ProjectNotes[l] = ConvertDown(obj.ProjectNotes[l]);
            }

            output.SolutionName = obj.SolutionName;
            output.StackName = obj.StackName;
            // StackSettingsObj and SystemRoom are single nested objects. Each is converted as a
            // whole, and a null source here depends on how that overload treats null.
            output.StackSettingsObj = ConvertDown(obj.StackSettingsObj);

            for (int l = 0; l < output.SystemPoolResources.Length; l++)
            {
                output.SystemPoolResources[l] = ConvertDown(obj.SystemPoolResources[l]);
            }

            output.SystemRoom = ConvertDown(obj.SystemRoom);

            for (int l = 0; l < output.TimpDevicePropObjs.Length; l++)
            {
                output.TimpDevicePropObjs[l] = ConvertDown(obj.TimpDevicePropObjs[l]);
            }
            for (int l = 0; l < output.UserDefinedProjectProperties.Length; l++)
            {
                output.UserDefinedProjectProperties[l] = ConvertDown(obj.UserDefinedProjectProperties[l]);
            }

            // The V6 output shares no arrays with the V7 input, because every array was newly
            // allocated above.
            return output;
        }

        /// <summary>
        /// Builds a new V8 kernel from a V7 kernel. It copies the same members as the V7-to-V6 path
        /// plus the CP2 expander, Dialog20 and Huddle arrays that V7 adds, then forces the system
        /// room geometry to 3 by 3.
        /// </summary>
        public static BradeTia.CKernel ConvertUp(this RmrProtocol_V7.CKernel obj)
        {
            // The V8 kernel starts out with default values; members not set below keep them.
            BradeTia.CKernel output = new BradeTia.CKernel();

            // Allocations must be made
            output.AllocatedConnectors = new BradeTia.CChannelConnector[obj.AllocatedConnectors.Length];
            // As in the other direction, every source array must be non-null. Output lengths
            // always match source lengths.
            output.BeamForm2DeviceProps = new BradeTia.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            output.BeamFormingMicrophones = new BradeTia.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            output.ConnectorsInUseArray = new BradeTia.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            output.ControllerAllocationObjArray = new BradeTia.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            // These arrays exist in both V7 and V8, so they are converted element by element here.
            // The downward path to V6 has to leave them out.
            output.CP2GPIOExpanderDevicePropsArray = new BradeTia.CCP2GPIOExpanderDeviceProps[obj.CP2GPIOExpanderDevicePropsArray.Length];
            output.CP2USBExpanderDevicePropsArray = new BradeTia.CCP2USBExpanderDeviceProps[obj.CP2USBExpanderDevicePropsArray.Length];
            output.DanteBoxes = new BradeTia.CDanteInput[obj.DanteBoxes.Length];
            output.DevCardArray = new BradeTia.CDevCard[obj.DevCardArray.Length];
            output.DeviceCardPairArray = new BradeTia.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            output.DevicePoolResources = new BradeTia.CDevicePoolResource[obj.DevicePoolResources.Length];
            output.Devices = new BradeTia.CGRDevice[obj.Devices.Length];
            output.Dialog20DevicePropsArray = new BradeTia.CDialog20DeviceProps[obj.Dialog20DevicePropsArray.Length];
            output.GPIOPins = new BradeTia.CGPIOPin[obj.GPIOPins.Length];
            output.HuddleDeviceProps = new BradeTia.CHuddleDeviceProps[obj.HuddleDeviceProps.Length];
            output.KernelRoomChannels = new BradeTia.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            output.OutputRefCustomTrackers = new BradeTia.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            output.PhysicalRooms = new BradeTia.CPhysicalRoom[obj.PhysicalRooms.Length];
            output.PLinkDeviceAllocations = new BradeTia.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            output.ProjectNotes = new BradeTia.CProjectNote[obj.ProjectNotes.Length];
            output.SystemPoolResources = new BradeTia.CSystemPoolResource[obj.SystemPoolResources.Length];
            output.TimpDevicePropObjs = new BradeTia.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            output.UserDefinedProjectProperties = new BradeTia.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];

            // Each element keeps its index and goes through the ConvertUp overload for its own
            // type.
            for (int l = 0; l < output.AllocatedConnectors.Length; l++)
            {
                output.AllocatedConnectors[l] = ConvertUp(obj.AllocatedConnectors[l]);
            }

            output.Author = obj.Author;

            for (int l = 0; l < output.BeamForm2DeviceProps.Length; l++)
            {
                output.BeamForm2DeviceProps[l] = ConvertUp(obj.BeamForm2DeviceProps[l]);
            }
            for (int l = 0; l < output.BeamFormingMicrophones.Length; l++)
            {
                output.BeamFormingMicrophones[l] = ConvertUp(obj.BeamFormingMicrophones[l]);
            }
            for (int l = 0; l < output.ConnectorsInUseArray.Length; l++)
            {
                output.ConnectorsInUseArray[l] = ConvertUp(obj.ConnectorsInUseArray[l]);
            }
            for (int l = 0; l < output.ControllerAllocationObjArray.Length; l++)
            {
                output.ControllerAllocationObjArray[l] = ConvertUp(obj.ControllerAllocationObjArray[l]);
            }
            for (int l = 0; l < output.CP2GPIOExpanderDevicePropsArray.Length; l++)
            {
                output.CP2GPIOExpanderDevicePropsArray[l] = ConvertUp(obj.CP2GPIOExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < output.CP2USBExpanderDevicePropsArray.Length; l++)
            {
                output.CP2USBExpanderDevicePropsArray[l] = ConvertUp(obj.CP2USBExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < output.DanteBoxes.Length; l++)
            {
                output.DanteBoxes[l] = ConvertUp(obj.DanteBoxes[l]);
            }

            output.Description = obj.Description;

            for (int l = 0; l < output.DevCardArray.Length; l++)
            {
                output.DevCardArray[l] = ConvertUp(obj.DevCardArray[l]);
            }
            for (int l = 0; l < output.DeviceCardPairArray.Length; l++)
            {
                output.DeviceCardPairArray[l] = ConvertUp(obj.DeviceCardPairArray[l]);
            }
            for (int l = 0; l < output.DevicePoolResources.Length; l++)
            {
                output.DevicePoolResources[l] = ConvertUp(obj.DevicePoolResources[l]);
            }
            for (int l = 0; l < output.Devices.Length; l++)
            {
                output.Devices[l] = ConvertUp(obj.Devices[l]);
            }
            for (int l = 0; l < output.Dialog20DevicePropsArray.Length; l++)
            {
                output.Dialog20DevicePropsArray[l] = ConvertUp(obj.Dialog20DevicePropsArray[l]);
            }
            for (int l = 0; l < output.GPIOPins.Length; l++)
            {
                output.GPIOPins[l] = ConvertUp(obj.GPIOPins[l]);
            }
            for (int l = 0; l < output.HuddleDeviceProps.Length; l++)
            {
                output.HuddleDeviceProps[l] = ConvertUp(obj.HuddleDeviceProps[l]);
            }

            output.ID = obj.ID;

            for (int l = 0; l < output.KernelRoomChannels.Length; l++)
            {
                output.KernelRoomChannels[l] = ConvertUp(obj.KernelRoomChannels[l]);
            }

            // LocationID goes through its own ConvertUp overload instead of being assigned
            // directly.
            output.LocationID = ConvertUp(obj.LocationID);
            output.MajorVersion = obj.MajorVersion;
            output.MinorVersion = obj.MinorVersion;
            output.Name = obj.Name;
            // The ID counters are copied unchanged so that IDs allocated after conversion stay
            // ahead of the existing ones.
            output.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;
            output.NextCardID = obj.NextCardID;
            output.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            output.NextGPIOPinID = obj.NextGPIOPinID;
            output.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;
            output.NextNewDeviceID = obj.NextNewDeviceID;
            output.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;
            output.NextPhysRoomID = obj.NextPhysRoomID;
            output.NextProjectNoteID = obj.NextProjectNoteID;
            output.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;
            output.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            for (int l = 0; l < output.OutputRefCustomTrackers.Length; l++)
            {
                output.OutputRefCustomTrackers[l] = ConvertUp(obj.OutputRefCustomTrackers[l]);
            }
            for (int l = 0; l < output.PhysicalRooms.Length; l++)
            {
                output.PhysicalRooms[l] = ConvertUp(obj.PhysicalRooms[l]);
            }
            for (int l = 0; l < output.PLinkDeviceAllocations.Length; l++)
            {
                output.PLinkDeviceAllocations[l] = ConvertUp(obj.PLinkDeviceAllocations[l]);
            }
            for (int l = 0; l < output.ProjectNotes.Length; l++)
            {
                output.ProjectNotes[l] = ConvertUp(obj.ProjectNotes[l]);
            }

            output.SolutionName = obj.SolutionName;
            output.StackName = obj.StackName;
            // StackSettingsObj and SystemRoom are single objects converted as a whole.
            output.StackSettingsObj = ConvertUp(obj.StackSettingsObj);

            for (int l = 0; l < output.SystemPoolResources.Length; l++)
            {
                output.SystemPoolResources[l] = ConvertUp(obj.SystemPoolResources[l]);
            }

            // The size change below must run after this assignment; otherwise ConvertUp of the
            // system room would overwrite it. SystemRoom must be non-null here, or the resize
            // throws.
            output.SystemRoom = ConvertUp(obj.SystemRoom);

            for (int l = 0; l < output.TimpDevicePropObjs.Length; l++)
            {
                output.TimpDevicePropObjs[l] = ConvertUp(obj.TimpDevicePropObjs[l]);
            }
            for (int l = 0; l < output.UserDefinedProjectProperties.Length; l++)
            {
                output.UserDefinedProjectProperties[l] = ConvertUp(obj.UserDefinedProjectProperties[l]);
            }

            // Change system room size to 3x3
            output.SystemRoom.Height = 3;
            // Height and Width are always overwritten with 3, whatever the V7 room held. For
            // example, a 5 by 4 system room becomes 3 by 3. The old dimensions are not kept
            // anywhere in the output.
            output.SystemRoom.Width = 3;
            // The check skips the first subroom's edges when there are no subrooms, so an empty
            // array leaves the room with only its outer size changed. A null Subrooms array throws
            // here.
            if (output.SystemRoom.Subrooms.Length > 0)
            {
                // Only the first subroom's right and bottom edges are moved to 3, matching the new
                // width and height. Left and top are untouched, and any further subrooms keep
                // their old coordinates.
                output.SystemRoom.Subrooms[0].Right = 3;
            }
            // This repeats the same length test, so both edges are set only when at least one
            // subroom exists.
            if (output.SystemRoom.Subrooms.Length > 0)
            {
                output.SystemRoom.Subrooms[0].Bottom = 3;
            }

            return output;
        }

        /// <summary>
        /// Builds a new V7 kernel from a V8 kernel; the V8 object is only read. The two versions
        /// share the same set of arrays here, so nothing is dropped at kernel level. The system
        /// room size forced to 3 by 3 on the way up is not undone; it goes down as whatever the V8
        /// room holds.
        /// </summary>
        public static RmrProtocol_V7.CKernel ConvertDown(this BradeTia.CKernel obj)
        {
            // The V7 kernel starts out with default values; members not set below keep them.
            RmrProtocol_V7.CKernel output = new RmrProtocol_V7.CKernel();

            // Allocations must be made
            output.AllocatedConnectors = new RmrProtocol_V7.CChannelConnector[obj.AllocatedConnectors.Length];
            // Output arrays are sized from the source. Null source arrays throw, and empty ones
            // give empty outputs.
            output.BeamForm2DeviceProps = new RmrProtocol_V7.CBeamForm2DeviceProps[obj.BeamForm2DeviceProps.Length];
            output.BeamFormingMicrophones = new RmrProtocol_V7.CBeamFormingMicrophone[obj.BeamFormingMicrophones.Length];
            output.ConnectorsInUseArray = new RmrProtocol_V7.CConnectorsInUse[obj.ConnectorsInUseArray.Length];
            output.ControllerAllocationObjArray = new RmrProtocol_V7.CControllerAllocationObj[obj.ControllerAllocationObjArray.Length];
            output.CP2GPIOExpanderDevicePropsArray = new RmrProtocol_V7.CCP2GPIOExpanderDeviceProps[obj.CP2GPIOExpanderDevicePropsArray.Length];
            output.CP2USBExpanderDevicePropsArray = new RmrProtocol_V7.CCP2USBExpanderDeviceProps[obj.CP2USBExpanderDevicePropsArray.Length];
            output.DanteBoxes = new RmrProtocol_V7.CDanteInput[obj.DanteBoxes.Length];
            output.DevCardArray = new RmrProtocol_V7.CDevCard[obj.DevCardArray.Length];
            output.DeviceCardPairArray = new RmrProtocol_V7.CDeviceCardPair[obj.DeviceCardPairArray.Length];
            output.DevicePoolResources = new RmrProtocol_V7.CDevicePoolResource[obj.DevicePoolResources.Length];
            output.Devices = new RmrProtocol_V7.CGRDevice[obj.Devices.Length];
            output.Dialog20DevicePropsArray = new RmrProtocol_V7.CDialog20DeviceProps[obj.Dialog20DevicePropsArray.Length];
            output.GPIOPins = new RmrProtocol_V7.CGPIOPin[obj.GPIOPins.Length];
            output.HuddleDeviceProps = new RmrProtocol_V7.CHuddleDeviceProps[obj.HuddleDeviceProps.Length];
            output.KernelRoomChannels = new RmrProtocol_V7.CKernelRoomChannel[obj.KernelRoomChannels.Length];
            output.OutputRefCustomTrackers = new RmrProtocol_V7.COutputRefCustomTracker[obj.OutputRefCustomTrackers.Length];
            output.PhysicalRooms = new RmrProtocol_V7.CPhysicalRoom[obj.PhysicalRooms.Length];
            output.PLinkDeviceAllocations = new RmrProtocol_V7.CPLinkDeviceAllocation[obj.PLinkDeviceAllocations.Length];
            output.ProjectNotes = new RmrProtocol_V7.CProjectNote[obj.ProjectNotes.Length];
            output.SystemPoolResources = new RmrProtocol_V7.CSystemPoolResource[obj.SystemPoolResources.Length];
            output.TimpDevicePropObjs = new RmrProtocol_V7.CTimpDeviceProps[obj.TimpDevicePropObjs.Length];
            output.UserDefinedProjectProperties = new RmrProtocol_V7.CUserDefinedProjectProperty[obj.UserDefinedProjectProperties.Length];

            // Each element keeps its index and is converted through its own ConvertDown overload.
            for (int l = 0; l < output.AllocatedConnectors.Length; l++)
            {
                output.AllocatedConnectors[l] = ConvertDown(obj.AllocatedConnectors[l]);
            }

            output.Author = obj.Author;

            for (int l = 0; l < output.BeamForm2DeviceProps.Length; l++)
            {
                output.BeamForm2DeviceProps[l] = ConvertDown(obj.BeamForm2DeviceProps[l]);
            }
            for (int l = 0; l < output.BeamFormingMicrophones.Length; l++)
            {
                output.BeamFormingMicrophones[l] = ConvertDown(obj.BeamFormingMicrophones[l]);
            }
            for (int l = 0; l < output.ConnectorsInUseArray.Length; l++)
            {
                output.ConnectorsInUseArray[l] = ConvertDown(obj.ConnectorsInUseArray[l]);
            }
            for (int l = 0; l < output.ControllerAllocationObjArray.Length; l++)
            {
                output.ControllerAllocationObjArray[l] = ConvertDown(obj.ControllerAllocationObjArray[l]);
            }
            for (int l = 0; l < output.CP2GPIOExpanderDevicePropsArray.Length; l++)
            {
                output.CP2GPIOExpanderDevicePropsArray[l] = ConvertDown(obj.CP2GPIOExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < output.CP2USBExpanderDevicePropsArray.Length; l++)
            {
                output.CP2USBExpanderDevicePropsArray[l] = ConvertDown(obj.CP2USBExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < output.DanteBoxes.Length; l++)
            {
                output.DanteBoxes[l] = ConvertDown(obj.DanteBoxes[l]);
            }

            output.Description = obj.Description;

            for (int l = 0; l < output.DevCardArray.Length; l++)
            {
                output.DevCardArray[l] = ConvertDown(obj.DevCardArray[l]);
            }
            for (int l = 0; l < output.DeviceCardPairArray.Length; l++)
            {
                output.DeviceCardPairArray[l] = ConvertDown(obj.DeviceCardPairArray[l]);
            }
            for (int l = 0; l < output.DevicePoolResources.Length; l++)
            {
                output.DevicePoolResources[l] = ConvertDown(obj.DevicePoolResources[l]);
            }
            for (int l = 0; l < output.Devices.Length; l++)
            {
                output.Devices[l] = ConvertDown(obj.Devices[l]);
            }
            for (int l = 0; l < output.Dialog20DevicePropsArray.Length; l++)
            {
                output.Dialog20DevicePropsArray[l] = ConvertDown(obj.Dialog20DevicePropsArray[l]);
            }
            for (int l = 0; l < output.GPIOPins.Length; l++)
            {
                output.GPIOPins[l] = ConvertDown(obj.GPIOPins[l]);
            }
            for (int l = 0; l < output.HuddleDeviceProps.Length; l++)
            {
                output.HuddleDeviceProps[l] = ConvertDown(obj.HuddleDeviceProps[l]);
            }

            // ID and the scalars below are copied unchanged.
            output.ID = obj.ID;

            for (int l = 0; l < output.KernelRoomChannels.Length; l++)
            {
                output.KernelRoomChannels[l] = ConvertDown(obj.KernelRoomChannels[l]);
            }

            output.LocationID = ConvertDown(obj.LocationID);
            output.MajorVersion = obj.MajorVersion;
            output.MinorVersion = obj.MinorVersion;
            output.Name = obj.Name;
            // The ID counters pass through unchanged so that later allocations do not reuse
            // existing IDs.
            output.NextBeamForm2DevicePropsID = obj.NextBeamForm2DevicePropsID;
            output.NextCardID = obj.NextCardID;
            output.NextDevicePoolResourceID = obj.NextDevicePoolResourceID;
            output.NextGPIOPinID = obj.NextGPIOPinID;
            output.NextKernelRoomChannelID = obj.NextKernelRoomChannelID;
            output.NextNewDeviceID = obj.NextNewDeviceID;
            output.NextOutputRefCustomTrackerID = obj.NextOutputRefCustomTrackerID;
            output.NextPhysRoomID = obj.NextPhysRoomID;
            output.NextProjectNoteID = obj.NextProjectNoteID;
            output.NextSystemPoolResourceID = obj.NextSystemPoolResourceID;
            output.NextUserDefinedProjectPropID = obj.NextUserDefinedProjectPropID;

            for (int l = 0; l < output.OutputRefCustomTrackers.Length; l++)
            {
                output.OutputRefCustomTrackers[l] = ConvertDown(obj.OutputRefCustomTrackers[l]);
            }
            for (int l = 0; l < output.PhysicalRooms.Length; l++)
            {
                output.PhysicalRooms[l] = ConvertDown(obj.PhysicalRooms[l]);
            }
            for (int l = 0; l < output.PLinkDeviceAllocations.Length; l++)
            {
                output.PLinkDeviceAllocations[l] = ConvertDown(obj.PLinkDeviceAllocations[l]);
            }
            for (int l = 0; l < output.ProjectNotes.Length; l++)
            {
                output.ProjectNotes[l] = ConvertDown(obj.ProjectNotes[l]);
            }

            output.SolutionName = obj.SolutionName;
            output.StackName = obj.StackName;
            output.StackSettingsObj = ConvertDown(obj.StackSettingsObj);

            for (int l = 0; l < output.SystemPoolResources.Length; l++)
            {
                output.SystemPoolResources[l] = ConvertDown(obj.SystemPoolResources[l]);
            }

            // The system room is converted as is, with no geometry adjustment in this direction.
            output.SystemRoom = ConvertDown(obj.SystemRoom);

            for (int l = 0; l < output.TimpDevicePropObjs.Length; l++)
            {
                output.TimpDevicePropObjs[l] = ConvertDown(obj.TimpDevicePropObjs[l]);
            }
            for (int l = 0; l < output.UserDefinedProjectProperties.Length; l++)
            {
                output.UserDefinedProjectProperties[l] = ConvertDown(obj.UserDefinedProjectProperties[l]);
            }

            return output;
        }

        /// <summary>
        /// V9 and V10 are converted by serialising to XML and reading back, not by copying member
        /// by member. Any element or attribute that the V10 reader does not recognise is therefore
        /// handled by FromXml, not here.
        /// </summary>
        public static RmrProtocol_V10.CKernel ConvertUp(this WelsaTro.CKernel obj)
        {
            // The new V10 kernel is filled only by FromXml below.
            RmrProtocol_V10.CKernel output = new RmrProtocol_V10.CKernel();

            // This XElement is just a container. ToXml writes the kernel as a child of it, so the
            // kernel itself is the container's first node rather than the container.
            XElement xElement = new XElement("CKernel");
            // The empty string and 0u are the ToXml arguments this conversion always passes.
            obj.ToXml(ref xElement, "", 0u);
            // The kernel is read back from the container's first child. If ToXml added nothing, or
            // the first node is not an element, the `as` cast yields null and FromXml receives
            // null.
            output.FromXml(xElement.FirstNode as XElement, "", false, true);

            return output;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Mirror of the V9-to-V10 path. V10 is written to XML and read back as V9, so how fields
        /// that V9 lacks are handled is decided by the V9 FromXml.
        /// </summary>
        public static WelsaTro.CKernel ConvertDown(this RmrProtocol_V10.CKernel obj)
        {
            WelsaTro.CKernel output = new WelsaTro.CKernel();

            // As above, this element only wraps the serialised kernel, and the kernel is its first
            // child.
            XElement xElement = new XElement("CKernel");
            obj.ToXml(ref xElement, "", 0u);
            // The same FromXml arguments are used in both directions, so the two paths stay
            // symmetric.
            output.FromXml(xElement.FirstNode as XElement, "", false, true);

            return output;
        }
        #endif

        /// <summary>
        /// Unlike the other conversions, this overload works on the object in place and returns
        /// that same instance. The caller's V9 kernel is changed, and the input and result are one
        /// object. Every nested element is replaced by the result of its own same-version
        /// ConvertDown. Scalars, version fields and ID counters stay untouched because nothing
        /// reassigns them.
        /// </summary>
        public static WelsaTro.CKernel ConvertDown(this WelsaTro.CKernel obj)
        {
            // The loops bound on the source array itself, which is also the target. Each slot is
            // overwritten with its converted element at the same index, and the array must be
            // non-null.
            for (int l = 0; l < obj.AllocatedConnectors.Length; l++)
            {
                obj.AllocatedConnectors[l] = ConvertDown(obj.AllocatedConnectors[l]);
            }

            for (int l = 0; l < obj.BeamForm2DeviceProps.Length; l++)
            {
                obj.BeamForm2DeviceProps[l] = ConvertDown(obj.BeamForm2DeviceProps[l]);
            }
            for (int l = 0; l < obj.BeamFormingMicrophones.Length; l++)
            {
                obj.BeamFormingMicrophones[l] = ConvertDown(obj.BeamFormingMicrophones[l]);
            }
            for (int l = 0; l < obj.ConnectorsInUseArray.Length; l++)
            {
                obj.ConnectorsInUseArray[l] = ConvertDown(obj.ConnectorsInUseArray[l]);
            }
            for (int l = 0; l < obj.ControllerAllocationObjArray.Length; l++)
            {
                obj.ControllerAllocationObjArray[l] = ConvertDown(obj.ControllerAllocationObjArray[l]);
            }
            for (int l = 0; l < obj.CP2GPIOExpanderDevicePropsArray.Length; l++)
            {
                obj.CP2GPIOExpanderDevicePropsArray[l] = ConvertDown(obj.CP2GPIOExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < obj.CP2USBExpanderDevicePropsArray.Length; l++)
            {
                obj.CP2USBExpanderDevicePropsArray[l] = ConvertDown(obj.CP2USBExpanderDevicePropsArray[l]);
            }
            for (int l = 0; l < obj.DanteBoxes.Length; l++)
            {
                obj.DanteBoxes[l] = ConvertDown(obj.DanteBoxes[l]);
            }

            for (int l = 0; l < obj.DevCardArray.Length; l++)
            {
                obj.DevCardArray[l] = ConvertDown(obj.DevCardArray[l]);
            }
            for (int l = 0; l < obj.DeviceCardPairArray.Length; l++)
            {
                obj.DeviceCardPairArray[l] = ConvertDown(obj.DeviceCardPairArray[l]);
            }
            for (int l = 0; l < obj.DevicePoolResources.Length; l++)
            {
                obj.DevicePoolResources[l] = ConvertDown(obj.DevicePoolResources[l]);
            }
            for (int l = 0; l < obj.Devices.Length; l++)
            {
                obj.Devices[l] = ConvertDown(obj.Devices[l]);
            }
            for (int l = 0; l < obj.Dialog20DevicePropsArray.Length; l++)
            {
                obj.Dialog20DevicePropsArray[l] = ConvertDown(obj.Dialog20DevicePropsArray[l]);
            }
            for (int l = 0; l < obj.GPIOPins.Length; l++)
            {
                obj.GPIOPins[l] = ConvertDown(obj.GPIOPins[l]);
            }
            for (int l = 0; l < obj.HuddleDeviceProps.Length; l++)
            {
                obj.HuddleDeviceProps[l] = ConvertDown(obj.HuddleDeviceProps[l]);
            }
            for (int l = 0; l < obj.KernelRoomChannels.Length; l++)
            {
                obj.KernelRoomChannels[l] = ConvertDown(obj.KernelRoomChannels[l]);
            }

            // Single nested objects are reassigned on the same kernel in the same way as the array
            // elements.
            obj.LocationID = ConvertDown(obj.LocationID);

            for (int l = 0; l < obj.OutputRefCustomTrackers.Length; l++)
            {
                obj.OutputRefCustomTrackers[l] = ConvertDown(obj.OutputRefCustomTrackers[l]);
            }
            for (int l = 0; l < obj.PhysicalRooms.Length; l++)
            {
                obj.PhysicalRooms[l] = ConvertDown(obj.PhysicalRooms[l]);
            }
            for (int l = 0; l < obj.PLinkDeviceAllocations.Length; l++)
            {
                obj.PLinkDeviceAllocations[l] = ConvertDown(obj.PLinkDeviceAllocations[l]);
            }
            for (int l = 0; l < obj.ProjectNotes.Length; l++)
            {
                obj.ProjectNotes[l] = ConvertDown(obj.ProjectNotes[l]);
            }

            obj.StackSettingsObj = ConvertDown(obj.StackSettingsObj);

            for (int l = 0; l < obj.SystemPoolResources.Length; l++)
            {
                obj.SystemPoolResources[l] = ConvertDown(obj.SystemPoolResources[l]);
            }

            // SystemRoom keeps its geometry apart from what its own ConvertDown changes; this
            // method forces no size.
            obj.SystemRoom = ConvertDown(obj.SystemRoom);

            for (int l = 0; l < obj.TimpDevicePropObjs.Length; l++)
            {
                obj.TimpDevicePropObjs[l] = ConvertDown(obj.TimpDevicePropObjs[l]);
            }
            for (int l = 0; l < obj.UserDefinedProjectProperties.Length; l++)
            {
                obj.UserDefinedProjectProperties[l] = ConvertDown(obj.UserDefinedProjectProperties[l]);
            }

            // The return value is the same instance as the argument, so holding on to the original
            // does not keep an unconverted copy.
            return obj;
        }
    }
}
