using System;
using System.ComponentModel;


namespace WelsaTro
{
    /// <summary>
    /// CKernel Class - This is a partial class (other pieces are defined in the other C# files
    /// in this branch). The purpose of this class is to allow access to the members of the
    /// Kernel tag that exists in a RoomR ".roomr" file.
    /// </summary>
    public partial class CKernel:
        IRRoomRObj,
        INotifyPropertyChanged
    {
        #region Validation Functions
        /// <summary>
        /// Checks to see if name is valid
        /// </summary>
        protected bool  IsValidName(string name)
        {
 	        bool retval= true;
            // Null and strings longer than 256 characters are rejected. An empty string passes,
            // and so does a string of exactly 256 characters.
            if ((name == null) || (name.Length < 0) || (name.Length > 256))
	        {
		        retval = false;
	        }

            return retval;
        }  
    
        /// <summary>
        /// Checks to see if id is valid
        /// </summary>
        protected bool  IsValidID(uint id)
        {
 	        bool retval= true;
            if ((id < 0) || (id > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((id % 1) != 0 && (id != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if the string stackname is valid
        /// </summary>
        protected bool IsValidStackName(string stackname)
        {
            bool retval = true;
            // Null and strings longer than 32 characters are rejected. An empty string and one of
            // exactly 32 characters both pass.
            if ((stackname == null) || (stackname.Length < 0) || (stackname.Length > 32))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Checks to see if the string solutionname is valid
        /// </summary>
        protected bool IsValidSolutionName(string solutionname)
        {
            bool retval = true;
            // Same 32-character inclusive limit as the stack name. Null is rejected and empty is
            // accepted.
            if ((solutionname == null) || (solutionname.Length < 0) || (solutionname.Length > 32))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Checks to see if the string description is valid
        /// </summary>
        protected bool IsValidDescription(string description)
        {
            bool retval = true;
            // The limit is 180 characters inclusive, so 181 fails. Null is rejected and empty is
            // accepted.
            if ((description == null) || (description.Length < 0) || (description.Length > 180))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Checks to see if the string author is valid
        /// </summary>
        protected bool IsValidAuthor(string author)
        {
            bool retval = true;
            // The limit is 32 characters inclusive. Null is rejected and empty is accepted.
            if ((author == null) || (author.Length < 0) || (author.Length > 32))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Checks to see if the string majorversion is valid
        /// </summary>
        protected bool IsValidMajorVersion(string majorversion)
        {
            bool retval = true;
            // The limit is 10 characters inclusive, so "1234567890" passes and an 11-character
            // string fails. Only the length is checked, not the content.
            if ((majorversion == null) || (majorversion.Length < 0) || (majorversion.Length > 10))
            {
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Checks to see if the string minorversion is valid
        /// </summary>
        protected bool IsValidMinorVersion(string minorversion)
        {
            bool retval = true;
            // Same 10-character inclusive limit as the major version. Null is rejected and empty
            // is accepted.
            if ((minorversion == null) || (minorversion.Length < 0) || (minorversion.Length > 10))
            {
                retval = false;
            }
            return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextphysroomid is valid
        /// </summary>
        protected bool IsValidNextPhysRoomID(uint nextphysroomid)
        {
 	        bool retval= true;
            if ((nextphysroomid < 0) || (nextphysroomid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextphysroomid % 1) != 0 && (nextphysroomid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextnewdeviceid is valid
        /// </summary>
        protected bool IsValidNextNewDeviceID(uint nextnewdeviceid)
        {
 	        bool retval= true;
            if ((nextnewdeviceid < 0) || (nextnewdeviceid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextnewdeviceid % 1) != 0 && (nextnewdeviceid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextkernelroomchannelid is valid
        /// </summary>
        protected bool IsValidNextKernelRoomChannelID(uint nextkernelroomchannelid)
        {
 	        bool retval= true;
            if ((nextkernelroomchannelid < 0) || (nextkernelroomchannelid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextkernelroomchannelid % 1) != 0 && (nextkernelroomchannelid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextbeamform2devicepropsid is valid
        /// </summary>
        protected bool IsValidNextBeamForm2DevicePropsID(uint nextbeamform2devicepropsid)
        {
 	        bool retval= true;
            if ((nextbeamform2devicepropsid < 0) || (nextbeamform2devicepropsid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextbeamform2devicepropsid % 1) != 0 && (nextbeamform2devicepropsid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextgpiopinid is valid
        /// </summary>
        protected bool IsValidNextGPIOPinID(uint nextgpiopinid)
        {
 	        bool retval= true;
            if ((nextgpiopinid < 0) || (nextgpiopinid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextgpiopinid % 1) != 0 && (nextgpiopinid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextdevicepoolresourceid is valid
        /// </summary>
        protected bool IsValidNextDevicePoolResourceID(uint nextdevicepoolresourceid)
        {
 	        bool retval= true;
            if ((nextdevicepoolresourceid < 0) || (nextdevicepoolresourceid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextdevicepoolresourceid % 1) != 0 && (nextdevicepoolresourceid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextsystempoolresourceid is valid.
        /// Minimum of one.
        /// </summary>
        protected bool IsValidNextSystemPoolResourceID(uint nextsystempoolresourceid)
        {
 	        bool retval= true;
            // Zero fails here, so this counter has to start at 1. Every value from 1 upward
            // passes.
            if ((nextsystempoolresourceid < 1) || (nextsystempoolresourceid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if(((nextsystempoolresourceid-1) % 1) != 0 && (nextsystempoolresourceid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextuserdefinedprojectpropid is valid.
        /// Minimum of one.
        /// </summary>
        protected bool IsValidNextUserDefinedProjectPropID(uint nextuserdefinedprojectpropid)
        {
 	        bool retval= true;
            // Zero fails here, so this counter has to start at 1. Every value from 1 upward
            // passes.
            if ((nextuserdefinedprojectpropid < 1) || (nextuserdefinedprojectpropid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if(((nextuserdefinedprojectpropid-1) % 1) != 0 && (nextuserdefinedprojectpropid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextprojectnoteid is valid.
        /// Minimum of one.
        /// </summary>
        protected bool IsValidNextProjectNoteID(uint nextprojectnoteid)
        {
 	        bool retval= true;
            // Zero fails here, so this counter has to start at 1. Every value from 1 upward
            // passes.
            if ((nextprojectnoteid < 1) || (nextprojectnoteid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if(((nextprojectnoteid-1) % 1) != 0 && (nextprojectnoteid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextcardid is valid
        /// </summary>
        protected bool IsValidNextCardID(uint nextcardid)
        {
 	        bool retval= true;
            if ((nextcardid < 0) || (nextcardid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextcardid % 1) != 0 && (nextcardid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextoutputrefcustomtrackerid is valid
        /// </summary>
        protected bool IsValidNextOutputRefCustomTrackerID(uint nextoutputrefcustomtrackerid)
        {
 	        bool retval= true;
            if ((nextoutputrefcustomtrackerid < 0) || (nextoutputrefcustomtrackerid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextoutputrefcustomtrackerid % 1) != 0 && (nextoutputrefcustomtrackerid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint locatetimeout is valid
        /// Min = 1sec. , Max = 60secs.
        /// </summary>
        protected bool IsValidLocateTimeout(uint locatetimeout)
        {
 	        bool retval= true;
            // Accepts 1 through 60 inclusive, which the summary gives as seconds. 0 and 61 both
            // return false.
            if ((locatetimeout < 1) || (locatetimeout > 60))
	        {
		        retval = false;
	        }
	        else if(((locatetimeout-1) % 1) != 0 && (locatetimeout != 60))
	        {
		        retval = false;
	        }
	        return retval;
        }

         /// <summary>
        /// Checks to see if uint nextctbeamform2devicepropsid is valid
        /// </summary>
        protected bool IsValidNextCTBeamForm2DevicePropsID(uint nextctbeamform2devicepropsid)
        {
 	        bool retval= true;
            if ((nextctbeamform2devicepropsid < 0) || (nextctbeamform2devicepropsid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextctbeamform2devicepropsid % 1) != 0 && (nextctbeamform2devicepropsid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        
        /// <summary>
        /// Checks to see if uint nextctdantebeamform2devicepropsid is valid
        /// </summary>
        protected bool IsValidNextCTDanteBeamForm2DevicePropsID(uint nextctdantebeamform2devicepropsid)
        {
 	        bool retval= true;
            if ((nextctdantebeamform2devicepropsid < 0) || (nextctdantebeamform2devicepropsid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextctdantebeamform2devicepropsid % 1) != 0 && (nextctdantebeamform2devicepropsid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }

        /// <summary>
        /// Checks to see if uint nextbluetoothdevicepropsid is valid
        /// </summary>
        protected bool IsValidNextBluetoothDevicePropsID(uint nextbluetoothdevicepropsid)
        {
 	        bool retval= true;
            if ((nextbluetoothdevicepropsid < 0) || (nextbluetoothdevicepropsid > System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        else if((nextbluetoothdevicepropsid % 1) != 0 && (nextbluetoothdevicepropsid != System.UInt32.MaxValue))
	        {
		        retval = false;
	        }
	        return retval;
        }
        #endregion

        #region SetterSize functions
        ///<summary>
        /// Sets the array size of _BeamFormingMicrophones
        ///</summary>
        private void SetBeamFormingMicrophonesArray()
        {
            // Replaces any existing array, so the children it held are dropped from this kernel.
            // _BeamFormingMicrophonesCount must be set before the call. A count of 0 gives an
            // empty array rather than null, and the comparison and search methods rely on that
            // because they read .Length.
            _BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
            for (int i = 0; i < _BeamFormingMicrophonesCount; i++)
            {
                // Every slot gets a new default object, so no element is null. The Equals and
                // GetLocalObjectFromChild loops call into each element without checking.
                _BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
            }
        }
        
        ///<summary>
        /// Sets the array size of _Devices
        ///</summary>
        private void SetDevicesArray()
        {
            // Same pattern: the old array is discarded, _DevicesCount must be set first, and every
            // slot is filled with a new CGRDevice.
            _Devices = new CGRDevice[_DevicesCount];
            for (int i = 0; i < _DevicesCount; i++)
            {
                _Devices[i] = new CGRDevice();
            }
        }
        
        ///<summary>
        /// Sets the array size of _PhysicalRooms
        ///</summary>
        private void SetPhysicalRoomsArray()
        {
            // Same pattern: the old rooms are discarded and _PhysicalRoomsCount must be set first.
            // _SystemRoom is not touched.
            _PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
            for (int i = 0; i < _PhysicalRoomsCount; i++)
            {
                _PhysicalRooms[i] = new CPhysicalRoom();
            }
        }

        ///<summary>
        /// Sets the array size of _DanteBoxes
        ///</summary>
        private void SetDanteBoxesArray()
        {
            // Same pattern: the old array is discarded, _DanteBoxesCount must be set first, and no
            // slot is left null.
            _DanteBoxes = new CDanteInput[_DanteBoxesCount];
            for (int i = 0; i < _DanteBoxesCount; i++)
            {
                _DanteBoxes[i] = new CDanteInput();
            }
        }
        
        ///<summary>
        /// Sets the array size of _ConnectorsInUseArray
        ///</summary>
        private void SetConnectorsInUseArrayArray()
        {
            // Same pattern: the old array is discarded, _ConnectorsInUseArrayCount must be set
            // first, and no slot is left null.
            _ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
            for (int i = 0; i < _ConnectorsInUseArrayCount; i++)
            {
                _ConnectorsInUseArray[i] = new CConnectorsInUse();
            }
        }

        ///<summary>
        /// Sets the array size of _DevicePoolResources
        ///</summary>
        private void SetDevicePoolResourcesArray()
        {
            // Same pattern: the old array is discarded, _DevicePoolResourcesCount must be set
            // first, and no slot is left null.
            _DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
            for (int i = 0; i < _DevicePoolResourcesCount; i++)
            {
                _DevicePoolResources[i] = new CDevicePoolResource();
            }
        }

        ///<summary>
        /// Sets the array size of _AllocatedConnectors
        ///</summary>
        private void SetAllocatedConnectorsArray()
        {
            // Same pattern: the old array is discarded, _AllocatedConnectorsCount must be set
            // first, and no slot is left null.
            _AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
            for (int i = 0; i < _AllocatedConnectorsCount; i++)
            {
                _AllocatedConnectors[i] = new CChannelConnector();
            }
        }
        
        ///<summary>
        /// Sets the array size of _PLinkDeviceAllocations
        ///</summary>
        private void SetPLinkDeviceAllocationsArray()
        {
            // Same pattern: the old array is discarded, _PLinkDeviceAllocationsCount must be set
            // first, and no slot is left null.
            _PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
            for (int i = 0; i < _PLinkDeviceAllocationsCount; i++)
            {
                _PLinkDeviceAllocations[i] = new CPLinkDeviceAllocation();
            }
        }

        ///<summary>
        /// Sets the array size of _GPIOPins
        ///</summary>
        private void SetGPIOPinsArray()
        {
            // Same pattern: the old pins are discarded, _GPIOPinsCount must be set first, and no
            // slot is left null.
            _GPIOPins = new CGPIOPin[_GPIOPinsCount];
            for (int i = 0; i < _GPIOPinsCount; i++)
            {
                _GPIOPins[i] = new CGPIOPin();
            }
        }
        
        ///<summary>
        /// Sets the array size of _KernelRoomChannels
        ///</summary>
        private void SetKernelRoomChannelsArray()
        {
            // Same pattern: the old channels are discarded, _KernelRoomChannelsCount must be set
            // first, and no slot is left null.
            _KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
            for (int i = 0; i < _KernelRoomChannelsCount; i++)
            {
                _KernelRoomChannels[i] = new CKernelRoomChannel();
            }
        }

        ///<summary>
        /// Sets the array size of _ControllerAllocationObjArray
        ///</summary>
        private void SetControllerAllocationObjArrayArray()
        {
            // Same pattern: the old array is discarded, _ControllerAllocationObjArrayCount must be
            // set first, and no slot is left null.
            _ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
            for (int i = 0; i < _ControllerAllocationObjArrayCount; i++)
            {
                _ControllerAllocationObjArray[i] = new CControllerAllocationObj();
            }
        }

        ///<summary>
        /// Sets the array size of _DeviceCardPairArray
        ///</summary>
        private void SetDeviceCardPairArrayArray()
        {
            // Same pattern: the old array is discarded, _DeviceCardPairArrayCount must be set
            // first, and no slot is left null.
            _DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
            for (int i = 0; i < _DeviceCardPairArrayCount; i++)
            {
                _DeviceCardPairArray[i] = new CDeviceCardPair();
            }
        }
        
        ///<summary>
        /// Sets the array size of _DevCardArray
        ///</summary>
        private void SetDevCardArrayArray()
        {
            // Same pattern: the old array is discarded, _DevCardArrayCount must be set first, and
            // no slot is left null.
            _DevCardArray = new CDevCard[_DevCardArrayCount];
            for (int i = 0; i < _DevCardArrayCount; i++)
            {
                _DevCardArray[i] = new CDevCard();
            }
        }
        
        ///<summary>
        /// Sets the array size of _TimpDevicePropObjs
        ///</summary>
        private void SetTimpDevicePropObjsArray()
        {
            // Same pattern: the old array is discarded, _TimpDevicePropObjsCount must be set
            // first, and no slot is left null.
            _TimpDevicePropObjs = new CTimpDeviceProps[_TimpDevicePropObjsCount];
            for (int i = 0; i < _TimpDevicePropObjsCount; i++)
            {
                _TimpDevicePropObjs[i] = new CTimpDeviceProps();
            }
        }

        ///<summary>
        /// Sets the array size of _SystemPoolResources
        ///</summary>
        private void SetSystemPoolResourcesArray()
        {
            // Same pattern: the old array is discarded, _SystemPoolResourcesCount must be set
            // first, and no slot is left null.
            _SystemPoolResources = new CSystemPoolResource[_SystemPoolResourcesCount];
            for (int i = 0; i < _SystemPoolResourcesCount; i++)
            {
                _SystemPoolResources[i] = new CSystemPoolResource();
            }
        }
        
        ///<summary>
        /// Sets the array size of _BeamForm2DeviceProps
        ///</summary>
        private void SetBeamForm2DevicePropsArray()
        {
            // Same pattern: the old array is discarded, _BeamForm2DevicePropsCount must be set
            // first, and no slot is left null.
            _BeamForm2DeviceProps = new CBeamForm2DeviceProps[_BeamForm2DevicePropsCount];
            for (int i = 0; i < _BeamForm2DevicePropsCount; i++)
            {
                _BeamForm2DeviceProps[i] = new CBeamForm2DeviceProps();
            }
        }
        
        ///<summary>
        /// Sets the array size of _UserDefinedProjectProperties
        ///</summary>
        private void SetUserDefinedProjectPropertiesArray()
        {
            // Same pattern: the old properties are discarded, _UserDefinedProjectPropertiesCount
            // must be set first, and no slot is left null.
            _UserDefinedProjectProperties = new CUserDefinedProjectProperty[_UserDefinedProjectPropertiesCount];
            for (int i = 0; i < _UserDefinedProjectPropertiesCount; i++)
            {
                _UserDefinedProjectProperties[i] = new CUserDefinedProjectProperty();
            }
        }
        
        ///<summary>
        /// Sets the array size of _ProjectNotes
        ///</summary>
        private void SetProjectNotesArray()
        {
            // Same pattern: the old notes are discarded, _ProjectNotesCount must be set first, and
            // no slot is left null.
            _ProjectNotes = new CProjectNote[_ProjectNotesCount];
            for (int i = 0; i < _ProjectNotesCount; i++)
            {
                _ProjectNotes[i] = new CProjectNote();
            }
        }

        ///<summary>
        /// Sets the array size of _OutputRefCustomTrackers
        ///</summary>
        private void SetOutputRefCustomTrackersArray()
        {
            // Same pattern: the old array is discarded, _OutputRefCustomTrackersCount must be set
            // first, and no slot is left null.
            _OutputRefCustomTrackers = new COutputRefCustomTracker[_OutputRefCustomTrackersCount];
            for (int i = 0; i < _OutputRefCustomTrackersCount; i++)
            {
                _OutputRefCustomTrackers[i] = new COutputRefCustomTracker();
            }
        }

        ///<summary>
        /// Sets the array size of _Dialog20DevicePropsArray
        ///</summary>
        private void SetDialog20DevicePropsArrayArray()
        {
            // Same pattern: the old array is discarded, _Dialog20DevicePropsArrayCount must be set
            // first, and no slot is left null.
            _Dialog20DevicePropsArray = new CDialog20DeviceProps[_Dialog20DevicePropsArrayCount];
            for (int i = 0; i < _Dialog20DevicePropsArrayCount; i++)
            {
                _Dialog20DevicePropsArray[i] = new CDialog20DeviceProps();
            }
        }

        ///<summary>
        /// Sets the array size of _CP2USBExpanderDevicePropsArray
        ///</summary>
        private void SetCP2USBExpanderDevicePropsArrayArray()
        {
            // Same pattern: the old array is discarded, _CP2USBExpanderDevicePropsArrayCount must
            // be set first, and no slot is left null.
            _CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[_CP2USBExpanderDevicePropsArrayCount];
            for (int i = 0; i < _CP2USBExpanderDevicePropsArrayCount; i++)
            {
                _CP2USBExpanderDevicePropsArray[i] = new CCP2USBExpanderDeviceProps();
            }
        }
        
        ///<summary>
        /// Sets the array size of _CP2GPIOExpanderDevicePropsArray
        ///</summary>
        private void SetCP2GPIOExpanderDevicePropsArrayArray()
        {
            // Same pattern: the old array is discarded, _CP2GPIOExpanderDevicePropsArrayCount must
            // be set first, and no slot is left null.
            _CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[_CP2GPIOExpanderDevicePropsArrayCount];
            for (int i = 0; i < _CP2GPIOExpanderDevicePropsArrayCount; i++)
            {
                _CP2GPIOExpanderDevicePropsArray[i] = new CCP2GPIOExpanderDeviceProps();
            }
        }
        
        ///<summary>
        /// Sets the array size of _HuddleDeviceProps
        ///</summary>
        private void SetHuddleDevicePropsArray()
        {
            // Same pattern: the old array is discarded, _HuddleDevicePropsCount must be set first,
            // and no slot is left null.
            _HuddleDeviceProps = new CHuddleDeviceProps[_HuddleDevicePropsCount];
            for (int i = 0; i < _HuddleDevicePropsCount; i++)
            {
                _HuddleDeviceProps[i] = new CHuddleDeviceProps();
            }
        }
        
        ///<summary>
        /// Sets the array size of _CTBeamForm2DeviceProps
        ///</summary>
        private void SetCTBeamForm2DevicePropsArray()
        {
            // Same pattern: the old array is discarded, _CTBeamForm2DevicePropsCount must be set
            // first, and no slot is left null.
            _CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[_CTBeamForm2DevicePropsCount];
            for (int i = 0; i < _CTBeamForm2DevicePropsCount; i++)
            {
                _CTBeamForm2DeviceProps[i] = new CCTBeamForm2DeviceProps();
            }
        }

        ///<summary>
        /// Sets the array size of _CTDanteBeamForm2DeviceProps
        ///</summary>
        private void SetCTDanteBeamForm2DevicePropsArray()
        {
            // Same pattern: the old array is discarded, _CTDanteBeamForm2DevicePropsCount must be
            // set first, and no slot is left null.
            _CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[_CTDanteBeamForm2DevicePropsCount];
            for (int i = 0; i < _CTDanteBeamForm2DevicePropsCount; i++)
            {
                _CTDanteBeamForm2DeviceProps[i] = new CCTDanteBeamForm2DeviceProps();
            }
        }

        ///<summary>
        /// Sets the array size of _BluetoothDeviceProps
        ///</summary>
        private void SetBluetoothDevicePropsArray()
        {
            // Same pattern: the old array is discarded, _BluetoothDevicePropsCount must be set
            // first, and no slot is left null.
            _BluetoothDeviceProps = new CBluetoothDeviceProps[_BluetoothDevicePropsCount];
            for (int i = 0; i < _BluetoothDevicePropsCount; i++)
            {
                _BluetoothDeviceProps[i] = new CBluetoothDeviceProps();
            }
        }
        #endregion
        
        #region Equals functions
        ///<summary>
        /// BeamFormingMicrophones == operator
        ///</summary>
        public Boolean BeamFormingMicrophonesEquals(CBeamFormingMicrophone[] other)
        {
            // Starts true so that two empty arrays compare equal: the loop body never runs and
            // true is returned.
            bool equals = true;
            // other must not be null, because reading other.Length on null throws
            // NullReferenceException instead of returning false. The length test also keeps the
            // loop index inside both arrays.
            if (_BeamFormingMicrophones.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                // Elements are paired by index and compared with the element type's own Equals.
                // The same items in a different order therefore compare unequal. Each element of
                // _BeamFormingMicrophones must be non-null.
                equals = _BeamFormingMicrophones[i].Equals(other[i]);
                if (equals == false)
                {
                    // Leaves the loop on the first mismatch, so false is what gets returned.
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// Devices == operator
        ///</summary>
        public Boolean DevicesEquals(CGRDevice[] other)
        {
            // Same rules as BeamFormingMicrophonesEquals: other must not be null, lengths must
            // match, order matters, and two empty arrays are equal.
            bool equals = true;
            if (_Devices.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _Devices[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// LocationID == operator
        ///</summary>
        public Boolean LocationIDEquals(CLocationID other)
        {
            // Delegates to the Equals of _LocationID. If that field is null, this throws
            // NullReferenceException rather than returning false.
            return _LocationID.Equals(other);
        }

         ///<summary>
        /// PhysicalRooms == operator
        ///</summary>
        public Boolean PhysicalRoomsEquals(CPhysicalRoom[] other)
        {
            // Compares rooms by index using the same rules as the other array comparisons.
            // _SystemRoom is not part of this check and has its own method.
            bool equals = true;
            if (_PhysicalRooms.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _PhysicalRooms[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// SystemRoom == operator
        ///</summary>
        public Boolean SystemRoomEquals(CPhysicalRoom other)
        {
            // Delegates to _SystemRoom.Equals, so _SystemRoom must not be null. other may be any
            // room, including one taken from _PhysicalRooms.
            return _SystemRoom.Equals(other);
        }
        
        ///<summary>
        /// DanteBoxes == operator
        ///</summary>
        public Boolean DanteBoxesEquals(CDanteInput[] other)
        {
            // Same index-by-index rules: other must not be null, lengths must match, and two empty
            // arrays are equal.
            bool equals = true;
            if (_DanteBoxes.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _DanteBoxes[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// ConnectorsInUseArray == operator
        ///</summary>
        public Boolean ConnectorsInUseArrayEquals(CConnectorsInUse[] other)
        {
            // Same rules: other non-null, equal lengths, same order. Every element of
            // _ConnectorsInUseArray must be non-null.
            bool equals = true;
            if (_ConnectorsInUseArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _ConnectorsInUseArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// DevicePoolResources == operator
        ///</summary>
        public Boolean DevicePoolResourcesEquals(CDevicePoolResource[] other)
        {
            // Same rules as the other array comparisons. A length mismatch returns false without
            // comparing any element.
            bool equals = true;
            if (_DevicePoolResources.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _DevicePoolResources[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// AllocatedConnectors == operator
        ///</summary>
        public Boolean AllocatedConnectorsEquals(CChannelConnector[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_AllocatedConnectors.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _AllocatedConnectors[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// PLinkDeviceAllocations == operator
        ///</summary>
        public Boolean PLinkDeviceAllocationsEquals(CPLinkDeviceAllocation[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order. Two empty
            // arrays are equal.
            bool equals = true;
            if (_PLinkDeviceAllocations.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _PLinkDeviceAllocations[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// GPIOPins == operator
        ///</summary>
        public Boolean GPIOPinsEquals(CGPIOPin[] other)
        {
            // Same rules: other non-null, equal lengths, and pins compared in the same order.
            bool equals = true;
            if (_GPIOPins.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _GPIOPins[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// KernelRoomChannels == operator
        ///</summary>
        public Boolean KernelRoomChannelsEquals(CKernelRoomChannel[] other)
        {
            // Same rules: other non-null, equal lengths, and channels compared by index.
            bool equals = true;
            if (_KernelRoomChannels.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _KernelRoomChannels[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// StackSettingsObj == operator
        ///</summary>
        public Boolean StackSettingsObjEquals(CStackSettings other)
        {
            // Delegates to _StackSettingsObj.Equals, so that field must not be null.
            return _StackSettingsObj.Equals(other);
        }
        
        ///<summary>
        /// ControllerAllocationObjArray == operator
        ///</summary>
        public Boolean ControllerAllocationObjArrayEquals(CControllerAllocationObj[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_ControllerAllocationObjArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _ControllerAllocationObjArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

         ///<summary>
        /// DeviceCardPairArray == operator
        ///</summary>
        public Boolean DeviceCardPairArrayEquals(CDeviceCardPair[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_DeviceCardPairArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _DeviceCardPairArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// DevCardArray == operator
        ///</summary>
        public Boolean DevCardArrayEquals(CDevCard[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_DevCardArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _DevCardArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

         ///<summary>
        /// TimpDevicePropObjs == operator
        ///</summary>
        public Boolean TimpDevicePropObjsEquals(CTimpDeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_TimpDevicePropObjs.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _TimpDevicePropObjs[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// SystemPoolResources == operator
        ///</summary>
        public Boolean SystemPoolResourcesEquals(CSystemPoolResource[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_SystemPoolResources.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _SystemPoolResources[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// BeamForm2DeviceProps == operator
        ///</summary>
        public Boolean BeamForm2DevicePropsEquals(CBeamForm2DeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_BeamForm2DeviceProps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _BeamForm2DeviceProps[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// UserDefinedProjectProperties == operator
        ///</summary>
        public Boolean UserDefinedProjectPropertiesEquals(CUserDefinedProjectProperty[] other)
        {
            // Same rules: other non-null, equal lengths, and properties compared by index.
            bool equals = true;
            if (_UserDefinedProjectProperties.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _UserDefinedProjectProperties[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// ProjectNotes == operator
        ///</summary>
        public Boolean ProjectNotesEquals(CProjectNote[] other)
        {
            // Same rules: other non-null, equal lengths, and notes compared by index.
            bool equals = true;
            if (_ProjectNotes.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _ProjectNotes[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// OutputRefCustomTrackers == operator
        ///</summary>
        public Boolean OutputRefCustomTrackersEquals(COutputRefCustomTracker[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_OutputRefCustomTrackers.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _OutputRefCustomTrackers[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// Dialog20DevicePropsArray == operator
        ///</summary>
        public Boolean Dialog20DevicePropsArrayEquals(CDialog20DeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_Dialog20DevicePropsArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _Dialog20DevicePropsArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// CP2USBExpanderDevicePropsArray == operator
        ///</summary>
        public Boolean CP2USBExpanderDevicePropsArrayEquals(CCP2USBExpanderDeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_CP2USBExpanderDevicePropsArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _CP2USBExpanderDevicePropsArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// CP2GPIOExpanderDevicePropsArray == operator
        ///</summary>
        public Boolean CP2GPIOExpanderDevicePropsArrayEquals(CCP2GPIOExpanderDeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_CP2GPIOExpanderDevicePropsArray.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _CP2GPIOExpanderDevicePropsArray[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// HuddleDeviceProps == operator
        ///</summary>
        public Boolean HuddleDevicePropsEquals(CHuddleDeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_HuddleDeviceProps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _HuddleDeviceProps[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// CTBeamForm2DeviceProps == operator
        ///</summary>
        public Boolean CTBeamForm2DevicePropsEquals(CCTBeamForm2DeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_CTBeamForm2DeviceProps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _CTBeamForm2DeviceProps[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

        ///<summary>
        /// CTDanteBeamForm2DeviceProps == operator
        ///</summary>
        public Boolean CTDanteBeamForm2DevicePropsEquals(CCTDanteBeamForm2DeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_CTDanteBeamForm2DeviceProps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _CTDanteBeamForm2DeviceProps[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }
        
        ///<summary>
        /// BluetoothDeviceProps == operator
        ///</summary>
        public Boolean BluetoothDevicePropsEquals(CBluetoothDeviceProps[] other)
        {
            // Same rules: other non-null, equal lengths, elements compared in order.
            bool equals = true;
            if (_BluetoothDeviceProps.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                equals = _BluetoothDeviceProps[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }
            return equals;
        }

         ///<summary>
        /// OriginalVersion == operator
        ///</summary>
        public Boolean OriginalVersionEquals(CVersion other)
        {
            // Delegates to _OriginalVersion.Equals, so that field must not be null.
            return _OriginalVersion.Equals(other);
        }
        
        ///<summary>
        /// CurrentVersion == operator
        ///</summary>
        public Boolean CurrentVersionEquals(CVersion other)
        {
            // Delegates to _CurrentVersion.Equals, so that field must not be null.
            return _CurrentVersion.Equals(other);
        }
        #endregion

        #region GetLocalObject functions
        /// <summary>
        /// This function searches the child objects for the object with the specified locationid.
        /// A derived class can override it and call base.GetLocalObjectFromChild(locationid)
        /// after checking for its own local object.
        /// </summary>
        /// <param name="locationid">location of the object to look for</param>
        /// <returns>the matching object, or null if no child holds it</returns>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Starts as null, so when every collection is empty or no child matches, null reaches
            // the caller.
            object local = null;

            if (local == null)
            {
                // The result is searched in a fixed order, and each later block runs only while
                // nothing has been found. The first child that answers wins, so moving a block
                // changes which object comes back when two children report the same location.
                // Every array and every element is used without a null check, so the Set...Array
                // helpers or the loaders must have filled them first.
                for (int i = 0; i < _BeamFormingMicrophones.Length; i++)
                {
                    local = _BeamFormingMicrophones[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        // Stops at the first microphone that returns an object, so later
                        // microphones are not asked.
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                // Reached only when no beam-forming microphone matched. Devices come before rooms,
                // so a device holding the location shadows any room that also holds it.
                for (int i = 0; i < _Devices.Length; i++)
                {
                    local = _Devices[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _PhysicalRooms.Length; i++)
                {
                    local = _PhysicalRooms[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                // The system room is a single object, not an array, so it is asked once. It is
                // asked after every entry in _PhysicalRooms, so a physical room with the same
                // location takes precedence. _SystemRoom must not be null here.
                local = _SystemRoom.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                for (int i = 0; i < _DanteBoxes.Length; i++)
                {
                    local = _DanteBoxes[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _ConnectorsInUseArray.Length; i++)
                {
                    local = _ConnectorsInUseArray[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _DevicePoolResources.Length; i++)
                {
                    local = _DevicePoolResources[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _AllocatedConnectors.Length; i++)
                {
                    local = _AllocatedConnectors[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _PLinkDeviceAllocations.Length; i++)
                {
                    local = _PLinkDeviceAllocations[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _GPIOPins.Length; i++)
                {
                    local = _GPIOPins[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _KernelRoomChannels.Length; i++)
                {
                    local = _KernelRoomChannels[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                // _StackSettingsObj is a single object and is asked once. It must not be null when
                // the search gets this far.
                local = _StackSettingsObj.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                for (int i = 0; i < _ControllerAllocationObjArray.Length; i++)
                {
                    local = _ControllerAllocationObjArray[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _TimpDevicePropObjs.Length; i++)
                {
                    local = _TimpDevicePropObjs[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _BeamForm2DeviceProps.Length; i++)
                {
                    local = _BeamForm2DeviceProps[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _Dialog20DevicePropsArray.Length; i++)
                {
                    local = _Dialog20DevicePropsArray[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _CP2USBExpanderDevicePropsArray.Length; i++)
                {
                    local = _CP2USBExpanderDevicePropsArray[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _CP2GPIOExpanderDevicePropsArray.Length; i++)
                {
                    local = _CP2GPIOExpanderDevicePropsArray[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _HuddleDeviceProps.Length; i++)
                {
                    local = _HuddleDeviceProps[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                for (int i = 0; i < _CTBeamForm2DeviceProps.Length; i++)
                {
                    local = _CTBeamForm2DeviceProps[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _CTDanteBeamForm2DeviceProps.Length; i++)
                {
                    local = _CTDanteBeamForm2DeviceProps[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }

            if (local == null)
            {
                for (int i = 0; i < _BluetoothDeviceProps.Length; i++)
                {
                    local = _BluetoothDeviceProps[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                // The two version objects are asked last, so any array child holding the same
                // location is returned before them. Both must be non-null when no earlier child
                // matched.
                local = _OriginalVersion.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                local = _CurrentVersion.GetLocalObject(locationid);
            }
            
            // Null here means none of the searched children holds the location.
            return local;
        }
        #endregion
    }
}
