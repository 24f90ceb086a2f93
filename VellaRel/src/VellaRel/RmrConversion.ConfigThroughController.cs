using RmrProtocol_V10;
namespace VellaRel
{
	public static partial class RmrConversion
	{

		/// <summary>
		/// Rewrites the same V9 object in place rather than building an older type, and returns
		/// that same instance, so callers holding a reference see the change. Each element is
		/// replaced by the result of its own same-version ConvertDown, which for the types shown
		/// here only rewrites LocationID. Every array must be non-null, because reading Length on a
		/// null array throws. An empty array is simply skipped.
		/// </summary>
		public static WelsaTro.CConfig ConvertDown(this WelsaTro.CConfig newObj)
		{
			// The config's own LocationID is converted with the same rule as the LocationIDs of
			// its children, so the top-level value and the nested values stay consistent after the
			// downgrade.
			newObj.LocationID = newObj.LocationID.ConvertDown();
			for (int i = 0; i < newObj.AECRefs.Length; i++)
			{
				// Each element is written back to its slot, so the array keeps its length and
				// order and only the contents change.
				newObj.AECRefs[i] = newObj.AECRefs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.BasicMicrophones.Length; i++)
			{
				newObj.BasicMicrophones[i] = newObj.BasicMicrophones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.BeamFormingMicrophones.Length; i++)
			{
				newObj.BeamFormingMicrophones[i] = newObj.BeamFormingMicrophones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.ConvergeMatrixEvents.Length; i++)
			{
				newObj.ConvergeMatrixEvents[i] = newObj.ConvergeMatrixEvents[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Crosspoints.Length; i++)
			{
				newObj.Crosspoints[i] = newObj.Crosspoints[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DanteInput.Length; i++)
			{
				newObj.DanteInput[i] = newObj.DanteInput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DanteOutput.Length; i++)
			{
				newObj.DanteOutput[i] = newObj.DanteOutput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.DialogMicrophones.Length; i++)
			{
				newObj.DialogMicrophones[i] = newObj.DialogMicrophones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.EventActions.Length; i++)
			{
				newObj.EventActions[i] = newObj.EventActions[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Faders.Length; i++)
			{
				newObj.Faders[i] = newObj.Faders[i].ConvertDown();
			}
			for (int i = 0; i < newObj.GatingGroupPropsObjs.Length; i++)
			{
				newObj.GatingGroupPropsObjs[i] = newObj.GatingGroupPropsObjs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Inputs.Length; i++)
			{
				newObj.Inputs[i] = newObj.Inputs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Microphones.Length; i++)
			{
				newObj.Microphones[i] = newObj.Microphones[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputGRs.Length; i++)
			{
				newObj.OutputGRs[i] = newObj.OutputGRs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputRefCustomPropsArray.Length; i++)
			{
				newObj.OutputRefCustomPropsArray[i] = newObj.OutputRefCustomPropsArray[i].ConvertDown();
			}
			for (int i = 0; i < newObj.OutputRefPropsArray.Length; i++)
			{
				newObj.OutputRefPropsArray[i] = newObj.OutputRefPropsArray[i].ConvertDown();
			}
			for (int i = 0; i < newObj.Outputs.Length; i++)
			{
				newObj.Outputs[i] = newObj.Outputs[i].ConvertDown();
			}
			for (int i = 0; i < newObj.ProcBlocks.Length; i++)
			{
				newObj.ProcBlocks[i] = newObj.ProcBlocks[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SkypeReceives.Length; i++)
			{
				newObj.SkypeReceives[i] = newObj.SkypeReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SkypeTransmits.Length; i++)
			{
				newObj.SkypeTransmits[i] = newObj.SkypeTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.SpeakerOutput.Length; i++)
			{
				newObj.SpeakerOutput[i] = newObj.SpeakerOutput[i].ConvertDown();
			}
			for (int i = 0; i < newObj.StandardMicrophone.Length; i++)
			{
				newObj.StandardMicrophone[i] = newObj.StandardMicrophone[i].ConvertDown();
			}
			for (int i = 0; i < newObj.TelcoReceives.Length; i++)
			{
				newObj.TelcoReceives[i] = newObj.TelcoReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.TelcoTransmits.Length; i++)
			{
				newObj.TelcoTransmits[i] = newObj.TelcoTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbReceiveExps.Length; i++)
			{
				newObj.UsbReceiveExps[i] = newObj.UsbReceiveExps[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbReceives.Length; i++)
			{
				newObj.UsbReceives[i] = newObj.UsbReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbTransmitExps.Length; i++)
			{
				newObj.UsbTransmitExps[i] = newObj.UsbTransmitExps[i].ConvertDown();
			}
			for (int i = 0; i < newObj.UsbTransmits.Length; i++)
			{
				newObj.UsbTransmits[i] = newObj.UsbTransmits[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VoipReceives.Length; i++)
			{
				newObj.VoipReceives[i] = newObj.VoipReceives[i].ConvertDown();
			}
			for (int i = 0; i < newObj.VoipTransmits.Length; i++)
			{
				newObj.VoipTransmits[i] = newObj.VoipTransmits[i].ConvertDown();
			}
			return newObj;
		}

		/// <summary>
		/// Each ConvertUp/ConvertDown pair moves one protocol version at a time. Going from V3 to
		/// V6 means chaining V3→V4→V5→V6, and every hop must exist for that chain to compile.
		/// </summary>
		public static SellaLin.CCONNECTDante ConvertUp(this RmrProtocol_V4.CCONNECTDante obj)
		{
			return new SellaLin.CCONNECTDante()
			{
				ID = obj.ID,
			};
		}

		public static RmrProtocol_V4.CCONNECTDante ConvertDown(this SellaLin.CCONNECTDante obj)
		{
			return new RmrProtocol_V4.CCONNECTDante()
			{
				ID = obj.ID,
			};
		}

		/// <summary>
		/// The nested Connection goes through its own one-step conversion so that it lands on the
		/// same version as its parent. Message and SuccessStatus are copied as they are.
		/// </summary>
		public static RmrProtocol_V4.CConnect ConvertUp(this IxteLix.CConnect obj)
		{
			return new RmrProtocol_V4.CConnect()
			{
				Connection = obj.Connection.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static IxteLix.CConnect ConvertDown(this RmrProtocol_V4.CConnect obj)
		{
			return new IxteLix.CConnect()
			{
				Connection = obj.Connection.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static SellaLin.CConnect ConvertUp(this RmrProtocol_V4.CConnect obj)
		{
			return new SellaLin.CConnect()
			{
				Connection = obj.Connection.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static RmrProtocol_V4.CConnect ConvertDown(this SellaLin.CConnect obj)
		{
			return new RmrProtocol_V4.CConnect()
			{
				Connection = obj.Connection.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static NorvaVex.CConnect ConvertUp(this SellaLin.CConnect obj)
		{
			return new NorvaVex.CConnect()
			{
				Connection = obj.Connection.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static SellaLin.CConnect ConvertDown(this NorvaVex.CConnect obj)
		{
			return new SellaLin.CConnect()
			{
				Connection = obj.Connection.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static RmrProtocol_V7.CConnect ConvertUp(this NorvaVex.CConnect obj)
		{
			return new RmrProtocol_V7.CConnect()
			{
				Connection = obj.Connection.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static NorvaVex.CConnect ConvertDown(this RmrProtocol_V7.CConnect obj)
		{
			return new NorvaVex.CConnect()
			{
				Connection = obj.Connection.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static BradeTia.CConnect ConvertUp(this RmrProtocol_V7.CConnect obj)
		{
			return new BradeTia.CConnect()
			{
				Connection = obj.Connection.ConvertUp(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		public static RmrProtocol_V7.CConnect ConvertDown(this BradeTia.CConnect obj)
		{
			return new RmrProtocol_V7.CConnect()
			{
				Connection = obj.Connection.ConvertDown(),
				Message = obj.Message,
				SuccessStatus = obj.SuccessStatus,
			};
		}

		/// <summary>
		/// From V9 to V10 the object is serialised to XML and read back instead of being copied
		/// field by field. A field only survives if both versions use the same element name for it.
		/// The wrapper element exists only to receive the output of ToXml.
		/// </summary>
		public static RmrProtocol_V10.CConnect ConvertUp(this WelsaTro.CConnect obj)
		{
			RmrProtocol_V10.CConnect newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnect");
			obj.ToXml(ref xElement, "", 0);
			// The converted data is taken from the wrapper's first child. If that first node is
			// not an element, `as` yields null, and the `!` only silences the compiler's nullable
			// warning without stopping null from being passed to FromXml.
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		/// <summary>
		/// This is the reverse XML trip, from V10 to V9. It follows the same rules: fields are
		/// matched by element name, and the data is read from the wrapper's first child.
		/// </summary>
		public static WelsaTro.CConnect ConvertDown(this RmrProtocol_V10.CConnect obj)
		{
			WelsaTro.CConnect newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnect");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		/// <summary>
		/// All eight connection fields exist unchanged in V3 and V4, so this is a straight copy,
		/// and the reverse method is its exact mirror.
		/// </summary>
		public static RmrProtocol_V4.CConnection ConvertUp(this IxteLix.CConnection obj)
		{
			return new RmrProtocol_V4.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static IxteLix.CConnection ConvertDown(this RmrProtocol_V4.CConnection obj)
		{
			return new IxteLix.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static SellaLin.CConnection ConvertUp(this RmrProtocol_V4.CConnection obj)
		{
			return new SellaLin.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static RmrProtocol_V4.CConnection ConvertDown(this SellaLin.CConnection obj)
		{
			return new RmrProtocol_V4.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static NorvaVex.CConnection ConvertUp(this SellaLin.CConnection obj)
		{
			return new NorvaVex.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static SellaLin.CConnection ConvertDown(this NorvaVex.CConnection obj)
		{
			return new SellaLin.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static RmrProtocol_V7.CConnection ConvertUp(this NorvaVex.CConnection obj)
		{
			return new RmrProtocol_V7.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static NorvaVex.CConnection ConvertDown(this RmrProtocol_V7.CConnection obj)
		{
			return new NorvaVex.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static BradeTia.CConnection ConvertUp(this RmrProtocol_V7.CConnection obj)
		{
			return new BradeTia.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static RmrProtocol_V7.CConnection ConvertDown(this BradeTia.CConnection obj)
		{
			return new RmrProtocol_V7.CConnection()
			{
				CommandPort = obj.CommandPort,
				DeviceID = obj.DeviceID,
				DeviceType = obj.DeviceType,
				FirmwarePort = obj.FirmwarePort,
				MeterPort = obj.MeterPort,
				Password = obj.Password,
				SuccessStatus = obj.SuccessStatus,
				UsrName = obj.UsrName,
			};
		}

		public static RmrProtocol_V10.CConnection ConvertUp(this WelsaTro.CConnection obj)
		{
			RmrProtocol_V10.CConnection newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnection");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		public static WelsaTro.CConnection ConvertDown(this RmrProtocol_V10.CConnection obj)
		{
			WelsaTro.CConnection newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnection");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		/// <summary>
		/// When id is 0, which is the default, the source ID is kept. Any other value replaces it.
		/// For example, ConvertUp(obj) keeps obj.ID, while ConvertUp(obj, 7) gives ID 7. The V3
		/// object has no RoomLocationID, so that field stays at its default in the V4 result.
		/// </summary>
		public static RmrProtocol_V4.CConnectorsInUse ConvertUp(this IxteLix.CConnectorsInUse obj, uint id = 0)
		{
			return new RmrProtocol_V4.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = id == 0 ? obj.ID : id,
				LocationID = obj.LocationID.ConvertUp(),
			};
		}

		/// <summary>
		/// The V3 form has no RoomLocationID, so that value is not carried back down. ID is always
		/// copied, whatever id override was used on the way up.
		/// </summary>
		public static IxteLix.CConnectorsInUse ConvertDown(this RmrProtocol_V4.CConnectorsInUse obj)
		{
			return new IxteLix.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
			};
		}

		/// <summary>
		/// RoomLocationID is only carried between V4 and V5. The methods for later versions do not
		/// set it.
		/// </summary>
		public static SellaLin.CConnectorsInUse ConvertUp(this RmrProtocol_V4.CConnectorsInUse obj)
		{
			return new SellaLin.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
			};
		}

		public static RmrProtocol_V4.CConnectorsInUse ConvertDown(this SellaLin.CConnectorsInUse obj)
		{
			return new RmrProtocol_V4.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
			};
		}

		/// <summary>
		/// RoomLocationID is not copied into V6. Any value set in V5 is not carried into V6, and
		/// converting back from V6 leaves it at the V5 default.
		/// </summary>
		public static NorvaVex.CConnectorsInUse ConvertUp(this SellaLin.CConnectorsInUse obj)
		{
			return new NorvaVex.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
			};
		}

		public static SellaLin.CConnectorsInUse ConvertDown(this NorvaVex.CConnectorsInUse obj)
		{
			return new SellaLin.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
			};
		}

		public static RmrProtocol_V7.CConnectorsInUse ConvertUp(this NorvaVex.CConnectorsInUse obj)
		{
			return new RmrProtocol_V7.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
			};
		}

		public static NorvaVex.CConnectorsInUse ConvertDown(this RmrProtocol_V7.CConnectorsInUse obj)
		{
			return new NorvaVex.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
			};
		}

		public static BradeTia.CConnectorsInUse ConvertUp(this RmrProtocol_V7.CConnectorsInUse obj)
		{
			return new BradeTia.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
			};
		}

		public static RmrProtocol_V7.CConnectorsInUse ConvertDown(this BradeTia.CConnectorsInUse obj)
		{
			return new RmrProtocol_V7.CConnectorsInUse()
			{
				ConnectorBitFlags = obj.ConnectorBitFlags,
				DeviceConnectorType = obj.DeviceConnectorType,
				DeviceID = obj.DeviceID,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
			};
		}

		/// <summary>
		/// This step uses the XML trip described for CConnect: it matches fields by element name
		/// and reads from the wrapper's first child.
		/// </summary>
		public static RmrProtocol_V10.CConnectorsInUse ConvertUp(this WelsaTro.CConnectorsInUse obj)
		{
			RmrProtocol_V10.CConnectorsInUse newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnectorsInUse");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CConnectorsInUse ConvertDown(this RmrProtocol_V10.CConnectorsInUse obj)
		{
			WelsaTro.CConnectorsInUse newObj = new();
			System.Xml.Linq.XElement xElement = new("CConnectorsInUse");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}
		#endif

		/// <summary>
		/// Same-version step used by the V9 CConfig downgrade. It changes only LocationID and
		/// returns the same object it was given, not a copy.
		/// </summary>
		public static WelsaTro.CConnectorsInUse ConvertDown(this WelsaTro.CConnectorsInUse newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// The V3 field DeviceID becomes IDofDevice from V4 onward. Any direct copy between these
		/// versions has to map across that rename, not match the names.
		/// </summary>
		public static RmrProtocol_V4.CControllerAllocationObj ConvertUp(this IxteLix.CControllerAllocationObj obj)
		{
			return new RmrProtocol_V4.CControllerAllocationObj()
			{
				ID = obj.ID,
				IDofDevice = obj.DeviceID,
				LocationID = obj.LocationID.ConvertUp(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		/// <summary>
		/// IDofDevice maps back to the V3 name DeviceID, reversing the rename done on the way up.
		/// </summary>
		public static IxteLix.CControllerAllocationObj ConvertDown(this RmrProtocol_V4.CControllerAllocationObj obj)
		{
			return new IxteLix.CControllerAllocationObj()
			{
				DeviceID = obj.IDofDevice,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		/// <summary>
		/// RoomLocationID is only carried between V4 and V5. Up from V3 it starts at its default,
		/// and from V6 onward it is no longer copied.
		/// </summary>
		public static SellaLin.CControllerAllocationObj ConvertUp(this RmrProtocol_V4.CControllerAllocationObj obj)
		{
			return new SellaLin.CControllerAllocationObj()
			{
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
			};
		}

		public static RmrProtocol_V4.CControllerAllocationObj ConvertDown(this SellaLin.CControllerAllocationObj obj)
		{
			return new RmrProtocol_V4.CControllerAllocationObj()
			{
				IDofDevice = obj.IDofDevice,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
			};
		}

		/// <summary>
		/// V6 has no RoomLocationID in this mapping, so its value is not carried past V5.
		/// </summary>
		public static NorvaVex.CControllerAllocationObj ConvertUp(this SellaLin.CControllerAllocationObj obj)
		{
			return new NorvaVex.CControllerAllocationObj()
			{
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		public static SellaLin.CControllerAllocationObj ConvertDown(this NorvaVex.CControllerAllocationObj obj)
		{
			return new SellaLin.CControllerAllocationObj()
			{
				IDofDevice = obj.IDofDevice,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		public static RmrProtocol_V7.CControllerAllocationObj ConvertUp(this NorvaVex.CControllerAllocationObj obj)
		{
			return new RmrProtocol_V7.CControllerAllocationObj()
			{
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		public static NorvaVex.CControllerAllocationObj ConvertDown(this RmrProtocol_V7.CControllerAllocationObj obj)
		{
			return new NorvaVex.CControllerAllocationObj()
			{
				IDofDevice = obj.IDofDevice,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		public static BradeTia.CControllerAllocationObj ConvertUp(this RmrProtocol_V7.CControllerAllocationObj obj)
		{
			return new BradeTia.CControllerAllocationObj()
			{
				ID = obj.ID,
				IDofDevice = obj.IDofDevice,
				LocationID = obj.LocationID.ConvertUp(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		public static RmrProtocol_V7.CControllerAllocationObj ConvertDown(this BradeTia.CControllerAllocationObj obj)
		{
			return new RmrProtocol_V7.CControllerAllocationObj()
			{
				IDofDevice = obj.IDofDevice,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				PhysRoomID = obj.PhysRoomID,
				PortIndex = obj.PortIndex,
			};
		}

		/// <summary>
		/// This step uses the XML trip, so fields are matched by element name. From this version
		/// onward the rename to IDofDevice only holds if both V9 and V10 write the same element
		/// name for it.
		/// </summary>
		public static RmrProtocol_V10.CControllerAllocationObj ConvertUp(this WelsaTro.CControllerAllocationObj obj)
		{
			RmrProtocol_V10.CControllerAllocationObj newObj = new();
			System.Xml.Linq.XElement xElement = new("CControllerAllocationObj");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CControllerAllocationObj ConvertDown(this RmrProtocol_V10.CControllerAllocationObj obj)
		{
			WelsaTro.CControllerAllocationObj newObj = new();
			System.Xml.Linq.XElement xElement = new("CControllerAllocationObj");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}
		#endif

		/// <summary>
		/// Same-version step used by the V9 CConfig downgrade. It rewrites only LocationID, in
		/// place on the object it was given.
		/// </summary>
		public static WelsaTro.CControllerAllocationObj ConvertDown(this WelsaTro.CControllerAllocationObj newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// Position (X, Y) and port data are copied unchanged across every version. Only LocationID
		/// needs a conversion of its own.
		/// </summary>
		public static RmrProtocol_V4.CController ConvertUp(this IxteLix.CController obj)
		{
			return new RmrProtocol_V4.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static IxteLix.CController ConvertDown(this RmrProtocol_V4.CController obj)
		{
			return new IxteLix.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		/// <summary>
		/// RoomLocationID is carried only on the V4↔V5 hop. It stays at its default when coming up
		/// from V3 and is not copied into V6 or back out of it.
		/// </summary>
		public static SellaLin.CController ConvertUp(this RmrProtocol_V4.CController obj)
		{
			return new SellaLin.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static RmrProtocol_V4.CController ConvertDown(this SellaLin.CController obj)
		{
			return new RmrProtocol_V4.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				X = obj.X,
				Y = obj.Y,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
			};
		}

		public static NorvaVex.CController ConvertUp(this SellaLin.CController obj)
		{
			return new NorvaVex.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static SellaLin.CController ConvertDown(this NorvaVex.CController obj)
		{
			return new SellaLin.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static RmrProtocol_V7.CController ConvertUp(this NorvaVex.CController obj)
		{
			return new RmrProtocol_V7.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static NorvaVex.CController ConvertDown(this RmrProtocol_V7.CController obj)
		{
			return new NorvaVex.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static BradeTia.CController ConvertUp(this RmrProtocol_V7.CController obj)
		{
			return new BradeTia.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		public static RmrProtocol_V7.CController ConvertDown(this BradeTia.CController obj)
		{
			return new RmrProtocol_V7.CController()
			{
				DeviceID = obj.DeviceID,
				DevicePortIndex = obj.DevicePortIndex,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				X = obj.X,
				Y = obj.Y,
			};
		}

		/// <summary>
		/// This step uses the XML trip, matching fields by element name and reading from the
		/// wrapper's first child.
		/// </summary>
		public static RmrProtocol_V10.CController ConvertUp(this WelsaTro.CController obj)
		{
			RmrProtocol_V10.CController newObj = new();
			System.Xml.Linq.XElement xElement = new("CController");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CController ConvertDown(this RmrProtocol_V10.CController obj)
		{
			WelsaTro.CController newObj = new();
			System.Xml.Linq.XElement xElement = new("CController");
			obj.ToXml(ref xElement, "", 0);
			var element = xElement.FirstNode as System.Xml.Linq.XElement;
			newObj.FromXml(element!, "", false, true);
			return newObj;
		}
		#endif

		/// <summary>
		/// Same-version step used by the V9 CConfig downgrade. Like the other same-version steps,
		/// it changes only LocationID and returns the same instance.
		/// </summary>
		public static WelsaTro.CController ConvertDown(this WelsaTro.CController newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			return newObj;
		}
	}
}
