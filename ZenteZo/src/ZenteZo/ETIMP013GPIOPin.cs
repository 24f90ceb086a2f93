namespace ZenteZo
{
    /// <summary>
    /// How a TIMP013 GPIO pin works: as an input, an open-collector output or a powered output.
    /// </summary>
    public enum ETIMP013GPIOPinMode
    {
        Input,
        OutputNO,
        OutputP
    }

    /// <summary>
    /// The state a TIMP013 GPIO pin starts in: not operated.
    /// </summary>
    public enum ETIMP013GPIOPinState
    {
        NO
    }
}
