using System;
using System.Xml.Linq;
using Common;
using IxteLix;
using FileUpConvert;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

using ERoutableType2 = RmrProtocol_V10.ERoutableType;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// This converts a V9 command in place to the older form. LocationID is converted down, and
		/// the payload bytes are re-encoded. The same object is returned, so the caller's instance
		/// is changed.
		/// </summary>
		public static WelsaTro.CCommand ConvertDown(this WelsaTro.CCommand newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			// do we have expected payload
			if (newObj.Cmd.Length != 0)
			{
				object obj;
				// Cmd is replaced by a fresh copy of the converted bytes, and CmdLength is set
				// from that copy. This keeps the length field equal to the real payload size,
				// including when the converted payload is longer or shorter than the original.
				conv.ConvertRoomRCommand(newObj.Cmd, out obj, 9);
				newObj.CmdLength = (uint) ((byte[]) obj).Length;
				newObj.Cmd = new byte[newObj.CmdLength];
				Array.Copy((byte[]) obj, newObj.Cmd, newObj.CmdLength);
			}

			// When an XML form of the command exists, it wins over the raw bytes. The element name
			// picks the packet type, and its first child node is read as that packet's fields.
			if(newObj.XCmd != null)
			{
				// See if we know about this command before we convert
				dynamic myObj = WelsaTro.C1Packet.GetObjectFromElementName(newObj.XCmd.Name.LocalName);
				// FirstNode is cast straight to XElement. If the first child is text or a comment
				// instead of an element, this throws.
				myObj.FromXml((XElement)newObj.XCmd.FirstNode);
				object rawBuff = WelsaTro.C1Packet.PacketToByteArray(myObj.GetPacketData());
				// The payload built from the XML is passed through the same re-encoding step as
				// Cmd, with 9 as the protocol argument. Because this block runs after the Cmd
				// block, its result replaces any payload already written there.
				conv.ConvertRoomRCommand(rawBuff, out rawBuff, 9);
				newObj.CmdLength = (uint) ((byte[]) rawBuff).Length;
				newObj.Cmd = new byte[newObj.CmdLength];
				Array.Copy((byte[]) rawBuff, newObj.Cmd, newObj.CmdLength);
			}

			return newObj;
		}

		/// <summary>
		/// This builds the typed V8 packet object that matches the payload type in the header.
		/// Unknown payload types return null, and so does CloudInfo, so callers must handle null.
		/// </summary>
		private static object GetObjectFromPacket(BradeTia.C1Packet.SPacket p)
		{
			switch ((BradeTia.Constants.EPayloadType) p.Payload.Header.PayloadType)
			{
				case BradeTia.Constants.EPayloadType.AudioPresenceCmd:
					return new BradeTia.CAudioPresenceCmd(p);

				case BradeTia.Constants.EPayloadType.ClearFilter:
					return new BradeTia.CClearFilter(p);

				case BradeTia.Constants.EPayloadType.ClearMatrix:
					return new BradeTia.CClearMatrix(p);

				case BradeTia.Constants.EPayloadType.CommitChangesCmd:
					return new BradeTia.CCommitChangesCmd(p);

				case BradeTia.Constants.EPayloadType.Connect:
					return new BradeTia.CConnect(p);

				case BradeTia.Constants.EPayloadType.CrossoverFilterCmd:
					return new BradeTia.CCrossoverFilterCmd(p);

				case BradeTia.Constants.EPayloadType.DanteGlobalPortCmd:
					return new BradeTia.CDanteGlobalPortCmd(p);

				case BradeTia.Constants.EPayloadType.DeleteFiles:
					return new BradeTia.CDeleteFiles(p);

				case BradeTia.Constants.EPayloadType.CloudInfo:
					return null;

				case BradeTia.Constants.EPayloadType.Disconnect:
					return new BradeTia.CDisconnect(p);

                case BradeTia.Constants.EPayloadType.Discovery:
                    return new BradeTia.CDiscovery(p);

                case BradeTia.Constants.EPayloadType.DividerStateChange:
                    return new BradeTia.CDividerStateChange(p);

				case BradeTia.Constants.EPayloadType.FeedbackControl:
					return new BradeTia.CFeedbackControl(p);

				case BradeTia.Constants.EPayloadType.FileContainer:
					return new BradeTia.CFileContainer(p);

				case BradeTia.Constants.EPayloadType.FirmwareUpgradeStatus:
					return new BradeTia.CFirmwareUpgradeStatus(p);

				case BradeTia.Constants.EPayloadType.FirmwareUpdate:
					return new BradeTia.CFirmwareUpdate(p);

				case BradeTia.Constants.EPayloadType.GatePresenceCmd:
					return new BradeTia.CGatePresenceCmd(p);

				case BradeTia.Constants.EPayloadType.GetLiveValues:
					return new BradeTia.CGetLiveValues(p);

				case BradeTia.Constants.EPayloadType.GetLog:
					return new BradeTia.CGetLog(p);

				// GetNetworkInfo and GetStackNetworkInfo both produce the same packet class.
				case BradeTia.Constants.EPayloadType.GetNetworkInfo:
					return new BradeTia.CGetStackNetworkInfo(p);
				case BradeTia.Constants.EPayloadType.GetStackNetworkInfo:
					return new BradeTia.CGetStackNetworkInfo(p);

				case BradeTia.Constants.EPayloadType.GetSystemFileCmd:
					return new BradeTia.CGetSystemFileCmd(p);

				case BradeTia.Constants.EPayloadType.GetValue:
					return new BradeTia.CGetValue(p);

				case BradeTia.Constants.EPayloadType.GpioOutputPinUpdate:
					return new BradeTia.CGpioOutputPinUpdate(p);

                case BradeTia.Constants.EPayloadType.Heartbeat:
					return new BradeTia.CHeartBeat(p);

				case BradeTia.Constants.EPayloadType.HornFilterCmd:
					return new BradeTia.CHornFilterCmd(p);

				case BradeTia.Constants.EPayloadType.Identify:
					return new BradeTia.CIdentify(p);

				case BradeTia.Constants.EPayloadType.IPAddressChanged:
					return new BradeTia.CIPAddressChanged(p);

				case BradeTia.Constants.EPayloadType.MacroDelay:
					return new BradeTia.CMacroDelay(p);

				case BradeTia.Constants.EPayloadType.MacroDelaySec:
					return new BradeTia.CMacroDelaySec(p);

				case BradeTia.Constants.EPayloadType.MatrixCmd:
					return new BradeTia.CMatrixCmd(p);

				case BradeTia.Constants.EPayloadType.MeterCmd:
					return new BradeTia.CMeterCmd(p);

				case BradeTia.Constants.EPayloadType.NotchFilterCmd:
					return new BradeTia.CNotchFilterCmd(p);

				case BradeTia.Constants.EPayloadType.PartitionPresetChange:
					return new BradeTia.CPartitionPresetChange(p);

				case BradeTia.Constants.EPayloadType.PassFilterCmd:
					return new BradeTia.CPassFilterCmd(p);

				case BradeTia.Constants.EPayloadType.PeqFilterCmd:
					return new BradeTia.CPeqFilterCmd(p);

				case BradeTia.Constants.EPayloadType.Ramp:
					return new BradeTia.CRamp(p);

				case BradeTia.Constants.EPayloadType.RFScanCmd:
					return new BradeTia.CRFScanCmd(p);

				case BradeTia.Constants.EPayloadType.RunCommand:
					return new BradeTia.CRunCommand(p);

				case BradeTia.Constants.EPayloadType.SetRelativeValue:
					return new BradeTia.CSetRelativeValue(p);

				case BradeTia.Constants.EPayloadType.SetSystemFileCmd:
					return new BradeTia.CSetSystemFileCmd(p);

				case BradeTia.Constants.EPayloadType.SetValue:
					return new BradeTia.CSetValue(p);

				case BradeTia.Constants.EPayloadType.ShelvingFilterCmd:
					return new BradeTia.CShelvingFilterCmd(p);

				case BradeTia.Constants.EPayloadType.SignalGeneratorCmd:
					return new BradeTia.CSignalGeneratorCmd(p);

				case BradeTia.Constants.EPayloadType.StackChanged:
					return new BradeTia.CStackChanged(p);

				case BradeTia.Constants.EPayloadType.StackDateTime:
					return new BradeTia.CStackDateTimeCmd(p);

				case BradeTia.Constants.EPayloadType.SystemChecks:
					return new BradeTia.CSystemChecks(p);

				case BradeTia.Constants.EPayloadType.SystemDefault:
					return new BradeTia.CSystemDefault(p);

				case BradeTia.Constants.EPayloadType.SystemReset:
					return new BradeTia.CSystemReset(p);

				case BradeTia.Constants.EPayloadType.SystemShutdown:
					return new BradeTia.CSystemShutdown(p);

				case BradeTia.Constants.EPayloadType.TransferFile:
					return new BradeTia.CTransferFile(p);

				case BradeTia.Constants.EPayloadType.Version:
					return new BradeTia.CVersionCmd(p);

				case BradeTia.Constants.EPayloadType.VTableCmd:
					return new BradeTia.CVTableCmd(p);
			}

			return null;
		}


		public static RmrProtocol_V4.CCommandString ConvertUp(this IxteLix.CCommandString obj)
		{
			RmrProtocol_V4.CCommandString newObj = new RmrProtocol_V4.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			return newObj;
		}

		public static IxteLix.CCommandString ConvertDown(this RmrProtocol_V4.CCommandString obj)
		{
			IxteLix.CCommandString newObj = new IxteLix.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			return newObj;
		}

		public static SellaLin.CCommandString ConvertUp(this RmrProtocol_V4.CCommandString obj)
		{
			SellaLin.CCommandString newObj = new SellaLin.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			// V4 and V5 are the only command-string versions that carry RoomLocationID. Going from
			// V5 to V6, that field is dropped, and coming back down from V6 it is left at its
			// default.
			newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
			return newObj;
		}

		public static RmrProtocol_V4.CCommandString ConvertDown(this SellaLin.CCommandString obj)
		{
			RmrProtocol_V4.CCommandString newObj = new RmrProtocol_V4.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
			return newObj;
		}

		public static NorvaVex.CCommandString ConvertUp(this SellaLin.CCommandString obj)
		{
			NorvaVex.CCommandString newObj = new NorvaVex.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			return newObj;
		}

		public static SellaLin.CCommandString ConvertDown(this NorvaVex.CCommandString obj)
		{
			SellaLin.CCommandString newObj = new SellaLin.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			return newObj;
		}

		public static RmrProtocol_V7.CCommandString ConvertUp(this NorvaVex.CCommandString obj)
		{
			RmrProtocol_V7.CCommandString newObj = new RmrProtocol_V7.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			return newObj;
		}

		public static NorvaVex.CCommandString ConvertDown(this RmrProtocol_V7.CCommandString obj)
		{
			NorvaVex.CCommandString newObj = new NorvaVex.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			return newObj;
		}

		public static BradeTia.CCommandString ConvertUp(this RmrProtocol_V7.CCommandString obj)
		{
			BradeTia.CCommandString newObj = new BradeTia.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			return newObj;
		}

		public static RmrProtocol_V7.CCommandString ConvertDown(this BradeTia.CCommandString obj)
		{
			RmrProtocol_V7.CCommandString newObj = new RmrProtocol_V7.CCommandString();
			newObj.CmdString = obj.CmdString;
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// The V9 and V10 forms are converted by writing one to XML and reading the other back.
		/// This depends on both versions using the same element layout under the wrapper element.
		/// Any field the target version does not know is ignored by its FromXml.
		/// </summary>
		public static RmrProtocol_V10.CCommandString ConvertUp(this WelsaTro.CCommandString obj)
		{
			var rawObj = new RmrProtocol_V10.CCommandString();
			var xml = new XElement("CCommandString");
			obj.ToXml(ref xml);
			// ToXml adds the object's element as a child of the wrapper. FirstNode is that child,
			// not the wrapper. If nothing was added, FromXml receives null.
			rawObj.FromXml(xml.FirstNode as XElement);
			return rawObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CCommandString ConvertDown(this RmrProtocol_V10.CCommandString obj)
		{
			var rawObj = new WelsaTro.CCommandString();
			var xml = new XElement("CCommandString");
			obj.ToXml(ref xml);
			rawObj.FromXml(xml.FirstNode as XElement);
			return rawObj;
		}
		#endif

        /// <summary>
        /// This is the in-place V9 step. It only converts LocationID and returns the same instance
        /// it was given.
        /// </summary>
        public static WelsaTro.CCommandString ConvertDown(this WelsaTro.CCommandString newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// V3 stores a logical group type, while V4 and later store a routable type, so this step
        /// and its reverse are the only ones that translate the type code. MemberIDs is rebuilt
        /// element by element at the same length, so a null MemberIDs throws.
        /// </summary>
        public static RmrProtocol_V4.CComponentGroup ConvertUp(this IxteLix.CComponentGroup obj)
		{
			RmrProtocol_V4.CComponentGroup newObj = new RmrProtocol_V4.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MemberIDs = new RmrProtocol_V4.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertUp();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = ConvertLogicalTypeToRoutableType(obj.LogicalComponentGrpType);
			return newObj;
		}

		public static IxteLix.CComponentGroup ConvertDown(this RmrProtocol_V4.CComponentGroup obj)
		{
			IxteLix.CComponentGroup newObj = new IxteLix.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertDown();
			// The uint result is narrowed to ushort. Any value above 65535 is truncated, for
			// example 65536 becomes 0.
			newObj.LogicalComponentGrpType = (ushort)ConvertRoutableTypeToLogicalType(obj.RoutableComponentGrpType);
			newObj.MemberIDs = new IxteLix.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			return newObj;
		}

		public static SellaLin.CComponentGroup ConvertUp(this RmrProtocol_V4.CComponentGroup obj)
		{
			SellaLin.CComponentGroup newObj = new SellaLin.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MemberIDs = new SellaLin.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertUp();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			// RoomLocationID exists only in V4 and V5 groups. The V5 to V6 step drops it.
			newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static RmrProtocol_V4.CComponentGroup ConvertDown(this SellaLin.CComponentGroup obj)
		{
			RmrProtocol_V4.CComponentGroup newObj = new RmrProtocol_V4.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MemberIDs = new RmrProtocol_V4.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static NorvaVex.CComponentGroup ConvertUp(this SellaLin.CComponentGroup obj)
		{
			NorvaVex.CComponentGroup newObj = new NorvaVex.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MemberIDs = new NorvaVex.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertUp();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static SellaLin.CComponentGroup ConvertDown(this NorvaVex.CComponentGroup obj)
		{
			SellaLin.CComponentGroup newObj = new SellaLin.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MemberIDs = new SellaLin.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static RmrProtocol_V7.CComponentGroup ConvertUp(this NorvaVex.CComponentGroup obj)
		{
			RmrProtocol_V7.CComponentGroup newObj = new RmrProtocol_V7.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MemberIDs = new RmrProtocol_V7.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertUp();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static NorvaVex.CComponentGroup ConvertDown(this RmrProtocol_V7.CComponentGroup obj)
		{
			NorvaVex.CComponentGroup newObj = new NorvaVex.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MemberIDs = new NorvaVex.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static BradeTia.CComponentGroup ConvertUp(this RmrProtocol_V7.CComponentGroup obj)
		{
			BradeTia.CComponentGroup newObj = new BradeTia.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MemberIDs = new BradeTia.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertUp();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static RmrProtocol_V7.CComponentGroup ConvertDown(this BradeTia.CComponentGroup obj)
		{
			RmrProtocol_V7.CComponentGroup newObj = new RmrProtocol_V7.CComponentGroup();
			newObj.ID = obj.ID;
			newObj.IsSelected = obj.IsSelected;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MemberIDs = new RmrProtocol_V7.CIDList[obj.MemberIDs.Length];
			for (int i = 0; i < obj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = obj.MemberIDs[i].ConvertDown();
			}
			newObj.Name = obj.Name;
			newObj.PropertyID = obj.PropertyID;
			newObj.RoutableComponentGrpType = obj.RoutableComponentGrpType;
			return newObj;
		}

		public static RmrProtocol_V10.CComponentGroup ConvertUp(this WelsaTro.CComponentGroup obj)
		{
			var rawObj = new RmrProtocol_V10.CComponentGroup();
			var xml = new XElement("CComponentGroup");
			obj.ToXml(ref xml);
			rawObj.FromXml(xml.FirstNode as XElement);
			return rawObj;
		}

		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CComponentGroup ConvertDown(this RmrProtocol_V10.CComponentGroup obj)
		{
			var rawObj = new WelsaTro.CComponentGroup();
			var xml = new XElement("CComponentGroup");
			obj.ToXml(ref xml);
			rawObj.FromXml(xml.FirstNode as XElement);
			return rawObj;
		}
		#endif

		/// <summary>
		/// This converts a V9 group in place. LocationID and every member ID are replaced with
		/// their down-converted values in the array that already exists, so the caller's object is
		/// changed.
		/// </summary>
		public static WelsaTro.CComponentGroup ConvertDown(this WelsaTro.CComponentGroup newObj)
		{
			// apply position id conversion to each new member of converted component group
			newObj.LocationID = newObj.LocationID.ConvertDown();
			for (int i = 0; i < newObj.MemberIDs.Length; i++)
			{
				newObj.MemberIDs[i] = newObj.MemberIDs[i].ConvertDown();
			}

			return newObj;
		}

		// do not convert SimpleBuffer/Controller Component types, they have been discontinued
		private static uint ConvertRoutableTypeToLogicalType(uint rt)
		{
			// The result starts as a direct numeric cast of the input. It is only replaced when a
			// case below matches, or when the value falls inside the known routable range.
			Common.Utahsystem.ELogicalComponentType lt = (Common.Utahsystem.ELogicalComponentType)rt;
			ERoutableType2 e_rt = (ERoutableType2)rt;

			switch(e_rt)
			{
				case ERoutableType2.AC:
					lt = Common.Utahsystem.ELogicalComponentType.AC;
					break;
				case ERoutableType2.AC2:
					lt = Common.Utahsystem.ELogicalComponentType.AC2;
					break;
				case ERoutableType2.AMP2:
					lt = Common.Utahsystem.ELogicalComponentType.AMP2;
					break;
				case ERoutableType2.AMP4:
					lt = Common.Utahsystem.ELogicalComponentType.AMP4;
					break;
				case ERoutableType2.AMPM:
					lt = Common.Utahsystem.ELogicalComponentType.AMPM;
					break;
				case ERoutableType2.DSP2:
					lt = Common.Utahsystem.ELogicalComponentType.DSP2;
					break;
				case ERoutableType2.DSP4:
					lt = Common.Utahsystem.ELogicalComponentType.DSP4;
					break;
				case ERoutableType2.IO:
					lt = Common.Utahsystem.ELogicalComponentType.IO;
					break;
				case ERoutableType2.UDI:
					lt = Common.Utahsystem.ELogicalComponentType.UDI;
					break;
				case ERoutableType2.UDO:
					lt = Common.Utahsystem.ELogicalComponentType.UDO;
					break;
				case ERoutableType2.RS232:
					lt = Common.Utahsystem.ELogicalComponentType.RS232;
					break;
				case ERoutableType2.Trigger:
					lt = Common.Utahsystem.ELogicalComponentType.Trigger;
					break;
				case ERoutableType2.Relay:
					lt = Common.Utahsystem.ELogicalComponentType.Relay;
					break;
				case ERoutableType2.Volume:
					lt = Common.Utahsystem.ELogicalComponentType.Volume;
					break;
				case ERoutableType2.Fader:
					lt = Common.Utahsystem.ELogicalComponentType.Fader;
					break;
				case ERoutableType2.LCD:
					lt = Common.Utahsystem.ELogicalComponentType.LCD;
					break;
				case ERoutableType2.LED:
					lt = Common.Utahsystem.ELogicalComponentType.LED;
					break;
				// LS is the one type whose name changes. It maps to Button in the logical scheme,
				// so a plain name-for-name mapping would be wrong here.
				case ERoutableType2.LS:
					lt = Common.Utahsystem.ELogicalComponentType.Button;
					break;
				case ERoutableType2.Dante:
					lt = Common.Utahsystem.ELogicalComponentType.Dante;
					break;
				case ERoutableType2.Stereo:
					lt = Common.Utahsystem.ELogicalComponentType.Stereo;
					break;
				case ERoutableType2.Mono:
					lt = Common.Utahsystem.ELogicalComponentType.Mono;
					break;
				default:
					// Any value that falls inside the routable range but matched no case above
					// becomes Undefined. A value outside that range keeps the raw cast made at the
					// start, so numbers the newer scheme does not know still pass through
					// unchanged.
					if (rt >= (uint)ERoutableType2.AC && rt <= (uint)ERoutableType2.Mono)
					{
						lt = Common.Utahsystem.ELogicalComponentType.Undefined;
					}
					break;
			}
			return ((uint)lt);
		}
	}
}
