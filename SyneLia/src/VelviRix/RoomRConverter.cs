using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RmrProtocol_V10;
using Slf;
using SyneLia;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The room side of the version's converter: the kernel as the CSV file set a device takes,
    /// and the device's live values read back as room commands. The set holds the VBOX table (the
    /// devices of the VTable) and one box table per TIMP device, its box block's EPA config string
    /// filled from the device's settings.
    /// </summary>
    partial class RoomRConverter
    {
        private const string _VboxTableStart = "VBOX TABLE - START";
        private const string _VboxTableEnd = "VBOX TABLE - END";
        private const string _VboxTableHeader = "BXN,SN,ID";
        private const string _VboxFileName = "VBOX.csv";
        private const string _BoxTableStart = "BOX TABLE - START";
        private const string _BoxTableEnd = "BOX TABLE - END";
        private const string _BoxFileSuffix = "_BOX.csv";

        public RoomRConverter(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            E2RCommon = common;
            CommandConverter = commandConverter;
        }

        internal EPPT2RoomRCommon E2RCommon { get; private set; }

        internal CommandConverter CommandConverter { get; private set; }

        public CKernel Kernel { get; set; }

        /// <summary>
        /// Replaces whatever the destination holds with the file set; without a kernel nothing
        /// is written.
        /// </summary>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EPAT2RoomR.EErrorCodes error)
        {
            if (Kernel == null)
            {
                error = EPAT2RoomR.EErrorCodes.KernelIsNull;
                return false;
            }

            try
            {
                if (Directory.Exists(csvDestinationPath))
                {
                    Directory.Delete(csvDestinationPath, true);
                }
                Directory.CreateDirectory(csvDestinationPath);
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", e.Message, LogLevel.ERROR);
                error = EPAT2RoomR.EErrorCodes.DestinationDirectoryCreationFailed;
                return false;
            }

            try
            {
                List<string> vbox = new List<string> { _VboxTableStart, _VboxTableHeader };
                vbox.AddRange(vtable.VTableDevice.Select(device => EPPT2RoomRCommon.MyFormat("{0},{1},{2}", device.Name, device.SerialNumber, device.IDNode.ObjectID)));
                vbox.Add(_VboxTableEnd);
                File.WriteAllLines(Path.Combine(csvDestinationPath, _VboxFileName), vbox);

                foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
                {
                    string configString = string.Empty;
                    CopyRoomRToEPA(device).GetEPAConfigString(ref configString);
                    File.WriteAllText(Path.Combine(csvDestinationPath, device.Name + _BoxFileSuffix), _BoxTableStart + "\r\n" + configString + _BoxTableEnd + "\r\n");
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", e.Message, LogLevel.ERROR);
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The VBOX table becomes the VTable command, first in the list; each box table gives the
        /// settings of the kernel's device of that box number as value changes.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EPAT2RoomR.EErrorCodes error, ref CVTableCmd vtableCmd)
        {
            error = EPAT2RoomR.EErrorCodes.None;
            if (!Directory.Exists(directoryToFileSet))
            {
                error = EPAT2RoomR.EErrorCodes.FileDoesNotExist;
                return false;
            }

            try
            {
                string vboxFile = Path.Combine(directoryToFileSet, _VboxFileName);
                if (File.Exists(vboxFile))
                {
                    List<CVTableDevice> devices = new List<CVTableDevice>();
                    foreach (string line in File.ReadAllLines(vboxFile).Where(l => l != _VboxTableStart && l != _VboxTableEnd && l != _VboxTableHeader))
                    {
                        string[] fields = line.Split(',');
                        devices.Add(new CVTableDevice { Name = fields[0], SerialNumber = fields[1], IDNode = new CIDNode { ObjectID = MyConvert.ToUInt32(fields[2]) } });
                    }
                    vtableCmd.VTable = new CVTable { VTableDevice = devices.ToArray() };
                    commands.Insert(0, vtableCmd);
                }

                foreach (string boxFile in Directory.GetFiles(directoryToFileSet, "*" + _BoxFileSuffix))
                {
                    CBoxDev box = new CBoxDev();
                    if (!box.SetEPAConfigString(File.ReadAllText(boxFile)))
                    {
                        error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    }
                    CTimpDeviceProps device = Kernel == null ? null : Kernel.TimpDevicePropObjs.FirstOrDefault(d => d.DID == box.ID);
                    if (device != null)
                    {
                        commands.AddRange(CopyEPAToRoomR(box, device.LocationID));
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("ConvertLiveValues", e.Message, LogLevel.ERROR);
                error = EPAT2RoomR.EErrorCodes.FileReadFailed;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The box of a device: its number and name, and the settings the version's box carries.
        /// </summary>
        private static CBoxDev CopyRoomRToEPA(CTimpDeviceProps robj)
        {
            CBoxDev eobj = new CBoxDev { ID = (uint)robj.DID, RmrLabel = robj.Name };
            eobj.BoxDevUNIT.UNIT_VOIP_MODE = robj.VoipSetupType;
            // The device's flag and the box's are the reverse of each other.
            eobj.BoxDevUNIT.UNIT_FTP_ENABLE = robj.EnableFTP ? 0 : 1;
            eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT = robj.VoipLanPort;
            eobj.BoxDevPLINK.PLINK_LONG_DISTANCE = robj.LongDistancePlink ? 1 : 0;
            return eobj;
        }

        /// <summary>
        /// The box settings as value changes of the device at location.
        /// </summary>
        private static IEnumerable<IRCommand> CopyEPAToRoomR(CBoxDev eobj, CLocationID location)
        {
            yield return ExtPacketHelpers.GenerateSetValueIRCommand(location, CTimpDeviceProps.VoipSetupType_PropertyID, Constants.EDataType.UInt_32, (uint)eobj.BoxDevUNIT.UNIT_VOIP_MODE);
            yield return ExtPacketHelpers.GenerateSetValueIRCommand(location, CTimpDeviceProps.EnableFTP_PropertyID, Constants.EDataType.Boolean, eobj.BoxDevUNIT.UNIT_FTP_ENABLE == 0);
            yield return ExtPacketHelpers.GenerateSetValueIRCommand(location, CTimpDeviceProps.VoipLanPort_PropertyID, Constants.EDataType.Int_32, (int)eobj.BoxDevVOIP_CONNECT.VOIP_CONNECT_PORT);
            yield return ExtPacketHelpers.GenerateSetValueIRCommand(location, CTimpDeviceProps.LongDistancePlink_PropertyID, Constants.EDataType.Boolean, eobj.BoxDevPLINK.PLINK_LONG_DISTANCE != 0);
        }
    }
}
