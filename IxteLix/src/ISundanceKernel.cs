/*
 * Declares a kernel contract: name, ID, device and location, with arrays of basic microphones,
 * GPIO pins, macros and GR outputs and one timed-events object, plus payload conversion.
 */
using static IxteLix.C1Packet;
using IxteLix;

namespace IxteLix
{
    public partial interface ISundanceKernel
    {
        string Name { get; set; }
        uint ID { get; set; }
        CGRDevice Device { get; set; }
        CBasicMicrophone[] BasicMicrophone { get; set; }
        CLocationID LocationID { get; set; }
        CTimedEvents TimedEvents { get; set; }
        CGPIOPin[] GPIOPin { get; set; }
        CMacro[] Macro { get; set; }
        COutputGR[] OutputGR { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CSundanceKernel sundancekernel);
    }
}
