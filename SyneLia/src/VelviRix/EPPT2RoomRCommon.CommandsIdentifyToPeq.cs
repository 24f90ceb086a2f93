using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Reflection;

using Slf;
using RmrProtocol_V10;
using SyneLia;
using Common;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
	/// <summary>
	/// 	Class to carry common functions.
	/// </summary>
	public partial class EPPT2RoomRCommon
	{
		#region Methods

		/// <summary>
		/// Fills a device identify record. The endpoint type and number are zeroed because the
		/// target is addressed by box number and group name, not by an endpoint.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CIdentify robj, ref CEPCmd eobj, CVTable vtable)
		{
			eobj.EP.EP_EPT = 0;
			eobj.EP.EP_EPN = 0;
			eobj.EP.EP_BN = GetLocateBNFromDeviceName(robj.DeviceName, vtable);
			eobj.EP.EP_PN = 3;
			// A query carries no value, so EP_PV stays as it was. The length on the next line is
			// then taken from that existing value.
			if (!robj.Query)
			{
				eobj.EP.EP_PV = robj.Enable.ToString(new CultureInfo("en-US"));
			}
			eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
			eobj.EP.EP_GN = robj.DeviceName;
			eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
			eobj.EP.EP_MSG = robj.Message;
			eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
		}

		/// <summary>
		/// Finds the box number for a named device in the virtual device table. The first matching
		/// link decides the result. An unsupported type is logged but does not stop the search. A
		/// name with no match gives 0.
		/// </summary>
		private decimal GetLocateBNFromDeviceName(string deviceName, CVTable vtable)
		{
			foreach (CVTableDevice device in vtable.VTableDevice)
			{
				foreach (CVTablePlink link in device.VTablePlink)
				{
					if (link.Name == deviceName)
					{
						switch ((Constants.EDataType)(int)link.Type)
						{
							case Constants.EDataType.CDeviceMixer:
							case Constants.EDataType.CDeviceMixn:			return 18;
							case Constants.EDataType.CDeviceIFilter:		return 2;
							case Constants.EDataType.CDeviceFDelay:		    return 4;
							case Constants.EDataType.CDeviceCDelay:		    return 4;
							case Constants.EDataType.CDeviceCt:		        return 19;
							case Constants.EDataType.CDeviceHud:		    return 19;
							case Constants.EDataType.CRouter:		        return 3;
							// This call logs and then falls through to break, so the search goes
							// on with the remaining links.
							default:                                        ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Object type " + ((Constants.EDataType)(int)link.Type).ToString() + " not supported", LogLevel.Error);
                                                                            break;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Adds one BOX record for each device whose addressing differs from the old set. Only the
		/// first Ethernet entry of each device is compared.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CIPAddressChanged robj, ref List<CBOXCmd> eobj)
		{
			CBOXCmd cobj = new CBOXCmd();
			cobj.BOX.BOX_BN = 6;
			cobj.BOX.BOX_PN = 8;

			// A device with no old entry that has the same serial number keeps changed = true and
			// is always reported.
			foreach (CTimpDeviceProps newProps in robj.NewTimpDeviceProps)
			{
				bool changed = true;
				foreach (CTimpDeviceProps oldProps in robj.OldTimpDeviceProps)
				{
					if (oldProps.SerialNumber == newProps.SerialNumber && oldProps.EthernetValues[0].DHCPEnable == newProps.EthernetValues[0].DHCPEnable)
					{
						// Don't report IpAddress change if autoip was enabled.
						if (!oldProps.EthernetValues[0].DHCPEnable && newProps.EthernetValues[0].DHCPEnable)
						{
							changed = false;
						}
						else if(oldProps.EthernetValues[0].IPAddress == newProps.EthernetValues[0].IPAddress)
						{
							changed = false;
						}
					}
				}

				if (changed)
				{
					cobj.BOX.BOX_BXN = newProps.Name;
					cobj.BOX.BOX_BXNL = AdjustStringLength(cobj.BOX.BOX_BXN.Length);
					// "0" means DHCP is on and "1" means a static address, so the flag is sent
					// inverted.
					cobj.BOX.BOX_PV = newProps.EthernetValues[0].DHCPEnable ? "0" : "1";
					cobj.BOX.BOX_PVL = AdjustStringLength(cobj.BOX.BOX_PV.Length);
					
					// cobj is shared across the loop. A new CBOXCmd is built from it for each
					// device that is added.
					eobj.Add(new CBOXCmd(cobj));
                }
			}
		}

		internal void CopyRoomRCmdToEPACmd(CMacroDelay robj, ref CWAITCmd eobj)
		{
			eobj.WAIT.WAIT_DLY = robj.DelayTime;
			eobj.WAIT.WAIT_MSG = robj.Message;
			eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
		}

		/// <summary>
		/// Same as the millisecond overload, except the delay comes from Delay cast to decimal.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CMacroDelaySec robj, ref CWAITCmd eobj)
		{
			eobj.WAIT.WAIT_DLY = (decimal)robj.Delay;
			eobj.WAIT.WAIT_MSG = robj.Message;
			eobj.WAIT.WAIT_MSGL = AdjustStringLength(eobj.WAIT.WAIT_MSG.Length);
		}

		/// <summary>
		/// Fills a matrix record. MatrixCmdType 0 is a plain crosspoint; any other value routes an
		/// input to an output reference.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CMTXCmd eobj, CKernel kernel, CVTable vtable)
		{
			string missingName = string.Empty;

			if (robj.MatrixCmdType == 0)
			{
				CCrosspoint CrosspointCopy = new CCrosspoint(robj.Crosspoint);

				// Get InputIds
				if (robj.InputGroupName == string.Empty)
				{
					GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref CrosspointCopy, kernel, vtable, ref missingName);

					// The resolved ids are written back into the caller's command, so robj is
					// changed by this call.
					robj.Crosspoint = CrosspointCopy;

					// A non-empty missingName means the endpoint has no physical id. It is then
					// addressed by group name, and the EPT/EPN fields are left unset.
					if (missingName != string.Empty)
					{
						// New Parameter was NEEDED - force the command to execute
						robj.InputGroupName = missingName;
					}
					else
					{
						eobj.MTX.MTX_EPTI = (decimal)robj.Crosspoint.InputRoutableType;
						eobj.MTX.MTX_EPNI = robj.Crosspoint.InputChannelID;
					}
				}
				eobj.MTX.MTX_IG = robj.InputGroupName;
				eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);

				// Get OutputIds
				if (robj.OutputGroupName == string.Empty)
				{
					// Reset so that a name found for the input does not look like a missing
					// output.
					missingName = string.Empty;
					GetPhysicalIdsOutput(kernel.PhysicalRooms[0], ref CrosspointCopy, kernel, vtable, ref missingName);

					robj.Crosspoint = CrosspointCopy;

					if (missingName != string.Empty)
					{
						// New Parameter was NEEDED - force the command to execute
						robj.OutputGroupName = missingName;
					}
					else
					{
						eobj.MTX.MTX_EPTO = (decimal)robj.Crosspoint.OutputRoutableType;
						eobj.MTX.MTX_EPNO = robj.Crosspoint.OutputChannelID;
					}
				}
				eobj.MTX.MTX_OG = robj.OutputGroupName;
				eobj.MTX.MTX_OGL = AdjustStringLength(eobj.MTX.MTX_OG.Length);

				if (robj.UseMute)
				{
					// Mute 0 means the crosspoint is enabled, which is sent as "1".
					eobj.MTX.MTX_CPE = robj.Crosspoint.Mute == 0 ? "1" : "0";
				}
				else
				{
					// "." marks a parameter that is left unchanged.
					eobj.MTX.MTX_CPE = ".";
				}
				eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);

				eobj.MTX.MTX_CPAT = ConvertCrosspointTypeToEPACrosspointType(robj.Crosspoint.CrosspointType).ToString(new CultureInfo("en-US"));
				eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);

				if (robj.UseAttenuation)
				{
					eobj.MTX.MTX_CPAV = robj.Crosspoint.Attenuation.ToString(new CultureInfo("en-US"));
				}
				else
				{
					eobj.MTX.MTX_CPAV = ".";
				}
				eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);
				eobj.MTX.MTX_MSG = robj.Message;
				eobj.MTX.MTX_MSGL = AdjustStringLength(eobj.MTX.MTX_MSG.Length);
			}
			else
			{
				CCrosspoint cpt = new CCrosspoint()
				{ 
					InputChannelID		= robj.OutputRefCpt.InputChannelID,
					InputRoutableType	= (uint)robj.OutputRefCpt.InputRoutableType,
				};

				GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref cpt, kernel, vtable, ref missingName);
				if (missingName != string.Empty)
				{
					eobj.MTX.MTX_IG = missingName;
					eobj.MTX.MTX_IGL = AdjustStringLength(eobj.MTX.MTX_IG.Length);
				}
				else
				{
					eobj.MTX.MTX_EPTI = (decimal)cpt.InputRoutableType;
					eobj.MTX.MTX_EPNI = cpt.InputChannelID;
				}
				// The output of an output reference is always a virtual reference endpoint, type
				// 16.
				eobj.MTX.MTX_EPTO = 16; // Always a virtual reference
				object o = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
				if (o is COutputRefCustomProps && _VirtualRefs.ContainsKey("live"))
				{
					COutputRefCustomProps ocp = (COutputRefCustomProps)o;
					// The number is derived from the device id in node 0 and the one-based index
					// of node 1. For example, ObjectID 2 becomes index 3.
					decimal id = GetSystemNumbering(GetFwDidFromModelID(ocp.LocationID.IDNode[0].ObjectID, kernel),
						ocp.LocationID.IDNode[1].ObjectID + 1);

					// MTX_EPNO is set only when a live virtual reference has this id; otherwise it
					// keeps its previous value.
					foreach (CTIMP013Virtual_Reference timpline in _VirtualRefs["live"])
					{
						if (timpline.ID == id)
						{
							eobj.MTX.MTX_EPNO = timpline.ID;
							break;
						}
					}
				}

				eobj.MTX.MTX_CPE = (MyConvert.ToByte(robj.OutputRefCpt.Route)).ToString(new CultureInfo("en-US"));
				eobj.MTX.MTX_CPEL = AdjustStringLength(eobj.MTX.MTX_CPE.Length);
				eobj.MTX.MTX_CPAT = ".";
				eobj.MTX.MTX_CPATL = AdjustStringLength(eobj.MTX.MTX_CPAT.Length);
				eobj.MTX.MTX_CPAV = ".";
				eobj.MTX.MTX_CPAVL = AdjustStringLength(eobj.MTX.MTX_CPAV.Length);
			}
		}

		/// <summary>
		/// Builds an endpoint record that points an input at the bus reference channel of an output
		/// reference. Route false sends "0" instead of the channel.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CMatrixCmd robj, ref CEPCmd eobj, CKernel kernel, CVTable vtable)
		{
			object o = GetRoomRObjectFromLocationId(robj.OutputRefCpt.OutputRefPropsLocID, kernel, false);
			object io = null;
			string refName = string.Empty;
			string icName = string.Empty;
			// Stays 0 when the reference, its channel or the matching live table entry cannot be
			// found.
			ushort icEpan = 0;

			if (o != null)
			{
				if (o is COutputRefCustomProps)
				{
					refName = ((COutputRefCustomProps)o).Name;
					io = GetRoomRObjectFromLocationId(((COutputRefCustomProps)o).OutputChannelLocationID, kernel, false);
				}
				else if (o is COutputRefProps)
				{
					refName = ((COutputRefProps)o).Name;
					io = GetRoomRObjectFromLocationId(((COutputRefProps)o).OutputChannelLocationID, kernel, false);
				}
			}

			// Only the first of these casts that succeeds is used. Each channel kind has its own
			// live table, and each table is searched by a system-numbered id.
			if (o is COutputRefProps)
			{
				COutput obj = (io as COutput);
				CSpeakerOutput speakerOutput = (io as CSpeakerOutput);
				CCTSpeakerOutput ctSpeakerOutput = (io as CCTSpeakerOutput);
				CCTHSpeakerOutput cthSpeakerOutput = (io as CCTHSpeakerOutput);
				CHuddleOutput huddleOutput = (io as CHuddleOutput);
				CHuddleSpeakerOutput huddleSpeakerOutput = (io as CHuddleSpeakerOutput);

				if (obj != null)
				{
					icName = obj.ChannelName;
					decimal id = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[1].ObjectID + 1);
					if (_Outputs.ContainsKey("live"))
					{
						foreach (CTIMP013Output_Line timpline in _Outputs["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
				else if (speakerOutput != null)
				{
					icName = speakerOutput.ChannelName;
					decimal id = GetSystemNumbering(GetFwDidFromModelID(speakerOutput.LocationID.IDNode[0].ObjectID, kernel), speakerOutput.LocationID.IDNode[1].ObjectID + 1);
					if (_Speakers.ContainsKey("live"))
					{
						foreach (CTIMP017Speaker timpline in _Speakers["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
				else if (ctSpeakerOutput != null)
				{
					icName = ctSpeakerOutput.ChannelName;
					string serialNumber = GetSerialNumberFromParent(ctSpeakerOutput.LocationID, kernel);
					// These speaker kinds are numbered through the virtual table by the parent's
					// serial number, not through system numbering.
					ushort id = GetSepnFromVTable(ctSpeakerOutput.LocationID, serialNumber, kernel, vtable);
					if (_CTSpeakers.ContainsKey("live"))
					{
						foreach (CTIMP013CT_Beamforming_Speaker timpline in _CTSpeakers["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
				else if (cthSpeakerOutput != null)
				{
					icName = cthSpeakerOutput.ChannelName;
					string serialNumber = GetSerialNumberFromParent(cthSpeakerOutput.LocationID, kernel);
					ushort id = GetSepnFromVTable(cthSpeakerOutput.LocationID, serialNumber, kernel, vtable);
					if (_CTHSpeakers.ContainsKey("live"))
					{
						foreach (CHUD001CTH_Beamforming_Speaker timpline in _CTHSpeakers["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
				else if (huddleOutput != null)
				{
					icName = huddleOutput.ChannelName;
					decimal id = GetSystemNumbering(GetFwDidFromModelID(huddleOutput.LocationID.IDNode[0].ObjectID, kernel), huddleOutput.LocationID.IDNode[1].ObjectID + 1);
					if (_HuddleOuts.ContainsKey("live"))
					{
						foreach (CHUD001HOutput_Line timpline in _HuddleOuts["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
				else if (huddleSpeakerOutput != null)
				{
					icName = huddleSpeakerOutput.ChannelName;
					decimal id = GetSystemNumbering(GetFwDidFromModelID(huddleSpeakerOutput.LocationID.IDNode[0].ObjectID, kernel), huddleSpeakerOutput.LocationID.IDNode[1].ObjectID + 1);
					if (_HuddleSpeakers.ContainsKey("live"))
					{
						foreach (CHUD001HSpeaker timpline in _HuddleSpeakers["live"])
						{
							if (timpline.ID == id)
							{
								icEpan = (ushort)timpline.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN;
								break;
							}
						}
					}
				}
			}
			else if (o is COutputRefCustomProps && _VirtualRefs.ContainsKey("live"))
			{
				COutputRefCustomProps obj = (COutputRefCustomProps)o;
				decimal id = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel),
							obj.LocationID.IDNode[1].ObjectID + 1);

				foreach (CTIMP013Virtual_Reference timpline in _VirtualRefs["live"])
				{
					if (timpline.ID == id)
					{
						icEpan = (ushort)timpline.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
						break;
					}
				}
			}

			string icBN = string.Empty;

			CCrosspoint cpt = new CCrosspoint()
			{ 
				InputChannelID		= robj.OutputRefCpt.InputChannelID,
				InputRoutableType	= (uint)robj.OutputRefCpt.InputRoutableType,
			};

			GetPhysicalIdsInput(kernel.PhysicalRooms[0], ref cpt, kernel, vtable, ref icBN);

			// A non-empty icBN means the input has no physical id. The group name is then sent
			// instead of the endpoint type and number.
			if (icBN == string.Empty)
			{
				eobj.EP.EP_EPT = (decimal)cpt.InputRoutableType;
				eobj.EP.EP_EPN = cpt.InputChannelID;
			}

            // Routable types not listed here leave EP_BN unchanged.
            if (cpt.InputRoutableType == 1)
			{
				eobj.EP.EP_BN = 11;
			}
			else if (cpt.InputRoutableType == 13)
            {
                eobj.EP.EP_BN = 15;
            }
            else if (cpt.InputRoutableType == 24)
            {
                eobj.EP.EP_BN = 11;
            }
            else if (cpt.InputRoutableType == 38)
			{
				eobj.EP.EP_BN = 11;
			}
			else if (cpt.InputRoutableType == 45)
			{
				eobj.EP.EP_BN = 16;
			}
			else if (cpt.InputRoutableType == 50)
			{
				eobj.EP.EP_BN = 16;
			}
			eobj.EP.EP_PN = 1;
			if (robj.OutputRefCpt.Route)
			{
				eobj.EP.EP_PV = icEpan.ToString(new CultureInfo("en-US"));
			}
			else
			{
				eobj.EP.EP_PV = "0";
			}
			// Logged at Info level as a trace of the command built; the method does not stop here.
			ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Creating Ref Command for {0}({1}) and {2}({3}) with value {4}", icBN, robj.OutputRefCpt.InputChannelID, refName, icName, eobj.EP.EP_PV), LogLevel.Info);
			eobj.EP.EP_PVL = AdjustStringLength(eobj.EP.EP_PV.Length);
			eobj.EP.EP_GN = icBN;
			eobj.EP.EP_GNL = AdjustStringLength(eobj.EP.EP_GN.Length);
			eobj.EP.EP_MSG = robj.Message;
			eobj.EP.EP_MSGL = AdjustStringLength(eobj.EP.EP_MSG.Length);
		}

		/// <summary>
		/// Builds one meter table record. Each meter adds "ept epan type " to METERTABLE_PV; the
		/// trailing space is trimmed at the end. For example, two meters give "a b c d e f".
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CMeterCmd robj, ref CMETERTABLECmd eobj, CKernel kernel, CVTable vtable)
		{
			var ne = robj.Count;
			for (int i = 0; i < robj.Count; i++)
			{
				// Meters with an empty location are skipped and are not counted in
				// METERTABLE_NE.
				if (robj.Meter[i].LocationID.IDNode.Length != 0)
				{
					CIDNode lastNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 1];
					// An output node is replaced by its parent, so the parent's type and index are
					// used.
					if (lastNode.Type == (uint)RoomRDataType.DtSpeakerOutput || lastNode.Type == (uint)RoomRDataType.DtOutput)
					{
						lastNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
					}

					decimal eptOut = GetEPAEndPointTypeFromRoomr(lastNode.Type);
					// The endpoint type is taken from the router node itself. Its parent supplies
					// the index for the number.
					if (lastNode.Type == (uint)RoomRDataType.DtRouter)
					{
						lastNode = robj.Meter[i].LocationID.IDNode[robj.Meter[i].LocationID.IDNode.Length - 2];
					}

					ushort epanOut;
					string serialNumber = GetSerialNumberFromParent(robj.Meter[i].LocationID, kernel);
					// Without a parent serial number, the number comes from system numbering
					// (index + 1). With one, it comes from the virtual table.
					if (serialNumber == string.Empty)
					{
                        epanOut = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(robj.Meter[i].LocationID.IDNode[0].ObjectID, kernel), lastNode.ObjectID + 1));
					}
					else
					{
						epanOut = GetSepnFromVTable(robj.Meter[i].LocationID, serialNumber, kernel, vtable);
					}
					eobj.METERTABLE.METERTABLE_PV += MyFormat("{0} {1} {2} ", eptOut, epanOut, robj.Meter[i].MeterType);
				}
				else
					ne--;
			}
			ThrowNotImplementedException("CopyRoomRCmdToEPACmd(CMeterCmd)", string.Format("Meter Table = {0}", eobj.METERTABLE.METERTABLE_PV), LogLevel.Info);
			eobj.METERTABLE.METERTABLE_MSG = robj.Message;
			eobj.METERTABLE.METERTABLE_MSGL = AdjustStringLength(eobj.METERTABLE.METERTABLE_MSG.Length);
			eobj.METERTABLE.METERTABLE_NE = ne;
			eobj.METERTABLE.METERTABLE_PV = eobj.METERTABLE.METERTABLE_PV.Trim();
			eobj.METERTABLE.METERTABLE_PVL = AdjustStringLength(eobj.METERTABLE.METERTABLE_PV.Length);
			// Meter reporting is on only when Enable is exactly 1. That gives 75; any other value
			// gives 0.
			eobj.METERTABLE.METERTABLE_TOV = (uint)(robj.Enable == 1 ? 75 : 0);
			eobj.METERTABLE.METERTABLE_TN = robj.ReportNumber;
		}

		/// <summary>
		/// Fills a notch filter record. The last location node is the filter; its one-based index
		/// goes to FILTER_FN.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CNotchFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode fIndx = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtSpeakerOutput || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtOutput)
			{
				// For filters on an output, EPT and EPN describe the channel that owns the output,
				// so the parent node is used.
				lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			// If a GroupName is not specified, find groupname and EPN and send these instead of EPT&LogicalBoxNumber.
			if (robj.GroupName == string.Empty)
			{
				object OBJ = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

				if (OBJ is IRChannel)
				{
					// A channel object is addressed by its name. The name is also written back
					// into robj.GroupName.
					robj.GroupName = ((IRChannel)OBJ).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(lastNode.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
								lastNode.ObjectID + 1);

				}
			}

			// One-based filter number: ObjectID 0 becomes filter 1.
			eobj.FILTER.FILTER_FN = fIndx.ObjectID + 1;
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
			eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)Constants.EFilterTypeNotch); // Allways 11 for Notch filters.
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
			eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
		}

		/// <summary>
		/// Same addressing as the notch filter. The type comes from the command, and no bandwidth
		/// is sent.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CPassFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode fIndx = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtSpeakerOutput || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtOutput)
			{
				lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			// If a GroupName is not specified, find groupname and EPN and send these instead of EPT&LogicalBoxNumber.
			if (robj.GroupName == string.Empty)
			{
				object OBJ = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

				if (OBJ is IRChannel)
				{
					robj.GroupName = ((IRChannel)OBJ).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(lastNode.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
								lastNode.ObjectID + 1);

				}
			}

			eobj.FILTER.FILTER_FN = fIndx.ObjectID + 1;
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
			eobj.FILTER.FILTER_FT = MyFormat("{0}", robj.Type);
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
		}

		/// <summary>
		/// Same addressing as the notch filter, with a fixed filter type of 6 plus gain and
		/// bandwidth.
		/// </summary>
		internal void CopyRoomRCmdToEPACmd(CPeqFilterCmd robj, ref CFILTERCmd eobj, CKernel kernel)
		{
			CIDNode fIndx = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
			if (robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtSpeakerOutput || robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type == (uint)RoomRDataType.DtOutput)
			{
				lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
			}

			// If a GroupName is not specified, find groupname and EPN and send these instead of EPT&LogicalBoxNumber.
			if (robj.GroupName == string.Empty)
			{
				object OBJ = GetRoomRObjectFromLocationId(robj.LocationID, kernel);

				if (OBJ is IRChannel)
				{
					robj.GroupName = ((IRChannel)OBJ).ChannelName;
				}
				else
				{
					eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr(lastNode.Type);
					eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, kernel),
								lastNode.ObjectID + 1);

				}
			}

			eobj.FILTER.FILTER_FN = fIndx.ObjectID + 1;
			eobj.FILTER.FILTER_GN = robj.GroupName;
			eobj.FILTER.FILTER_GNL = AdjustStringLength(eobj.FILTER.FILTER_GN.Length);
			eobj.FILTER.FILTER_MSG = robj.Message;
			eobj.FILTER.FILTER_MSGL = AdjustStringLength(eobj.FILTER.FILTER_MSG.Length);
			eobj.FILTER.FILTER_FT = MyFormat("{0}", (byte)6);
			eobj.FILTER.FILTER_FTL = AdjustStringLength(eobj.FILTER.FILTER_FT.Length);
			eobj.FILTER.FILTER_FCY = MyFormat("{0}", robj.Frequency);
			eobj.FILTER.FILTER_FCYL = AdjustStringLength(eobj.FILTER.FILTER_FCY.Length);
			eobj.FILTER.FILTER_GAIN = MyFormat("{0}", robj.FilterGain);
			eobj.FILTER.FILTER_GAINL = AdjustStringLength(eobj.FILTER.FILTER_GAIN.Length);
			eobj.FILTER.FILTER_BW = MyFormat("{0}", robj.Bandwidth);
			eobj.FILTER.FILTER_BWL = AdjustStringLength(eobj.FILTER.FILTER_BW.Length);
			eobj.FILTER.FILTER_FE = MyFormat("{0}", robj.Enable);
			eobj.FILTER.FILTER_FEL = AdjustStringLength(eobj.FILTER.FILTER_FE.Length);
		}
		#endregion Methods 
	}
}
