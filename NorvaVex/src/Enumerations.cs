using System;
using NorvaVex;

namespace NorvaVex
{
    /// <summary>
    /// The names the version 6 objects give their payload types, versions and node types. Each
    /// stands for a number of Constants.EDataType (payload types) or CIDNode.IDType (node types).
    /// </summary>
    public partial class C1Packet
    {
        public enum EPayloadType : ushort
        {
            ByteArray_V1 = Constants.EDataType.sdtBinaryBlob,
            Compressor = Constants.EDataType.sdtCCompressor,
        }

        public enum EPAYLOADTYPE : ushort
        {
            BYTEARRAYINT4_TYPE = Constants.EDataType.sdtBinaryBlob,
            SOUNDMASK_TYPE = Constants.EDataType.sdtCSoundMask,
        }

        public enum ObjectTypes : ushort
        {
            ePTData = Constants.EDataType.sdtBinaryBlob,
            ePTLimiter = Constants.EDataType.sdtCLimiter,
        }

        public static class PayloadType
        {
            public const UInt16 Byte = (UInt16)Constants.EDataType.sdtBinaryBlob;
            public const UInt16 PTFutureData = (UInt16)Constants.EDataType.sdtBinaryBlob;
            public const UInt16 ValueBin = (UInt16)Constants.EDataType.sdtBinaryBlob;
            public const UInt16 TELCORECEIVE = (UInt16)Constants.EDataType.sdtCTelcoReceive;
            public const UInt16 PTDevice_SignalGenerator = (UInt16)Constants.EDataType.sdtCSignalGenerator;
            public const UInt16 NoiseGate = (UInt16)Constants.EDataType.sdtCNoiseGate;
            public const UInt16 NoiseCancellation = (UInt16)Constants.EDataType.sdtCNoiseCancellation;
            public const UInt16 Telco_Config = (UInt16)Constants.EDataType.sdtCTelcoConfig;
        }

        /// <summary>
        /// An object's own payload is of version 6; the byte array inside it of version 1.
        /// </summary>
        public static class PayloadVersion
        {
            public const UInt16 Byte = 1;
            public const UInt16 TelcoConfig = 6;
        }

        public enum SourceType : ushort
        {
            STPayload = 1,
            STLibrary = 6,
        }

        public enum PayloadMajorType : ushort
        {
            DATA = Constants.EDataType.sdtBinaryBlob,
        }

        public enum PayloadMinorType : ushort
        {
            UINT8ARRAY = 1,
        }

        public enum ItemType : uint
        {
            TELCO_RECEIVE = CIDNode.IDType.TelcoReceive,
        }
    }

    /// <summary>
    /// The byte order a payload is written in. UTF-8 text has none, so a string payload reads the
    /// same in either.
    /// </summary>
    public enum EBigEndianity : ushort
    {
        LittleEndian = 0,
        BigEndian = 1,
    }

    /// <summary>
    /// The property IDs of CDanteCardInfo, as its *_PropertyID members give them.
    /// </summary>
    public enum EDanteCardInfoID : uint
    {
        Name = 0,
        IPAddress = 36,
        MacAddress = 118,
        ID = 154,
        LinkStatus = 186,
        ChannelCount = 189,
        FutureData = 203,
        FutureDataLength = 204,
        SecondaryIPAddress = 65869,
        SecondaryMacAddress = 65870,
        SecondaryLinkStatus = 65872,
    }

    public enum EType : ushort
    {
        PropertyType_RAdaptiveVolume = Constants.EDataType.sdtCAdaptiveVolume,
        PropertyType_RAudioConfiguration = Constants.EDataType.sdtCAudioConfiguration,
    }

    public class C1PhysicalControlTranslator
    {
        public enum DeviceType : uint
        {
            NoiseGate = CIDNode.IDType.NoiseGate,
        }
    }
}

namespace C1Project_V6
{
    public enum ERmrSubPayloadType : ushort
    {
        DanteCardInfo = Constants.EDataType.sdtCDanteCardInfo,
    }

    public enum ERmrPayloadVersion : ushort
    {
        DanteCardInfo = 6,
    }

    public enum ESubPayloadType : uint
    {
        Payload = Constants.EDataType.sdtBinaryBlob,
        DanteCardInfo = CIDNode.IDType.DanteCardInfo,
    }

    public enum EPayloadVersion : ushort
    {
        Payload = 1,
    }
}

namespace IRpcProtocol
{
    /// <summary>
    /// The node type of a device model (the version's device numbers).
    /// </summary>
    public enum VELRIDEX_OBJECT_TYPE : uint
    {
        VELRIDEX_OBJECT_TYPE_IMP128 = 5,
        VELRIDEX_OBJECT_TYPE_IMP128D = 6,
        VELRIDEX_OBJECT_TYPE_IMP120 = 10,
        VELRIDEX_OBJECT_TYPE_IMP = 15,
    }
}
