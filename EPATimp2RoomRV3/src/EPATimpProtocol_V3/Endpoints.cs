namespace EPATimpProtocol_V3
{
    /// <summary>
    /// The ebus block of an endpoint: the bus channel an input feeds, or the reference channel an
    /// output is heard on.
    /// </summary>
    public class CEBUSS
    {
        public ushort EBUSS_CHAN;
        public ushort EBUSS_REF_CHAN;
    }

    /// <summary>
    /// The mirror block of a virtual reference: the output and the speaker it copies.
    /// </summary>
    public class CMIRROR
    {
        public ushort MIRROR_OUTPUT;
        public ushort MIRROR_SPEAKER;
    }

    /// <summary>
    /// A microphone endpoint (endpoint type 1).
    /// </summary>
    public class CTIMP013Microphone
    {
        public uint ID;
        public CEBUSS TIMP013MicrophoneEBUSS = new CEBUSS();
    }

    /// <summary>
    /// A beamforming microphone endpoint (endpoint type 13).
    /// </summary>
    public class CTIMP013BeamformingMic
    {
        public uint ID;
        public CEBUSS TIMP013BeamformingMicEBUSS = new CEBUSS();
    }

    /// <summary>
    /// A sound reinforcement microphone endpoint (endpoint type 24).
    /// </summary>
    public class CTIMP018SRMicrophone
    {
        public uint ID;
        public CEBUSS TIMP018SRMicrophoneEBUSS = new CEBUSS();
    }

    /// <summary>
    /// A line output endpoint (endpoint type 7).
    /// </summary>
    public class CTIMP013OutputLine
    {
        public uint ID;
        public CEBUSS TIMP013OutputLineEBUSS = new CEBUSS();
    }

    /// <summary>
    /// A speaker endpoint (endpoint type 8).
    /// </summary>
    public class CTIMP017Speaker
    {
        public uint ID;
        public CEBUSS TIMP017SpeakerEBUSS = new CEBUSS();
    }

    /// <summary>
    /// A virtual reference endpoint (endpoint type 16).
    /// </summary>
    public class CTIMP013VirtualReference
    {
        public uint ID;
        public CEBUSS TIMP013VirtualReferenceEBUSS = new CEBUSS();
        public CMIRROR TIMP013VirtualReferenceMIRROR = new CMIRROR();
    }

    /// <summary>
    /// A signal generator endpoint (endpoint type 22).
    /// </summary>
    public class CTIMP013SignalGenerator
    {
        public uint ID;
    }
}

namespace EPATimpProtocol_V3.general
{
    public class Constants
    {
        /// <summary>
        /// The level a discovery command asks for.
        /// </summary>
        public enum EDiscoveryLevels : ushort
        {
            DISCOVER_SYSTEM = 0,
            HARDWARE_DEVICE_TYPES = 1,
            SEARCH_BY_VIRTALIAS = 2,
            SEARCH_BY_UDN = 3,
            GET_CUSTOM_MIB = 4,
        }
    }
}
