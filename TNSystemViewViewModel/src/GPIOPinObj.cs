using Model;
using ViewModelSupport;

namespace TNSystemView.ViewModel
{
    /// <summary>
    /// A row of the GPIO pin selector: an available pin of the kernel, its name and whether it is
    /// selected for allocation.
    /// </summary>
    public class GPIOPinObj : ViewModelBase
    {
        private readonly Kernel.AvailableGPIOPin _pin;
        private bool _isSelected;

        public GPIOPinObj(Kernel.AvailableGPIOPin pin)
        {
            _pin = pin;
        }

        /// <summary>
        /// The pin's ID in the kernel.
        /// </summary>
        public uint ID
        {
            get { return _pin.ID; }
        }

        /// <summary>
        /// The pin's device, port and number.
        /// </summary>
        public string AvailablePinName
        {
            get { return _pin.AvailablePinName; }
        }

        /// <summary>
        /// The pin's name; an unnamed pin reads as the empty string.
        /// </summary>
        public string Name
        {
            get { return _pin.Name ?? string.Empty; }
            set
            {
                if (value != Name)
                {
                    _pin.Name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }
    }
}
