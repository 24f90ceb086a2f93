/*
 * Lets any type expose its CFilter array under one shared property name.
 */
using IxteLix;

namespace IxteLix.Interfaces
{
    public partial interface IHaveFilters 
    {
        CFilter[] Filter { get; set; }
    }
}
