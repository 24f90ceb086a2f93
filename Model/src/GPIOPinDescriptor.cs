using static Common.Utahsystem;

namespace Model
{
    /// <summary>
    /// A range of a device's GPIO pins that can be allocated: the port, which pins of the range
    /// (odd, even or all), the first and last pin and their type.
    /// </summary>
    public class GPIOPinDescriptor
    {
        public enum PinAvailabilityType
        {
            Unknown,
            Odd,
            Even,
            All
        }

        public GPIOPinDescriptor(string port, PinAvailabilityType availability, int start, int end, EGPIOPinType pinType)
        {
            Port = port;
            Availability = availability;
            Start = start;
            End = end;
            PinType = pinType;
        }

        public string Port { get; }

        public PinAvailabilityType Availability { get; }

        public int Start { get; }

        public int End { get; }

        public EGPIOPinType PinType { get; }

        /// <summary>
        /// Whether the pin number is one this descriptor offers.
        /// </summary>
        public bool Contains(int pinNumber)
        {
            if (pinNumber < Start || pinNumber > End)
            {
                return false;
            }
            switch (Availability)
            {
                case PinAvailabilityType.Odd:
                    return pinNumber % 2 == 1;
                case PinAvailabilityType.Even:
                    return pinNumber % 2 == 0;
                case PinAvailabilityType.All:
                    return true;
                default:
                    return false;
            }
        }
    }
}
