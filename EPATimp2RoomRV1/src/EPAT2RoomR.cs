/*
 * Adapts the IRoomrConverter interface onto two helper converters that share one EPPT2RoomRCommon
 * instance, created along with this object. Packet conversion in both directions and the group
 * type table go to the command converter. Live value and CSV conversion go to the RoomR converter.
 * Setting Kernel pushes the same kernel into both helpers, so set it before running conversions
 * that rely on it.
 */
using RmrProtocol_V10;
using System.Collections.Generic;
using static RmrProtocol_V10.Constants;
using System;
using Common.Interfaces;

namespace EPATimp2RoomR_V1
{
	public class EPAT2RoomR : IRoomrConverter
	{
		CommandConverter _CommandConverter;
		RoomRConverter _RoomrConverter;

		EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();

		/// <summary>
		/// These are the error codes carried through the uint error arguments, and the byte backing
		/// makes them round-trip as byte values.
		/// </summary>
		public enum EErrorCodes : byte
		{
			None,
			SetPayloadFailed,
			PayloadCreationFailed,
			FileReadFailed,
			FileDoesNotExist,
			DestinationDirectoryCreationFailed,
			FileCreationFailed,
			FileCloseFailed,
			RevisionMismatch,
			CommandPrefixNotImplemented,
			ConversionFailed,
			MethodNotImplemented,
			MacroCommandTranslationNotImplemented,
			CommandCannotBeMacro,
			MacroTranslationFailed,
			CustomEventTranslationFailed,
			PartialConversionFailed
		}

		public enum EUploadDownloadFileTypes : int
		{
			Application = 1,
			Config = 2,
			Syslog = 3,
			Live = 4,
			Kernel = 5,
			Software = 6,
			FirmwareBundle = 7,
			TFTP = 8,
			VBOX = 9,
			LABELS = 10,
			BFMFirmwareBundle = 11,
		};

		public EPAT2RoomR ()
		{

			_CommandConverter = new CommandConverter(_Common);
			// The RoomR converter takes the command converter as an argument, so the command
			// converter has to be built first.
			_RoomrConverter = new RoomRConverter(_Common, _CommandConverter);
		}

		private CKernel _Kernel;
		public CKernel Kernel
		{
			get { return _Kernel; }
			// Whatever is assigned here, null included, replaces the kernel held by both helpers.
			set
			{
				_Kernel = value;
				_CommandConverter.Kernel = _Kernel;
				_RoomrConverter.Kernel = _Kernel;
			}
		}

		/// <summary>
		/// Convert from EPA command to a C1 packet which the kernel can process
		/// </summary>
		public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand roomrPacket, out bool commandNotSupported)
		{
			return _CommandConverter.ConvertFromEpa(vtable, epaPacket, out roomrPacket, out commandNotSupported);
		}

		public bool ConvertToEPA(IRCommand roomrPacket, out List<byte[]> epaPacket, CVTable vtable)
		{
			return _CommandConverter.ConvertToEPA(roomrPacket, out epaPacket);
		}

		public Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes
		{
			get { return _CommandConverter.GroupTypes; }
			set { _CommandConverter.GroupTypes = value; }
		}

		public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref uint error, ref CVTableCmd vtable)
		{
			// The caller's uint is cast to the enum and passed by ref to the helper, and the
			// helper's final code is written back, so FileDoesNotExist comes back as 4.
			EErrorCodes errorCode = (EErrorCodes)error;
			bool ret = _RoomrConverter.ConvertLiveValues(directoryToFileSet, ref commands, ref errorCode, ref vtable);
			error = (byte)errorCode;
			return ret;
		}

		public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref uint error, bool push)
		{
			EErrorCodes errorCode = (EErrorCodes)error;
			// This uses the same error-code round trip as ConvertLiveValues.
			bool ret = _RoomrConverter.ConvertToCSV(vtable, csvDestinationPath, ref errorCode);
			error = (byte)errorCode;
			return ret;
		}

		public int GetMaxSupportedFirmwareVersion()
		{
			// The value is fixed at 1.
			return 1;
		}

		/// <summary>
		/// The command type of a version 1 frame: which EPA command its payload holds.
		/// </summary>
		public enum EPATCommand : uint
		{
			CMD_EP = 1,
			CMD_BOX = 12,
			CMD_UPLOAD = 14,
			CMD_VERSION = 17,
			CMD_DELFILE = 19,
			CMD_STACK = 24,
		}

		/// <summary>
		/// What a frame does: ask for a value, set it, or answer.
		/// </summary>
		public enum EPacketType : uint
		{
			/// <summary>
			/// Each value is a distinct power of two, so each one occupies its own bit.
			/// </summary>
			QUERY = 1,
			CMD = 2,
			RESPONSE = 4,
		}
	}
}
