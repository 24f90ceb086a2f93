/*
 * Builds room commands for the dividers of one room and appends them to _RoomProperties under the
 * room name. Each divider gets an index from its Left position. The first time a divider ID is
 * seen, its GPIO pin is looked up and recorded in _DividerGPIOAssignment, along with a command
 * carrying the index and the open-on-high flag. A final command always carries a hex mask of the
 * dividers that are closed by default, even when there are none.
 */
using System.Collections.Generic;
using static Common.Utahsystem;
using DaldaVan;
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        private bool ParseDividers(CDivider[] dividers, uint roomNumber, string roomName)
        {
            CROOMCmd roomCmd;
            List<CROOMCmd> roomCmds = new List<CROOMCmd>();
            int divDefClosedMask = 0;
            foreach (CDivider div in dividers)
            {
                // Left 100 gives 1.0 / 0.5 - 1 = 1, Left 150 gives 2 and Left 200 gives 3, so each
                // step of 50 in Left moves the index by one.
                int divIdx = MyConvert.ToInt32(((div.Left / (decimal)100) / 0.5M) - 1);
                if (!_DividerGPIOAssignment.ContainsKey(div.ID))
                {
                    foreach (CGPIOPin gpio in Kernel.GPIOPins)
                    {
                        if (gpio.ModelID == div.GPIOPinID)
                        {
                            ushort pinSepn, controllerUid;
                            pinSepn = GetSepnFromGpioPin(gpio, out controllerUid);
                            SDivGPIOTable divPin = new SDivGPIOTable(roomNumber, (uint)divIdx, controllerUid, pinSepn);
                            _DividerGPIOAssignment.Add(div.ID, divPin);
                            roomCmd = new CROOMCmd();
                            roomCmd.ROOM.ROOM_RN = roomNumber;
                            roomCmd.ROOM.ROOM_OPT = 0x0C;
                            roomCmd.ROOM.ROOM_V1 = string.Format("{0}", divIdx);
                            roomCmd.ROOM.ROOM_V1L = roomCmd.ROOM.ROOM_V1.Length;
                            roomCmd.ROOM.ROOM_V2 = div.DividerOpenOnHigh ? "1" : "0";
                            roomCmd.ROOM.ROOM_V2L = roomCmd.ROOM.ROOM_V2.Length;
                            roomCmds.Add(roomCmd);
                            // Only the first pin with a matching ModelID is used.
                            break;
                        }
                    }
                }
                if (div.DefaultClosed)
                {
                    // Divider index n sets bit n - 1. Closed dividers at indexes 1 and 3 give 1 +
                    // 4 = 5, formatted below as "5"; a mask of 10 would print as "A".
                    divDefClosedMask += 1 << (divIdx - 1);
                }
            }
            roomCmd = new CROOMCmd();
            roomCmd.ROOM.ROOM_RN = roomNumber;
            roomCmd.ROOM.ROOM_OPT = 0x02;
            roomCmd.ROOM.ROOM_V1 = EPPT2RoomRCommon.MyFormat("{0:X}", divDefClosedMask);
            roomCmd.ROOM.ROOM_V1L = roomCmd.ROOM.ROOM_V1.Length;
            roomCmds.Add(roomCmd);
            if (roomCmds.Count > 0)
            {
                if (_RoomProperties.ContainsKey(roomName))
                {
                    foreach (CROOMCmd rCmd in roomCmds)
                    {
                        _RoomProperties[roomName].Add(rCmd);
                    }
                }
                else
                {
                    _RoomProperties.Add(roomName, roomCmds);
                }
            }
            return true;
        }
    }
}
