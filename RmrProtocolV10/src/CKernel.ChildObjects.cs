/*
 * Carries part of the kernel object: a packed sequential struct of kernel fields, a routine that
 * hands an object to whichever child accepts its location ID, and the change notification.
 * SetLocalObjectToChild asks the child arrays and single child objects one after another, in a
 * fixed order, and stops as soon as one SetLocalObject call returns true. OnPropertyChanged raises
 * PropertyChanged only while _SendNotification is set, so callers can silence notifications by
 * clearing that flag.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using System.ComponentModel;





namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {



        #region Data members.    
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding
        /// when marshalled, and CharSet.Auto lets the platform pick the string encoding.
        /// Reordering, adding or removing a field therefore changes the marshalled layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SKernel
        {
			public String Name;
			public uint ID;
			public String StackName;
			public String SolutionName;
			public String Description;
			public String Author;
			public String MajorVersion;
			public String MinorVersion;
			public uint NextPhysRoomID;
			public uint NextNewDeviceID;
			public uint NextKernelRoomChannelID;
			public uint NextBeamForm2DevicePropsID;
			public uint NextGPIOPinID;
			public uint NextDevicePoolResourceID;
			public uint NextSystemPoolResourceID;
			public uint NextUserDefinedProjectPropID;
			public uint NextProjectNoteID;
			public uint NextCardID;
			public uint NextOutputRefCustomTrackerID;
			/// <summary>
			/// LocateTimeout is a plain uint; the struct records no unit for it.
			/// </summary>
			public uint LocateTimeout;
			public uint NextCTBeamForm2DevicePropsID;
			public uint NextCTDanteBeamForm2DevicePropsID;
			public uint NextBluetoothDevicePropsID;
		}
		#endregion


		#region IRRoomRObj  members
		/// <summary>
		/// Returns true once some child's SetLocalObject accepts the pair, and false if none does.
		/// The first acceptance wins and later children are never asked. So if two children could
		/// match the same location ID, the one earlier in this chain gets the object. Empty arrays
		/// skip their loop and leave retn false. Each array and single child must be non-null, or
		/// the call throws NullReferenceException.
		/// </summary>
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool retn = false;
            if (!retn)
            {
                // Example: if only _Devices[2] accepts, every beamforming microphone returns false
                // first. The _Devices loop then stops at index 2, and the physical rooms and all
                // later children are never called.
                for (int i = 0; i < _BeamFormingMicrophones.Length; ++i)
                {
                    retn = _BeamFormingMicrophones[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _Devices.Length; ++i)
                {
                    retn = _Devices[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _PhysicalRooms.Length; ++i)
                {
                    retn = _PhysicalRooms[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            // _SystemRoom is a single object, not an array, and is asked once at this point in the
            // chain.
            if (!retn) retn = _SystemRoom.SetLocalObject(locationid, obj);
            if (!retn)
            {
                for (int i = 0; i < _DanteBoxes.Length; ++i)
                {
                    retn = _DanteBoxes[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            // This loop and the next several follow the same pattern. Their order is part of the
            // lookup priority, so moving a block changes which child receives an object when
            // location IDs overlap.
            if (!retn)
            {
                for (int i = 0; i < _ConnectorsInUseArray.Length; ++i)
                {
                    retn = _ConnectorsInUseArray[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _DevicePoolResources.Length; ++i)
                {
                    retn = _DevicePoolResources[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _AllocatedConnectors.Length; ++i)
                {
                    retn = _AllocatedConnectors[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _PLinkDeviceAllocations.Length; ++i)
                {
                    retn = _PLinkDeviceAllocations[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _GPIOPins.Length; ++i)
                {
                    retn = _GPIOPins[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _KernelRoomChannels.Length; ++i)
                {
                    retn = _KernelRoomChannels[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            // _StackSettingsObj sits between the kernel room channels and the controller
            // allocations in the chain.
            if (!retn) retn = _StackSettingsObj.SetLocalObject(locationid, obj);
            if (!retn)
            {
                for (int i = 0; i < _ControllerAllocationObjArray.Length; ++i)
                {
                    retn = _ControllerAllocationObjArray[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _TimpDevicePropObjs.Length; ++i)
                {
                    retn = _TimpDevicePropObjs[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

            if (!retn)
            {
                for (int i = 0; i < _BeamForm2DeviceProps.Length; ++i)
                {
                    retn = _BeamForm2DeviceProps[i].SetLocalObject(locationid, obj);
                    if (retn) break;
                }
            }

			// The device-property arrays below are asked after the beamform device properties. Any
			// new child collection needs its own block here, or objects addressed to it are never
			// delivered.
			if (!retn)
			{
				for (int i = 0; i < _Dialog20DevicePropsArray.Length; ++i)
				{
					retn = _Dialog20DevicePropsArray[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _CP2USBExpanderDevicePropsArray.Length; ++i)
				{
					retn = _CP2USBExpanderDevicePropsArray[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _CP2GPIOExpanderDevicePropsArray.Length; ++i)
				{
					retn = _CP2GPIOExpanderDevicePropsArray[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _HuddleDeviceProps.Length; ++i)
				{
					retn = _HuddleDeviceProps[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _CTBeamForm2DeviceProps.Length; ++i)
				{
					retn = _CTBeamForm2DeviceProps[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _CTDanteBeamForm2DeviceProps.Length; ++i)
				{
					retn = _CTDanteBeamForm2DeviceProps[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

			if (!retn)
			{
				for (int i = 0; i < _BluetoothDeviceProps.Length; ++i)
				{
					retn = _BluetoothDeviceProps[i].SetLocalObject(locationid, obj);
					if (retn) break;
				}
			}

            // _OriginalVersion and _CurrentVersion come last, so any array child that accepts the
            // same location ID takes the object first.
            if (!retn) retn = _OriginalVersion.SetLocalObject(locationid, obj);
            if (!retn) retn = _CurrentVersion.SetLocalObject(locationid, obj);

            // false here means no child in the whole chain accepted the location ID.
            return retn;
        }
        #endregion


        #region INotify members
        /// <summary>
        /// The event is virtual, so a subclass can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Both conditions must hold. With no subscribers, or with _SendNotification false, the
            // change is dropped and not queued for later.
            if (PropertyChanged != null && _SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
