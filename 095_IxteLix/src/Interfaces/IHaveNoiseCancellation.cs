using GaldaRix;
using IxteLix;
using Microsoft.VisualStudio.TextTemplating;

namespace IxteLix.Interfaces
{
    public partial interface IHaveNoiseCancellation 
    {
        /// <summary>
        /// Implemented by elements that own noise cancellation settings.
        /// </summary>
        CNoiseCancellation NoiseCancellation { get; set; }
    }
}
