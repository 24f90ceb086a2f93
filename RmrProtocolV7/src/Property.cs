namespace RmrProtocol_V7
{
    /// <summary>
    /// Property IDs that the GetValue and SetValue of the hand-written objects switch on; each is
    /// the number the object's own X_PropertyID gives.
    /// </summary>
    public enum Property : uint
    {
        ID = 154,
        DELAY_CONTROL_ENABLE = 178,
        DELAY_FUTUREDATA = 203,
        DELAY_FUTUREDATALENGTH = 204,
        DELAY_DELAYTIMING = 65891,
    }
}
