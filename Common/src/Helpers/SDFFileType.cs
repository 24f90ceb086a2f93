using System.IO;
using RmrProtocol_V10;

namespace Common.Helpers
{
    /// <summary>
    /// Reads the SDF files the model writes.
    /// </summary>
    public static class SDFFileType
    {
        /// <summary>
        /// The whole file as it stands on disk.
        /// </summary>
        public static byte[] ReadBinaryFile(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// True for a file written as a binary packet, which starts with the packet signature;
        /// a file without it is zipped XML.
        /// </summary>
        public static bool IsBinaryFile(byte[] data)
        {
            return data != null && data.Length >= sizeof(ulong) && System.BitConverter.ToUInt64(data, 0) == C1Packet.PacketSignature;
        }

        /// <summary>
        /// The file container a binary packet or a zipped XML file holds, or null for neither.
        /// </summary>
        public static CFileContainer GetCFileContainerFromByteArray(byte[] data)
        {
            if (IsBinaryFile(data))
            {
                uint index = 0;
                CFileContainer fileContainer = new CFileContainer();
                return fileContainer.SetPacketData(C1Packet.ByteArrayToPacket(data, ref index)) ? fileContainer : null;
            }
            object container;
            int version;
            return C1Packet.ZippedXmlToObject(data, out container, out version) ? container as CFileContainer : null;
        }

        /// <summary>
        /// The kernel of the SDF file, or null when the file holds no file container.
        /// </summary>
        public static CKernel GetKernelFromFile(string fileName)
        {
            CFileContainer fileContainer = GetCFileContainerFromByteArray(ReadBinaryFile(fileName));
            return fileContainer == null ? null : fileContainer.Kernel;
        }

        /// <summary>
        /// ObbeTo: the kernel of the SDF file with the major and minor version it was saved
        /// with (0 where it holds none).
        /// </summary>
        public static CKernel GetKernelFromFile(string fileName, out int majorVersion, out int minorVersion)
        {
            CKernel kernel = GetKernelFromFile(fileName);
            majorVersion = 0;
            minorVersion = 0;
            if (kernel != null)
            {
                int.TryParse(kernel.MajorVersion, out majorVersion);
                int.TryParse(kernel.MinorVersion, out minorVersion);
            }
            return kernel;
        }

        /// <summary>
        /// TNCommMgr: the kernel of an SDF file's bytes, or null when they hold no file
        /// container.
        /// </summary>
        public static CKernel GetKernelFromByteArray(byte[] data)
        {
            CFileContainer fileContainer = GetCFileContainerFromByteArray(data);
            return fileContainer == null ? null : fileContainer.Kernel;
        }
    }
}
