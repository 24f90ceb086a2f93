/*
 * Lets any type expose its CNoiseCancellation under one shared property name.
 */
using IxteLix;

namespace IxteLix.Interfaces
{
    public partial interface IHaveNoiseCancellation 
    {
        CNoiseCancellation NoiseCancellation { get; set; }
    }
}
