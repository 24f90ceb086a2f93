/*
 * Builds the flat device table for one location by scanning the kernel's device property lists in
 * a fixed order. The order is beam formers, the two speaker-pair beam former kinds, the Dante beam
 * former, GPIO and USB expanders, Dialog20 units and Bluetooth units. Each matching device adds a
 * parent entry, and most kinds then add child entries for their sub-endpoints, copied from the
 * entry before. A device with an empty serial number gets a new one written back to its kernel
 * record, so later calls reuse it. The rest of the file holds a UTF-8 file writer, flag and
 * day/codec enums, and two small table structs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenteZo;
using Slf;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using static CyviVia.EPAT2RoomR;
using System.IO;

namespace CyviVia
{
	partial class RoomRConverter
	{
		#region Create Mapping Tables
		/// <summary>
		/// The caller must pass a location whose IDNode has at least one element, because every
		/// device is compared only against cLocationID.IDNode[0]. The output order follows the loop
		/// order below, with all beam formers first and Bluetooth units last.
		/// </summary>
		private CVTablePlink[] CreatePlinkDeviceList(CLocationID cLocationID)
		{
			List<CVTablePlink> tablePlinkList = new List<CVTablePlink>();
			foreach (CBeamForm2DeviceProps cBeamForm2DeviceProps in this.Kernel.BeamForm2DeviceProps)
			{
				// A device belongs to the location when its first ID node equals the location's
				// first node; deeper nodes are not compared. Devices with an empty IDNode are
				// skipped.
				if (cBeamForm2DeviceProps.LocationID.IDNode.Length > 0 && cBeamForm2DeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint epau = cBeamForm2DeviceProps.LocationID.IDNode[0].ObjectID;
					// The second ID node is zero-based, so it is shifted to a one-based endpoint
					// number. For example, ObjectID 0 gives endpoint 1.
					uint endpoint = cBeamForm2DeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, endpoint));
					tablePlink.Name = cBeamForm2DeviceProps.Name;
					tablePlink.PLinkOrder = cBeamForm2DeviceProps.PLinkOrder;
					// The generated serial is assigned to both the table entry and the kernel's
					// device record. A second call for the same device then finds a non-empty
					// serial and keeps it.
					if (cBeamForm2DeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cBeamForm2DeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cBeamForm2DeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CBeamForm2);
					tablePlinkList.Add(tablePlink);
				}
			}
			// This counter counts every device in the CT list, whether or not it matches the
			// location. It is not reset before the CTH loop, so CTH speaker numbers continue after
			// the CT ones.
			int ctBFDevicePropsCounter = 0;
			foreach (CCTBeamForm2DeviceProps cCTBeamForm2DeviceProps in this.Kernel.CTBeamForm2DeviceProps)
			{
				uint subEndpoint = 1;
				if (cCTBeamForm2DeviceProps.LocationID.IDNode.Length > 0 && cCTBeamForm2DeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint epau = cCTBeamForm2DeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cCTBeamForm2DeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, endpoint));
					tablePlink.Name = cCTBeamForm2DeviceProps.Name;
					tablePlink.PLinkOrder = cCTBeamForm2DeviceProps.PLinkOrder;
					if (cCTBeamForm2DeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cCTBeamForm2DeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cCTBeamForm2DeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CTBeamForm2);
					tablePlinkList.Add(tablePlink);
					for (int eCounter = 0; eCounter < 2; eCounter++)
					{
						// Each CT device owns two consecutive speaker numbers based on its
						// position in the list, not on its endpoint. For example, the third CT
						// device (counter 2) gets 5 and 6.
						uint speakerSubEndpoint = (uint)(ctBFDevicePropsCounter * 2 + eCounter + 1);
						// The copy constructor carries over PLinkOrder and SerialNumber from the
						// entry before it. Only the name, type and ID are replaced.
						tablePlink = new CVTablePlink(tablePlink)
						{
							Name = string.Format("{0}_CTSpeaker_{1}", cCTBeamForm2DeviceProps.Name, speakerSubEndpoint),
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CTSpeaker),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, speakerSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
				}
				// The counter advances outside the location check, so devices in other locations
				// still use up their speaker numbers.
				ctBFDevicePropsCounter++;
			}
			foreach (CCTHBeamForm2DeviceProps cCTHBeamForm2DeviceProps in this.Kernel.CTHBeamForm2DeviceProps)
			{
				uint subEndpoint = 1;
				if (cCTHBeamForm2DeviceProps.LocationID.IDNode.Length > 0 && cCTHBeamForm2DeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint epau = cCTHBeamForm2DeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cCTHBeamForm2DeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, endpoint));
					tablePlink.Name = cCTHBeamForm2DeviceProps.Name;
					tablePlink.PLinkOrder = cCTHBeamForm2DeviceProps.PLinkOrder;
					if (cCTHBeamForm2DeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cCTHBeamForm2DeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cCTHBeamForm2DeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CTHBeamForm2);	// CTH
					tablePlinkList.Add(tablePlink);
					for (int eCounter = 0; eCounter < 2; eCounter++)
					{
						// The count carries on from the CT loop. With three CT devices, the first
						// CTH device starts at counter 3 and gets speakers 7 and 8.
						uint speakerSubEndpoint = (uint)(ctBFDevicePropsCounter * 2 + eCounter + 1);
						tablePlink = new CVTablePlink(tablePlink)
						{
							Name = string.Format("{0}_CTHSpeaker_{1}", cCTHBeamForm2DeviceProps.Name, speakerSubEndpoint),
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CTHSpeaker),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, speakerSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
				}
				ctBFDevicePropsCounter++;
			}
			// Dante beam formers add only their parent entry, with no sub-endpoint children.
			foreach (CCTDanteBeamForm2DeviceProps cCTDanteBeamFormDeviceProps in this.Kernel.CTDanteBeamForm2DeviceProps)
			{
				if (cCTDanteBeamFormDeviceProps.LocationID.IDNode.Length > 0 && cCTDanteBeamFormDeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint epau = cCTDanteBeamFormDeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cCTDanteBeamFormDeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(epau, endpoint));
					tablePlink.Name = cCTDanteBeamFormDeviceProps.Name;
					tablePlink.PLinkOrder = cCTDanteBeamFormDeviceProps.PLinkOrder;
					if (cCTDanteBeamFormDeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cCTDanteBeamFormDeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cCTDanteBeamFormDeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CTDanteBeamForm2);
					tablePlinkList.Add(tablePlink);
				}
			}
			foreach (CCP2GPIOExpanderDeviceProps cCP2GPIOExpanderDeviceProps in this.Kernel.CP2GPIOExpanderDevicePropsArray)
			{
				uint subEndpoint = 1;
				if (cCP2GPIOExpanderDeviceProps.LocationID.IDNode.Length > 0 && cCP2GPIOExpanderDeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint area = cCP2GPIOExpanderDeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cCP2GPIOExpanderDeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, endpoint));
					tablePlink.Name = cCP2GPIOExpanderDeviceProps.Name;
					tablePlink.PLinkOrder = cCP2GPIOExpanderDeviceProps.PLinkOrder;
					if (cCP2GPIOExpanderDeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cCP2GPIOExpanderDeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cCP2GPIOExpanderDeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2GPIOExpanderU4);
					tablePlinkList.Add(tablePlink);
					// Each GPIO expander endpoint owns a block of twelve sub-endpoints. For
					// endpoint 2 the block runs from 13 to 24.
					for (int gCounter = 0; gCounter < 12; gCounter++)
					{
						// subEndpoint starts at 1 for each device and rises by one per pass. The
						// offset 12 * (endpoint - 1) moves each expander to its own block.
						uint gpiSubEndpoint = subEndpoint + 12 * (endpoint - 1);
						// No Name is set, so these entries keep the expander's name from the
						// parent entry. Each pass adds two entries with the same type and ID.
						tablePlink = new CVTablePlink(tablePlink)
						{
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2GPI),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, gpiSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						tablePlink = new CVTablePlink(tablePlink)
						{
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2GPI),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, gpiSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
				}
			}
			foreach (CCP2USBExpanderDeviceProps cCP2USBExpanderDeviceProps in this.Kernel.CP2USBExpanderDevicePropsArray)
			{
				uint subEndpoint = 1;
				if (cCP2USBExpanderDeviceProps.LocationID.IDNode.Length > 0 && cCP2USBExpanderDeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint area = cCP2USBExpanderDeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cCP2USBExpanderDeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, endpoint));
					tablePlink.Name = cCP2USBExpanderDeviceProps.Name;
					tablePlink.PLinkOrder = cCP2USBExpanderDeviceProps.PLinkOrder;
					if (cCP2USBExpanderDeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cCP2USBExpanderDeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cCP2USBExpanderDeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2USBExpanderU4);
					tablePlinkList.Add(tablePlink);
					for (int uCounter = 0; uCounter < 2; uCounter++)
					{
						// Each USB expander endpoint owns two sub-endpoints, and each one gets an
						// Rx entry and a Tx entry with the same ID. For endpoint 3, the
						// sub-endpoints are 5 and 6.
						uint usbSubEndpoint = subEndpoint + 2 * (endpoint - 1);
						// The sub-endpoint number goes into the name, so Rx and Tx entries can be
						// told apart by name as well as by type.
						tablePlink = new CVTablePlink(tablePlink)
						{
							Name = string.Format("{0}_Rx_{1}", cCP2USBExpanderDeviceProps.Name, usbSubEndpoint),
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2USBRx),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, usbSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						tablePlink = new CVTablePlink(tablePlink)
						{
							Name = string.Format("{0}_Tx_{1}", cCP2USBExpanderDeviceProps.Name, usbSubEndpoint),
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CP2USBTx),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, usbSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
				}
			}
			foreach (CDialog20DeviceProps cDialog20DeviceProps in this.Kernel.Dialog20DevicePropsArray)
			{
				uint subEndpoint = 1;
				if (cDialog20DeviceProps.LocationID.IDNode.Length > 0 && cDialog20DeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint area = cDialog20DeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cDialog20DeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, endpoint));
					tablePlink.Name = cDialog20DeviceProps.Name;
					tablePlink.PLinkOrder = cDialog20DeviceProps.PLinkOrder;
					if (cDialog20DeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cDialog20DeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cDialog20DeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CDialog20);
					tablePlinkList.Add(tablePlink);
					for (int dCounter = 0; dCounter < 2; dCounter++)
					{
						// The Dialog20 numbering uses the same two-per-endpoint formula as the USB
						// expander, giving one CLine20 entry per sub-endpoint. Endpoint 1 gives 1
						// and 2.
						uint dialog20SubEndpoint = subEndpoint + 2 * (endpoint - 1);
						tablePlink = new CVTablePlink(tablePlink)
						{
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CLine20),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, dialog20SubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
				}
			}
			foreach (CBluetoothDeviceProps cBluetoothDeviceProps in this.Kernel.BluetoothDeviceProps)
			{
				uint subEndpoint = 1;
				if (cBluetoothDeviceProps.LocationID.IDNode.Length > 0 && cBluetoothDeviceProps.LocationID.IDNode[0].Equals(cLocationID.IDNode[0]))
				{
					CVTablePlink tablePlink = new CVTablePlink();
					uint area = cBluetoothDeviceProps.LocationID.IDNode[0].ObjectID;
					uint endpoint = cBluetoothDeviceProps.LocationID.IDNode[1].ObjectID + 1;
					tablePlink.ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, endpoint));
					tablePlink.Name = cBluetoothDeviceProps.Name;
					tablePlink.PLinkOrder = cBluetoothDeviceProps.PLinkOrder;
					if (cBluetoothDeviceProps.SerialNumber == string.Empty)
						tablePlink.SerialNumber = cBluetoothDeviceProps.SerialNumber = GenerateSerialNumber();
					else
						tablePlink.SerialNumber = cBluetoothDeviceProps.SerialNumber;
					tablePlink.Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CBluetooth);
					tablePlinkList.Add(tablePlink);
					for (int dCounter = 0; dCounter < 2; dCounter++)
					{
						// Each Bluetooth endpoint gets two CBys entries in the two-per-endpoint
						// block. Endpoint 2 gives sub-endpoints 3 and 4.
						uint bysSubEndpoint = subEndpoint + 2 * (endpoint - 1);
						tablePlink = new CVTablePlink(tablePlink)
						{
							Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CBys),
							ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, bysSubEndpoint)),
						};
						tablePlinkList.Add(tablePlink);
						subEndpoint++;
					}
					// Add audio codec
					tablePlink = new CVTablePlink(tablePlink)
					{
						Type = (uint)MyConvert.ToUInt16(Constants.EDataType.CAudioCodec10),
						ID = (uint)MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(area, 1)),
					};
					// The audio codec entry is numbered with sub-endpoint 1 in the device's area
					// whatever the device's endpoint. It is copied from the last CBys entry, so it
					// shares the device's name and serial.
					tablePlinkList.Add(tablePlink);
				}
			}
			// The result is empty, not null, when no device matches the location.
			return (tablePlinkList.ToArray());
		}
		#endregion
		/// <summary>
		/// A GUID in its default text form is 36 characters long and ends in a 12-hex-digit group.
		/// Taking the last 12 characters returns just that group, for example a 12-character
		/// lowercase hex string.
		/// </summary>
		private string GenerateSerialNumber()
		{
			string temp = Guid.NewGuid().ToString();
			return temp.Substring(temp.Length - 12);
		}

		#region Logic Table Support

		/// <summary>
		/// The caller owns the stream, and this method neither flushes nor closes it. When
		/// addNewLine is true, the platform's newline sequence is added to the line.
		/// </summary>
		private void WriteToFile(FileStream fs, string line, bool addNewLine = true)
		{
			if (addNewLine)
				line += Environment.NewLine;
			// The true argument only affects what GetPreamble returns. GetBytes emits no byte
			// order mark, so each call writes just the encoded text.
			byte[] info = new UTF8Encoding(true).GetBytes(line);
			fs.Write(info, 0, info.Length);
		}
		#endregion

		#region Conversion Methods

		#region Table Conversion
		/// <summary>
		/// Each member is a separate bit, so conversion steps can be combined with the bitwise OR
		/// operator. For example, PLinkTable | RoomCommands gives 0xC, and each step can be checked
		/// on its own with HasFlag.
		/// </summary>
		[Flags]
		private enum EConvertTypes : int
		{
			None = 0,
			VBoxTable = 1,
			SystemNumbering = 2,
			PLinkTable = 4,
			RoomCommands = 8,
			EndPointCommands = 0x10,
			MatrixCommands = 0x20,
			BoxCommands = 0x40,
			StackCommands = 0x80,
			VoipCommands = 0x100,
			ReferenceCommands = 0x200,
			DanteCommands = 0x400,
			NetworkPort = 0x800,
			GatingGroupCommands = 0x1000,
		}
		#endregion

		#region Create Commands
		/// <summary>
		/// The days are single bits with Saturday as the lowest, so a weekly schedule fits in one
		/// byte. For example, Monday | Friday gives 0x22.
		/// </summary>
		public enum EDays : byte
		{
			Saturday = 0x1,
			Friday = 0x2,
			Thursday = 0x4,
			Wednesday = 0x8,
			Tuesday = 0x10,
			Monday = 0x20,
			Sunday = 0x40,
		};

		/// <summary>
		/// The values are not consecutive. 0, 8 and 9 are the static RTP payload type numbers for
		/// these codecs, so a cast to int gives the number directly.
		/// </summary>
		enum ECodecs : int
		{
			G711_uLaw = 0,
			G711_aLaw = 8,
			G722 = 9
		}
		#endregion
		#endregion
		//-----------------------------------------------------------------
		struct SDivGPIOTable
		{
			/// <summary>
			/// Links one divider of a room to the GPIO endpoint and sub-endpoint number that
			/// reports its state.
			/// </summary>
			public uint RoomNumber;
			public uint DividerNumber;
			public uint GpioEpt;
			public uint GpioSepn;
			public SDivGPIOTable(uint rm, uint dn, uint ept, uint sepn)
			{
				RoomNumber = rm;
				DividerNumber = dn;
				GpioEpt = ept;
				GpioSepn = sepn;
			}
		}
		/// <summary>
		/// Holds, for one room, a sub-room and its mix name, along with a text record of divider
		/// states filled in after construction.
		/// </summary>
		struct SRoomDivStateTable
		{
			public uint RoomNumber;
			public string SubRoomName;
			public string MixName;
			public string DividerStates;

			public SRoomDivStateTable(uint rn, string sn, string mn)
			{
				RoomNumber = rn;
				SubRoomName = sn;
				MixName = mn;
				// A struct constructor must assign every field, so DividerStates starts as an
				// empty string. The caller fills it in later.
				DividerStates = string.Empty;
			}
		}
	}
}
