using System;
using System.Linq;
using RmrProtocol_V10;
using Common.Interfaces;
using Common.Devices;
using RoomRWrappers.Interfaces;

namespace RoomRWrappers
{
    /// <summary>
    /// A wrapper class around <see cref="CCTDanteBeamForm2DeviceProps"/>. Use when refering to a Plink device. Primary purpouse is to hide the
    /// RmrProtocol from usercode.
    /// </summary>
    public class WCTDanteBeamForm2DeviceProps : IPLinkDeviceProps
    {
        /// <summary>
        /// The lower level object that we are wrapping.
        /// </summary>
        private CCTDanteBeamForm2DeviceProps _rmrObj;

        /// <summary>
        /// Generates a wrapper around an RmrProtocol <see cref="CCTDanteBeamForm2DeviceProps"/> object.
        /// </summary>
        /// <param name="bf2DevicePropsObj"> The RmrProtocol object to wrap around. </param>
        /// <param name="id"> IDNode value of the object </param>
        /// <param name="pLinkDeviceName"> Name of the device </param>
        /// <param name="virtualConnectorIndex"> Virtual Connector Index </param>
        /// <param name="pLinkOrder"> PLinkID value of the object </param>
        /// <param name="serialNumber"> Optional serial number of the device </param>
        public WCTDanteBeamForm2DeviceProps(CCTDanteBeamForm2DeviceProps bf2DevicePropsObj, uint id, string pLinkDeviceName, ushort virtualConnectorIndex, byte pLinkOrder,  string serialNumber = "")
        {
            _rmrObj = bf2DevicePropsObj;
            _rmrObj.ModelID = id;
            // The protocol ID takes the virtual connector index, not the id argument; the id
            // argument goes to ModelID, which is what the ID property returns.
            _rmrObj.ID = virtualConnectorIndex;
            // Name, PLinkOrder and SerialNumber are set through their wrapper properties, which
            // write straight through to the wrapped object.
            Name = pLinkDeviceName;
            _rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            PLinkOrder = pLinkOrder;
            // When no serial number is passed, the wrapped object receives an empty string rather
            // than keeping whatever it held before.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Generates a wrapper around an RmrProtocol <see cref="CCTDanteBeamForm2DeviceProps"/> object.
        /// </summary>
        /// <param name="bf2DevicePropsObj"> The RmrProtocol object to wrap around. </param>
        public WCTDanteBeamForm2DeviceProps(CCTDanteBeamForm2DeviceProps bf2DevicePropsObj)
        {
            // This overload writes no fields, so the wrapper reports whatever values the protocol
            // object already holds.
            _rmrObj = bf2DevicePropsObj;
        }

        /// <summary>
        /// Gets the <see cref="PlinkProductID"/>. 
        /// </summary>
        public PlinkDeviceInfo.PlinkProductID PLinkProductID { get { return PlinkDeviceInfo.PlinkProductID.BeamForm2; } }

        /// <summary>
        /// Gets the ObjectID of the Device. 
        /// </summary>
        public uint ID { get { return _rmrObj.ModelID; } }

        /// <summary>
        /// Gets/Sets the Name of the device. This should be between 1-20 characters.
        /// </summary>
        public string Name
        {
            get { return _rmrObj.Name; }
            // The 1-20 character length is not checked here; the value goes to the protocol object
            // unchanged.
            set { _rmrObj.Name = value; }
        }

        /// <summary>
        /// Gets the Virtual Connector Index of the the Beam Form 2 Control Surface.
        /// </summary>
        public ushort VirtualConnectorIndex {  get { return _rmrObj.VirtualConnectorIndex; } }

        /// <summary>
        /// Gets the Type of this Device.
        /// </summary>
        public string DeviceTypeName { get { return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.BeamForm2); } }

        /// <summary>
        /// Gets/Sets the PLinkID of the device. This value is used with compararors to control button orders.
        /// </summary>
        public byte PLinkOrder
        {
            get { return _rmrObj.PLinkOrder; }
            set {  _rmrObj.PLinkOrder = value; }
        }

        /// <summary>
        /// Gets/Sets the FWPLinkID of the control surface. This value is used to control button orders
        /// when a user is allowed to customize their interface.
        /// </summary>
        public int FWPLinkOrder
        {
            get { return _rmrObj.FWPLinkOrder; }
            // The int is cast to byte without a range check, so only the low 8 bits are kept: 300
            // is stored as 44 and -1 as 255.
            set { _rmrObj.FWPLinkOrder = (byte)value; }
        }

        /// <summary>
        /// Gets/Sets the Serial Number. This is an optional value user may set if they
        /// need to differentiate between multiple devices.
        /// </summary>
        public string SerialNumber
        {
            get { return _rmrObj.SerialNumber; }
            set { _rmrObj.SerialNumber = value; }
        }

		/// <summary>
		/// The locate timeout, in seconds, that the GPIO expander dialog edits.
		/// </summary>
		public uint LocateTimeout { get; set; }

		/// <summary>
		///  Not supported; this device does not have a serial port. Getting or setting throws.
		/// </summary>
		public bool EnableSerialPort 
		{
			get 
			{
                // Reads throw as well as writes, so code that walks every IPLinkDeviceProps member
                // has to catch this or skip the property.
                throw new Exception("Not Implemented - BMA does not have serial port");
			}

			set 
			{
				throw new Exception("Not Implemented - BMA does not have serial port");
			}
		}

		/// <summary>
		///  The CP2 device type for the PLink Device
		/// </summary>
		public uint CP2DeviceType {    get { return _rmrObj.LocationID.IDNode[0].Type;   } }

		/// <summary>
		///  The CP2 device ID for the Plink device
		/// </summary>
		public uint CP2DeviceID 
		{    
			get 
			{   
				// This reads the first IDNode entry, so LocationID must hold at least one node or
				// this getter throws.
				return _rmrObj.LocationID.IDNode[0].ObjectID;   
			}
		}


        /// <summary>
        /// Gets the wrapped RmrProtocol Object.
        /// </summary>
        public CCTDanteBeamForm2DeviceProps GetRoomRObject()
        {
            // The same instance is returned, so changes made through it show up in this wrapper
            // and the reverse.
            return _rmrObj;
        }

        object IPLinkDeviceProps.GetRoomRObject()
        {
            return GetRoomRObject();
        }

        public CLocationID LocationID
        {
            get { return _rmrObj.LocationID; }
        }

        /// <summary>
        /// HDLModelWrappers: off while a value the stack reported is applied to the wrapped object.
        /// </summary>
        public bool AllowSendingCommands
        {
            get { return _rmrObj.AllowSendingCommands; }
            set { _rmrObj.AllowSendingCommands = value; }
        }

        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
    }
}
