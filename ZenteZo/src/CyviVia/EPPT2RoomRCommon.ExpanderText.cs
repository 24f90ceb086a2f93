using System;


namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        #region mapping
        /// <summary>
        /// Fills both lookup tables for the USB expander. Block keys pair the device type with the
        /// block number. Parameter keys pair the device type with the block's text name and the
        /// parameter number, so a parameter is reached through the name its block maps to here, not
        /// through the block number.
        /// </summary>
        private void InitUSBExpTextMapping()
        {
            // System.Tuple compares by value, so a lookup with a newly built tuple of the same
            // type and number finds this entry. For example, (USB_EXPANDER, 1) gives "LEVEL".
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 1), "LEVEL");
            // The middle item must match the block text above exactly, including case. If "LEVEL"
            // is renamed in a block entry, every parameter entry that uses it must change too, or
            // those parameters can no longer be found through the block's name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "LEVEL", 1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "LEVEL", 2), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 2), "SERIAL_PORT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "SERIAL_PORT", 6), "ECHO");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 3), "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "UNIT", 1), "MODEL");
            // Parameter numbers count within their block. "SN" is parameter 2 of UNIT here but
            // parameter 1 of EXP below.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "UNIT", 3), "PCB_NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 4), "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "LOCATE", 2), "TIMEOUT");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 5), "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "VERSION", 1), "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "VERSION", 2), "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "VERSION", 3), "FPGA");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander, 6), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander, "EXP", 1), "SN");


        }
        /// <summary>
        /// Fills the tables for the microphone expander. Its block numbers differ from the USB
        /// expander's for the same names: LOCATE is 2, VERSION is 3 and UNIT is 4, against 4, 5 and
        /// 3 there. A block number only means something together with the device type.
        /// </summary>
        private void InitD20MicrophoneExpTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "LEVEL", 1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "LEVEL", 2), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 2), "LOCATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "LOCATE", 2), "TIMEOUT");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 3), "VERSION");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "VERSION", 1), "MDO");
            // The VERSION parameters are numbered differently from the USB expander: FPGA is 2
            // here but 3 there, and APP has no entry on this device type.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "VERSION", 2), "FPGA");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "VERSION", 3), "APP_RX_MASTER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "VERSION", 4), "APP_RX_SLAVE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 4), "UNIT");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "UNIT", 1), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "UNIT", 3), "PCB_NUMBER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "UNIT", 4), "TEMP");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 5), "RECEIVER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "RECEIVER", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "RECEIVER", 2), "OLED_DISPLAY_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "RECEIVER", 3), "OLED_TIMER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "RECEIVER", 4), "REDUNDANT");
            // SLOT1 and SLOT2 carry the same four parameters under separate block names, and the
            // four GPIO blocks share MODE and STATE the same way. Each parameter key must use its
            // own block's name.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 6), "SLOT1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT1", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT1", 2), "CHAN_NUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT1", 3), "TOUR_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT1", 4), "KEY");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 7), "SLOT2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT2", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT2", 2), "CHAN_NUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT2", 3), "TOUR_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "SLOT2", 4), "KEY");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 8), "GPIO_IN1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_IN1", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_IN1", 2), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 9), "GPIO_IN2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_IN2", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_IN2", 2), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 10), "GPIO_OUT1");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_OUT1", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_OUT1", 2), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 11), "GPIO_OUT2");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_OUT2", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "GPIO_OUT2", 2), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.D20_Microphone_Expander, 12), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.D20_Microphone_Expander, "EXP", 1), "SN");
            


        }

        /// <summary>
        /// The output and input GPIO expanders have the same block and parameter layout. Only the
        /// device type in the key tells their entries apart.
        /// </summary>
        private void InitGPIOExpanderOutputTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Output, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Output, "LEVEL", 1), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Output, 2), "PIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Output, "PIN", 1), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Output, 3), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Output, "EXP", 1), "SN");


        }
        private void InitGPIOExpanderInputTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Input, 1), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Input, "LEVEL", 1), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Input, 2), "PIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Input, "PIN", 1), "STATE");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIO_Expander_Input, 3), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIO_Expander_Input, "EXP", 1), "SN");
        }

        private void InitUSBExpanderTxTextMapping()
        {
            // The level block is number 30 here and 29 on the receive side, while the other blocks
            // use 2 to 4. Block number 1 is not mapped for this device type.
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Tx, 30), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "LEVEL", 2), "MUTE");
            // Parameter numbers go from 2 to 5, so codes 3 and 4 under LEVEL get no name from this
            // table.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "LEVEL", 7), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Tx, 2), "INPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "INPUT_CHANNEL", 1), "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Tx, 3), "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "OUTPUT_CHANNEL", 1), "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Tx, 4), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Tx, "EXP", 1), "SN");

            
        }

        /// <summary>
        /// Uses the same names and parameter numbers as the transmit side, keyed by
        /// USB_EXPANDER_RX. Only the level block number differs.
        /// </summary>
        private void InitUSBExpanderRxTextMapping()
        {
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Rx, 29), "LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "LEVEL", 7), "LABEL");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Rx, 2), "INPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "INPUT_CHANNEL", 1), "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Rx, 3), "OUTPUT_CHANNEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "OUTPUT_CHANNEL", 1), "NUMBER");
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USB_Expander_Rx, 4), "EXP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USB_Expander_Rx, "EXP", 1), "SN");
        }
        #endregion
    }
}
