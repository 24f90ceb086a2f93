/*
 * Lets any type expose its CCompressor under one shared property name.
 */
using IxteLix;

namespace IxteLix.Interfaces
{
    public partial interface IHaveCompressor 
    {
        CCompressor CompressorObject { get; set; }
    }
}
