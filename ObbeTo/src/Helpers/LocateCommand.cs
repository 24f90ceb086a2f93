using System.Linq;
using ObbeTo.MarriageModel;
using RmrProtocol_V10;
using TNCommMgr;

namespace ObbeTo.Helpers
{
    /// <summary>
    /// Turns the locate indicator of a device of the stack on or off: the device (by its VTable
    /// name or serial number) or P-Link (by serial number) is looked up in the stack's VTable and
    /// addressed by its ID node. A running locate is turned off, else on.
    /// </summary>
    public static class LocateCommand
    {
        /// <summary>
        /// False when the stack has no VTable or none of its devices or P-Links is the hardware.
        /// </summary>
        public static bool LocateWithVtable(Hardware hardware, TNCommunicationManager commMgr)
        {
            if (hardware == null || commMgr?.VTable?.VTableDevice == null)
            {
                return false;
            }

            foreach (var device in commMgr.VTable.VTableDevice)
            {
                if (device.Name == hardware.VboxDeviceName || device.SerialNumber == hardware.SerialNumber)
                {
                    return Send(commMgr, device.IDNode, device.Name, device.SerialNumber, hardware.IsLocateRunning);
                }

                var plink = device.VTablePlink?.FirstOrDefault(p => p.SerialNumber == hardware.SerialNumber);
                if (plink != null)
                {
                    var idNode = new CIDNode { Type = plink.Type, ObjectID = plink.ID };
                    return Send(commMgr, idNode, plink.Name, plink.SerialNumber, hardware.IsLocateRunning);
                }
            }
            return false;
        }

        private static bool Send(TNCommunicationManager commMgr, CIDNode idNode, string name, string serialNumber, bool isLocateRunning)
        {
            var command = new CIdentify();
            command.LocationID = new CLocationID { IDNode = new CIDNode[] { idNode } };
            command.DeviceName = name;
            command.SerialNumber = serialNumber;
            command.Enable = (byte)(isLocateRunning ? 0 : 1);
            return commMgr.SendCommand(command);
        }
    }
}
