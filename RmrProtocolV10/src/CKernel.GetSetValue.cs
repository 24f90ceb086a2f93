/*
 * Reads and writes properties addressed by a location and a numeric property id. Both methods
 * resolve the location with GetLocalObject. When that yields a CKernel, a switch maps the id to
 * one of this kernel's own properties; any other object gets the same call forwarded to its own
 * GetValue or SetValue. A location that resolves to nothing gives null on read and false on write.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the matching property boxed as object. An id with no case leaves result null, so
        /// null means either that no object was found or that the id is unknown to the kernel.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object result = null;
            // Because O is dynamic, the forwarding call below binds at run time to whatever
            // GetValue the resolved object exposes. If it has none, the call throws a binder
            // exception rather than failing at compile time.
            dynamic O = GetLocalObject(locationid);
            if (O != null)
            {
                if (O is CKernel)
                {
                    switch (propertyid)
                    {
                        case 0: result = Name; break;
                        case 154: result = ID; break;
                        case 65765: result = StackName; break;
                        case 65766: result = SolutionName; break;
                        case 65767: result = Description; break;
                        case 65768: result = Author; break;
                        case 65769: result = MajorVersion; break;
                        case 65770: result = MinorVersion; break;
                        case 65771: result = NextPhysRoomID; break;
                        case 65772: result = NextNewDeviceID; break;
                        case 65773: result = NextKernelRoomChannelID; break;
                        case 65774: result = NextBeamForm2DevicePropsID; break;
                        case 65775: result = NextGPIOPinID; break;
                        case 65776: result = NextDevicePoolResourceID; break;
                        case 65994: result = NextSystemPoolResourceID; break;
                        case 66055: result = NextUserDefinedProjectPropID; break;
                        case 66056: result = NextProjectNoteID; break;
                        case 66057: result = NextCardID; break;
                        case 66083: result = NextOutputRefCustomTrackerID; break;
                        case 66289: result = LocateTimeout; break;
                        case 66297: result = NextCTBeamForm2DevicePropsID; break;
                        case 66307: result = NextCTDanteBeamForm2DevicePropsID; break;
                        case 66308: result = NextBluetoothDevicePropsID; break;
                        default: break;
                    }
                }
                else
                    result = O.GetValue(locationid, propertyid);
            }
            return result;
        }
        /// <summary>
        /// Each case converts value with Convert, so value may arrive as any convertible type. A
        /// string "42" or a boxed int 42 both set a uint property to 42. A negative number or
        /// non-numeric text throws OverflowException or FormatException out of this method instead
        /// of returning false.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool result = false;
            dynamic O = GetLocalObject(locationid);
            if (O != null)
            {
                if (O is CKernel)
                {
                    // Set the property value of a type CKernel
                    switch (propertyid)
                    {
                        // Convert.ToString gives non-string values their text form, so passing 7
                        // sets Name to "7".
                        case 0: { Name = Convert.ToString(value); break; }
                        case 154: { ID = Convert.ToUInt32(value); break; }
                        case 65765: { StackName = Convert.ToString(value); break; }
                        case 65766: { SolutionName = Convert.ToString(value); break; }
                        case 65767: { Description = Convert.ToString(value); break; }
                        case 65768: { Author = Convert.ToString(value); break; }
                        // The version properties are set from text, so a value of 1 is stored as
                        // "1".
                        case 65769: { MajorVersion = Convert.ToString(value); break; }
                        case 65770: { MinorVersion = Convert.ToString(value); break; }
                        case 65771: { NextPhysRoomID = Convert.ToUInt32(value); break; }
                        case 65772: { NextNewDeviceID = Convert.ToUInt32(value); break; }
                        case 65773: { NextKernelRoomChannelID = Convert.ToUInt32(value); break; }
                        case 65774: { NextBeamForm2DevicePropsID = Convert.ToUInt32(value); break; }
                        case 65775: { NextGPIOPinID = Convert.ToUInt32(value); break; }
                        case 65776: { NextDevicePoolResourceID = Convert.ToUInt32(value); break; }
                        case 65994: { NextSystemPoolResourceID = Convert.ToUInt32(value); break; }
                        case 66055: { NextUserDefinedProjectPropID = Convert.ToUInt32(value); break; }
                        case 66056: { NextProjectNoteID = Convert.ToUInt32(value); break; }
                        case 66057: { NextCardID = Convert.ToUInt32(value); break; }
                        case 66083: { NextOutputRefCustomTrackerID = Convert.ToUInt32(value); break; }
                        case 66289: { LocateTimeout = Convert.ToUInt32(value); break; }
                        case 66297: { NextCTBeamForm2DevicePropsID = Convert.ToUInt32(value); break; }
                        case 66307: { NextCTDanteBeamForm2DevicePropsID = Convert.ToUInt32(value); break; }
                        case 66308: { NextBluetoothDevicePropsID = Convert.ToUInt32(value); break; }
                        default: break;
                    }
                    // This is set after the switch, so any id sent to a kernel reports success,
                    // including one that no case handles and that changed nothing.
                    result = true;
                }
                else
                    result = O.SetValue(locationid, propertyid, value);
            }
            return result;
        }
    }
}
