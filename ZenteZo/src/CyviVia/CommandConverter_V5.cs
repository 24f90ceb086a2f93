/*
 * Turns a received packet into a command object for the room side, with one method per incoming
 * command kind. Each method loads `packet.PayloadData` into a typed ZenteZo command and creates
 * the room-side command. It then fills that command through a `CopyEPACmdToRoomRCmd` overload,
 * some of which also take the `CVTable`. It sets `SuccessStatus` from the packet status and hands
 * the command out through `irobj` only when the copy reports success. Caught exceptions are logged
 * at Error level through `E2RCommon` and make the method return false with `irobj` left null.
 */
using System;
using RmrProtocol_V10;
using Slf;

namespace CyviVia
{
	internal partial class CommandConverter
	{
		/// <summary>
		/// Maps a GGMIC payload onto a `CSetValue`, using the overload that takes the `vtable`.
		/// `irobj` and `commandNotSupported` are assigned first, so both out parameters have a
		/// value on every path, including the exception path.
		/// </summary>
		private bool GetSPacketForGGMICCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try{
				ZenteZo.CGGMICCmd epaobj = new ZenteZo.CGGMICCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CSetValue cSetValue = new CSetValue();
				// The bool returned here is the method's result. `commandNotSupported` is passed
				// on so the copy overload can report a kind it cannot translate, which lets
				// callers tell that case from a plain failure.
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cSetValue, vtable, out commandNotSupported);
				// Only an exact match with `sOK` counts as success; any other status value gives
				// false. The status is set even when the copy failed, but `irobj` then stays null,
				// so nothing carries it out.
				cSetValue.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cSetValue;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForGGMICCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a GP payload onto a `CDanteGlobalPortCmd` through the overload without a `vtable`;
		/// otherwise it follows the same load, copy, status, publish order as the other methods.
		/// </summary>
		private bool GetSPacketForGPCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CGPCmd epaobj = new ZenteZo.CGPCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CDanteGlobalPortCmd cl = new CDanteGlobalPortCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cl, out commandNotSupported);
				cl.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cl;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForGPCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a GPIOATU payload onto a `CRunCommand`. The MCCF and MTCF methods below produce the
		/// same target type, so callers cannot tell these three sources apart by the type of
		/// `irobj` alone.
		/// </summary>
		private bool GetSPacketForGPIOATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CGPIOATUCmd epaobj = new ZenteZo.CGPIOATUCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRunCommand cLWC = new CRunCommand();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cLWC, out commandNotSupported);
				cLWC.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cLWC;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForGPIOATUCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a heartbeat payload onto a `CHeartBeat` without consulting the `vtable`.
		/// </summary>
		private bool GetSPacketForHEARTBEATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CHEARTBEATCmd epaobj = new ZenteZo.CHEARTBEATCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CHeartBeat cc = new CHeartBeat();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cc, out commandNotSupported);
				cc.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cc;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForHEARTBEATCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Uses the generic `CEPCmd` container rather than a kind-specific class, as
		/// `GetSPacketForReference` does. The `vtable` overload then fills a `CIdentify`.
		/// </summary>
		private bool GetSPacketForIdentify(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CEPCmd epaobj = new ZenteZo.CEPCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CIdentify ci = new CIdentify();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref ci, vtable, out commandNotSupported);
				ci.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = ci;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForIdentify", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// LEVEL, LEVELTABLE, METER and METERTABLE all produce a `CMeterCmd`. Only METERTABLE uses
		/// the overload without a `vtable`.
		/// </summary>
		private bool GetSPacketForLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CLEVELCmd epaobj = new ZenteZo.CLEVELCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMeterCmd cb = new CMeterCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cb, vtable, out commandNotSupported);
				cb.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cb;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a LEVELPRESENT payload onto a `CAudioPresenceCmd` with the `vtable`.
		/// `GetSPacketForMETERPRESENTCmd` builds the same type without one.
		/// </summary>
		private bool GetSPacketForLEVELPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CLEVELPRESENTCmd epaobj = new ZenteZo.CLEVELPRESENTCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CAudioPresenceCmd cFM = new CAudioPresenceCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cFM, vtable, out commandNotSupported);
				cFM.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cFM;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELPRESENTCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Same target and `vtable` overload as `GetSPacketForLEVELCmd`. Only the ZenteZo class
		/// that parses the payload differs.
		/// </summary>
		private bool GetSPacketForLEVELTABLECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CLEVELTABLECmd epaobj = new ZenteZo.CLEVELTABLECmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMeterCmd cb = new CMeterCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cb, vtable, out commandNotSupported);
				cb.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cb;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELTABLECmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a LOADSTAT payload onto a `CFirmwareUpgradeStatus`, with no `vtable` lookup.
		/// </summary>
		private bool GetSPacketForLOADSTATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CLOADSTATCmd epaobj = new ZenteZo.CLOADSTATCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CFirmwareUpgradeStatus cS = new CFirmwareUpgradeStatus();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cS, out commandNotSupported);
				cS.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cS;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForLOADSTATCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps an MCCF payload onto a `CRunCommand`. It differs from the other methods in adding a
		/// debug trace after the copy.
		/// </summary>
		private bool GetSPacketForMCCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMCCFCmd epaobj = new ZenteZo.CMCCFCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRunCommand cLWC = new CRunCommand();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cLWC, out commandNotSupported);
				// Logged at Debug level whether the copy succeeded or not. It records the command
				// name the copy produced and the bool it returned, for example "translating macro
				// packet X returned False" on a failed copy.
				E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", string.Format("translating macro packet {0} returned {1}", cLWC.CommandName, retval), LogLevel.Debug);
				cLWC.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cLWC;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a METER payload onto a `CMeterCmd` using the `vtable` overload.
		/// </summary>
		private bool GetSPacketForMETERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMETERCmd epaobj = new ZenteZo.CMETERCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMeterCmd cb = new CMeterCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cb, vtable, out commandNotSupported);
				cb.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cb;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMETERCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Same target type as the LEVELPRESENT method but without the `vtable` overload, so any
		/// table-driven mapping that overload performs is not applied here.
		/// </summary>
		private bool GetSPacketForMETERPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMETERPRESENTCmd epaobj = new ZenteZo.CMETERPRESENTCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CAudioPresenceCmd cFM = new CAudioPresenceCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cFM, out commandNotSupported);
				cFM.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cFM;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMETERPRESENTCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a METERTABLE payload onto a `CMeterCmd`. It is the only one of the four meter/level
		/// methods that copies without the `vtable`.
		/// </summary>
		private bool GetSPacketForMETERTABLECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMETERTABLECmd epaobj = new ZenteZo.CMETERTABLECmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMeterCmd cb = new CMeterCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cb, out commandNotSupported);
				cb.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cb;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMETERTABLECmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Takes no packet and does no parsing. It always returns false with `irobj` null and
		/// `commandNotSupported` set to true, and logs only at Debug level. Callers therefore see
		/// this kind as unsupported, not as an error.
		/// </summary>
		private bool GetSPacketForMFGCmd(out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = true;
			E2RCommon.ThrowNotImplementedException("GetSPacketForMFGCmd", "Translation not implemented on purpose", LogLevel.Debug);
			irobj = null;
			return false;
		}

		/// <summary>
		/// Maps an MTCF payload onto a `CRunCommand`, the same target used for GPIOATU and MCCF.
		/// </summary>
		private bool GetSPacketForMTCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMTCFCmd epaobj = new ZenteZo.CMTCFCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRunCommand cLWC = new CRunCommand();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cLWC, out commandNotSupported);
				cLWC.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cLWC;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMTCFCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Parses a port notification with `CPLNCmd` and copies it with the `vtable` into a
		/// `CStackChanged`. That is the same result type the STACK method builds by hand when
		/// `STACK_BN` is 2.
		/// </summary>
		private bool GetSPacketForPlinkPortNOTIFICATION(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CPLNCmd epaobj = new ZenteZo.CPLNCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CStackChanged cCTestStart = new CStackChanged();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cCTestStart, vtable, out commandNotSupported);
				cCTestStart.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cCTestStart;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForPlinkPortNOTIFICATION", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps an MTX payload onto a `CMatrixCmd` using the `vtable` overload.
		/// </summary>
		private bool GetSPacketForMTXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CMTXCmd epaobj = new ZenteZo.CMTXCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMatrixCmd ch = new CMatrixCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref ch, vtable, out commandNotSupported);
				ch.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = ch;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForMTXCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Parses the payload with the generic `CEPCmd`, like `GetSPacketForIdentify`, but produces
		/// a `CMatrixCmd`.
		/// </summary>
		private bool GetSPacketForReference(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try{
				ZenteZo.CEPCmd epaobj = new ZenteZo.CEPCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CMatrixCmd cMatrixCmd = new CMatrixCmd();
				// The matrix type is set to `SetCrosspointRef` before the copy, so the copy
				// overload receives a command already marked as a crosspoint reference. The MTX
				// method leaves this field at its default.
				cMatrixCmd.MatrixCmdType = (byte)CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cMatrixCmd, vtable, out commandNotSupported);
				cMatrixCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cMatrixCmd;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForReference", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a RAMP payload onto a `CRamp` with the `vtable`.
		/// </summary>
		private bool GetSPacketForRAMPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CRAMPCmd epaobj = new ZenteZo.CRAMPCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRamp cR = new CRamp();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cR, vtable, out commandNotSupported);
				cR.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cR;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForRAMPCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a RESET payload onto a `CSystemReset`, with no `vtable`.
		/// </summary>
		private bool GetSPacketForRESETCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CRESETCmd epaobj = new ZenteZo.CRESETCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CSystemReset cb = new CSystemReset();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cb, out commandNotSupported);
				cb.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cb;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// RFSCAN and RFSCANLEVEL both yield a `CRFScanCmd` through the `vtable` overload. Only the
		/// ZenteZo parser class differs.
		/// </summary>
		private bool GetSPacketForRFSCANCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CRFSCANCmd epaobj = new ZenteZo.CRFSCANCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRFScanCmd cRFScanCmd = new CRFScanCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cRFScanCmd, vtable, out commandNotSupported);
				cRFScanCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cRFScanCmd;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Same target and overload as `GetSPacketForRFSCANCmd`, with the payload read by
		/// `CRFSCANLEVELCmd` instead.
		/// </summary>
		private bool GetSPacketForRFSCANLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CRFSCANLEVELCmd epaobj = new ZenteZo.CRFSCANLEVELCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CRFScanCmd cRFScanCmd = new CRFScanCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cRFScanCmd, vtable, out commandNotSupported);
				cRFScanCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cRFScanCmd;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANLEVELCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Produces one of two command types, chosen by the `ROOM_OPT` field of the parsed payload.
		/// Both branches use the copy overload without a `vtable`.
		/// </summary>
		private bool GetSPacketForROOMCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CROOMCmd epaobj = new ZenteZo.CROOMCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				// The payload must be parsed before this test because `ROOM_OPT` comes from it.
				// For example, `ROOM_OPT` values of 0, 1 or 2 give a `CDividerStateChange`, and 3
				// or higher gives a `CPartitionPresetChange`. The local variable names do not
				// match these types.
				if (epaobj.ROOM.ROOM_OPT <= 2)
				{
					CDividerStateChange cFirmwareUpdate = new CDividerStateChange();
					retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cFirmwareUpdate, out commandNotSupported);
					cFirmwareUpdate.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
					if (retval)
					{
						irobj = cFirmwareUpdate;
					}
				}
				else
				{
					CPartitionPresetChange cGetLog = new CPartitionPresetChange();
					retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cGetLog, out commandNotSupported);
					cGetLog.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
					if (retval)
					{
						irobj = cGetLog;
					}
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForROOMCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps an SFBUPDATE payload onto a `CCommitChangesCmd`.
		/// </summary>
		private bool GetSPacketForSFBUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CSFBUPDATECmd epaobj = new ZenteZo.CSFBUPDATECmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CCommitChangesCmd cCommitChangesCmd = new CCommitChangesCmd();
				// This overload has no `commandNotSupported` parameter, so the flag keeps the
				// false value set at the top and this kind is never reported as unsupported.
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cCommitChangesCmd);
				cCommitChangesCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cCommitChangesCmd;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForSFBUPDATECmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a SHUTDOWN payload onto a `CSystemShutdown`, with no `vtable`.
		/// </summary>
		private bool GetSPacketForSHUTDOWNCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CSHUTDOWNCmd epaobj = new ZenteZo.CSHUTDOWNCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CSystemShutdown cT = new CSystemShutdown();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cT, out commandNotSupported);
				cT.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cT;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForSHUTDOWNCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// SYSTEMCHECK and SYSTEMCHECKSTATS both produce a `CSystemChecks`. Only the STATS variant
		/// passes the `vtable` to the copy.
		/// </summary>
		private bool GetSPacketForSYSTEMCHECKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CSYSTEMCHECKCmd epaobj = new ZenteZo.CSYSTEMCHECKCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CSystemChecks cSV = new CSystemChecks();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cSV, out commandNotSupported);
				cSV.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cSV;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Same target as `GetSPacketForSYSTEMCHECKCmd`, but parsed by `CSYSTEMCHECKSTATSCmd` and
		/// copied with the `vtable`.
		/// </summary>
		private bool GetSPacketForSYSTEMCHECKSTATSCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CSYSTEMCHECKSTATSCmd epaobj = new ZenteZo.CSYSTEMCHECKSTATSCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CSystemChecks cSV = new CSystemChecks();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cSV, vtable, out commandNotSupported);
				cSV.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cSV;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKSTATSCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Splits on `STACK_BN`. Unlike the other methods, `retval` starts as true, because one
		/// branch builds its result without calling a copy overload.
		/// </summary>
		private bool GetSPacketForSTACKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			bool retval = true;
			commandNotSupported = false;
			irobj = null;
			try
			{
				ZenteZo.CSTACKCmd epaobj = new ZenteZo.CSTACKCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				// For example, `STACK_BN` equal to 2 builds a `CStackChanged` by hand; 0, 1 or any
				// other value goes through the copy into a `CSetValue`.
				if (epaobj.STACK.STACK_BN == 2)
				{
					CStackChanged cCStackChanged = new CStackChanged();
					// Only the event kind, the message text and the status are filled in this
					// branch. No other payload field is transferred.
					cCStackChanged.StackChangedEvent = (byte)EStackChange.Unit;
					cCStackChanged.Message = epaobj.STACK.STACK_MSG;
					cCStackChanged.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
					// `retval` is still its initial true here, so this branch always publishes the
					// `CStackChanged`.
					if (retval)
					{
						irobj = cCStackChanged;
					}
				}
				else
				{
					CSetValue cSetValue = new CSetValue();
					retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cSetValue, out commandNotSupported);
					cSetValue.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
					if (retval)
					{
						irobj = cSetValue;
					}
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Picks the result type from the file-type byte in the payload. `retval` starts true, so
		/// cases that assign nothing still return true.
		/// </summary>
		private bool GetSPacketForUPLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
		{
			bool retval = true;
			commandNotSupported = false;
			irobj = null;
			try
			{
				ZenteZo.CUPLOADCmd epaobj = new ZenteZo.CUPLOADCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				// The raw `UPLOAD_FT` byte is cast to the enum without a range check. A value with
				// no named member falls to the default case.
				switch ((EPAT2RoomR.EUploadDownloadFileTypes)epaobj.UPLOAD.UPLOAD_FT)
				{
					// All nine firmware and bundle file types share one path that produces a
					// `CFirmwareUpdate`.
					case EPAT2RoomR.EUploadDownloadFileTypes.Application:
					case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
					case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
					case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
						{
							CFirmwareUpdate cFirmwareUpdate = new CFirmwareUpdate();
							retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cFirmwareUpdate, out commandNotSupported);
							cFirmwareUpdate.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
							if (retval)
							{
								irobj = cFirmwareUpdate;
							}
							break;
						}
					// Config uploads are refused as unsupported, with `irobj` left null and false
					// returned, without reading the payload any further.
					case EPAT2RoomR.EUploadDownloadFileTypes.Config:
						retval = false;
						commandNotSupported = true;
						break;
					// A system log file type produces a `CGetLog`.
					case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
						{
							CGetLog cGetLog = new CGetLog();
							retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cGetLog, out commandNotSupported);
							cGetLog.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
							if (retval)
							{
								irobj = cGetLog;
							}
							break;
						}
					// The live-values file type produces a `CGetLiveValues`.
					case EPAT2RoomR.EUploadDownloadFileTypes.Live:
						{
							CGetLiveValues cFW = new CGetLiveValues();
							retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cFW, out commandNotSupported);
							cFW.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
							if (retval)
							{
								irobj = cFW;
							}
							break;
						}
					// The software file type produces a `CGetSystemFileCmd`.
					case EPAT2RoomR.EUploadDownloadFileTypes.Software:
						{
							CGetSystemFileCmd cGetSystemFileCmd = new CGetSystemFileCmd();
							retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cGetSystemFileCmd, out commandNotSupported);
							cGetSystemFileCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
							if (retval)
							{
								irobj = cGetSystemFileCmd;
							}
							break;
						}
					// VBOX and LABELS share one path that produces a `CTransferFile`.
					case EPAT2RoomR.EUploadDownloadFileTypes.VBOX:
					case EPAT2RoomR.EUploadDownloadFileTypes.LABELS:
						{
							CTransferFile cR2RFileTransferStatus = new CTransferFile();
							retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cR2RFileTransferStatus, out commandNotSupported);
							cR2RFileTransferStatus.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
							if (retval)
							{
								irobj = cR2RFileTransferStatus;
							}
							break;
						}
					// TFTP and VCert leave the switch with `retval` still true and `irobj` null,
					// so the caller sees success with no command object.
					case EPAT2RoomR.EUploadDownloadFileTypes.TFTP:
						break;
					case EPAT2RoomR.EUploadDownloadFileTypes.VCert:
						break;
					default:
						// Unknown file types are logged at Error level with the enum's `ToString`,
						// which prints the number for values without a name. `retval` stays true
						// and `irobj` stays null.
						E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented",
							new object[] { ((EPAT2RoomR.EUploadDownloadFileTypes)epaobj.UPLOAD.UPLOAD_FT).ToString() }), LogLevel.Error);
						break;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Maps a VERSION payload onto a `CVersionCmd` through the `vtable` overload.
		/// </summary>
		private bool GetSPacketForVERSIONCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
		{
			commandNotSupported = false;
			irobj = null;
			bool retval;
			try
			{
				ZenteZo.CVERSIONCmd epaobj = new ZenteZo.CVERSIONCmd();
				epaobj.SetEPACommandPayload(packet.PayloadData);
				CVersionCmd cVersionCmd = new CVersionCmd();
				retval = this.CopyEPACmdToRoomRCmd(epaobj, ref cVersionCmd, vtable, out commandNotSupported);
				cVersionCmd.SuccessStatus = packet.Status == (int)ZenteZo.Constants.EStatus.sOK;
				if (retval)
				{
					irobj = cVersionCmd;
				}
			}
			catch (Exception ex)
			{
				E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", ex.Message, LogLevel.Error);
				retval = false;
			}
			return retval;
		}
	}
}
