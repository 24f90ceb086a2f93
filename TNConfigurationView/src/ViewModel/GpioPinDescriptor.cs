namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// Describes the GPIO input pin whose logic-input triggers are shown: the pin's name, its
    /// one-based number, and the partition chosen for it (its name and divider index).
    /// </summary>
    public class GpioPinDescriptor
    {
        public string PinName { get; set; }

        public string PinNumber { get; set; }

        public string SelectedPartitionName { get; set; }

        public int SelectedPartitionDivIndex { get; set; }
    }
}
