/*
 * Declares, inside the partial CKernel class, a packed record of kernel metadata and Next…
 * counters that interop marshalling can map onto one contiguous block of bytes. Field order and
 * sizes fix every offset, so changing either alters the layout.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace BradeTia
{
    public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Pack = 1 drops padding between fields, and CharSet.Auto picks the character encoding by
        /// platform, which sets each string buffer's byte size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SKernel
        {
            /// <summary>
            /// ByValTStr keeps the string inline in SizeConst characters, terminator included, so
            /// longer text is truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)] public string Name;
            public uint ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string StackName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string SolutionName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string Description;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string Author;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string MajorVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string MinorVersion;
            /// <summary>
            /// The unsigned counters follow the string buffers, so their offsets depend on those
            /// buffer sizes.
            /// </summary>
            public uint NextPhysRoomID;
            public uint NextNewDeviceID;
            public uint NextKernelRoomChannelID;
            public uint NextBeamForm2DevicePropsID;
            public uint NextGPIOPinID;
            public uint NextDevicePoolResourceID;
            public uint NextSystemPoolResourceID;
            public uint NextUserDefinedProjectPropID;
            public uint NextProjectNoteID;
            public uint NextCardID;
            public uint NextOutputRefCustomTrackerID;
        }
    }
}
