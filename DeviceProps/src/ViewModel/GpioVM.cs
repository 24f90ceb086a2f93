/*
 * Exposes four GPIO pins of a device for data binding, indexed 0 to 3, so GpioPins must hold at
 * least four entries. Each pin-type setter casts the bound int to EGPIOPinType, asks the kernel
 * for a fresh default name built from the type, device name and pin number, and then raises change
 * notification. The Enabled flags allow a type to be edited only in planning mode, and only while
 * the pin's PhysRoomID is 0. PinTypeList supplies the selectable types, built from the enum's
 * dictionary form.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Converters;
using Common.Interfaces;
using static Common.Utahsystem;
using Model;
using RmrProtocol_V10;
using static RmrProtocol_V10.DeviceInfo;
using Slf;
using ViewModelSupport;

namespace DeviceProps.ViewModel
{
    public class GpioVM : ViewModelBase
    {
        /// <summary>
        /// Stores the pins list itself rather than a copy, so type and name changes made here land
        /// on the caller's GPIOPin objects.
        /// </summary>
        public GpioVM(List<GPIOPin> gpioPins, ProductID productId, Kernel kernel, ICommandConsumer commMgr, bool isPlannignMode)
        {
            IsPlanningMode = isPlannignMode;
            CommMgr = commMgr;
            Kernel = kernel;
            ProductID = productId;
            GpioPins = gpioPins;
            RaisePropertyChanged("");
            RaisePropertyChanged("IsGpioVisible");
        }

        #region Properties

        private Kernel Kernel { get; set; }
        private uint DeviceID { get; set; }
        private ProductID ProductID { get; set; }
        private ICommandConsumer CommMgr { get; set; }
        public bool IsGpioVisible
        {
            get { return true; }
        }

        public List<GPIOPin> GpioPins { get; private set; }
        public bool IsPlanningMode { get; private set; }

        /// <summary>
        /// Builds a new dictionary on every read, keeping the entries with keys 2 up to Count minus
        /// 1. For example, if the enum converts to 6 entries, the result holds keys 2, 3, 4 and 5.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> PinTypeList
        {
            get
            {
                var temp = EnumToDictionary.Convert(typeof(EGPIOPinType));
                var result = new Dictionary<int, string>();
                // do not pass in the disabled and interupt settings
                for (uint i = 2; i < temp.Count; i++)
                {
                    result.Add((int)i, temp[i]);
                }
                return result;
            }
        }
        /// <summary>
        /// The bound value is the enum's integer value, which matches the keys PinTypeList offers.
        /// Only this property is notified, even though the setter may also change the pin's Name.
        /// </summary>
        public int GpioPinType1
        {
            get { return (int)GpioPins[0].PinType; }
            set
            {
                GpioPins[0].PinType = (EGPIOPinType)value;
                ChangeDefaultName(GpioPins[0]);
                RaisePropertyChanged("GpioPinType1");
            }
        }
        /// <summary>
        /// Only this first flag checks for a null or empty list. The other three index the list
        /// directly and would throw on a short list.
        /// </summary>
        public bool GpioPinType1Enabled
        {
            get
            {
                // GpioPin cannot be null.  This control does not make sense to manage if it is null.
                if (GpioPins == null || GpioPins.Count() <= 0 || GpioPins[0] == null)
                {
                    ILogger log = LoggerService.GetLogger();
                    log.Error("[DeviceProps.GpioVM][GpioPinType1Enabled] No GPIO Pins have been created!");
                    return IsPlanningMode;
                }

                // A nonzero PhysRoomID disables editing whatever the mode. With a room ID of 0,
                // editing follows IsPlanningMode.
                if (GpioPins[0].PhysRoomID == 0)
                {
                    return IsPlanningMode;
                }
                else
                {
                    return false;
                }
            }
        }

        public int GpioPinType2
        {
            get { return (int)GpioPins[1].PinType; }
            set
            {
                GpioPins[1].PinType = (EGPIOPinType)value;
                ChangeDefaultName(GpioPins[1]);
                RaisePropertyChanged("GpioPinType2");
            }
        }
        public bool GpioPinType2Enabled
        {
            get
            {
                if (GpioPins[1].PhysRoomID == 0)
                {
                    return IsPlanningMode;
                }
                else
                {
                    return false;
                }
            }
        }

        public int GpioPinType3
        {
            get { return (int)GpioPins[2].PinType; }
            set
            {
                GpioPins[2].PinType = (EGPIOPinType)value;
                ChangeDefaultName(GpioPins[2]);
                RaisePropertyChanged("GpioPinType3");
            }
        }
        public bool GpioPinType3Enabled
        {
            get
            {
                if (GpioPins[2].PhysRoomID == 0)
                {
                    return IsPlanningMode;
                }
                else
                {
                    return false;
                }
            }
        }

        public int GpioPinType4
        {
            get { return (int)GpioPins[3].PinType; }
            set
            {
                GpioPins[3].PinType = (EGPIOPinType)value;
                ChangeDefaultName(GpioPins[3]);
                RaisePropertyChanged("GpioPinType4");
            }
        }
        public bool GpioPinType4Enabled
        {
            get
            {
                if (GpioPins[3].PhysRoomID == 0)
                {
                    return IsPlanningMode;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion Properties

        #region ViewModel Support Functions

        /// <summary>
        /// Picks a default name prefix from the pin's type and lets the kernel build the name from
        /// that prefix, the owning device's name and the pin number. The existing names passed in
        /// are used to avoid clashes.
        /// </summary>
        private void ChangeDefaultName(GPIOPin pin)
        {
            // Get everything other than the current name.  Everything should be checked to determine if the
            // current name is still valid.
            var namesList = Kernel.GetAllObjectNames().Where(r => r != pin.Name).ToList(); ;
            // Stays empty for any type not listed in the switch. The comparison below then sets
            // the pin's name to that empty value, unless it is already empty.
            string newName = string.Empty;

            switch (pin.PinType)
            {
                case EGPIOPinType.Open_Collector_Output:
                    // Kernel.GetDevice is looked up by the pin's IDofDevice, so the device must
                    // already be known to the kernel when the type is changed.
                    newName = Kernel.CreateDefaultObjectName("GPIO_OC_Out", EPhysicalComponentType.Invalid, Kernel.GetDevice(pin.IDofDevice).Name, true, pin.PinNumber, namesList);
                    break;
                case EGPIOPinType.Powered_Logic_Output:
                    newName = Kernel.CreateDefaultObjectName("GPIO_PL_Out", EPhysicalComponentType.Invalid, Kernel.GetDevice(pin.IDofDevice).Name, true, pin.PinNumber, namesList);
                    break;
                case EGPIOPinType.Logic_Input:
                    newName = Kernel.CreateDefaultObjectName("GPIO_LogicIn", EPhysicalComponentType.Invalid, Kernel.GetDevice(pin.IDofDevice).Name, true, pin.PinNumber, namesList);
                    break;
                default:
                    break;
            }

            // Change the name of the pin to the new default name as needed.
            if (newName != pin.Name)
            {
                pin.Name = newName;
            }
        }

        #endregion ViewModel Support Functions
    }
}
