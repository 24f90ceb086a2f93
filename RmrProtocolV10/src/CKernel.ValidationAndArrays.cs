using System;
using System.Security.Cryptography;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Class Name: CKernel
    /// 
    /// This object contains all of the information specific to ROOM-R.
    /// </summary>
    public partial class CKernel : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Method Name: ClearExtraNodes
        /// 
        /// This method clears all of the properties that are used to track the unknown nodes/attributes that 
        /// were contained in the ROOM-R KERNEL XML document directly or within child objects.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
			//Clear any unknown nodes and unknown attributes for this object
			this._UnknownNodes.Clear();
			// This object's own unknown content is cleared before its children's. The child
			// collections are walked up to their count fields, not to the arrays' Length, so each
			// count must not exceed its array's length.
			this._UnknownAttributes.Clear();

            //Clear all the child object unknown nodes and unknown attributes
            //BeamFormingMicrophones 
            for(int ii = 0; ii < this._BeamFormingMicrophonesCount; ii++)
            {
                // Null entries are skipped here. The single child objects, such as LocationID and
                // SystemRoom, are called without a null check, so they must already exist.
                if ( this.BeamFormingMicrophones[ii] != null )
                {
                    this.BeamFormingMicrophones[ii].ClearExtraNodes();
                }
            }

            //Devices 
            for(int ii = 0; ii < this._DevicesCount; ii++)
            {
                // A null device slot is skipped and does not stop the walk over the rest.
                if ( this.Devices[ii] != null )
                {
                    this.Devices[ii].ClearExtraNodes();
                }
            }

            //LocationID 
			this.LocationID.ClearExtraNodes();

            //PhysicalRooms 
            for(int ii = 0; ii < this._PhysicalRoomsCount; ii++)
            {
                // A null room slot is skipped.
                if ( this.PhysicalRooms[ii] != null )
                {
                    this.PhysicalRooms[ii].ClearExtraNodes();
                }
            }

            //SystemRoom 
			this.SystemRoom.ClearExtraNodes();

            //DanteBoxes 
            for(int ii = 0; ii < this._DanteBoxesCount; ii++)
            {
                if ( this.DanteBoxes[ii] != null )
                {
                    this.DanteBoxes[ii].ClearExtraNodes();
                }
            }

            //ConnectorsInUseArray 
            for(int ii = 0; ii < this._ConnectorsInUseArrayCount; ii++)
            {
                if ( this.ConnectorsInUseArray[ii] != null )
                {
                    this.ConnectorsInUseArray[ii].ClearExtraNodes();
                }
            }

            //DevicePoolResources 
            for(int ii = 0; ii < this._DevicePoolResourcesCount; ii++)
            {
                if ( this.DevicePoolResources[ii] != null )
                {
                    this.DevicePoolResources[ii].ClearExtraNodes();
                }
            }

            //AllocatedConnectors 
            for(int ii = 0; ii < this._AllocatedConnectorsCount; ii++)
            {
                if ( this.AllocatedConnectors[ii] != null )
                {
                    this.AllocatedConnectors[ii].ClearExtraNodes();
                }
            }

            //PLinkDeviceAllocations 
            for(int ii = 0; ii < this._PLinkDeviceAllocationsCount; ii++)
            {
                if ( this.PLinkDeviceAllocations[ii] != null )
                {
                    this.PLinkDeviceAllocations[ii].ClearExtraNodes();
                }
            }

            //GPIOPins 
            for(int ii = 0; ii < this._GPIOPinsCount; ii++)
            {
                if ( this.GPIOPins[ii] != null )
                {
                    this.GPIOPins[ii].ClearExtraNodes();
                }
            }

            //KernelRoomChannels 
            for(int ii = 0; ii < this._KernelRoomChannelsCount; ii++)
            {
                if ( this.KernelRoomChannels[ii] != null )
                {
                    this.KernelRoomChannels[ii].ClearExtraNodes();
                }
            }

            //StackSettingsObj 
			this.StackSettingsObj.ClearExtraNodes();

            //ControllerAllocationObjArray 
            for(int ii = 0; ii < this._ControllerAllocationObjArrayCount; ii++)
            {
                if ( this.ControllerAllocationObjArray[ii] != null )
                {
                    this.ControllerAllocationObjArray[ii].ClearExtraNodes();
                }
            }

            //DeviceCardPairArray 
            for(int ii = 0; ii < this._DeviceCardPairArrayCount; ii++)
            {
                if ( this.DeviceCardPairArray[ii] != null )
                {
                    this.DeviceCardPairArray[ii].ClearExtraNodes();
                }
            }

            //DevCardArray 
            for(int ii = 0; ii < this._DevCardArrayCount; ii++)
            {
                if ( this.DevCardArray[ii] != null )
                {
                    this.DevCardArray[ii].ClearExtraNodes();
                }
            }

            //TimpDevicePropObjs 
            for(int ii = 0; ii < this._TimpDevicePropObjsCount; ii++)
            {
                if ( this.TimpDevicePropObjs[ii] != null )
                {
                    this.TimpDevicePropObjs[ii].ClearExtraNodes();
                }
            }

            //SystemPoolResources 
            for(int ii = 0; ii < this._SystemPoolResourcesCount; ii++)
            {
                if ( this.SystemPoolResources[ii] != null )
                {
                    this.SystemPoolResources[ii].ClearExtraNodes();
                }
            }

            //BeamForm2DeviceProps 
            for(int ii = 0; ii < this._BeamForm2DevicePropsCount; ii++)
            {
                if ( this.BeamForm2DeviceProps[ii] != null )
                {
                    this.BeamForm2DeviceProps[ii].ClearExtraNodes();
                }
            }

            //UserDefinedProjectProperties 
            for(int ii = 0; ii < this._UserDefinedProjectPropertiesCount; ii++)
            {
                if ( this.UserDefinedProjectProperties[ii] != null )
                {
                    this.UserDefinedProjectProperties[ii].ClearExtraNodes();
                }
            }

            //ProjectNotes 
            for(int ii = 0; ii < this._ProjectNotesCount; ii++)
            {
                if ( this.ProjectNotes[ii] != null )
                {
                    this.ProjectNotes[ii].ClearExtraNodes();
                }
            }

            //OutputRefCustomTrackers 
            for(int ii = 0; ii < this._OutputRefCustomTrackersCount; ii++)
            {
                if ( this.OutputRefCustomTrackers[ii] != null )
                {
                    this.OutputRefCustomTrackers[ii].ClearExtraNodes();
                }
            }

            //Dialog20DevicePropsArray 
            for(int ii = 0; ii < this._Dialog20DevicePropsArrayCount; ii++)
            {
                if ( this.Dialog20DevicePropsArray[ii] != null )
                {
                    this.Dialog20DevicePropsArray[ii].ClearExtraNodes();
                }
            }

            //CP2USBExpanderDevicePropsArray 
            for(int ii = 0; ii < this._CP2USBExpanderDevicePropsArrayCount; ii++)
            {
                if ( this.CP2USBExpanderDevicePropsArray[ii] != null )
                {
                    this.CP2USBExpanderDevicePropsArray[ii].ClearExtraNodes();
                }
            }

            //CP2GPIOExpanderDevicePropsArray 
            for(int ii = 0; ii < this._CP2GPIOExpanderDevicePropsArrayCount; ii++)
            {
                if ( this.CP2GPIOExpanderDevicePropsArray[ii] != null )
                {
                    this.CP2GPIOExpanderDevicePropsArray[ii].ClearExtraNodes();
                }
            }

            //HuddleDeviceProps 
            for(int ii = 0; ii < this._HuddleDevicePropsCount; ii++)
            {
                if ( this.HuddleDeviceProps[ii] != null )
                {
                    this.HuddleDeviceProps[ii].ClearExtraNodes();
                }
            }

            //CTBeamForm2DeviceProps 
            for(int ii = 0; ii < this._CTBeamForm2DevicePropsCount; ii++)
            {
                if ( this.CTBeamForm2DeviceProps[ii] != null )
                {
                    this.CTBeamForm2DeviceProps[ii].ClearExtraNodes();
                }
            }

            //BluetoothDeviceProps 
            for(int ii = 0; ii < this._BluetoothDevicePropsCount; ii++)
            {
                if ( this.BluetoothDeviceProps[ii] != null )
                {
                    this.BluetoothDeviceProps[ii].ClearExtraNodes();
                }
            }

            //OriginalVersion 
			this.OriginalVersion.ClearExtraNodes();

            //CurrentVersion 
			this.CurrentVersion.ClearExtraNodes();

            //CheckList 
			this.CheckList.ClearExtraNodes();

            //CTHBeamForm2DeviceProps 
            for(int ii = 0; ii < this._CTHBeamForm2DevicePropsCount; ii++)
            {
                if ( this.CTHBeamForm2DeviceProps[ii] != null )
                {
                    this.CTHBeamForm2DeviceProps[ii].ClearExtraNodes();
                }
            }

            //CT2DeviceProps 
            for(int ii = 0; ii < this._CT2DevicePropsCount; ii++)
            {
                if ( this.CT2DeviceProps[ii] != null )
                {
                    this.CT2DeviceProps[ii].ClearExtraNodes();
                }
            }

            //Dialog360DeviceProps 
            for(int ii = 0; ii < this._Dialog360DevicePropsCount; ii++)
            {
                if ( this.Dialog360DeviceProps[ii] != null )
                {
                    this.Dialog360DeviceProps[ii].ClearExtraNodes();
                }
            }

            //Dialog360MicDeviceProps 
            for(int ii = 0; ii < this._Dialog360MicDevicePropsCount; ii++)
            {
                if ( this.Dialog360MicDeviceProps[ii] != null )
                {
                    this.Dialog360MicDeviceProps[ii].ClearExtraNodes();
                }
            }
        }

        /// <summary>
        /// Method Name: SetSendNotification
        /// 
        /// This method sets the flag indicating whether or not to send out notifications for the data members.
        /// 
        /// Setting this to true will selectively set this value supplied to all of the child elements for
        /// this object.
        /// </summary>
        /// <param name="send">
        /// This is the value to use for the internal flag that enables/disables sending out notifications.
        /// </param>
        public virtual void SetSendNotification(bool send = true)
        {
			//Set this objects flag
			this._SendNotification = send;

            //Set the send notification flag for all the child objects
            //BeamFormingMicrophones 
            for(int ii = 0; ii < this._BeamFormingMicrophonesCount; ii++)
            {
                // Unlike ClearExtraNodes, this walk has no null check, so every entry below
                // _BeamFormingMicrophonesCount must be non-null. SetBeamFormingMicrophonesArray
                // guarantees that by filling each slot.
                this._BeamFormingMicrophones[ii].SetSendNotification(send);
            }

            //Devices 
            for(int ii = 0; ii < this._DevicesCount; ii++)
            {
                // This walk assumes every device below the count exists, as SetDevicesArray
                // creates them.
                this._Devices[ii].SetSendNotification(send);
            }

            //LocationID 
			this._LocationID.SetSendNotification(send);

            //PhysicalRooms 
            for(int ii = 0; ii < this._PhysicalRoomsCount; ii++)
            {
                // Each room below the count must be non-null for this call.
                this._PhysicalRooms[ii].SetSendNotification(send);
            }

            //SystemRoom 
			this._SystemRoom.SetSendNotification(send);

            //DanteBoxes 
            for(int ii = 0; ii < this._DanteBoxesCount; ii++)
            {
                this._DanteBoxes[ii].SetSendNotification(send);
            }

            //ConnectorsInUseArray 
            for(int ii = 0; ii < this._ConnectorsInUseArrayCount; ii++)
            {
                this._ConnectorsInUseArray[ii].SetSendNotification(send);
            }

            //DevicePoolResources 
            for(int ii = 0; ii < this._DevicePoolResourcesCount; ii++)
            {
                this._DevicePoolResources[ii].SetSendNotification(send);
            }

            //AllocatedConnectors 
            for(int ii = 0; ii < this._AllocatedConnectorsCount; ii++)
            {
                this._AllocatedConnectors[ii].SetSendNotification(send);
            }

            //PLinkDeviceAllocations 
            for(int ii = 0; ii < this._PLinkDeviceAllocationsCount; ii++)
            {
                this._PLinkDeviceAllocations[ii].SetSendNotification(send);
            }

            //GPIOPins 
            for(int ii = 0; ii < this._GPIOPinsCount; ii++)
            {
                this._GPIOPins[ii].SetSendNotification(send);
            }

            //KernelRoomChannels 
            for(int ii = 0; ii < this._KernelRoomChannelsCount; ii++)
            {
                this._KernelRoomChannels[ii].SetSendNotification(send);
            }

            //StackSettingsObj 
			this._StackSettingsObj.SetSendNotification(send);

            //ControllerAllocationObjArray 
            for(int ii = 0; ii < this._ControllerAllocationObjArrayCount; ii++)
            {
                this._ControllerAllocationObjArray[ii].SetSendNotification(send);
            }

            //DeviceCardPairArray 
            for(int ii = 0; ii < this._DeviceCardPairArrayCount; ii++)
            {
                this._DeviceCardPairArray[ii].SetSendNotification(send);
            }

            //DevCardArray 
            for(int ii = 0; ii < this._DevCardArrayCount; ii++)
            {
                this._DevCardArray[ii].SetSendNotification(send);
            }

            //TimpDevicePropObjs 
            for(int ii = 0; ii < this._TimpDevicePropObjsCount; ii++)
            {
                this._TimpDevicePropObjs[ii].SetSendNotification(send);
            }

            //SystemPoolResources 
            for(int ii = 0; ii < this._SystemPoolResourcesCount; ii++)
            {
                this._SystemPoolResources[ii].SetSendNotification(send);
            }

            //BeamForm2DeviceProps 
            for(int ii = 0; ii < this._BeamForm2DevicePropsCount; ii++)
            {
                this._BeamForm2DeviceProps[ii].SetSendNotification(send);
            }

            //UserDefinedProjectProperties 
            for(int ii = 0; ii < this._UserDefinedProjectPropertiesCount; ii++)
            {
                this._UserDefinedProjectProperties[ii].SetSendNotification(send);
            }

            //ProjectNotes 
            for(int ii = 0; ii < this._ProjectNotesCount; ii++)
            {
                this._ProjectNotes[ii].SetSendNotification(send);
            }

            //OutputRefCustomTrackers 
            for(int ii = 0; ii < this._OutputRefCustomTrackersCount; ii++)
            {
                this._OutputRefCustomTrackers[ii].SetSendNotification(send);
            }

            //Dialog20DevicePropsArray 
            for(int ii = 0; ii < this._Dialog20DevicePropsArrayCount; ii++)
            {
                this._Dialog20DevicePropsArray[ii].SetSendNotification(send);
            }

            //CP2USBExpanderDevicePropsArray 
            for(int ii = 0; ii < this._CP2USBExpanderDevicePropsArrayCount; ii++)
            {
                this._CP2USBExpanderDevicePropsArray[ii].SetSendNotification(send);
            }

            //CP2GPIOExpanderDevicePropsArray 
            for(int ii = 0; ii < this._CP2GPIOExpanderDevicePropsArrayCount; ii++)
            {
                this._CP2GPIOExpanderDevicePropsArray[ii].SetSendNotification(send);
            }

            //HuddleDeviceProps 
            for(int ii = 0; ii < this._HuddleDevicePropsCount; ii++)
            {
                this._HuddleDeviceProps[ii].SetSendNotification(send);
            }

            //CTBeamForm2DeviceProps 
            for(int ii = 0; ii < this._CTBeamForm2DevicePropsCount; ii++)
            {
                this._CTBeamForm2DeviceProps[ii].SetSendNotification(send);
            }

            //BluetoothDeviceProps 
            for(int ii = 0; ii < this._BluetoothDevicePropsCount; ii++)
            {
                this._BluetoothDeviceProps[ii].SetSendNotification(send);
            }

            //OriginalVersion 
			this._OriginalVersion.SetSendNotification(send);

            //CurrentVersion 
			this._CurrentVersion.SetSendNotification(send);

            //CheckList 
			this._CheckList.SetSendNotification(send);

            //CTHBeamForm2DeviceProps 
            for(int ii = 0; ii < this._CTHBeamForm2DevicePropsCount; ii++)
            {
                this._CTHBeamForm2DeviceProps[ii].SetSendNotification(send);
            }

            //CT2DeviceProps 
            for(int ii = 0; ii < this._CT2DevicePropsCount; ii++)
            {
                this._CT2DeviceProps[ii].SetSendNotification(send);
            }

            //Dialog360DeviceProps 
            for(int ii = 0; ii < this._Dialog360DevicePropsCount; ii++)
            {
                this._Dialog360DeviceProps[ii].SetSendNotification(send);
            }

            //Dialog360MicDeviceProps 
            for(int ii = 0; ii < this._Dialog360MicDevicePropsCount; ii++)
            {
                this._Dialog360MicDeviceProps[ii].SetSendNotification(send);
            }
        }

        #region IsValid Methods
        /// <summary>
        /// Method Name: IsValidName
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidName(string name)
        {
            // Accepts lengths 0 through 256 inclusive, so an empty name passes. The Length < 0
            // test never holds, so the upper bound is the only real limit.
            bool ret_val = true;

            // A null name is rejected and never measured.
            if ( name == null )
            {
                ret_val = false;
            }
            else if ( name.Length < 0 || name.Length > 256 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // For a uint every value passes both tests: it can't be below 0 or above
            // uint.MaxValue, and any whole number % 1 is 0. The method therefore returns true for
            // any input.
            bool ret_val = true;

            if ( id < 0 || id > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (id % 1) != 0 && (id != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidOperationMode
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidOperationMode(ulong operationmode)
        {
            // As with the uint checks, every ulong value passes both tests, so this returns true
            // for any input, including 0 and ulong.MaxValue.
            bool ret_val = true;

            if ( operationmode < 0 || operationmode > ulong.MaxValue )
            {
                ret_val = false;
            }
            else if ( (operationmode % 1) != 0 && (operationmode != ulong.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidAuditRan
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidAuditRan(byte auditran)
        {
            // Accepts only 0 through 3 inclusive. A byte can't be negative and % 1 is always 0, so
            // the upper bound is the only real test. For example, 3 passes and 4 fails.
            bool ret_val = true;

            if ( auditran < 0 || auditran > 3 )
            {
                ret_val = false;
            }
            else if ( (auditran % 1) != 0 && (auditran != 3) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidDate
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidDate(string date)
        {
            // Accepts lengths 0 through 25, so an empty string passes and null fails. Only the
            // length is checked here, not the date format.
            bool ret_val = true;

            if ( date == null )
            {
                ret_val = false;
            }
            else if ( date.Length < 0 || date.Length > 25 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidStackName
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidStackName(string stackname)
        {
            // Accepts lengths 0 through 32. An empty stack name passes and null fails.
            bool ret_val = true;

            if ( stackname == null )
            {
                ret_val = false;
            }
            else if ( stackname.Length < 0 || stackname.Length > 32 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidSolutionName
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidSolutionName(string solutionname)
        {
            // Accepts lengths 0 through 32. An empty solution name passes and null fails.
            bool ret_val = true;

            if ( solutionname == null )
            {
                ret_val = false;
            }
            else if ( solutionname.Length < 0 || solutionname.Length > 32 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidDescription
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidDescription(string description)
        {
            // Accepts lengths 0 through 180. An empty description passes and null fails.
            bool ret_val = true;

            if ( description == null )
            {
                ret_val = false;
            }
            else if ( description.Length < 0 || description.Length > 180 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidAuthor
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidAuthor(string author)
        {
            // Accepts lengths 0 through 32. An empty author passes and null fails.
            bool ret_val = true;

            if ( author == null )
            {
                ret_val = false;
            }
            else if ( author.Length < 0 || author.Length > 32 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidMajorVersion
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidMajorVersion(string majorversion)
        {
            // Accepts lengths 0 through 10. An empty string passes and null fails, and the content
            // is not checked for digits.
            bool ret_val = true;

            if ( majorversion == null )
            {
                ret_val = false;
            }
            else if ( majorversion.Length < 0 || majorversion.Length > 10 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidMinorVersion
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidMinorVersion(string minorversion)
        {
            // Accepts lengths 0 through 10. An empty string passes and null fails, and the content
            // is not checked for digits.
            bool ret_val = true;

            if ( minorversion == null )
            {
                ret_val = false;
            }
            else if ( minorversion.Length < 0 || minorversion.Length > 10 )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextPhysRoomID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextPhysRoomID(uint nextphysroomid)
        {
            // Every uint passes, including 0 and uint.MaxValue.
            bool ret_val = true;

            if ( nextphysroomid < 0 || nextphysroomid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextphysroomid % 1) != 0 && (nextphysroomid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextNewDeviceID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextNewDeviceID(uint nextnewdeviceid)
        {
            // Every uint passes, including 0 and uint.MaxValue.
            bool ret_val = true;

            if ( nextnewdeviceid < 0 || nextnewdeviceid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextnewdeviceid % 1) != 0 && (nextnewdeviceid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextKernelRoomChannelID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextKernelRoomChannelID(uint nextkernelroomchannelid)
        {
            bool ret_val = true;

            if ( nextkernelroomchannelid < 0 || nextkernelroomchannelid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextkernelroomchannelid % 1) != 0 && (nextkernelroomchannelid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextBeamForm2DevicePropsID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextBeamForm2DevicePropsID(uint nextbeamform2devicepropsid)
        {
            bool ret_val = true;

            if ( nextbeamform2devicepropsid < 0 || nextbeamform2devicepropsid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextbeamform2devicepropsid % 1) != 0 && (nextbeamform2devicepropsid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextGPIOPinID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextGPIOPinID(uint nextgpiopinid)
        {
            bool ret_val = true;

            if ( nextgpiopinid < 0 || nextgpiopinid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextgpiopinid % 1) != 0 && (nextgpiopinid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextDevicePoolResourceID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextDevicePoolResourceID(uint nextdevicepoolresourceid)
        {
            bool ret_val = true;

            if ( nextdevicepoolresourceid < 0 || nextdevicepoolresourceid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextdevicepoolresourceid % 1) != 0 && (nextdevicepoolresourceid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextSystemPoolResourceID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextSystemPoolResourceID(uint nextsystempoolresourceid)
        {
            // Unlike most of the next-ID checks, this lower bound is 1, so 0 is rejected. The step
            // test (value - 1) % 1 is 0 for every uint, so any value from 1 up to uint.MaxValue
            // passes.
            bool ret_val = true;

            if ( nextsystempoolresourceid < 1 || nextsystempoolresourceid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( ((nextsystempoolresourceid - 1) % 1) != 0 && (nextsystempoolresourceid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextUserDefinedProjectPropID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextUserDefinedProjectPropID(uint nextuserdefinedprojectpropid)
        {
            // The lower bound is 1, so 0 is rejected. Every other uint value passes, because
            // (value - 1) % 1 is always 0.
            bool ret_val = true;

            if ( nextuserdefinedprojectpropid < 1 || nextuserdefinedprojectpropid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( ((nextuserdefinedprojectpropid - 1) % 1) != 0 && (nextuserdefinedprojectpropid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextProjectNoteID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextProjectNoteID(uint nextprojectnoteid)
        {
            // The lower bound is 1, so 0 is rejected. Every other uint value passes.
            bool ret_val = true;

            if ( nextprojectnoteid < 1 || nextprojectnoteid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( ((nextprojectnoteid - 1) % 1) != 0 && (nextprojectnoteid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextCardID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextCardID(uint nextcardid)
        {
            bool ret_val = true;

            if ( nextcardid < 0 || nextcardid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextcardid % 1) != 0 && (nextcardid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextOutputRefCustomTrackerID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextOutputRefCustomTrackerID(uint nextoutputrefcustomtrackerid)
        {
            bool ret_val = true;

            if ( nextoutputrefcustomtrackerid < 0 || nextoutputrefcustomtrackerid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextoutputrefcustomtrackerid % 1) != 0 && (nextoutputrefcustomtrackerid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidLocateTimeout
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidLocateTimeout(uint locatetimeout)
        {
            // Accepts 1 through 60 inclusive. For example, 0 and 61 fail while 1 and 60 pass. The
            // step test never rejects anything, because (value - 1) % 1 is always 0.
            bool ret_val = true;

            if ( locatetimeout < 1 || locatetimeout > 60 )
            {
                ret_val = false;
            }
            else if ( ((locatetimeout - 1) % 1) != 0 && (locatetimeout != 60) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextCTBeamForm2DevicePropsID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextCTBeamForm2DevicePropsID(uint nextctbeamform2devicepropsid)
        {
            bool ret_val = true;

            if ( nextctbeamform2devicepropsid < 0 || nextctbeamform2devicepropsid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextctbeamform2devicepropsid % 1) != 0 && (nextctbeamform2devicepropsid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextCTDanteBeamForm2DevicePropsID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextCTDanteBeamForm2DevicePropsID(uint nextctdantebeamform2devicepropsid)
        {
            bool ret_val = true;

            if ( nextctdantebeamform2devicepropsid < 0 || nextctdantebeamform2devicepropsid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextctdantebeamform2devicepropsid % 1) != 0 && (nextctdantebeamform2devicepropsid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextBluetoothDevicePropsID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextBluetoothDevicePropsID(uint nextbluetoothdevicepropsid)
        {
            bool ret_val = true;

            if ( nextbluetoothdevicepropsid < 0 || nextbluetoothdevicepropsid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextbluetoothdevicepropsid % 1) != 0 && (nextbluetoothdevicepropsid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: IsValidNextCameraID
        /// 
        /// This method checks if the specified value is valid.
        /// </summary>
        protected bool IsValidNextCameraID(uint nextcameraid)
        {
            bool ret_val = true;

            if ( nextcameraid < 0 || nextcameraid > uint.MaxValue )
            {
                ret_val = false;
            }
            else if ( (nextcameraid % 1) != 0 && (nextcameraid != uint.MaxValue) )
            {
                ret_val = false;
            }

            return ret_val;
        }

        #endregion
        #region Create Child Objects Methods
        /// <summary>
        /// Method Name: SetBeamFormingMicrophonesArray
        /// 
        /// This method sets up the structure for the BeamFormingMicrophones array of CBeamFormingMicrophone objects.
        /// </summary>
        private void SetBeamFormingMicrophonesArray()
        {
            // The array length is taken from the count field at the time of the call, so the count
            // must be set first. A count of 0 yields an empty array rather than null, which keeps
            // the count-driven loops elsewhere safe to run.
            this._BeamFormingMicrophones = new CBeamFormingMicrophone[this._BeamFormingMicrophonesCount];
            // Every slot is filled with a fresh default object, so after this call no entry below
            // the count is null. SetSendNotification relies on that, since it calls into each
            // entry without a null check.
            for(int ii = 0; ii < this._BeamFormingMicrophonesCount; ii++)
            {
                this._BeamFormingMicrophones[ii] = new CBeamFormingMicrophone();
            }
        }

        /// <summary>
        /// Method Name: SetDevicesArray
        /// 
        /// This method sets up the structure for the Devices array of CGRDevice objects.
        /// </summary>
        private void SetDevicesArray()
        {
            // The length comes from _DevicesCount, so set the count before calling. Each slot then
            // gets its own new CGRDevice.
            this._Devices = new CGRDevice[this._DevicesCount];
            for(int ii = 0; ii < this._DevicesCount; ii++)
            {
                this._Devices[ii] = new CGRDevice();
            }
        }

        /// <summary>
        /// Method Name: SetPhysicalRoomsArray
        /// 
        /// This method sets up the structure for the PhysicalRooms array of CPhysicalRoom objects.
        /// </summary>
        private void SetPhysicalRoomsArray()
        {
            // The array is sized from the count field and every slot is filled, so the count and
            // the array length stay equal after this call.
            this._PhysicalRooms = new CPhysicalRoom[this._PhysicalRoomsCount];
            for(int ii = 0; ii < this._PhysicalRoomsCount; ii++)
            {
                this._PhysicalRooms[ii] = new CPhysicalRoom();
            }
        }

        /// <summary>
        /// Method Name: SetDanteBoxesArray
        /// 
        /// This method sets up the structure for the DanteBoxes array of CDanteInput objects.
        /// </summary>
        private void SetDanteBoxesArray()
        {
            // The array is sized from _DanteBoxesCount and every slot is filled with a new
            // CDanteInput.
            this._DanteBoxes = new CDanteInput[this._DanteBoxesCount];
            for(int ii = 0; ii < this._DanteBoxesCount; ii++)
            {
                this._DanteBoxes[ii] = new CDanteInput();
            }
        }

        /// <summary>
        /// Method Name: SetConnectorsInUseArrayArray
        /// 
        /// This method sets up the structure for the ConnectorsInUseArray array of CConnectorsInUse objects.
        /// </summary>
        private void SetConnectorsInUseArrayArray()
        {
            this._ConnectorsInUseArray = new CConnectorsInUse[this._ConnectorsInUseArrayCount];
            for(int ii = 0; ii < this._ConnectorsInUseArrayCount; ii++)
            {
                this._ConnectorsInUseArray[ii] = new CConnectorsInUse();
            }
        }

        /// <summary>
        /// Method Name: SetDevicePoolResourcesArray
        /// 
        /// This method sets up the structure for the DevicePoolResources array of CDevicePoolResource objects.
        /// </summary>
        private void SetDevicePoolResourcesArray()
        {
            this._DevicePoolResources = new CDevicePoolResource[this._DevicePoolResourcesCount];
            for(int ii = 0; ii < this._DevicePoolResourcesCount; ii++)
            {
                this._DevicePoolResources[ii] = new CDevicePoolResource();
            }
        }

        /// <summary>
        /// Method Name: SetAllocatedConnectorsArray
        /// 
        /// This method sets up the structure for the AllocatedConnectors array of CChannelConnector objects.
        /// </summary>
        private void SetAllocatedConnectorsArray()
        {
            this._AllocatedConnectors = new CChannelConnector[this._AllocatedConnectorsCount];
            for(int ii = 0; ii < this._AllocatedConnectorsCount; ii++)
            {
                this._AllocatedConnectors[ii] = new CChannelConnector();
            }
        }

        /// <summary>
        /// Method Name: SetPLinkDeviceAllocationsArray
        /// 
        /// This method sets up the structure for the PLinkDeviceAllocations array of CPLinkDeviceAllocation objects.
        /// </summary>
        private void SetPLinkDeviceAllocationsArray()
        {
            this._PLinkDeviceAllocations = new CPLinkDeviceAllocation[this._PLinkDeviceAllocationsCount];
            for(int ii = 0; ii < this._PLinkDeviceAllocationsCount; ii++)
            {
                this._PLinkDeviceAllocations[ii] = new CPLinkDeviceAllocation();
            }
        }

        /// <summary>
        /// Method Name: SetGPIOPinsArray
        /// 
        /// This method sets up the structure for the GPIOPins array of CGPIOPin objects.
        /// </summary>
        private void SetGPIOPinsArray()
        {
            this._GPIOPins = new CGPIOPin[this._GPIOPinsCount];
            for(int ii = 0; ii < this._GPIOPinsCount; ii++)
            {
                this._GPIOPins[ii] = new CGPIOPin();
            }
        }

        /// <summary>
        /// Method Name: SetKernelRoomChannelsArray
        /// 
        /// This method sets up the structure for the KernelRoomChannels array of CKernelRoomChannel objects.
        /// </summary>
        private void SetKernelRoomChannelsArray()
        {
            this._KernelRoomChannels = new CKernelRoomChannel[this._KernelRoomChannelsCount];
            for(int ii = 0; ii < this._KernelRoomChannelsCount; ii++)
            {
                this._KernelRoomChannels[ii] = new CKernelRoomChannel();
            }
        }

        /// <summary>
        /// Method Name: SetControllerAllocationObjArrayArray
        /// 
        /// This method sets up the structure for the ControllerAllocationObjArray array of CControllerAllocationObj objects.
        /// </summary>
        private void SetControllerAllocationObjArrayArray()
        {
            this._ControllerAllocationObjArray = new CControllerAllocationObj[this._ControllerAllocationObjArrayCount];
            for(int ii = 0; ii < this._ControllerAllocationObjArrayCount; ii++)
            {
                this._ControllerAllocationObjArray[ii] = new CControllerAllocationObj();
            }
        }

        /// <summary>
        /// Method Name: SetDeviceCardPairArrayArray
        /// 
        /// This method sets up the structure for the DeviceCardPairArray array of CDeviceCardPair objects.
        /// </summary>
        private void SetDeviceCardPairArrayArray()
        {
            this._DeviceCardPairArray = new CDeviceCardPair[this._DeviceCardPairArrayCount];
            for(int ii = 0; ii < this._DeviceCardPairArrayCount; ii++)
            {
                this._DeviceCardPairArray[ii] = new CDeviceCardPair();
            }
        }

        /// <summary>
        /// Method Name: SetDevCardArrayArray
        /// 
        /// This method sets up the structure for the DevCardArray array of CDevCard objects.
        /// </summary>
        private void SetDevCardArrayArray()
        {
            this._DevCardArray = new CDevCard[this._DevCardArrayCount];
            for(int ii = 0; ii < this._DevCardArrayCount; ii++)
            {
                this._DevCardArray[ii] = new CDevCard();
            }
        }

        /// <summary>
        /// Method Name: SetTimpDevicePropObjsArray
        /// 
        /// This method sets up the structure for the TimpDevicePropObjs array of CTimpDeviceProps objects.
        /// </summary>
        private void SetTimpDevicePropObjsArray()
        {
            this._TimpDevicePropObjs = new CTimpDeviceProps[this._TimpDevicePropObjsCount];
            for(int ii = 0; ii < this._TimpDevicePropObjsCount; ii++)
            {
                this._TimpDevicePropObjs[ii] = new CTimpDeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetSystemPoolResourcesArray
        /// 
        /// This method sets up the structure for the SystemPoolResources array of CSystemPoolResource objects.
        /// </summary>
        private void SetSystemPoolResourcesArray()
        {
            // The array is sized from the count field and every slot is filled with a new
            // CSystemPoolResource.
            this._SystemPoolResources = new CSystemPoolResource[this._SystemPoolResourcesCount];
            for(int ii = 0; ii < this._SystemPoolResourcesCount; ii++)
            {
                this._SystemPoolResources[ii] = new CSystemPoolResource();
            }
        }

        /// <summary>
        /// Method Name: SetBeamForm2DevicePropsArray
        /// 
        /// This method sets up the structure for the BeamForm2DeviceProps array of CBeamForm2DeviceProps objects.
        /// </summary>
        private void SetBeamForm2DevicePropsArray()
        {
            this._BeamForm2DeviceProps = new CBeamForm2DeviceProps[this._BeamForm2DevicePropsCount];
            for(int ii = 0; ii < this._BeamForm2DevicePropsCount; ii++)
            {
                this._BeamForm2DeviceProps[ii] = new CBeamForm2DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetUserDefinedProjectPropertiesArray
        /// 
        /// This method sets up the structure for the UserDefinedProjectProperties array of CUserDefinedProjectProperty objects.
        /// </summary>
        private void SetUserDefinedProjectPropertiesArray()
        {
            this._UserDefinedProjectProperties = new CUserDefinedProjectProperty[this._UserDefinedProjectPropertiesCount];
            for(int ii = 0; ii < this._UserDefinedProjectPropertiesCount; ii++)
            {
                this._UserDefinedProjectProperties[ii] = new CUserDefinedProjectProperty();
            }
        }

        /// <summary>
        /// Method Name: SetProjectNotesArray
        /// 
        /// This method sets up the structure for the ProjectNotes array of CProjectNote objects.
        /// </summary>
        private void SetProjectNotesArray()
        {
            // The array is sized from the count field and every slot is filled with a new
            // CProjectNote.
            this._ProjectNotes = new CProjectNote[this._ProjectNotesCount];
            for(int ii = 0; ii < this._ProjectNotesCount; ii++)
            {
                this._ProjectNotes[ii] = new CProjectNote();
            }
        }

        /// <summary>
        /// Method Name: SetOutputRefCustomTrackersArray
        /// 
        /// This method sets up the structure for the OutputRefCustomTrackers array of COutputRefCustomTracker objects.
        /// </summary>
        private void SetOutputRefCustomTrackersArray()
        {
            this._OutputRefCustomTrackers = new COutputRefCustomTracker[this._OutputRefCustomTrackersCount];
            for(int ii = 0; ii < this._OutputRefCustomTrackersCount; ii++)
            {
                this._OutputRefCustomTrackers[ii] = new COutputRefCustomTracker();
            }
        }

        /// <summary>
        /// Method Name: SetDialog20DevicePropsArrayArray
        /// 
        /// This method sets up the structure for the Dialog20DevicePropsArray array of CDialog20DeviceProps objects.
        /// </summary>
        private void SetDialog20DevicePropsArrayArray()
        {
            this._Dialog20DevicePropsArray = new CDialog20DeviceProps[this._Dialog20DevicePropsArrayCount];
            for(int ii = 0; ii < this._Dialog20DevicePropsArrayCount; ii++)
            {
                this._Dialog20DevicePropsArray[ii] = new CDialog20DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetCP2USBExpanderDevicePropsArrayArray
        /// 
        /// This method sets up the structure for the CP2USBExpanderDevicePropsArray array of CCP2USBExpanderDeviceProps objects.
        /// </summary>
        private void SetCP2USBExpanderDevicePropsArrayArray()
        {
            this._CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[this._CP2USBExpanderDevicePropsArrayCount];
            for(int ii = 0; ii < this._CP2USBExpanderDevicePropsArrayCount; ii++)
            {
                this._CP2USBExpanderDevicePropsArray[ii] = new CCP2USBExpanderDeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetCP2GPIOExpanderDevicePropsArrayArray
        /// 
        /// This method sets up the structure for the CP2GPIOExpanderDevicePropsArray array of CCP2GPIOExpanderDeviceProps objects.
        /// </summary>
        private void SetCP2GPIOExpanderDevicePropsArrayArray()
        {
            this._CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[this._CP2GPIOExpanderDevicePropsArrayCount];
            for(int ii = 0; ii < this._CP2GPIOExpanderDevicePropsArrayCount; ii++)
            {
                this._CP2GPIOExpanderDevicePropsArray[ii] = new CCP2GPIOExpanderDeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetHuddleDevicePropsArray
        /// 
        /// This method sets up the structure for the HuddleDeviceProps array of CHuddleDeviceProps objects.
        /// </summary>
        private void SetHuddleDevicePropsArray()
        {
            this._HuddleDeviceProps = new CHuddleDeviceProps[this._HuddleDevicePropsCount];
            for(int ii = 0; ii < this._HuddleDevicePropsCount; ii++)
            {
                this._HuddleDeviceProps[ii] = new CHuddleDeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetCTBeamForm2DevicePropsArray
        /// 
        /// This method sets up the structure for the CTBeamForm2DeviceProps array of CCTBeamForm2DeviceProps objects.
        /// </summary>
        private void SetCTBeamForm2DevicePropsArray()
        {
            this._CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[this._CTBeamForm2DevicePropsCount];
            for(int ii = 0; ii < this._CTBeamForm2DevicePropsCount; ii++)
            {
                this._CTBeamForm2DeviceProps[ii] = new CCTBeamForm2DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetBluetoothDevicePropsArray
        /// 
        /// This method sets up the structure for the BluetoothDeviceProps array of CBluetoothDeviceProps objects.
        /// </summary>
        private void SetBluetoothDevicePropsArray()
        {
            this._BluetoothDeviceProps = new CBluetoothDeviceProps[this._BluetoothDevicePropsCount];
            for(int ii = 0; ii < this._BluetoothDevicePropsCount; ii++)
            {
                this._BluetoothDeviceProps[ii] = new CBluetoothDeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetCTHBeamForm2DevicePropsArray
        /// 
        /// This method sets up the structure for the CTHBeamForm2DeviceProps array of CCTHBeamForm2DeviceProps objects.
        /// </summary>
        private void SetCTHBeamForm2DevicePropsArray()
        {
            this._CTHBeamForm2DeviceProps = new CCTHBeamForm2DeviceProps[this._CTHBeamForm2DevicePropsCount];
            for(int ii = 0; ii < this._CTHBeamForm2DevicePropsCount; ii++)
            {
                this._CTHBeamForm2DeviceProps[ii] = new CCTHBeamForm2DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetCT2DevicePropsArray
        /// 
        /// This method sets up the structure for the CT2DeviceProps array of CCT2DeviceProps objects.
        /// </summary>
        private void SetCT2DevicePropsArray()
        {
            this._CT2DeviceProps = new CCT2DeviceProps[this._CT2DevicePropsCount];
            for(int ii = 0; ii < this._CT2DevicePropsCount; ii++)
            {
                this._CT2DeviceProps[ii] = new CCT2DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetDialog360DevicePropsArray
        /// 
        /// This method sets up the structure for the Dialog360DeviceProps array of CDialog360DeviceProps objects.
        /// </summary>
        private void SetDialog360DevicePropsArray()
        {
            this._Dialog360DeviceProps = new CDialog360DeviceProps[this._Dialog360DevicePropsCount];
            for(int ii = 0; ii < this._Dialog360DevicePropsCount; ii++)
            {
                this._Dialog360DeviceProps[ii] = new CDialog360DeviceProps();
            }
        }

        /// <summary>
        /// Method Name: SetDialog360MicDevicePropsArray
        /// 
        /// This method sets up the structure for the Dialog360MicDeviceProps array of CDialog360MicDeviceProps objects.
        /// </summary>
        private void SetDialog360MicDevicePropsArray()
        {
            this._Dialog360MicDeviceProps = new CDialog360MicDeviceProps[this._Dialog360MicDevicePropsCount];
            for(int ii = 0; ii < this._Dialog360MicDevicePropsCount; ii++)
            {
                this._Dialog360MicDeviceProps[ii] = new CDialog360MicDeviceProps();
            }
        }

        #endregion
        #region EqualsRelated Methods
        /// <summary>
        /// Method Name: BeamFormingMicrophonesEquals
        /// 
        /// This method checks if the supplied BeamFormingMicrophones array of CBeamFormingMicrophone objects
        /// is equal to the BeamFormingMicrophones array.
        /// </summary>
        public bool BeamFormingMicrophonesEquals(CBeamFormingMicrophone[] other)
        {
            // An empty array compared with another empty array gives true, because the loop never
            // runs.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._BeamFormingMicrophones.Length != other.Length )
            {
                return false;
            }

            // Elements are compared pairwise by position, so the same objects in a different order
            // count as unequal.
            for(int ii = 0; ii < other.Length; ii++)
            {
                // Each comparison uses the element's own Equals. A null entry in this array would
                // throw here, while a null in other is passed on to that Equals.
                ret_val = this._BeamFormingMicrophones[ii].Equals(other[ii]);
                // The loop stops at the first mismatch, so ret_val holds false from that pair.
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: DevicesEquals
        /// 
        /// This method checks if the supplied Devices array of CGRDevice objects
        /// is equal to the Devices array.
        /// </summary>
        public bool DevicesEquals(CGRDevice[] other)
        {
            // An empty array compared with another empty array gives true. A null other throws
            // when other.Length is read.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._Devices.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._Devices[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: LocationIDEquals
        /// 
        /// This method checks if the supplied LocationID object
        /// is equal to the LocationID object.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            // The argument is cast to object, so the call goes to the Equals(object) overload. A
            // null _LocationID would throw here.
            return this._LocationID.Equals((object)other);
        }

        /// <summary>
        /// Method Name: PhysicalRoomsEquals
        /// 
        /// This method checks if the supplied PhysicalRooms array of CPhysicalRoom objects
        /// is equal to the PhysicalRooms array.
        /// </summary>
        public bool PhysicalRoomsEquals(CPhysicalRoom[] other)
        {
            // The comparison is positional and stops at the first unequal pair. Two empty arrays
            // count as equal.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._PhysicalRooms.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._PhysicalRooms[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: SystemRoomEquals
        /// 
        /// This method checks if the supplied SystemRoom object
        /// is equal to the SystemRoom object.
        /// </summary>
        public bool SystemRoomEquals(CPhysicalRoom other)
        {
            // The argument is cast to object so the call goes to Equals(object), as in
            // LocationIDEquals.
            return this._SystemRoom.Equals((object)other);
        }

        /// <summary>
        /// Method Name: DanteBoxesEquals
        /// 
        /// This method checks if the supplied DanteBoxes array of CDanteInput objects
        /// is equal to the DanteBoxes array.
        /// </summary>
        public bool DanteBoxesEquals(CDanteInput[] other)
        {
            // The comparison is positional and stops at the first unequal pair. Two empty arrays
            // count as equal.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._DanteBoxes.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._DanteBoxes[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: ConnectorsInUseArrayEquals
        /// 
        /// This method checks if the supplied ConnectorsInUseArray array of CConnectorsInUse objects
        /// is equal to the ConnectorsInUseArray array.
        /// </summary>
        public bool ConnectorsInUseArrayEquals(CConnectorsInUse[] other)
        {
            // The comparison is positional and stops at the first unequal pair. Two empty arrays
            // count as equal.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._ConnectorsInUseArray.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._ConnectorsInUseArray[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: DevicePoolResourcesEquals
        /// 
        /// This method checks if the supplied DevicePoolResources array of CDevicePoolResource objects
        /// is equal to the DevicePoolResources array.
        /// </summary>
        public bool DevicePoolResourcesEquals(CDevicePoolResource[] other)
        {
            // The comparison is positional and stops at the first unequal pair. Two empty arrays
            // count as equal.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._DevicePoolResources.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._DevicePoolResources[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Method Name: AllocatedConnectorsEquals
        /// 
        /// This method checks if the supplied AllocatedConnectors array of CChannelConnector objects
        /// is equal to the AllocatedConnectors array.
        /// </summary>
        public bool AllocatedConnectorsEquals(CChannelConnector[] other)
        {
            // The comparison is positional and stops at the first unequal pair. Two empty arrays
            // count as equal.
            bool ret_val = true;

            //Make sure the array sizes match
            if ( this._AllocatedConnectors.Length != other.Length )
            {
                return false;
            }

            for(int ii = 0; ii < other.Length; ii++)
            {
                ret_val = this._AllocatedConnectors[ii].Equals(other[ii]);
                if ( !ret_val )
                {
                    break;
                }
            }

            return ret_val;
        }
        #endregion
    }
}
