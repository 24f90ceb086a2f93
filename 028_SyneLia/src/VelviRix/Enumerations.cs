namespace VelviRix
{
    /// <summary>
    /// What a room run command asks the device for, as CRunCommand.CommandType numbers it.
    /// </summary>
    internal enum ERunCommandType : uint
    {
        SendPowerCommand = 0,
        DividerStateChange = 1,
        SendMCCFMessage = 2,
        SendEBUSMessage = 4
    }

    /// <summary>
    /// A matrix command's kind, as CMatrixCmd.MatrixCmdType numbers it: a crosspoint set or a
    /// reference to one.
    /// </summary>
    internal enum EMatrixCmdType : uint
    {
        CrosspointBreakThru = 0,
        Reference = 1
    }

    /// <summary>
    /// How an output reference crosspoint is addressed: by reference or by index.
    /// </summary>
    internal enum EOutputRefCrosspointType : uint
    {
        ORRef = 1,
        ORIndex = 2
    }

    /// <summary>
    /// The change of a stack a device reports; its kind is not told apart here.
    /// </summary>
    internal enum ERmrStackChanged : byte
    {
        UNKNOWN = 0
    }
}
