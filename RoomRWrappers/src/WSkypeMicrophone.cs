using System.ComponentModel;
using RmrProtocol_V10;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one Skype microphone channel, a microphone whose kind TNMatrix's labels name
    /// (ERoutableType.SkypeMicrophone). The model makes none, so no protocol object maps to it.
    /// </summary>
    [DisplayName("SkypeMicrophone")]
    public class WSkypeMicrophone : WMicrophone
    {
        public WSkypeMicrophone(CMicrophone cMicrophone) : base(cMicrophone)
        {
        }
    }
}
