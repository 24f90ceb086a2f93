/*
 * Two-value high/low enums: HighLow is internal, while OnlinePinState is public.
 */
namespace TNGPIOConfig.ViewModels
{
    enum HighLow
    {
        High,Low
    }

    public enum OnlinePinState
    {
        High,Low
    }
}
