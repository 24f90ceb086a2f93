using System;
using System.IO;
using System.Linq;
using System.Text;

using FileUpConvert;

using Common.Helpers;
using static Common.Utahsystem;

using Model.Interfaces;

using RmrProtocol_V10;
using Slf;
using Common.Interfaces;
using Common.Devices;

namespace Model
{
    /// <summary>
    /// Writes kernels to SDF data and reads them back from it.
    /// </summary>
    public class Serializer
    {
        #region Class Methods
        public static byte[] GenerateSDFForFileSerialization(Kernel kernel, EUtahConsoleApp appID, int majorVersion, int minorVersion)
        {
            CKernel cKernal = ProduceCKernel(kernel);
            // The Version is set through a nested object initializer, which fills the existing
            // Version instance rather than replacing it.
            CFileContainer cfc = new CFileContainer
            {
                Kernel = cKernal,
                ApplicationID = (UInt32)appID,
                Version = { Major = (Byte)majorVersion, Minor = (Byte)minorVersion }
            };

            RmrPacket dataPacket = cfc.GetPacketData();
            // The packet bytes are returned directly, with no file written, unlike the II
            // overloads.
            return C1Packet.PacketToByteArray(dataPacket);
        }

        //  Export serilization - additional method returning the CKernel to allow for
        //  Virtual DID's
        public static byte[] GenerateSDFForFileSerializationII(Kernel kernel,
                                                               EUtahConsoleApp appID,
                                                               int majorVersion,
                                                               int minorVersion,
                                                               String sdfFileName,
                                                               out CKernel cKernel)
        {
            cKernel = ProduceCKernel(kernel);
            // The CKernel is built first and handed to the CKernel overload, which writes the file
            // and returns the same instance through cKernel.
            return GenerateSDFForFileSerializationII(cKernel,
                                                     appID,
                                                     majorVersion,
                                                     minorVersion,
                                                     sdfFileName,
                                                     out cKernel);
        }

