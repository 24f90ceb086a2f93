/*
 * Part of the Kernel class that does three jobs over its child collections: it rebuilds the
 * CTDanteBeamForm2DeviceProps array from its stored count, it compares each child array or child
 * object with one passed in, and it searches the children for the object that answers to a
 * location ID. The array comparisons all work the same way: a length check, then a walk by index
 * that stops at the first pair that differs. The search asks one collection after another and
 * stops at the first non-null answer, so the order of the blocks decides which child wins. All of
 * this code reads the same private backing fields, and it expects those fields and their elements
 * to be non-null.
 */
using System;
using System.ComponentModel;


namespace RmrProtocol_V10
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
    






        




        
        
        
        
        

        

        

        #endregion

        #region SetterSize functions
        
        

        


        

        


        
        

        
        
        



        
        
        

        ///<summary>
        /// Sets the array size of _CTDanteBeamForm2DeviceProps
        ///</summary>
        private void SetCTDanteBeamForm2DevicePropsArray()
        {
            // Swaps in a new array whose length is _CTDanteBeamForm2DevicePropsCount, so the old
            // elements are no longer referenced by this field. A count of 0 gives an empty array
            // and the loop below never runs. A negative count makes the array creation throw
            // OverflowException.
            _CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[_CTDanteBeamForm2DevicePropsCount];
            for (int i = 0; i < _CTDanteBeamForm2DevicePropsCount; i++)
            {
                // Each slot gets a new default object because a new array of a class type holds
                // only nulls. Without this, later calls such as CTDanteBeamForm2DevicePropsEquals
                // or the location search would throw on the first element.
                _CTDanteBeamForm2DeviceProps[i] = new CCTDanteBeamForm2DeviceProps();
            }
        }

        #endregion
        
        #region Equals functions
        
        

        
        

        

        
        ///<summary>
        /// PLinkDeviceAllocations == operator
        ///</summary>
        public Boolean PLinkDeviceAllocationsEquals(CPLinkDeviceAllocation[] other)
        {
            // Starts as true so that two empty arrays compare equal: with length 0 on both sides
            // the loop body never runs and true is returned.
            bool equals = true;
            // The lengths are compared first so the index loop below stays within both arrays. A
            // null argument throws NullReferenceException here, before anything else is compared.
            if (_PLinkDeviceAllocations.Length != other.Length)
            {
                return false;
            }
            // After the length check other.Length equals the field's length, so the same index is
            // valid on both sides.
            for (int i = 0; i < other.Length; i++)
            {
                // Each pair is compared with the Equals of the stored element, so the element type
                // decides what counts as equal. A null stored element throws, while a null element
                // in other is simply passed to Equals.
                equals = _PLinkDeviceAllocations[i].Equals(other[i]);
                if (equals == false)
                {
                    // Stops at the first mismatch with equals left false. Example: stored [a, b,
                    // c] against [a, x, c] gives true at i = 0, false at i = 1, then the loop
                    // breaks and c is never compared.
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
            // Same length-then-elements walk as above, here over _GPIOPins. Order matters: the
            // same pins in a different order compare as not equal.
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
            // Checks the room channel arrays pair by pair in index order. Arrays of different
            // length return false without comparing any element.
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
            // Unlike the array methods there is no length or loop step here. The result is
            // whatever CStackSettings.Equals returns for the argument, and a null
            // _StackSettingsObj throws.
            return _StackSettingsObj.Equals(other);
        }
        
        ///<summary>
        /// ControllerAllocationObjArray == operator
        ///</summary>
        public Boolean ControllerAllocationObjArrayEquals(CControllerAllocationObj[] other)
        {
            // The controller allocation arrays count as equal only when they have the same length
            // and every element at the same index is equal.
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
            // Compares _DeviceCardPairArray with other by index. Two zero-length arrays return
            // true.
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
            // Compares _DevCardArray element by element. The first unequal card ends the loop and
            // the method returns false.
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
            // Same pattern for the Timp device property objects. A length difference returns false
            // right away.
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
            // Compares the system pool resources by index. Note that the location search below
            // does not visit this collection.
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
            // Compares _BeamForm2DeviceProps by index and stops at the first pair that differs.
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
            // Compares the user-defined project properties in index order, so the same properties
            // stored in a different order compare as not equal.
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
            // Compares project notes pair by pair. An empty stored array equals only an empty
            // argument.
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
            // Compares the custom tracker arrays by index. Length is checked before any element is
            // read.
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
            // Compares _Dialog20DevicePropsArray with other in the same length-then-elements way.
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
            // Compares the USB expander property arrays by index and stops at the first pair that
            // differs.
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
            // Compares the GPIO expander property arrays by index. Different lengths return false
            // without reading any elements.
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
            // Compares _HuddleDeviceProps with other by index.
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
            // Compares _CTBeamForm2DeviceProps with other by index. This is a separate field from
            // _CTDanteBeamForm2DeviceProps below.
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
            // Compares the array that SetCTDanteBeamForm2DevicePropsArray fills. Right after that
            // call, every element is a fresh default object.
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
            // Compares _BluetoothDeviceProps by index. This is the last of the array comparisons.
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
            // The result comes straight from CVersion.Equals on the stored original version. The
            // argument's nullness is left to that method.
            return _OriginalVersion.Equals(other);
        }
        
        ///<summary>
        /// CurrentVersion == operator
        ///</summary>
        public Boolean CurrentVersionEquals(CVersion other)
        {
            // Same delegation as OriginalVersionEquals, but against _CurrentVersion. The two
            // version fields are compared separately, never with each other.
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
            // Holds the first non-null answer. Each block below runs only while local is still
            // null, so after a match every later collection is skipped.
            object local = null;

            // The search starts with the beamforming microphones. Because local was just set to
            // null, this block always runs.
            if (local == null)
            {
                for (int i = 0; i < _BeamFormingMicrophones.Length; i++)
                {
                    // Each child is asked through its own GetLocalObject, which is expected to
                    // return null when it does not hold the ID, so the search can go down through
                    // nested children.
                    local = _BeamFormingMicrophones[i].GetLocalObject(locationid);
                    if (local != null)
                    {
                        break;
                    }
                }
            }
            
            if (local == null)
            {
                // Devices are searched second. If a microphone and a device both answered for the
                // same ID, the microphone would be returned, because its block comes first.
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
                // Physical rooms come after devices, so a match inside a device hides a match
                // inside a room.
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
                // _SystemRoom is one object rather than an array, so it is asked only once, and it
                // must be non-null when this point is reached.
                local = _SystemRoom.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                // Dante boxes are searched only when no microphone, device, physical room or the
                // system room matched.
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
                // Searches the connectors-in-use array. Like every other array here, an empty
                // array adds nothing and the search moves on.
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
                // Searches the device pool resources. The system pool resources compared above are
                // not visited by this method.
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
                // Searches the allocated connectors, which come after the connectors in use, so a
                // match in the in-use array wins.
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
                // From here on, some of the arrays that have an Equals method above are also
                // searched, in much the same order as those methods.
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
                // Searches the GPIO pins once the PLink device allocations have yielded nothing.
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
                // Searches the kernel room channels. This is the last array before the single
                // stack settings object.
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
                // _StackSettingsObj is one object and is asked directly. The device card, card
                // pair, system pool, project property, note and tracker arrays are not visited by
                // this method.
                local = _StackSettingsObj.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                // The controller allocations are searched after the stack settings, the reverse of
                // nothing in particular: the order simply follows the blocks here.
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
                // Searches the Timp device property objects.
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
                // Searches the BeamForm2 device properties. Each of the device property arrays
                // from here on is searched in the same loop-and-break way.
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
                // Searches the Dialog20 device property array.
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
                // Searches the USB expander device property array.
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
                // Searches the GPIO expander device property array.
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
                // Searches the huddle device properties.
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
                // Searches the CT BeamForm2 properties before the CT Dante variant, so the
                // non-Dante array wins a tie.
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
                // Searches the CT Dante array that SetCTDanteBeamForm2DevicePropsArray builds. If
                // that method has not run and the field is null, the Length read throws.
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
                // Searches the Bluetooth device properties, the last of the arrays.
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
                // The two single version objects come last, original before current. Both must be
                // non-null if the search gets this far.
                local = _OriginalVersion.GetLocalObject(locationid);
            }
            
            if (local == null)
            {
                local = _CurrentVersion.GetLocalObject(locationid);
            }
            
            // Returns null when no child matched. Per the summary, an override can then handle the
            // ID itself or return that null.
            return local;
        }
        #endregion
    }
}
