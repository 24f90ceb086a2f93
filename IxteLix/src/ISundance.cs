/*
 * Exposes a CGRDevice together with counts of basic microphones and GR outputs.
 */
using IxteLix;

namespace IxteLix
{
    public partial interface ISundance
    {
        CGRDevice GRDevice { get; set; }
        uint BasicMicrophoneCount { get; set; }
        uint OutputGRCount { get; set; }

    }
}
