using DanteController.Model.Enumeration;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// A subscription of a receive channel to a transmit channel, as the routing matrix is given them.
    /// </summary>
    public class DanteCrosspoint
    {
        public DanteCrosspoint(string inputDeviceName, int inputChannelNumber, string outputDeviceName, string outputChannelLabel, ConnectToStatusEnum connectionStatus)
        {
            InputDeviceName = inputDeviceName;
            InputChannelNumber = inputChannelNumber;
            OutputDeviceName = outputDeviceName;
            OutputChannelLabel = outputChannelLabel;
            ConnectionStatus = connectionStatus;
        }

        public string InputDeviceName { get; private set; }

        public int InputChannelNumber { get; private set; }

        public string OutputDeviceName { get; private set; }

        public string OutputChannelLabel { get; private set; }

        public ConnectToStatusEnum ConnectionStatus { get; private set; }
    }
}
