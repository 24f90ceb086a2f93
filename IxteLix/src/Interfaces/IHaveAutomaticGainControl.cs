/*
 * Lets any type expose its CAutomaticGainControl under one shared property name.
 */
using IxteLix;

namespace IxteLix.Interfaces
{
    public partial interface IHaveAutomaticGainControl 
    {
        CAutomaticGainControl AutomaticGainControl { get; set; }
    }
}
