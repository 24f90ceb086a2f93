/*
 * Deep-copies, compares, hashes, names and validates a CKernel. SetValues copies the scalar values
 * through the public properties, rebuilds each array and nested object it names by calling that
 * element type's copy constructor, and calls SetNewerValues last. Equals reads the private _Kernel
 * backing value and the underscore fields directly. It compares scalars with ==, arrays through
 * per-array ...Equals helpers and single nested objects through their own Equals, and ends with
 * NewerEquals. GetHashCode and IsValid work on the same _Kernel values, so SetValues, Equals and
 * IsValid must be kept in step when a member is added.
 */
using System;
using System.ComponentModel;
using System.Xml.XPath;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {
        #region Kernel - ToKernelStruct concepts 

        /// <summary>
        /// Makes this object a copy of kernel that does not share any array instance with it. It
        /// reads kernel and each array or nested object on kernel without a null check, so a null
        /// kernel, array or nested object throws NullReferenceException. If that happens partway
        /// through, the assignments already made stay in place and this object is left holding a
        /// mix of old and copied values.
        /// </summary>
        public void SetValues(CKernel kernel)
        {
            // Scalar values are assigned one by one. Each line reads only from kernel, so their
            // order among themselves does not change the result.
            this.Name = kernel.Name;
            this.ID = kernel.ID;
            this.StackName = kernel.StackName;
            this.SolutionName = kernel.SolutionName;
            this.Description = kernel.Description;
            this.Author = kernel.Author;
            this.MajorVersion = kernel.MajorVersion;
            this.MinorVersion = kernel.MinorVersion;
            this.NextPhysRoomID = kernel.NextPhysRoomID;
            this.NextNewDeviceID = kernel.NextNewDeviceID;
            this.NextKernelRoomChannelID = kernel.NextKernelRoomChannelID;
            this.NextBeamForm2DevicePropsID = kernel.NextBeamForm2DevicePropsID;
            this.NextGPIOPinID = kernel.NextGPIOPinID;
            this.NextDevicePoolResourceID = kernel.NextDevicePoolResourceID;
            this.NextSystemPoolResourceID = kernel.NextSystemPoolResourceID;
            this.NextUserDefinedProjectPropID = kernel.NextUserDefinedProjectPropID;
            this.NextProjectNoteID = kernel.NextProjectNoteID;
            this.NextCardID = kernel.NextCardID;
            this.NextOutputRefCustomTrackerID = kernel.NextOutputRefCustomTrackerID;
            this.LocateTimeout = kernel.LocateTimeout;
            this.NextCTBeamForm2DevicePropsID = kernel.NextCTBeamForm2DevicePropsID;
            this.NextCTDanteBeamForm2DevicePropsID = kernel.NextCTDanteBeamForm2DevicePropsID;
            this.NextBluetoothDevicePropsID = kernel.NextBluetoothDevicePropsID;

            // Each array follows the same pattern: allocate a new array of the source length, then
            // fill each slot with a new element built by that type's copy constructor. For
            // example, a source with 3 microphones gives a new array of length 3, and slots 0, 1
            // and 2 each hold a new CBeamFormingMicrophone made from the matching source slot. An
            // empty source array gives an empty array, and the loop body never runs. A null slot
            // in the source is passed straight to the copy constructor, so what happens then
            // depends on that constructor.
            this.BeamFormingMicrophones = new CBeamFormingMicrophone[kernel.BeamFormingMicrophones.Length];
            for(int i = 0;i < this.BeamFormingMicrophones.Length;++i)
            {
                this.BeamFormingMicrophones[i] = new CBeamFormingMicrophone(kernel.BeamFormingMicrophones[i]);
            }

            this.Devices = new CGRDevice[kernel.Devices.Length];
            for(int i = 0;i < this.Devices.Length;++i)
            {
                this.Devices[i] = new CGRDevice(kernel.Devices[i]);
            }

            // LocationID is a single object rather than an array. It is rebuilt through its copy
            // constructor instead of being assigned, so the two kernels do not hold the same
            // instance.
            this.LocationID = new CLocationID(kernel.LocationID);

            this.PhysicalRooms = new CPhysicalRoom[kernel.PhysicalRooms.Length];
            for(int i = 0;i < this.PhysicalRooms.Length;++i)
            {
                this.PhysicalRooms[i] = new CPhysicalRoom(kernel.PhysicalRooms[i]);
            }

            // SystemRoom is copied on its own, separate from the PhysicalRooms array, though it
            // uses the same copy constructor.
            this.SystemRoom = new CPhysicalRoom(kernel.SystemRoom);


            // DanteBoxes holds CDanteInput elements, so it is copied with the CDanteInput copy
            // constructor.
            this.DanteBoxes = new CDanteInput[kernel.DanteBoxes.Length];
            for(int i = 0;i < this.DanteBoxes.Length;++i)
            {
                this.DanteBoxes[i] = new CDanteInput(kernel.DanteBoxes[i]);
            }

            this.ConnectorsInUseArray = new CConnectorsInUse[kernel.ConnectorsInUseArray.Length];
            for(int i = 0;i < this.ConnectorsInUseArray.Length;++i)
            {
                this.ConnectorsInUseArray[i] = new CConnectorsInUse(kernel.ConnectorsInUseArray[i]);
            }

            this.DevicePoolResources = new CDevicePoolResource[kernel.DevicePoolResources.Length];
            for(int i = 0;i < this.DevicePoolResources.Length;++i)
            {
                this.DevicePoolResources[i] = new CDevicePoolResource(kernel.DevicePoolResources[i]);
            }

            this.AllocatedConnectors = new CChannelConnector[kernel.AllocatedConnectors.Length];
            for(int i = 0;i < this.AllocatedConnectors.Length;++i)
            {
                this.AllocatedConnectors[i] = new CChannelConnector(kernel.AllocatedConnectors[i]);
            }

            this.PLinkDeviceAllocations = new CPLinkDeviceAllocation[kernel.PLinkDeviceAllocations.Length];
            for(int i = 0;i < this.PLinkDeviceAllocations.Length;++i)
            {
                this.PLinkDeviceAllocations[i] = new CPLinkDeviceAllocation(kernel.PLinkDeviceAllocations[i]);
            }

            this.GPIOPins = new CGPIOPin[kernel.GPIOPins.Length];
            for(int i = 0;i < this.GPIOPins.Length;++i)
            {
                this.GPIOPins[i] = new CGPIOPin(kernel.GPIOPins[i]);
            }

            this.KernelRoomChannels = new CKernelRoomChannel[kernel.KernelRoomChannels.Length];
            for(int i = 0;i < this.KernelRoomChannels.Length;++i)
            {
                this.KernelRoomChannels[i] = new CKernelRoomChannel(kernel.KernelRoomChannels[i]);
            }

            // StackSettingsObj is one nested object and is copied through its constructor, like
            // LocationID.
            this.StackSettingsObj = new CStackSettings(kernel.StackSettingsObj);

            this.ControllerAllocationObjArray = new CControllerAllocationObj[kernel.ControllerAllocationObjArray.Length];
            for(int i = 0;i < this.ControllerAllocationObjArray.Length;++i)
            {
                this.ControllerAllocationObjArray[i] = new CControllerAllocationObj(kernel.ControllerAllocationObjArray[i]);
            }

            this.DeviceCardPairArray = new CDeviceCardPair[kernel.DeviceCardPairArray.Length];
            for(int i = 0;i < this.DeviceCardPairArray.Length;++i)
            {
                this.DeviceCardPairArray[i] = new CDeviceCardPair(kernel.DeviceCardPairArray[i]);
            }

            this.DevCardArray = new CDevCard[kernel.DevCardArray.Length];
            for(int i = 0;i < this.DevCardArray.Length;++i)
            {
                this.DevCardArray[i] = new CDevCard(kernel.DevCardArray[i]);
            }

            this.TimpDevicePropObjs = new CTimpDeviceProps[kernel.TimpDevicePropObjs.Length];
            for(int i = 0;i < this.TimpDevicePropObjs.Length;++i)
            {
                this.TimpDevicePropObjs[i] = new CTimpDeviceProps(kernel.TimpDevicePropObjs[i]);
            }

            this.SystemPoolResources = new CSystemPoolResource[kernel.SystemPoolResources.Length];
            for(int i = 0;i < this.SystemPoolResources.Length;++i)
            {
                this.SystemPoolResources[i] = new CSystemPoolResource(kernel.SystemPoolResources[i]);
            }

            this.BeamForm2DeviceProps = new CBeamForm2DeviceProps[kernel.BeamForm2DeviceProps.Length];
            for(int i = 0;i < this.BeamForm2DeviceProps.Length;++i)
            {
                this.BeamForm2DeviceProps[i] = new CBeamForm2DeviceProps(kernel.BeamForm2DeviceProps[i]);
            }

            this.UserDefinedProjectProperties = new CUserDefinedProjectProperty[kernel.UserDefinedProjectProperties.Length];
            for(int i = 0;i < this.UserDefinedProjectProperties.Length;++i)
            {
                this.UserDefinedProjectProperties[i] = new CUserDefinedProjectProperty(kernel.UserDefinedProjectProperties[i]);
            }

            this.ProjectNotes = new CProjectNote[kernel.ProjectNotes.Length];
            for(int i = 0;i < this.ProjectNotes.Length;++i)
            {
                this.ProjectNotes[i] = new CProjectNote(kernel.ProjectNotes[i]);
            }

            this.OutputRefCustomTrackers = new COutputRefCustomTracker[kernel.OutputRefCustomTrackers.Length];
            for(int i = 0;i < this.OutputRefCustomTrackers.Length;++i)
            {
                this.OutputRefCustomTrackers[i] = new COutputRefCustomTracker(kernel.OutputRefCustomTrackers[i]);
            }

            this.Dialog20DevicePropsArray = new CDialog20DeviceProps[kernel.Dialog20DevicePropsArray.Length];
            for(int i = 0;i < this.Dialog20DevicePropsArray.Length;++i)
            {
                this.Dialog20DevicePropsArray[i] = new CDialog20DeviceProps(kernel.Dialog20DevicePropsArray[i]);
            }

            this.CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[kernel.CP2USBExpanderDevicePropsArray.Length];
            for(int i = 0;i < this.CP2USBExpanderDevicePropsArray.Length;++i)
            {
                this.CP2USBExpanderDevicePropsArray[i] = new CCP2USBExpanderDeviceProps(kernel.CP2USBExpanderDevicePropsArray[i]);
            }

            this.CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[kernel.CP2GPIOExpanderDevicePropsArray.Length];
            for(int i = 0;i < this.CP2GPIOExpanderDevicePropsArray.Length;++i)
            {
                this.CP2GPIOExpanderDevicePropsArray[i] = new CCP2GPIOExpanderDeviceProps(kernel.CP2GPIOExpanderDevicePropsArray[i]);
            }

            this.HuddleDeviceProps = new CHuddleDeviceProps[kernel.HuddleDeviceProps.Length];
            for(int i = 0;i < this.HuddleDeviceProps.Length;++i)
            {
                this.HuddleDeviceProps[i] = new CHuddleDeviceProps(kernel.HuddleDeviceProps[i]);
            }

            this.CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[kernel.CTBeamForm2DeviceProps.Length];
            for(int i = 0;i < this.CTBeamForm2DeviceProps.Length;++i)
            {
                this.CTBeamForm2DeviceProps[i] = new CCTBeamForm2DeviceProps(kernel.CTBeamForm2DeviceProps[i]);
            }

            this.CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[kernel.CTDanteBeamForm2DeviceProps.Length];
            for(int i = 0;i < this.CTDanteBeamForm2DeviceProps.Length;++i)
            {
                this.CTDanteBeamForm2DeviceProps[i] = new CCTDanteBeamForm2DeviceProps(kernel.CTDanteBeamForm2DeviceProps[i]);
            }

            this.BluetoothDeviceProps = new CBluetoothDeviceProps[kernel.BluetoothDeviceProps.Length];
            for(int i = 0;i < this.BluetoothDeviceProps.Length;++i)
            {
                this.BluetoothDeviceProps[i] = new CBluetoothDeviceProps(kernel.BluetoothDeviceProps[i]);
            }

            // Both version objects are rebuilt rather than shared, so changing CurrentVersion on
            // one kernel afterwards does not alter the other.
            this.OriginalVersion = new CVersion(kernel.OriginalVersion);
            this.CurrentVersion = new CVersion(kernel.CurrentVersion);
            // SetNewerValues runs after every assignment above. Anything it sets therefore
            // overwrites what this method has already written.
            SetNewerValues(kernel);

        }

        #endregion

        /// <summary>
        /// The test "other is CKernel" is false for null, so Equals(null) returns false, and it is
        /// true for types derived from CKernel. Because &amp;&amp; short-circuits, the first
        /// mismatch stops the chain and the remaining helpers are never called. Scalars are
        /// compared on the _Kernel backing values, not through properties. Each array is handed to
        /// a per-array helper on this object. Single nested objects call Equals on this object's
        /// own field, so a null _LocationID, _SystemRoom, _StackSettingsObj or version field on
        /// this side would throw instead of returning false. NewerEquals is checked last and only
        /// runs once every earlier comparison has matched.
        /// </summary>
        public override bool Equals(object other)
        {
            //Uses recusive nature of the == or operator (checks == on each member of the CKernel object)
            return other is CKernel &&
                this._Kernel.Name == ((CKernel)other)._Kernel.Name &&
                this._Kernel.ID == ((CKernel)other)._Kernel.ID &&
                this._Kernel.StackName == ((CKernel)other)._Kernel.StackName &&
                this._Kernel.SolutionName == ((CKernel)other)._Kernel.SolutionName &&
                this._Kernel.Description == ((CKernel)other)._Kernel.Description &&
                this._Kernel.Author == ((CKernel)other)._Kernel.Author &&
                this._Kernel.MajorVersion == ((CKernel)other)._Kernel.MajorVersion &&
                this._Kernel.MinorVersion == ((CKernel)other)._Kernel.MinorVersion &&
                this._Kernel.NextPhysRoomID == ((CKernel)other)._Kernel.NextPhysRoomID &&
                this._Kernel.NextNewDeviceID == ((CKernel)other)._Kernel.NextNewDeviceID &&
                this._Kernel.NextKernelRoomChannelID == ((CKernel)other)._Kernel.NextKernelRoomChannelID &&
                this._Kernel.NextBeamForm2DevicePropsID == ((CKernel)other)._Kernel.NextBeamForm2DevicePropsID &&
                this._Kernel.NextGPIOPinID == ((CKernel)other)._Kernel.NextGPIOPinID &&
                this._Kernel.NextDevicePoolResourceID == ((CKernel)other)._Kernel.NextDevicePoolResourceID &&
                this._Kernel.NextSystemPoolResourceID == ((CKernel)other)._Kernel.NextSystemPoolResourceID &&
                this._Kernel.NextUserDefinedProjectPropID == ((CKernel)other)._Kernel.NextUserDefinedProjectPropID &&
                this._Kernel.NextProjectNoteID == ((CKernel)other)._Kernel.NextProjectNoteID &&
                this._Kernel.NextCardID == ((CKernel)other)._Kernel.NextCardID &&
                this._Kernel.NextOutputRefCustomTrackerID == ((CKernel)other)._Kernel.NextOutputRefCustomTrackerID &&
                this._Kernel.LocateTimeout == ((CKernel)other)._Kernel.LocateTimeout &&
                this._Kernel.NextCTBeamForm2DevicePropsID == ((CKernel)other)._Kernel.NextCTBeamForm2DevicePropsID &&
                this._Kernel.NextCTDanteBeamForm2DevicePropsID == ((CKernel)other)._Kernel.NextCTDanteBeamForm2DevicePropsID &&
                this._Kernel.NextBluetoothDevicePropsID == ((CKernel)other)._Kernel.NextBluetoothDevicePropsID &&
                this.BeamFormingMicrophonesEquals(((CKernel)other)._BeamFormingMicrophones) &&
                this.DevicesEquals(((CKernel)other)._Devices) &&
                this._LocationID.Equals(((CKernel)other)._LocationID) &&
                this.PhysicalRoomsEquals(((CKernel)other)._PhysicalRooms) &&
                this._SystemRoom.Equals(((CKernel)other)._SystemRoom) &&
                this.DanteBoxesEquals(((CKernel)other)._DanteBoxes) &&
                this.ConnectorsInUseArrayEquals(((CKernel)other)._ConnectorsInUseArray) &&
                this.DevicePoolResourcesEquals(((CKernel)other)._DevicePoolResources) &&
                this.AllocatedConnectorsEquals(((CKernel)other)._AllocatedConnectors) &&
                this.PLinkDeviceAllocationsEquals(((CKernel)other)._PLinkDeviceAllocations) &&
                this.GPIOPinsEquals(((CKernel)other)._GPIOPins) &&
                this.KernelRoomChannelsEquals(((CKernel)other)._KernelRoomChannels) &&
                this._StackSettingsObj.Equals(((CKernel)other)._StackSettingsObj) &&
                this.ControllerAllocationObjArrayEquals(((CKernel)other)._ControllerAllocationObjArray) &&
                this.DeviceCardPairArrayEquals(((CKernel)other)._DeviceCardPairArray) &&
                this.DevCardArrayEquals(((CKernel)other)._DevCardArray) &&
                this.TimpDevicePropObjsEquals(((CKernel)other)._TimpDevicePropObjs) &&
                this.SystemPoolResourcesEquals(((CKernel)other)._SystemPoolResources) &&
                this.BeamForm2DevicePropsEquals(((CKernel)other)._BeamForm2DeviceProps) &&
                this.UserDefinedProjectPropertiesEquals(((CKernel)other)._UserDefinedProjectProperties) &&
                this.ProjectNotesEquals(((CKernel)other)._ProjectNotes) &&
                this.OutputRefCustomTrackersEquals(((CKernel)other)._OutputRefCustomTrackers) &&
                this.Dialog20DevicePropsArrayEquals(((CKernel)other)._Dialog20DevicePropsArray) &&
                this.CP2USBExpanderDevicePropsArrayEquals(((CKernel)other)._CP2USBExpanderDevicePropsArray) &&
                this.CP2GPIOExpanderDevicePropsArrayEquals(((CKernel)other)._CP2GPIOExpanderDevicePropsArray) &&
                this.HuddleDevicePropsEquals(((CKernel)other)._HuddleDeviceProps) &&
                this.CTBeamForm2DevicePropsEquals(((CKernel)other)._CTBeamForm2DeviceProps) &&
                this.CTDanteBeamForm2DevicePropsEquals(((CKernel)other)._CTDanteBeamForm2DeviceProps) &&
                this.BluetoothDevicePropsEquals(((CKernel)other)._BluetoothDeviceProps) &&
                this._OriginalVersion.Equals(((CKernel)other)._OriginalVersion) &&
                this._CurrentVersion.Equals(((CKernel)other)._CurrentVersion) &&
                NewerEquals((CKernel)other);

        }

        /// <summary>
        /// Only _Kernel.ID feeds the hash. Equals requires equal IDs, so two equal kernels always
        /// get the same hash. Kernels that share an ID but differ elsewhere collide in hash-based
        /// collections, which the hashing contract allows but which slows lookups.
        /// </summary>
        public override int GetHashCode()
        {
            // ID is a scalar compared with == in Equals. Any change to the set of fields that
            // Equals compares should keep ID among them, or this hash stops matching equality.
            return _Kernel.ID.GetHashCode();
        }

        /// <summary>
        /// Returns Name when it is not empty, and otherwise falls back to the base ToString.
        /// </summary>
        public override String ToString()
        {
            String theString = this.Name;
            // The comparison is against string.Empty only. A null Name does not match it, so in
            // that case the method returns null rather than the base text.
            if (theString == string.Empty)
            {
                theString = base.ToString();
            }
            return theString;
        }

        /// <summary>
        /// Runs the per-field IsValid... checks on the _Kernel values joined by &amp;&amp;. The result is
        /// false as soon as any one check fails, and the checks after it are not evaluated. Derived
        /// types may override this.
        /// </summary>
        public virtual Boolean IsValid()
        {
            // Only the scalar values in _Kernel are checked here. The arrays and nested objects
            // that SetValues copies and Equals compares are not validated by this chain. The order
            // of the checks decides which checks get a chance to run, but not the result. For
            // example, if IsValidName fails, none of the later IsValid calls run and the method
            // returns false.
            return (IsValidName(_Kernel.Name) &&
            IsValidID(_Kernel.ID) &&
            IsValidStackName(_Kernel.StackName) &&
            IsValidSolutionName(_Kernel.SolutionName) &&
            IsValidDescription(_Kernel.Description) &&
            IsValidAuthor(_Kernel.Author) &&
            IsValidMajorVersion(_Kernel.MajorVersion) &&
            IsValidMinorVersion(_Kernel.MinorVersion) &&
            IsValidNextPhysRoomID(_Kernel.NextPhysRoomID) &&
            IsValidNextNewDeviceID(_Kernel.NextNewDeviceID) &&
            IsValidNextKernelRoomChannelID(_Kernel.NextKernelRoomChannelID) &&
            IsValidNextBeamForm2DevicePropsID(_Kernel.NextBeamForm2DevicePropsID) &&
            IsValidNextGPIOPinID(_Kernel.NextGPIOPinID) &&
            IsValidNextDevicePoolResourceID(_Kernel.NextDevicePoolResourceID) &&
            IsValidNextSystemPoolResourceID(_Kernel.NextSystemPoolResourceID) &&
            IsValidNextUserDefinedProjectPropID(_Kernel.NextUserDefinedProjectPropID) &&
            IsValidNextProjectNoteID(_Kernel.NextProjectNoteID) &&
            IsValidNextCardID(_Kernel.NextCardID) &&
            IsValidNextOutputRefCustomTrackerID(_Kernel.NextOutputRefCustomTrackerID) &&
            IsValidLocateTimeout(_Kernel.LocateTimeout) &&
            IsValidNextCTBeamForm2DevicePropsID(_Kernel.NextCTBeamForm2DevicePropsID) &&
            IsValidNextCTDanteBeamForm2DevicePropsID(_Kernel.NextCTDanteBeamForm2DevicePropsID) &&
            IsValidNextBluetoothDevicePropsID(_Kernel.NextBluetoothDevicePropsID));
        }
    }
}
