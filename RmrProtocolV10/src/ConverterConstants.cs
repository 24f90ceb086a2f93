using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The constants of the library that the protocol converters name: the endpoint types of GPIO
    /// pins. Numbers that no line of the code gives are the library's own choice.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// The endpoint types of GPIO pins: a device's own pins, the pins of a P-Link GPIO expander
        /// and a GPIO expander device.
        /// </summary>
        public enum EEndpoints : ushort
        {
            GPIO_Pin = 21,
            Plink_GPIO_Pin = 31,
            GPU_Device = 35,
        }
    }

    /// <summary>
    /// The kinds of object an EBUS reference points at.
    /// </summary>
    public enum EBUSObjectTypes : ushort
    {
        EBUSObjectType_Output = 1,
        EBUSObjectType_EventOutput,
        EBUSObjectType_HuddleOutput,
        EBUSObjectType_HuddleEventOutput,
        EBUSObjectType_Virtual360Speaker,
    }

    /// <summary>
    /// The physical component types that carry Dante and SIP endpoints.
    /// </summary>
    public enum ComponentType_IDs : ushort
    {
        Component_ID_Box_TX = 1,
        Component_ID_RX,
        Component_ID_User_Agent,
    }

    /// <summary>
    /// What a stack change reports.
    /// </summary>
    public enum ST_StackChangedEventValues : byte
    {
        ADD = 1,
        CLEAR = 2,
    }

    /// <summary>
    /// What a commit of changes commits.
    /// </summary>
    public enum ST_CommitChangesTypeValues : byte
    {
        SOFTWARE_UPDATE = 1,
    }

    /// <summary>
    /// The crosspoint types of an output reference.
    /// </summary>
    public enum OutputRefCrosspointTypeValues : ushort
    {
        Optical = 2,
    }

    /// <summary>
    /// The kinds of matrix command.
    /// </summary>
    public enum MatrixCmdTypeValues : byte
    {
        OutputRef = 1,
    }
}
