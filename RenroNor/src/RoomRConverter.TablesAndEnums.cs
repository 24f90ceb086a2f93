#region Added Imports

using System;
using System.Runtime.CompilerServices;

#endregion

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// This structure models the room divider state table.
        /// </summary>
        private struct SRoomDivStateTable
        {
            public uint RoomNumber;     // The Room containing the 2-Way Rooms
            public string SubRoomName;  // The Name of the sub-room.
            public string MixName;      // The name of the Mix component that is used to split 2-Way Rooms.
            public string DividerStates;

            /// <summary>
            /// Constructor
            /// </summary>
            public SRoomDivStateTable(uint rn, string sn, string mn)
            {
                RoomNumber = rn;
                SubRoomName = sn;
                MixName = mn;
                // A struct constructor must assign every field, so DividerStates is set here too.
                // It starts empty rather than null.
                DividerStates = String.Empty;
            }
        }

        /// <summary>
        /// This enum models the types of data that this converter can
        /// convert.
        /// </summary>
        [Flags]
        private enum EConvertTypes
        {
            /// <summary>
            /// Each member is a distinct bit, so several types can be OR-ed into one mask. None
            /// means no bits set. A new entry needs the next unused bit, which is 0x00008000.
            /// </summary>
            None = 0x00000000,
            VBoxTable = 0x00000001,
            SystemNumbering = 0x00000002,
            PLinkTable = 0x00000004,
            RoomCommands = 0x00000008,
            EndPointCommands = 0x00000010,
            MatrixCommands = 0x00000020,
            BoxCommands = 0x00000040,
            StackCommands = 0x00000080,
            VoipCommands = 0x00000100,
            ReferenceCommands = 0x00000200,
            DanteCommands = 0x00000400,
            NetworkPort = 0x00000800,
            GatingGroupCommands = 0x00001000,
            TruthTableCommands = 0x00002000,
            CameraPresetCommands = 0x00004000,
        }

        /// <summary>
        /// Days of the week as bit flags
        /// </summary>
        public enum EDays : byte
        {
            /// <summary>
            /// Saturday is the lowest bit and Sunday the highest. Monday plus Friday gives 0x20 |
            /// 0x02 = 0x22. Only seven bits are used, so the set fits in a byte.
            /// </summary>
            Saturday = 0x01,
            Friday = 0x02,
            Thursday = 0x04,
            Wednesday = 0x08,
            Tuesday = 0x10,
            Monday = 0x20,
            Sunday = 0x40
        }

        /// <summary>
        /// Possible Audio Codecs
        /// </summary>
        private enum ECodecs
        {
            /// <summary>
            /// These values are not sequential, so keep them as written when adding or reordering
            /// entries.
            /// </summary>
            G711_uLaw = 0x00,
            G711_aLaw = 0x08,
            G722 = 0x09
        }
    }
}
