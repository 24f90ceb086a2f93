using System;
using System.Linq;
using Common.Devices;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Interfaces;

namespace RoomRWrappers
{
	/// <summary>
	/// Holds no state of its own: every read and write goes straight to the wrapped object, which
	/// the caller keeps and may change.
	/// </summary>
	public class WBeamForm2DeviceProps : IPLinkDeviceProps
	{
		private CBeamForm2DeviceProps _rmrObj;

		#region " Construction "
		/// <summary>
		///  Create RoomR object from hardcoded GUI values.
		/// </summary>
		public WBeamForm2DeviceProps(CBeamForm2DeviceProps bf2DevicePropsObj,
									uint id,
									string pLinkDeviceName,
									ushort virtualConnectorIndex,
									byte pLinkOrder,
									EBFMMountStyle beamConfiguration,
									string serialNumber = "")
		{
			_rmrObj = bf2DevicePropsObj;

			// Assign all of the members here.

			// Set rmrObj.ModelID with the corresponding ID.
			_rmrObj.ModelID = id;

			// Set rmrObj.ID with the corresponding VirtualConnectorIndex.
			_rmrObj.ID = virtualConnectorIndex;

			BeamConfiguration = beamConfiguration;

			// Assign the Name in the roomrObj
			Name = pLinkDeviceName;

			// Assign the VirtualConnectorIndex in the roomrObj.
			_rmrObj.VirtualConnectorIndex = virtualConnectorIndex;

			// Assign the PLink Order in rmrObj.
			PLinkOrder = pLinkOrder;

			SerialNumber = serialNumber;
		}

		/// <summary>
		///  Create RoomR object directly from RoomR_V9 object.
		/// </summary>
		public WBeamForm2DeviceProps(CBeamForm2DeviceProps bf2DevicePropsObj)
		{
			// Leaves the wrapped object's values as they are, unlike the constructor above, which
			// overwrites them.
			_rmrObj = bf2DevicePropsObj;
		}
		#endregion

		#region " Inherited by PLinkDevicePropsInterface "
		public PlinkDeviceInfo.PlinkProductID PLinkProductID
		{
			get
			{
				return PlinkDeviceInfo.PlinkProductID.BeamForm2;
			}
		}

		public uint ID
		{
			get
			{
				return _rmrObj.ModelID;
			}
		}

		public string Name
		{
			get
			{
				return _rmrObj.Name;
			}
			set
			{
				_rmrObj.Name = value;
			}
		}

		public ushort VirtualConnectorIndex
		{
			get
			{
				return _rmrObj.VirtualConnectorIndex;
			}
		}

		public string DeviceTypeName
		{
			get
			{
				return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.BeamForm2);
			}
		}

		public byte PLinkOrder
		{
			get
			{
				return _rmrObj.PLinkOrder;
			}

			set
			{
				_rmrObj.PLinkOrder = value;
			}
		}

		public int FWPLinkOrder
		{
			get
			{
				return _rmrObj.FWPLinkOrder;
			}
			set
			{
				// The setter narrows to byte: values above 255 or below 0 wrap silently (for
				// example 300 is stored as 44).
				_rmrObj.FWPLinkOrder = (byte)value;
			}
		}

		public EBFMMountStyle BeamConfiguration
		{
			get
			{
				// The stored short is cast without a range check, so a number outside the enum's
				// defined members comes back as is.
				return (EBFMMountStyle) _rmrObj.BeamConfiguration;
			}

			set
			{
				_rmrObj.BeamConfiguration = (short)value;
			}
		}

		public string SerialNumber
		{
			get
			{
				return _rmrObj.SerialNumber;
			}
			set
			{
				_rmrObj.SerialNumber = value;
			}
		}

		/// <summary>
		/// The locate timeout, in seconds, that the GPIO expander dialog edits, held by the
		/// protocol object as the serial number is.
		/// </summary>
		public uint LocateTimeout
		{
			get { return _rmrObj.LocateTimeout; }
			set { _rmrObj.LocateTimeout = (byte)value; }
		}

		public bool EnableSerialPort
		{
			get
			{
				// Both accessors always throw, so callers must not touch this property for this
				// device type.
				throw new Exception("Not Implemented - BMA does not have serial port");
			}
			set
			{
				throw new Exception("Not Implemented - BMA does not have serial port");
			}
		}

		/// <summary>
		/// Allows access by ProLibrary when device details are being displayed.  If there are multilpe CP2 communication links
		/// displayed, ProLibrary will use these Ids to display only the selected CP2 link.
		/// </summary>
		public uint CP2DeviceType
		{
			get
			{
				// Reads the first node of the location path; an empty IDNode collection throws
				// here instead of returning a default.
				return _rmrObj.LocationID.IDNode[0].Type;
			}
		}

		/// <summary>
		/// Returns the device serial number of the LiNK-CP2 being used to communicate with the device.
		/// </summary>
		public uint CP2DeviceID
		{
			get
			{
				return _rmrObj.LocationID.IDNode[0].ObjectID;
			}
		}
		#endregion

		#region " Specific to this Wrapper "
		public CBeamForm2DeviceProps GetRoomRObject()
		{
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
		#endregion
	}
}
