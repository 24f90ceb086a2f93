/*
 * Wraps one GPIO pin for display and renaming within the system room. A rename is accepted only
 * when no pin in that room already has the new name. On success it raises PinChangedEvt with the
 * old and new names before changing the pin; on a collision it shows a message and keeps the old
 * name.
 */
using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using Model;
using System.Windows;
using GRSystemView.Properties;
namespace GRSystemView.ViewModel
{
    public class GPIOPinVM
    {
        #region Data

        private GPIOPin _gpioPin;
        private PhysicalRoom _sysRoom;

        #endregion //Data

        #region Delegates
        public delegate void PinNameChangedDelegate(string oldPinName, string newPinName);
        public event PinNameChangedDelegate PinChangedEvt;

        #endregion

        #region Construction

        public GPIOPinVM(GPIOPin pin, PhysicalRoom sysRoom)
        {
            _gpioPin = pin;
            _sysRoom = sysRoom;
        }

        #endregion // Construction

        #region Public Events and Properties

        public string GPIOPinName
        {
            get
            {
                return _gpioPin.Name;
            }

            set
            {
                // Setting the current name again does nothing: no event is raised and no message
                // is shown.
                if (_gpioPin.Name != value)
                {
                    if (_sysRoom.GetGPIOPin(value) == null)
                    {
                        if (PinChangedEvt != null)
                        {
                            PinChangedEvt(_gpioPin.Name, value);
                        }
                        _gpioPin.Name = value;
                    }
                    else  // GPIO pin name collision 
                    {
                        C1MessageBox.Show(Resources.GPIOPinNamesMustBeUnique, Resources.NamingError, MessageBoxButton.OK, MessageBoxImage.Information);
                      
                    }
                }
            }
        }

        public string GPIOPinLocation
        {
            get
            {
                // The result is the Pin resource text, a space, then the pin number.
                return Resources.Pin + " " + _gpioPin.PinNumber;
            }
        }

        public string GPIOPinType
        {
            get
            {
                // Any pin type other than Control is shown as Status.
                return _gpioPin.PinType == Common.Utahsystem.EGPIOPinType.Control ? Resources.Control : Resources.Status;
            }
        }
        #endregion // Public Events and Properties
    }
}
