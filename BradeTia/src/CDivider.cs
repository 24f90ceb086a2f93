/*
 * Defines a private struct inside the partial CDivider class with fixed-layout marshalling. It
 * holds a divider's name, ID, four edges, GPIO pin, open-on-high flag and left/right subroom ID
 * lists.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#endregion Usings

namespace BradeTia
{
    public partial class CDivider : IRRoomRObj, INotifyPropertyChanged
    {
      /// <summary>
      /// Pack=1 removes padding between fields. CharSet.Auto picks ANSI or UTF-16 for Name.
      /// </summary>
      [ StructLayout( LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto ) ]
      private struct SDivider
      {
        [ MarshalAs( UnmanagedType.ByValTStr, SizeConst=128 ) ] public String Name;
        public UInt32 ID;
        /// <summary>
        /// Each Decimal marshals as an 8-byte Currency value scaled by 10,000, so 1.5 is stored as
        /// 15000.
        /// </summary>
        [ MarshalAs( UnmanagedType.Currency ) ] public Decimal Left;
        [ MarshalAs( UnmanagedType.Currency ) ] public Decimal Right;
        [ MarshalAs( UnmanagedType.Currency ) ] public Decimal Top;
        [ MarshalAs( UnmanagedType.Currency ) ] public Decimal Bottom;
        public UInt32 GPIOPinID;
        public Boolean DividerOpenOnHigh;
        /// <summary>
        /// These arrays are laid out inline with exactly 32 elements.
        /// </summary>
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst=32 ) ] public UInt32[] SubroomsToLeft;
        [ MarshalAs( UnmanagedType.ByValArray, SizeConst=32 ) ] public UInt32[] SubroomsToRight;
      }
    }
}
