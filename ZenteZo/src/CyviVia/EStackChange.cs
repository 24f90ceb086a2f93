namespace CyviVia
{
    /// <summary>
    /// The stack change a STACK command on block 2 reports. The PLN copy reports an addition as 3
    /// and a clear as 4; a change of the unit itself is neither, and goes as the event's default.
    /// </summary>
    internal enum EStackChange : byte
    {
        Unit = 0,
    }
}
