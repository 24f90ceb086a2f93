/*
 * Builds a sorted list of StatusPinTrigger objects once, at construction, with one for each GPIO
 * pin the kernel returns from GetAllGPIOPins(false). Pins are ordered by port and then by pin
 * number. Each trigger gets the kernel's system room as its room resources. StatusPinTriggers
 * hands out that same list, which is never rebuilt.
 */
using Model;
using System;
using System.Collections.Generic;
using ViewModelSupport;


namespace GRConfigurationView.ViewModel
{
    public class StatusPinTriggersVM
    {
        Model.Kernel _kernel;
        List<StatusPinTrigger> _statusPinTriggerList;
        private readonly Config _config;
        private readonly ConfigurationsTabViewVM.ConfigMode _mode;
        
          /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="config"></param>
        /// <param name="mode"></param>
        public StatusPinTriggersVM(Kernel kernel, Config config, ConfigurationsTabViewVM.ConfigMode mode)
        {
            _mode = mode;
            _kernel = kernel;
            _config = config;

            LoadGPIOPinVMObjs();

        }
        

        public List<StatusPinTrigger> StatusPinTriggers
        {
            get {
                return _statusPinTriggerList;
                
            }
           
        }
        /// <summary>
        /// Ports are ordered by ordinal name, so pins on port "A" sort first. Inside one port they
        /// sort by PinNumber, and equal pins compare as 0.
        /// </summary>
        private int OrderByPortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            if (pin1.Port != pin2.Port)
            {
                // Example: "A" against "B" gives a negative value, so pins (B,1), (A,3), (A,1)
                // sort to (A,1), (A,3), (B,1). Ordinal comparison puts capitals before lowercase
                // letters.
                return string.CompareOrdinal(pin1.Port, pin2.Port);
               
            }

            if (pin1.PinNumber < pin2.PinNumber)
                return -1;

            if (pin1.PinNumber == pin2.PinNumber)
                return 0;

            return 1;

        }

        private int SortTimersByName(ScheduledEvent sched1, ScheduledEvent sched2)
        {
            // Orders scheduled events by Name using culture-sensitive comparison.
            return string.Compare(sched1.Name, sched2.Name);
        }


        private void LoadGPIOPinVMObjs()
        {

            // A new list is made on each call, so with no pins the property returns an empty list
            // rather than null.
            _statusPinTriggerList = new List<StatusPinTrigger>();

            List<GPIOPin> pins = _kernel.GetAllGPIOPins(false);


            if (pins.Count > 0)
            {
                //sort by port, then by pin number
                pins.Sort(OrderByPortNumber);

                foreach (GPIOPin pin in pins)
                {

                     // In Preset mode the config must be a Preset, or the cast throws
                     // InvalidCastException; both branches pass the same object.
                     if (_mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                        _statusPinTriggerList.Add(new StatusPinTrigger(pin, (Preset)_config, _kernel, _kernel.GetSystemRoom()));

                    else
                         _statusPinTriggerList.Add(new StatusPinTrigger(pin, _config, _kernel, _kernel.GetSystemRoom()));

                }

            }


        }


    }
}
