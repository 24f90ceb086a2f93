/*
 * Builds Device objects for GreenRiver, TIMP, Huddle and Dialog360 product IDs, and lists the
 * selectable device types for a family. CreateDevice wraps either a new device or an existing
 * device record in the matching props class. It sets the name and order only when no record is
 * given, then attaches GPIO pin descriptors. GreenRiver pin ranges are read from Data/Devices.xml
 * beside the running executable, while TIMP devices get a single range covering their programmable
 * pins. GetDeviceTypesDictionary maps display names to product IDs, and CreateDevice accepts more
 * IDs than that dictionary offers.
 */
using Common.Devices;
using static Common.Utahsystem;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Model.Data
{
    /// <summary>
    /// Factory class for creating Device objects.  Contains methods for creating either new
    /// Device objects or Device objects based on a DeviceProps returned by the Kernel
    /// </summary>
    public static class DeviceFactory
    {
        /// <summary>
        /// Used here only to select the family in GetDeviceTypesDictionary; CreateDevice works out
        /// the family from the product ID instead.
        /// </summary>
        public enum DeviceFamilyType
        {
            None,
            GreenRiver,
            Telvevan,
            Timp
        };

        // Static /////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// create a dictionary of device type strings and devices types (ProductID)
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, DeviceInfo.ProductID> GetDeviceTypesDictionary(DeviceFamilyType devFamilyType)
        {
            Dictionary<string, DeviceInfo.ProductID> devTypesDictionary = new Dictionary<string, DeviceInfo.ProductID>();
            // Only GreenRiver and Timp fill the dictionary; None and Telvevan return it empty.
            if (devFamilyType == DeviceFamilyType.GreenRiver)
            {
                foreach (DeviceInfo.ProductID devType in DeviceInfo.GreenRiverDeviceTypes)
                {
                    // Dictionary.Add throws ArgumentException if two product IDs return the same
                    // display name.
                    devTypesDictionary.Add(DeviceInfo.GetDeviceTypeName(devType), devType);
                }
            }
            else if (devFamilyType == DeviceFamilyType.Timp)
            {
                foreach (DeviceInfo.ProductID devType in DeviceInfo.TimpNRDeviceTypes)
                {
                    // These two IDs are left out of the selectable Timp list, although
                    // CreateDevice still builds devices for them.
                    if (devType != DeviceInfo.ProductID.TIC8F2A4P &&
                        devType != DeviceInfo.ProductID.TIC8F2A8P)
                    {
                        devTypesDictionary.Add(DeviceInfo.GetDeviceTypeName(devType), devType);
                    }
                }
            }

            return devTypesDictionary;
        }

        /// <summary>
        /// creates Device object properly cast
        /// </summary>
        /// <param name="roomRDevice">as in CGRDevice, CTimDevice, CHuddleDeviceProps, etc</param>
        /// <returns></returns>
        public static Device CreateDevice(DeviceInfo.ProductID deviceProdID, string deviceName, object roomRDevice, uint IDofDevice = 0, int DID = -1)
        {
            // The Device is built before the product ID is checked, so for an unsupported ID it is
            // simply dropped when null is returned.
            Device device = new Device(deviceProdID);

            // This family tag decides the GPIO handling below: "GR" reads pins from XML, "TIMP"
            // gets one computed range, and Huddle and Dialog360 devices get no pin descriptors.
            string family;
            switch (deviceProdID)
            {
                case DeviceInfo.ProductID.TLP320NW:
                case DeviceInfo.ProductID.TLP320W:
                case DeviceInfo.ProductID.TLP320:
                    family = "GR";
                    // The 'as' cast yields null when roomRDevice is not a CGRDevice, so an object
                    // of the wrong type reaches the constructor as null.
                    device.DeviceProps = new CGRDevice(IDofDevice, deviceProdID, roomRDevice as CGRDevice);
                    device.ProductID = deviceProdID;
                    break;
                case DeviceInfo.ProductID.TIC8F2A4P:
                case DeviceInfo.ProductID.TIC8F2D4P:
                case DeviceInfo.ProductID.TIC8F2D8P:
                case DeviceInfo.ProductID.TIC8F3D8P:
                case DeviceInfo.ProductID.TIC8F3A8P:
                case DeviceInfo.ProductID.TIC8F2A8P:
                case DeviceInfo.ProductID.TIC8F3D0P:
                case DeviceInfo.ProductID.TIC4F3A1P:
                case DeviceInfo.ProductID.DGP8CL:
                case DeviceInfo.ProductID.DGPC4F8D4:
                case DeviceInfo.ProductID.TIC8F8A8P:
                case DeviceInfo.ProductID.TIC4F8D1P:
                case DeviceInfo.ProductID.TIC8F8DXP:
                case DeviceInfo.ProductID.TIC8F3AXP:
                case DeviceInfo.ProductID.TIC12F_N50:
                case DeviceInfo.ProductID.TIC12F12FE32_N47:
                case DeviceInfo.ProductID.TIC12F16FE64_N45:
                case DeviceInfo.ProductID.TIC12F080FE32_N46:
                case DeviceInfo.ProductID.TIC12F160FE64_N44:
                    family = "TIMP";
                    device.DeviceProps = new CTimpDeviceProps(IDofDevice, deviceProdID, roomRDevice as CTimpDeviceProps);
                    break;
                case DeviceInfo.ProductID.HUDDLE_TC:
                    family = "Huddle";
                    device.DeviceProps = new CHuddleDeviceProps(IDofDevice, roomRDevice as CHuddleDeviceProps);
                    break;
                case DeviceInfo.ProductID.DIALOG_660:
                    family = "Dialog360";
                    device.DeviceProps = new CDialog360DeviceProps(IDofDevice, roomRDevice as CDialog360DeviceProps);
                    break;

                default:
                    // Any product ID not listed above makes CreateDevice return null, so callers
                    // have to check the result.
                    return null;
            }

            // if we are adding a new device (roomRDevice is null) set necessary properties
            if (roomRDevice == null)
            {
                // -1 is the parameter's default, so DID is overwritten only when the caller passes
                // a value.
                if (DID != -1)
                {
                    device.DID = DID;
                }

                device.Name = deviceName;
                device.OrderIndex = -1;
            }

            // This instance is used only by the TIMP branch, to get the programmable pin count.
            DeviceInfo deviceInfo = new DeviceInfo(); // for obtaining GPIO info
            device.DeviceTypeName = DeviceInfo.GetDeviceTypeName(deviceProdID);

            // add GPIOPinDescriptor objects to Device object
            if (family == "GR")
            {
                // The XML file is read from disk on every GreenRiver call, and a missing file
                // makes the StreamReader constructor throw.
                using (System.IO.StreamReader sr = new StreamReader(GetDeviceRepoPath()))
                using (XmlReader xmlReader = new XmlTextReader(sr) { DtdProcessing = DtdProcessing.Ignore })
                {
                    EGPIOPinType pinType;
                    // Set once, outside the pin loop, so a pin whose "alternating" value is
                    // missing or unrecognised keeps the previous pin's availability; the first
                    // such pin gets Unknown.
                    GPIOPinDescriptor.PinAvailabilityType pinAvailType = GPIOPinDescriptor.PinAvailabilityType.Unknown;
                    // iterate GR GPIO port elements
                    XDocument xDoc = XDocument.Load(xmlReader);
                    // Expects a GPIOPins root holding Port elements; if there is no such root,
                    // Element returns null and this line throws.
                    var ports = xDoc.Element("GPIOPins").Elements("Port");
                    foreach (XElement portElement in ports)
                    {
                        string port = (string)portElement.Attribute("letter");

                        // Only ports whose Family attribute equals the tag "GR" are used; other
                        // families in the file are skipped.
                        if ((string)portElement.Attribute("Family") == family)
                        {
                            var availPins = portElement.Elements("AvailPinDescriptor");
                            foreach (XElement availPin in availPins)
                            {
                                // determine pin type based on "control" or "audio" type string
                                if ((string)availPin.Attribute("type") == "control")
                                {
                                    pinType = EGPIOPinType.ePinType_Control;
                                }
                                else
                                {
                                    // Any other "type" value, including a missing one, is treated
                                    // as audio.
                                    pinType = EGPIOPinType.ePinType_Audio;
                                }

                                // determine pin availability type (odd, even, all, unknown) based on the value of the "alternating" string annotation
                                switch ((string)availPin.Attribute("alternating"))
                                {
                                    case ("odd"):
                                        {
                                            pinAvailType = GPIOPinDescriptor.PinAvailabilityType.Odd;
                                            break;
                                        }
                                    case ("even"):
                                        {
                                            pinAvailType = GPIOPinDescriptor.PinAvailabilityType.Even;
                                            break;
                                        }
                                    case ("all"):
                                        {
                                            pinAvailType = GPIOPinDescriptor.PinAvailabilityType.All;
                                            break;
                                        }
                                    default:
                                        break;
                                }

                                // The explicit int casts throw if start or end is missing or not
                                // an integer. For example, letter "A", type "control", alternating
                                // "odd", start 1 and end 8 give the descriptor (A, Odd, 1, 8,
                                // Control).
                                device.AddGPIOPinDescriptor(new GPIOPinDescriptor(port, pinAvailType, (int)availPin.Attribute("start"), (int)availPin.Attribute("end"), pinType));
                            }
                        }
                    }
                }
            }
            else if (family == "TIMP")
            {
                // The end index is count minus one, so a device with 8 programmable pins gets the
                // range 0 to 7 on an empty port name, usable as either pin type.
                device.AddGPIOPinDescriptor(new GPIOPinDescriptor("", GPIOPinDescriptor.PinAvailabilityType.All, 0,
                                                deviceInfo.GetGPIOProgrammableCount(deviceProdID) - 1, EGPIOPinType.ePinType_Both));
            }

            return device;
        }

        private static string GetDeviceRepoPath()
        {
            // The path is based on the executable's folder, not the current directory, so an
            // executable in folder X reads X\Data\Devices.xml.
            string runPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            string dataPath = Path.Combine(runPath, "Data");
            string deviceRepoPath = Path.Combine(dataPath, "Devices.xml");

            return deviceRepoPath;
        }
    }
}
