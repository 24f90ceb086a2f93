namespace VellaRel
{
    public static partial class RmrConversion
    {

		// ********************************V3 to V4 ******************************

		public static RmrProtocol_V4.CCrosspoint ConvertUp(this IxteLix.CCrosspoint obj)
		{
			// The routable types are not copied as they are; they are passed through
			// TranslateGRModelRoutableType. LocationID is converted to its V4 type. All other
			// fields are copied directly.
			RmrProtocol_V4.CCrosspoint newObj = new RmrProtocol_V4.CCrosspoint()
			{
				Attenuation = obj.Attenuation,
				CrosspointType = obj.CrosspointType,
				ID = obj.ID,
				InputChannelID = obj.InputChannelID,
				InputRoutableType = TranslateGRModelRoutableType(obj.InputRoutableType),
				LocationID = ConvertUp(obj.LocationID),

				OutputChannelID = obj.OutputChannelID,
				OutputRoutableType = TranslateGRModelRoutableType(obj.OutputRoutableType),
			};
			return newObj;
		}

		public static RmrProtocol_V4.CConvergeMatrixEvent ConvertUp (this IxteLix.CConvergeMatrixEvent obj)
		{
			RmrProtocol_V4.CConvergeMatrixEvent newObj = new RmrProtocol_V4.CConvergeMatrixEvent();
			// The new array has the same length as the source and is filled index by index, so
			// command order is kept. An empty array gives an empty array. A null array throws on
			// Length before anything is copied.
			newObj.ConvMatrixEvtCommands = new RmrProtocol_V4.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				// Each element goes through the V3 to V4 command conversion, which creates a new
				// V4 command. The source command is not changed.
				newObj.ConvMatrixEvtCommands[kk] = ConvertUp(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}
		public static IxteLix.CConvergeMatrixEvent ConvertDown(this RmrProtocol_V4.CConvergeMatrixEvent obj)
		{
			IxteLix.CConvergeMatrixEvent newObj = new IxteLix.CConvergeMatrixEvent();
			// Same length, same order. Each command is converted down one version on its own.
			newObj.ConvMatrixEvtCommands = new IxteLix.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		 
		public static RmrProtocol_V4.CConvMatrixEvtCommand ConvertUp (this IxteLix.CConvMatrixEvtCommand obj)
		{  

			// Command is converted to the V4 type. Index, IsLocalTarget, TargetDevice and
			// TextCommand are copied unchanged.
			RmrProtocol_V4.CConvMatrixEvtCommand newObj = new RmrProtocol_V4.CConvMatrixEvtCommand()
			{
				Command = ConvertUp(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,
			};

			return newObj;
		}

		public static IxteLix.CConvMatrixEvtCommand ConvertDown(this RmrProtocol_V4.CConvMatrixEvtCommand obj)
		{

			// Command is converted down to V3. The other fields are copied unchanged.
			IxteLix.CConvMatrixEvtCommand newObj = new IxteLix.CConvMatrixEvtCommand()
			{
				Command = ConvertDown(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,

			};
			return newObj;
		}

		public static RmrProtocol_V4.CCrossoverFilterCmd ConvertUp(this IxteLix.CCrossoverFilterCmd obj)
		{
			// Every field is copied directly except LocationID, which has its own V3 to V4
			// conversion.
			RmrProtocol_V4.CCrossoverFilterCmd newObj = new RmrProtocol_V4.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static IxteLix.CCrossoverFilterCmd ConvertDown(this RmrProtocol_V4.CCrossoverFilterCmd obj)
		{
			IxteLix.CCrossoverFilterCmd newObj = new IxteLix.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		// ********************************V4 to V5 ************************************

		public static SellaLin.CCrossoverFilterCmd ConvertUp(this RmrProtocol_V4.CCrossoverFilterCmd obj)
		{
			// RoomLocationID is converted up together with LocationID. The remaining fields are
			// copied as they are.
			SellaLin.CCrossoverFilterCmd newObj = new SellaLin.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),

				RoomLocationID = ConvertUp(obj.RoomLocationID),
				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static RmrProtocol_V4.CCrossoverFilterCmd ConvertDown(this SellaLin.CCrossoverFilterCmd obj)
		{
			// Both location IDs go through ConvertDown. All other fields are copied unchanged.
			RmrProtocol_V4.CCrossoverFilterCmd newObj = new RmrProtocol_V4.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),

				RoomLocationID = ConvertDown(obj.RoomLocationID),
				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static SellaLin.CConvergeMatrixEvent ConvertUp(this RmrProtocol_V4.CConvergeMatrixEvent obj)
		{
			SellaLin.CConvergeMatrixEvent newObj = new SellaLin.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new SellaLin.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertUp(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}
		public static RmrProtocol_V4.CConvergeMatrixEvent ConvertDown(this SellaLin.CConvergeMatrixEvent obj)
		{
			RmrProtocol_V4.CConvergeMatrixEvent newObj = new RmrProtocol_V4.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new RmrProtocol_V4.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}


		public static SellaLin.CConvMatrixEvtCommand ConvertUp(this RmrProtocol_V4.CConvMatrixEvtCommand obj)
		{

			SellaLin.CConvMatrixEvtCommand newObj = new SellaLin.CConvMatrixEvtCommand()
			{
				Command = ConvertUp(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,
			};

			return newObj;
		}

		public static RmrProtocol_V4.CConvMatrixEvtCommand ConvertDown(this SellaLin.CConvMatrixEvtCommand obj)
		{

			RmrProtocol_V4.CConvMatrixEvtCommand newObj = new RmrProtocol_V4.CConvMatrixEvtCommand()
			{
				Command = ConvertDown(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,

			};
			return newObj;
		}

		//************************************V5 to V6 **************************************

		
		public static NorvaVex.CCrossoverFilterCmd ConvertUp(this SellaLin.CCrossoverFilterCmd obj)
		{
			// Unlike V5, this does not set RoomLocationID, so the V6 object keeps whatever its
			// constructor gives it.
			NorvaVex.CCrossoverFilterCmd newObj = new NorvaVex.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static SellaLin.CCrossoverFilterCmd ConvertDown(this NorvaVex.CCrossoverFilterCmd obj)
		{
			// Going down to V5, RoomLocationID is not filled in from V6 here.
			SellaLin.CCrossoverFilterCmd newObj = new SellaLin.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (ushort)obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static NorvaVex.CConvergeMatrixEvent ConvertUp(this SellaLin.CConvergeMatrixEvent obj)
		{
			NorvaVex.CConvergeMatrixEvent newObj = new NorvaVex.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new NorvaVex.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertUp(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		public static SellaLin.CConvergeMatrixEvent ConvertDown(this NorvaVex.CConvergeMatrixEvent obj)
		{
			SellaLin.CConvergeMatrixEvent newObj = new SellaLin.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new SellaLin.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		
		public static NorvaVex.CConvMatrixEvtCommand ConvertUp(this SellaLin.CConvMatrixEvtCommand obj)
		{

			NorvaVex.CConvMatrixEvtCommand newObj = new NorvaVex.CConvMatrixEvtCommand()
			{
				Command = ConvertUp(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,
			};

			return newObj;
		}

		public static SellaLin.CConvMatrixEvtCommand ConvertDown(this NorvaVex.CConvMatrixEvtCommand obj)
		{

			SellaLin.CConvMatrixEvtCommand newObj = new SellaLin.CConvMatrixEvtCommand()
			{
				Command = ConvertDown(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,

			};
			return newObj;
		}

		

		// ********************************V6 to V7 **********************************

		public static RmrProtocol_V7.CCrossoverFilterCmd ConvertUp(this NorvaVex.CCrossoverFilterCmd obj)
		{
			RmrProtocol_V7.CCrossoverFilterCmd newObj = new RmrProtocol_V7.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static NorvaVex.CCrossoverFilterCmd ConvertDown(this RmrProtocol_V7.CCrossoverFilterCmd obj)
		{
			NorvaVex.CCrossoverFilterCmd newObj = new NorvaVex.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (uint)(ushort)obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = obj.Type,
			};

			return newObj;
		}

		public static RmrProtocol_V7.CConvergeMatrixEvent ConvertUp(this NorvaVex.CConvergeMatrixEvent obj)
		{
			RmrProtocol_V7.CConvergeMatrixEvent newObj = new RmrProtocol_V7.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new RmrProtocol_V7.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertUp(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		public static NorvaVex.CConvergeMatrixEvent ConvertDown(this RmrProtocol_V7.CConvergeMatrixEvent obj)
		{
			NorvaVex.CConvergeMatrixEvent newObj = new NorvaVex.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new NorvaVex.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		public static RmrProtocol_V7.CConvMatrixEvtCommand ConvertUp(this NorvaVex.CConvMatrixEvtCommand obj)
		{

			RmrProtocol_V7.CConvMatrixEvtCommand newObj = new RmrProtocol_V7.CConvMatrixEvtCommand()
			{
				Command = ConvertUp(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,
			};

			return newObj;
		}

		public static NorvaVex.CConvMatrixEvtCommand ConvertDown(this RmrProtocol_V7.CConvMatrixEvtCommand obj)
		{

			NorvaVex.CConvMatrixEvtCommand newObj = new NorvaVex.CConvMatrixEvtCommand()
			{
				Command = ConvertDown(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,

			};
			return newObj;
		}

		//******************************V7 To V8************************************

		public static BradeTia.CConvergeMatrixEvent ConvertUp(this RmrProtocol_V7.CConvergeMatrixEvent obj)
		{
			BradeTia.CConvergeMatrixEvent newObj = new BradeTia.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new BradeTia.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertUp(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		public static RmrProtocol_V7.CConvergeMatrixEvent ConvertDown(this BradeTia.CConvergeMatrixEvent obj)
		{
			RmrProtocol_V7.CConvergeMatrixEvent newObj = new RmrProtocol_V7.CConvergeMatrixEvent();
			newObj.ConvMatrixEvtCommands = new RmrProtocol_V7.CConvMatrixEvtCommand[obj.ConvMatrixEvtCommands.Length];
			for (int kk = 0; kk < obj.ConvMatrixEvtCommands.Length; ++kk)
			{
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(obj.ConvMatrixEvtCommands[kk]);
			}
			newObj.Description = obj.Description;
			newObj.EventID = obj.EventID;
			return newObj;
		}

		public static BradeTia.CConvMatrixEvtCommand ConvertUp(this RmrProtocol_V7.CConvMatrixEvtCommand obj)
		{

			BradeTia.CConvMatrixEvtCommand newObj = new BradeTia.CConvMatrixEvtCommand()
			{
				Command = ConvertUp(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,
			};

			return newObj;
		}

		public static RmrProtocol_V7.CConvMatrixEvtCommand ConvertDown(this BradeTia.CConvMatrixEvtCommand obj)
		{

			RmrProtocol_V7.CConvMatrixEvtCommand newObj = new RmrProtocol_V7.CConvMatrixEvtCommand()
			{
				Command = ConvertDown(obj.Command),

				Index = obj.Index,
				IsLocalTarget = obj.IsLocalTarget,
				TargetDevice = obj.TargetDevice,
				TextCommand = obj.TextCommand,

			};
			return newObj;
		}

		public static BradeTia.CCP2GPIOExpanderDeviceProps ConvertUp(this RmrProtocol_V7.CCP2GPIOExpanderDeviceProps obj)
		{
			BradeTia.CCP2GPIOExpanderDeviceProps newObj = new BradeTia.CCP2GPIOExpanderDeviceProps()
			{
				FWPLinkOrder = obj.FWPLinkOrder,

				GPIOPin = new BradeTia.CGPIOPin[obj.GPIOPin.Length],
				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),
				ModelID = obj.ModelID,
				Name = obj.Name,
				PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
				PLinkOrder = obj.PLinkOrder,

				SerialNumber = obj.SerialNumber,
				VirtualConnectorIndex = obj.VirtualConnectorIndex,

			};
			// The loop runs over the new array's length, which matches the source array because of
			// how the new array was sized above.
			for (int ii = 0; ii < newObj.GPIOPin.Length; ++ii)
			{
				newObj.GPIOPin[ii] = ConvertUp(obj.GPIOPin[ii]);
			}
			return newObj;
		}

		public static RmrProtocol_V7.CCP2GPIOExpanderDeviceProps ConvertDown(this BradeTia.CCP2GPIOExpanderDeviceProps obj)
		{
			RmrProtocol_V7.CCP2GPIOExpanderDeviceProps newObj = new RmrProtocol_V7.CCP2GPIOExpanderDeviceProps()
			{
				FWPLinkOrder = obj.FWPLinkOrder,

				GPIOPin = new RmrProtocol_V7.CGPIOPin[obj.GPIOPin.Length],
				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),
				ModelID = obj.ModelID,
				Name = obj.Name,
				PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
				PLinkOrder = obj.PLinkOrder,

				SerialNumber = obj.SerialNumber,
				VirtualConnectorIndex = obj.VirtualConnectorIndex,

			};
			for (int ii = 0; ii < newObj.GPIOPin.Length; ++ii)
			{
				newObj.GPIOPin[ii] = ConvertDown(obj.GPIOPin[ii]);
			}
			return newObj;
		}


		public static BradeTia.CCP2USBExpanderDeviceProps ConvertUp(this RmrProtocol_V7.CCP2USBExpanderDeviceProps obj)
		{
			BradeTia.CCP2USBExpanderDeviceProps newObj = new BradeTia.CCP2USBExpanderDeviceProps()
			{
				FWPLinkOrder = obj.FWPLinkOrder,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),
				ModelID = obj.ModelID,
				Name = obj.Name,
				PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
				PLinkOrder = obj.PLinkOrder,

				SerialNumber = obj.SerialNumber,
			
				UsbReceive = new BradeTia.CUsbReceive[obj.UsbReceive.Length],
			};
			for (int ii = 0; ii < newObj.UsbReceive.Length; ++ii)
			{
				newObj.UsbReceive[ii] = ConvertUp(obj.UsbReceive[ii]);
			}

			// Same length and order as the source transmit array. A null source array throws here.
			newObj.UsbTransmit = new BradeTia.CUsbTransmit[obj.UsbTransmit.Length];
			for (int ii = 0; ii < newObj.UsbTransmit.Length; ++ii)
			{
				newObj.UsbTransmit[ii] = ConvertUp(obj.UsbTransmit[ii]);
			}

			// VirtualConnectorIndex is set last, after both arrays are filled. It does not depend
			// on them.
			newObj.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return newObj;
		}

		public static RmrProtocol_V7.CCP2USBExpanderDeviceProps ConvertDown(this BradeTia.CCP2USBExpanderDeviceProps obj)
		{
			RmrProtocol_V7.CCP2USBExpanderDeviceProps newObj = new RmrProtocol_V7.CCP2USBExpanderDeviceProps()
			{
				FWPLinkOrder = obj.FWPLinkOrder,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),
				ModelID = obj.ModelID,
				Name = obj.Name,
				PLinkDeviceTypeName = obj.PLinkDeviceTypeName,
				PLinkOrder = obj.PLinkOrder,

				SerialNumber = obj.SerialNumber,

				UsbReceive = new RmrProtocol_V7.CUsbReceive[obj.UsbReceive.Length],
			};
			for (int ii = 0; ii < newObj.UsbReceive.Length; ++ii)
			{
				newObj.UsbReceive[ii] = ConvertDown(obj.UsbReceive[ii]);
			}

			// The transmit array is sized from the V8 source and converted entry by entry.
			newObj.UsbTransmit = new RmrProtocol_V7.CUsbTransmit[obj.UsbTransmit.Length];
			for (int ii = 0; ii < newObj.UsbTransmit.Length; ++ii)
			{
				newObj.UsbTransmit[ii] = ConvertDown(obj.UsbTransmit[ii]);
			}

			newObj.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return newObj;
		}

		/// <summary>
		/// V7 to V8
		/// </summary>
		public static BradeTia.CCrossoverFilterCmd ConvertUp(this RmrProtocol_V7.CCrossoverFilterCmd obj)
		{
			BradeTia.CCrossoverFilterCmd newObj = new BradeTia.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertUp(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = (uint)obj.Type,
			};

			return newObj;
		}

		public static RmrProtocol_V7.CCrossoverFilterCmd ConvertDown(this BradeTia.CCrossoverFilterCmd obj)
		{
			RmrProtocol_V7.CCrossoverFilterCmd newObj = new RmrProtocol_V7.CCrossoverFilterCmd()
			{
				Enable = obj.Enable,
				FilterSubType = obj.FilterSubType,
				Frequency = obj.Frequency,
				GroupID = obj.GroupID,
				GroupName = obj.GroupName,
				GroupType = (uint)(ushort)obj.GroupType,

				ID = obj.ID,
				LocationID = ConvertDown(obj.LocationID),

				Message = obj.Message,
				Slope = obj.Slope,
				SuccessStatus = obj.SuccessStatus,
				Type = (ushort) obj.Type,
			};

			return newObj;
		}

		//****************************************V8 to V9***********************************

		public static WelsaTro.CConvergeMatrixEvent ConvertDown(this WelsaTro.CConvergeMatrixEvent newObj)
		{
			// Unlike the earlier steps, this works on one V9 object and converts its commands in
			// place. The caller's instance is changed and the same reference is returned.
			for (int kk = 0; kk < newObj.ConvMatrixEvtCommands.Length; ++kk)
			{
				// Each slot is overwritten with the result of the command's own in-place
				// ConvertDown, which returns the same command object.
				newObj.ConvMatrixEvtCommands[kk] = ConvertDown(newObj.ConvMatrixEvtCommands[kk]);
			}
			return newObj;
		}

		public static WelsaTro.CConvMatrixEvtCommand ConvertDown(this WelsaTro.CConvMatrixEvtCommand newObj)
		{
			// Only Command is rewritten here. All other fields of the command keep the values they
			// already had.
			newObj.Command = ConvertDown(newObj.Command);
			return newObj;
		}

		public static WelsaTro.CCP2GPIOExpanderDeviceProps ConvertDown(this WelsaTro.CCP2GPIOExpanderDeviceProps newObj)
		{
			// The pins are rewritten in place in the existing array, so its length and order do
			// not change.
			for (int kk = 0; kk < newObj.GPIOPin.Length; ++kk)
			{
				newObj.GPIOPin[kk] = ConvertDown(newObj.GPIOPin[kk]);
			}
			// LocationID is converted after the pins. Neither step reads what the other writes.
			newObj.LocationID = ConvertDown(newObj.LocationID);
			return newObj;
		}

		public static WelsaTro.CCP2USBExpanderDeviceProps ConvertDown(this WelsaTro.CCP2USBExpanderDeviceProps newObj)
		{
			// LocationID and both USB arrays are rewritten in place on the caller's object, which
			// is then returned.
			newObj.LocationID = ConvertDown(newObj.LocationID);

			for (int k = 0; k < newObj.UsbReceive.Length; k++)
			{
				newObj.UsbReceive[k] = ConvertDown(newObj.UsbReceive[k]);
			}

			for (int k = 0; k < newObj.UsbTransmit.Length; k++)
			{
				newObj.UsbTransmit[k] = ConvertDown(newObj.UsbTransmit[k]);
			}
			return newObj;
		}

		//***********************************V9 to V10****************************************

		public static RmrProtocol_V10.CCrossoverFilterCmd ConvertUp(this WelsaTro.CCrossoverFilterCmd obj)
		{
			RmrProtocol_V10.CCrossoverFilterCmd newObj = new RmrProtocol_V10.CCrossoverFilterCmd();
			// The wrapper element is only a holder for the child that ToXml appends. Its own name
			// is not what FromXml reads.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCrossoverFilterCmd));

			// ToXml writes this object as a child of rootNode, and the new version's FromXml reads
			// that child back. Fields are carried by their XML names, not property by property, so
			// a field whose name is the same in both versions is carried over without any code
			// here.
			obj.ToXml(ref rootNode, "", 0u);
			// FirstNode is the element ToXml just added under rootNode. If ToXml added nothing, or
			// added a non-element node first, the "as" cast gives null and FromXml receives null.
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		public static WelsaTro.CCrossoverFilterCmd ConvertDown(this RmrProtocol_V10.CCrossoverFilterCmd obj)
		{
			WelsaTro.CCrossoverFilterCmd newObj = new WelsaTro.CCrossoverFilterCmd();
			// The wrapper takes its name from the V9 type here as well. Only the child element
			// written by ToXml is passed on to FromXml.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCrossoverFilterCmd));

			// The V10 object writes its own XML, and the V9 FromXml reads it. Elements that V9
			// does not read are not carried into the result.
			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		public static RmrProtocol_V10.CConvergeMatrixEvent ConvertUp(this WelsaTro.CConvergeMatrixEvent obj)
		{
			RmrProtocol_V10.CConvergeMatrixEvent newObj = new RmrProtocol_V10.CConvergeMatrixEvent();
			// The holder element is named after the V9 type in both directions, and the same
			// pattern is used for every V9 to V10 type.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CConvergeMatrixEvent));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CConvergeMatrixEvent ConvertDown(this RmrProtocol_V10.CConvergeMatrixEvent obj)
		{
			WelsaTro.CConvergeMatrixEvent newObj = new WelsaTro.CConvergeMatrixEvent();
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CConvergeMatrixEvent));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}
		#endif

		public static RmrProtocol_V10.CConvMatrixEvtCommand ConvertUp(this WelsaTro.CConvMatrixEvtCommand obj)
		{
			RmrProtocol_V10.CConvMatrixEvtCommand newObj = new RmrProtocol_V10.CConvMatrixEvtCommand();
			// The command is carried across by XML, including its nested Command, so no separate
			// Command conversion is called.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CConvMatrixEvtCommand));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CConvMatrixEvtCommand ConvertDown(this RmrProtocol_V10.CConvMatrixEvtCommand obj)
		{
			WelsaTro.CConvMatrixEvtCommand newObj = new WelsaTro.CConvMatrixEvtCommand();
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CConvMatrixEvtCommand));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}
		#endif


		public static RmrProtocol_V10.CCP2USBExpanderDeviceProps ConvertUp(this WelsaTro.CCP2USBExpanderDeviceProps obj)
		{
			RmrProtocol_V10.CCP2USBExpanderDeviceProps newObj = new RmrProtocol_V10.CCP2USBExpanderDeviceProps();
			// The USB expander, with its receive and transmit lists, is carried across by XML in a
			// single step.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCP2USBExpanderDeviceProps));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CCP2USBExpanderDeviceProps ConvertDown(this RmrProtocol_V10.CCP2USBExpanderDeviceProps obj)
		{
			WelsaTro.CCP2USBExpanderDeviceProps newObj = new WelsaTro.CCP2USBExpanderDeviceProps();
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCP2USBExpanderDeviceProps));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}
		#endif

		public static RmrProtocol_V10.CCP2GPIOExpanderDeviceProps ConvertUp(this WelsaTro.CCP2GPIOExpanderDeviceProps obj)
		{
			RmrProtocol_V10.CCP2GPIOExpanderDeviceProps newObj = new RmrProtocol_V10.CCP2GPIOExpanderDeviceProps();
			// The GPIO pins and the location go through the same XML round trip as the parent
			// object.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCP2GPIOExpanderDeviceProps));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CCP2GPIOExpanderDeviceProps ConvertDown(this RmrProtocol_V10.CCP2GPIOExpanderDeviceProps obj)
		{
			WelsaTro.CCP2GPIOExpanderDeviceProps newObj = new WelsaTro.CCP2GPIOExpanderDeviceProps();
			// Any GPIO fields that exist only in V10 are not read by the V9 FromXml.
			System.Xml.Linq.XElement rootNode = new System.Xml.Linq.XElement(nameof(WelsaTro.CCP2GPIOExpanderDeviceProps));

			obj.ToXml(ref rootNode, "", 0u);
			newObj.FromXml(rootNode.FirstNode as System.Xml.Linq.XElement, "", false, true);

			return newObj;
		}
		#endif


	}
}
