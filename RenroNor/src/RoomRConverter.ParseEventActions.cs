/*
 * Sorts a configuration's event actions into GPIO logic-input, open-collector, powered-logic and
 * timer lists, and stores each non-empty list under the configuration name.
 */
using System.Collections.Generic;
using static Common.Utahsystem;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns true on every path. An action that throws while being sorted sets error to
        /// PartialConversionFailed and is skipped.
        /// </summary>
        private bool ParseEventActions(string configName, CEventAction[] eventActions, ref EErrorCodes error)
        {
            bool ret = true;
            List<CEventAction> gpioLogicInputs = new List<CEventAction>();
            List<CEventAction> gpioOpenCollectorOutputs = new List<CEventAction>();
            List<CEventAction> gpioPoweredLogicInputs = new List<CEventAction>();
            List<CEventAction> timerActions = new List<CEventAction>();
            foreach (CEventAction eventAction in eventActions)
            {
                try
                {
                    // INPUT and OUTPUT events are placed according to whether their EventID
                    // appears in each of the three GPIO dictionaries, so one action can land in
                    // several lists or in none. NONE, CUSTOM and any other event type are dropped.
                    switch ((EEventType)eventAction.EventType)
                    {
                        case EEventType.INPUT:
                        case EEventType.OUTPUT:
                            if (_GpioLogicInput.ContainsKey(eventAction.EventID))
                            {
                                gpioLogicInputs.Add(eventAction);
                            }
                            if (_GpioOpenCollectorOutput.ContainsKey(eventAction.EventID))
                            {
                                gpioOpenCollectorOutputs.Add(eventAction);
                            }
                            if (_GpioPoweredLogicOutput.ContainsKey(eventAction.EventID))
                            {
                                // This list is filled from _GpioPoweredLogicOutput and stored in
                                // _GpioPoweredLogicActions.
                                gpioPoweredLogicInputs.Add(eventAction);
                            }
                            break;
                        case EEventType.TIMER:
                            timerActions.Add(eventAction);
                            break;
                        case EEventType.NONE:
                            break;
                        case EEventType.CUSTOM:
                            break;
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            // Lists that stay empty are not stored, so a configuration with no matching actions
            // has no entry in the action dictionaries.
            if (gpioLogicInputs.Count > 0)
            {
                _GpioLogicInputActions.Add(configName, gpioLogicInputs);
            }
            if (gpioOpenCollectorOutputs.Count > 0)
            {
                _GpioOpenControllerActions.Add(configName, gpioOpenCollectorOutputs);
            }
            if (gpioPoweredLogicInputs.Count > 0)
            {
                _GpioPoweredLogicActions.Add(configName, gpioPoweredLogicInputs);
            }
            if (timerActions.Count > 0)
            {
                _TimerActions.Add(configName, timerActions);
            }
            return ret;
        }
    }
}