        public static byte[] GenerateSDFForFileSerializationII(CKernel kernel,
                                                               EUtahConsoleApp appID,
                                                               int majorVersion,
                                                               int minorVersion,
                                                               String sdfFileName,
                                                               out CKernel cKernel)
        {
            cKernel = kernel;
            // Generate the VirtualDID to be placed in the CKernel level CTimpDeviceProps & CHuddleDeviceProps
            // structures.
            String VirtualDID = RandomString(10);

            // These loops need the three arrays to be non-null and free of null entries.
            foreach (CTimpDeviceProps timpDeviceProp in cKernel.TimpDevicePropObjs)
            {
                timpDeviceProp.VirtualDID = VirtualDID;
            }

            foreach (CHuddleDeviceProps huddleProp in cKernel.HuddleDeviceProps)
            {
                huddleProp.VirtualDID = VirtualDID;
            }

            foreach (CDialog360DeviceProps dialog360Props in cKernel.Dialog360DeviceProps)
            {
                dialog360Props.VirtualDID = VirtualDID;
            }

            //  Update the sw version info to what RmrProtocol_V10 wants
            if(cKernel.OriginalVersion.Major == 0)
            {
                cKernel.OriginalVersion.Major = 10;
                cKernel.OriginalVersion.Minor = 1;
                cKernel.OriginalVersion.Revision = 0;
                cKernel.OriginalVersion.Build = 0;
            }
            cKernel.CurrentVersion.Major = 10;
            cKernel.CurrentVersion.Minor = 1;
            cKernel.CurrentVersion.Revision = 0;
            cKernel.CurrentVersion.Build = 0;

            CFileContainer cfc = new CFileContainer
            {
                Kernel = cKernel,
                ApplicationID = (UInt32)appID,
            };

            // The Byte casts keep only the low eight bits of majorVersion and minorVersion.
            cfc.Version.Major = (Byte)majorVersion;
            cfc.Version.Minor = (Byte)minorVersion;

            // An old file is removed first so that the File.Exists check below reports only a file
            // written by this call. File.Delete does not throw when the file is absent.
            File.Delete(sdfFileName);
            try
            {
                // ObjectToZippedXml takes the file name and directory separately, so sdfFileName
                // must include a directory part.
                if (!C1Packet.ObjectToZippedXml(cfc,
                                            Path.GetFileName(sdfFileName),
                                            Path.GetDirectoryName(sdfFileName)))
                {
                    return null;
                }
            }
            catch (Exception exc)
            {
                LoggerService.GetLogger().Error("[Serializer][" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                                "] threw exception " + exc.Message);
                return null;
            }

            if(File.Exists(sdfFileName))
            {
                // The returned bytes are read back from the written file, not built in memory.
                return SDFFileType.ReadBinaryFile(sdfFileName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Produces the CKernel from the Kernel, filling in its devices, system room and physical rooms.
        /// </summary>
        /// <param name="kernel">the Kernel to be produced</param>
        /// <returns>the CKernel containing the Kernel's information</returns>
        public static CKernel ProduceCKernel(Kernel kernel)
        {
            CKernel ckernel = kernel.GetRmrObject();

            //Build our device lists
            var devices = kernel.GetAllDevicesByStackOrder();
            // Each array is sized to the full device count, so every array except one is left with
            // trailing null slots, which are dropped when the array is assigned. 3 devices of
            // kinds A, A, B give a devs array of [A, A, null] and a timps array of [B, null, null].
            CGRDevice[] devs = new CGRDevice[devices.Count];
            CTimpDeviceProps[] timps = new CTimpDeviceProps[devices.Count];
            CHuddleDeviceProps[] hddls = new CHuddleDeviceProps[devices.Count];
            CDialog360DeviceProps[] d360s = new CDialog360DeviceProps[devices.Count];

            if (devices.Count > 0)
            {
                Int32 devIndex = 0;
                Int32 timpIndex = 0;
                Int32 hddlIndex = 0;
                Int32 d360Index = 0;

                // Objects of any type other than these four are dropped without notice.
                foreach (Device device in devices)
                {
                    Object obj = device.GetRmrObject();
                    if (obj is CGRDevice)
                    {
                        devs[devIndex++] = obj as CGRDevice;
                    }
                    else if (obj is CTimpDeviceProps)
                    {
                        timps[timpIndex++] = obj as CTimpDeviceProps;
                    }
                    else if (obj is CHuddleDeviceProps)
                    {
                        hddls[hddlIndex++] = obj as CHuddleDeviceProps;
                    }
                    else if (obj is CDialog360DeviceProps)
                    {
                        d360s[d360Index++] = obj as CDialog360DeviceProps;
                    }
                }// for each device
            }// if we have something to write

            // Only the first slot is tested. A kind with no devices leaves its CKernel property
            // unchanged, while a kind with devices is assigned its devices without the null slots.
            if (null != devs &&
                devs.Count() > 0 &&
                null != devs[0])
            {
                ckernel.Devices = devs.Where(dev => null != dev).ToArray();
            }

            if (null != timps &&
                timps.Count() > 0 &&
                null != timps[0])
            {
                ckernel.TimpDevicePropObjs = timps.Where(timp => null != timp).ToArray();
            }

            if (null != hddls &&
                hddls.Count() > 0 &&
                null != hddls[0])
            {
                ckernel.HuddleDeviceProps = hddls.Where(hddl => null != hddl).ToArray();
            }

            if (null != d360s &&
                d360s.Count() > 0 &&
                null != d360s[0])
            {
                ckernel.Dialog360DeviceProps = d360s.Where(d360 => null != d360).ToArray();
            }

            // handle the *single* system room
            CPhysicalRoom systemRoom = kernel.GetSystemRoom().GetRmrObject();
            ckernel.SystemRoom = systemRoom;
            
            // handle the physical rooms
            int physicalRoomCnt = 0;
            // The array is sized from GetNumberPhysicalRooms, so that count must match the number
            // of rooms GetPhysicalRoomList yields, or the loop overflows the array or leaves null
            // slots.
            CPhysicalRoom[] physicalRoomArray = new CPhysicalRoom[kernel.GetNumberPhysicalRooms()];
            foreach (PhysicalRoom physicalRoom in kernel.GetPhysicalRoomList())
            {
                CPhysicalRoom roomObj = physicalRoom.GetRmrObject();
                physicalRoomArray[physicalRoomCnt++] = roomObj;
            }
            ckernel.PhysicalRooms = physicalRoomArray;
            return ckernel; // return to generate file method to be written to SDF file or another destination
        }

        /// <summary>
        /// Reads the file version and, for a matching application version, the product ID and card type
        /// found in the SDF data.
        /// </summary>
        /// <param name="appID">probably CMESH_APP_VERSION_BR01</param>
        /// <param name="applicationVersion">BCONSOLE_APP_VERSION_MAJOR_BR01</param>
        /// <param name="sdfByteArray">contains the complete file read from an SDF file</param>
        /// <param name="deviceID">who's card type we are checking</param>
        /// <returns>File major and minor version number, if this file is for this application type otherwise zero, and if a
        ///          ProductID and cardType was found, they should not come back as zero either</returns>
        public Tuple<Int32, Int32, DeviceInfo.ProductID, DeviceCardInfo.DeviceCardType> GetPCCMFileVersionAndCardTypeInfo(
                EUtahConsoleApp appID,
                Int32 applicationVersion,
                Byte[] sdfByteArray,
                UInt32 deviceID)
        {
            Tuple<Int32, Int32, DeviceInfo.ProductID, DeviceCardInfo.DeviceCardType> rval;
            DeviceInfo.ProductID productID = 0x0;
            DeviceCardInfo.DeviceCardType cardType = (DeviceCardInfo.DeviceCardType)0x0;

            // Null means the data could not be converted at all, and this method then returns null
            // rather than a tuple.
            CFileContainer cFileContainer = GetFileContainer(sdfByteArray);

            // validate we actually have a container
            if (null == cFileContainer)
            {
                // the sdf file is corrupted
                return null;
            }

            // check the version when we have something to look at
            if (applicationVersion != cFileContainer.Version.Major)
            {
                // no match
                rval = new Tuple<Int32, Int32, DeviceInfo.ProductID, DeviceCardInfo.DeviceCardType>((Int32)cFileContainer.Version.Major,
                                                                                                    (Int32)cFileContainer.Version.Minor,
                                                                                                    0x0,
                                                                                                    (DeviceCardInfo.DeviceCardType)0x0);
                return rval;
            }

            // validate we can get back into the data context layer
            Kernel testKernel = new Kernel(true); // important! if we wish so, we can snub (true)
            // get the device name and card type for generating proper filename
            if (testKernel.PopulateKernelFromRmrObject(cFileContainer.Kernel, null))
            {

                try
                {
                    // The product ID comes from whichever device is listed first. An empty device
                    // list throws here, and the exception is logged with productID left as zero.
                    IDevice device = testKernel.GetDevice(testKernel.GetDeviceIDs()[0]);
                    productID = device.ProductID;
                }
                catch (Exception exc)
                {
                    LoggerService.GetLogger().Error("[Serializer][Tuple] Error 1 {0} ", exc.ToString()); 
                }

                try
                {
                    // Only slot 0 of the given device is checked. A missing card or a failure both
                    // give a card type of zero.
                    if (testKernel.HasDeviceCardInSlot(deviceID, 0))
                    {
                        cardType = testKernel.GetCardType(deviceID, 0);
                    }
                }
                catch (Exception exc)
                {
                    LoggerService.GetLogger().Error("[Serializer][Tuple] 2 Error {0} ", exc.ToString());
                    cardType = 0x0;
                }

                rval = new Tuple<Int32, Int32, DeviceInfo.ProductID, DeviceCardInfo.DeviceCardType>((Int32)cFileContainer.Version.Major,
                                                                                                    (Int32)cFileContainer.Version.Minor,
                                                                                                    productID,
                                                                                                    cardType);
            }
            else
            {
                // some kind of error unknown to us or a corrupted/unreadable file for us
                rval = new Tuple<Int32, Int32, DeviceInfo.ProductID, DeviceCardInfo.DeviceCardType>((Int32)cFileContainer.Version.Major,
                                                                                                    (Int32)cFileContainer.Version.Minor,
                                                                                                    0x0,
                                                                                                    (DeviceCardInfo.DeviceCardType)0x0);
            }

            return rval;

        } // GetPCCMFileVersionAndCardTypeInfo

        /// <summary>
        /// This method returns the major and minor version numbers of this SDF file.
        /// </summary>
        /// <param name="appID">EUtahConsoleApp</param>
        /// <param name="applicationVersion">the version of the console app wishing to read this file</param>
        /// <param name="sdfByteArray">byte[] of data read from the file</param>
        /// <returns>Major and Minor version numbers. 0 for invalid application and ids</returns>
        public Tuple<Int32, Int32, FailedToImportSDFReasons> ReadUtahConsoleFileHeader(EUtahConsoleApp appID,
                                                                                       Int32 applicationVersion,
                                                                                       Byte[] sdfByteArray)
        {
            CFileContainer cFileContainer = GetFileContainer(sdfByteArray);

            // validate we actually have a container
            if (null == cFileContainer)
            {
                // the sdf file is corrupted
                return new Tuple<Int32, Int32, FailedToImportSDFReasons>((Int32)0,
                                                                         (Int32)0,
                                                                         FailedToImportSDFReasons.IncompatibleFirmwareVersion);
            }

            // check our application ID when we have something to look at
            if (appID != (EUtahConsoleApp)cFileContainer.ApplicationID &&
                UtahDeviceChangeOverApp.DSS2RoomConnect != (UtahDeviceChangeOverApp)cFileContainer.ApplicationID)
            {
                // wrong app. return failure
                return new Tuple<Int32, Int32, FailedToImportSDFReasons>((Int32)0,
                                                                         (Int32)0,
                                                                         FailedToImportSDFReasons.IncompatibleDeviceType);
            }

            // all is well. return to the caller our versions
            return new Tuple<Int32, Int32, FailedToImportSDFReasons>((Int32)cFileContainer.Version.Major,
                                                                     (Int32)cFileContainer.Version.Minor,
                                                                     FailedToImportSDFReasons.Success);
        } // ReadUtahConsoleFileHeader

        /// <summary>
        /// Takes the passed in byte[], converts it, and gets the file container from it.
        /// </summary>
        /// <param name="byteArray">the source byte[] to be converted into an CFileContainer</param>
        /// <returns>the populated Kernel if the conversion and deserialization was a success, null otherwise</returns>
        public Kernel DeserializeDSSDF(Byte[] byteArray, ICommandConsumer commandConsumer = null)
        {
            CFileContainer cfc = GetFileContainer(byteArray);

            // validate we actually have a container
            if(null == cfc)
            {
                // the sdf file is corrupted
                return null;
            }

            Kernel kernel = new Kernel(true); // important! if we wish so, we can snub (true)
            // A kernel that fails to load gives null, the same result as unreadable data, so
            // callers cannot tell the two apart.
            if (kernel.PopulateKernelFromRmrObject(cfc.Kernel, commandConsumer))
            {
                return kernel;
            }
            else
            {
                return null;
            }
            
        } // DeserializeDSSDF

        /// <summary>
        /// Gets the CKernel held in the file data.
        /// </summary>
        /// <param name="byteArray">the source byte[] of the file</param>
        /// <returns>the CKernel, or null if the file cannot be converted</returns>
        public CKernel GetFileCKernel(Byte[] byteArray)
        {
            CFileContainer cfc = GetFileContainer(byteArray);

            // validate we actually have a container
            if(null == cfc)
            {
                // the sdf file is corrupted
                return null;
            }

            return cfc.Kernel;
        }
        #endregion // Class Methods

        #region Helper Methods

        public Version GetPacketVersion(Byte[] file)
        {
            try
            {
                UInt32 remainingFileLength = 0;
                // Any parse failure is logged and reported as version 1.0, so an unreadable file
                // cannot be told apart from a real 1.0 payload.
                RmrPacket packet = C1Packet.ByteArrayToPacket(file, ref remainingFileLength);
                return new Version((Int32)packet.Payload.Header.PayloadVersion, 0);
            }
            catch (Exception exc)
            {
                LoggerService.GetLogger().Error("[Serializer][GetPacketVersion] Error {0} ", exc.ToString());
                return new Version(1,0);
            }
        } // GetPacketVersion

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a string of random digits.
        /// </summary>
        /// <param name="stringLength">the number of digits</param>
        /// <returns>the random digit string</returns>
        private static String RandomString(Int32 stringLength)
        {
            Random random = CreateRandom();
            StringBuilder stringBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < stringLength; i++)
            {
                // Random.Next(9) returns 0 through 8, so the digit 9 never appears in the string.
                stringBuilder.AppendFormat("{0}", random.Next(9));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Creates a Random seeded from the cryptographic random number generator.
        /// </summary>
        /// <returns>the seeded Random</returns>
        private static Random CreateRandom()
        {
            var buffer = new byte[4];
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(buffer);
            // The top bit of the first byte is masked off so the seed is never negative.
            return new Random(((buffer[0] & 0x7F) << 24) | (buffer[1] << 16) | (buffer[2] << 8) | (buffer[3]));
        }

        /// <summary>
        /// Utiltiy to convert file data to a CFileContainer. There are different routines 
        /// for v 1.0 and v 7.0. So we use the new FileConverter
        /// </summary>
        /// <param name="file"></param>
        /// <returns>the CFileContainer, or null if the conversion failed</returns>
        private CFileContainer GetFileContainer(Byte[] file)
        {
            ILogger logger = LoggerService.GetLogger();
            CFileContainer cFileContainer = null;
            FileConverter fc = new FileConverter();
            Object obj;
            UInt16 ver;

            try
            {
                // The value 10 is passed as the target version for conversion. Any failure or
                // exception becomes a null result and is logged.
                if (fc.ConvertFile(file, out obj, 10, out ver))
                {
                    cFileContainer = obj as CFileContainer;
                }
                else
                {
                    logger.Error("[Serializer][GetFileContainer] Failed to convert file.");
                    cFileContainer = null;
                }
            }
            catch (Exception exc)
            {
                logger.Error("[Serializer][GetFileContainer] Failed to convert file. Exception error: {0} ", exc.ToString());
                cFileContainer = null;
            }

            return cFileContainer;

        } // GetFileContainer
        #endregion // Helper Methods
    }
}
