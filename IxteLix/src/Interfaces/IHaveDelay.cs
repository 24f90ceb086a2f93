/*
 * Lets any type expose its CDelay under one shared property name.
 */
using IxteLix;

namespace IxteLix.Interfaces
{
    public partial interface IHaveDelay 
    {
        CDelay DelayObject { get; set; }
    }
}
