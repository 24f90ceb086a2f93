/*
 * Lists executable item kinds: None is 0, Configuration is 4.
 */
namespace ZalviVio
{
    /// <summary>
    /// ExecutionType 
    /// </summary>
    public enum ExecutionTypes
    {
        None = 0,
        Command,
        Macro,
        Preset,
        Configuration
    };
}
