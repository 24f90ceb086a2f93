/*
 * Fills two shared lookup tables, _BlockNumberToText and _ParameterNumberToText, with text names
 * for the blocks and parameters of six expander device types. Block entries are keyed by device
 * type and block number. Parameter entries are keyed by device type, block name and parameter
 * number, so a number pair becomes names in two steps: block number to block name, then that name
 * plus the parameter number to the parameter name. Each Init method covers one device type and
 * only adds entries; the tables are declared elsewhere in the partial class. Because every key
 * starts with the device type, the same numbers can name different things on different devices.
 */
using System;

namespace RenroNor
{
	public partial class EPPT2RoomRCommon
	{
        /// <summary>
        /// Registers the USB expander: six blocks numbered 1 to 6, each with parameters numbered
        /// from 1 without gaps. Tuple compares its component values, so a lookup key built later
        /// from the same values matches these entries even though it is a different object.
        /// </summary>
        private void InitUSBExpTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 1), "LEVEL");

            // The parameter key repeats the block name "LEVEL" as a string rather than the block
            // number. It must match the text given to the block above exactly, so renaming a block
            // means editing every parameter line under it.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "LEVEL", 1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "LEVEL", 2), "LABEL");

            // SERIAL_PORT block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 2), "SERIAL_PORT");

            // Worked lookup: block 2 of EEPT.USBExp resolves to "SERIAL_PORT", and the key
            // (USBExp, "SERIAL_PORT", 4) then resolves to "PARITY".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 1), "BAUD_RATE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 2), "DATA_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 3), "STOP_BITS");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 4), "PARITY");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 5), "FLOW_CONTROL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "SERIAL_PORT", 6), "ECHO");

            // UNIT block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 3), "UNIT");

            // The same three UNIT parameters, with the same numbers, appear for the microphone
            // expander, which adds a fourth.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "UNIT", 1), "MODEL");
            // "SN" is also registered under the EXP block below; only the block-name part of the
            // key keeps the two entries apart.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "UNIT", 3), "PCB_NUMBER");

            // LOCATE block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 4), "LOCATE");

            // LOCATE is block 4 on this device but block 2 on the microphone expander, while its
            // parameters keep the same numbers and names on both.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "LOCATE", 2), "TIMEOUT");

            // VERSION block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 5), "VERSION");

            // Version parameter order is device specific: here 2 is "APP" and 3 is "FPGA", while
            // the microphone expander maps 2 to "FPGA" and splits the application version over 3
            // and 4.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "VERSION", 1), "MDO");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "VERSION", 2), "APP");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "VERSION", 3), "FPGA");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExp, 6), "EXP");

            // EXP is the last block on this device, block 6, and has only the "SN" parameter.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExp, "EXP", 1), "SN");
        }

        /// <summary>
        /// Registers the microphone expander with twelve blocks numbered 1 to 12. Its block numbers
        /// do not line up with the USB expander's, so a block number is meaningful only together
        /// with the device type.
        /// </summary>
        private void InitD20MicrophoneExpTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 1), "LEVEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "LEVEL", 1), "LED");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "LEVEL", 2), "LABEL");

            // LOCATE block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 2), "LOCATE");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "LOCATE", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "LOCATE", 2), "TIMEOUT");

            // VERSION block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 3), "VERSION");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "VERSION", 1), "MDO");
            // For example, (MicrophoneExp, "VERSION", 2) resolves to "FPGA", whereas (USBExp,
            // "VERSION", 2) resolves to "APP".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "VERSION", 2), "FPGA");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "VERSION", 3), "APP_RX_MASTER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "VERSION", 4), "APP_RX_SLAVE");

            // UNIT block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 4), "UNIT");

            // UNIT keeps the USB expander's numbering for parameters 1 to 3 and adds "TEMP" as 4.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "UNIT", 1), "MODEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "UNIT", 3), "PCB_NUMBER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "UNIT", 4), "TEMP");

            // RECEIVER block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 5), "RECEIVER");

            // RECEIVER is block 5 with four parameters numbered 1 to 4.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "RECEIVER", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "RECEIVER", 2), "OLED_DISPLAY_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "RECEIVER", 3), "OLED_TIMER");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "RECEIVER", 4), "REDUNDANT");

            // SLOT1 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 6), "SLOT1");

            // SLOT1 and SLOT2 carry the same four parameter names and numbers; a lookup tells them
            // apart only by the block name in the key, "SLOT1" or "SLOT2".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT1", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT1", 2), "CHAN_NUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT1", 3), "TOUR_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT1", 4), "KEY");

            // SLOT2 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 7), "SLOT2");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT2", 1), "NAME");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT2", 2), "CHAN_NUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT2", 3), "TOUR_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "SLOT2", 4), "KEY");

            // GPIO input #1 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 8), "GPIO_IN1");

            // The four GPIO blocks, numbered 8 to 11, each map parameter 1 to "MODE" and 2 to
            // "STATE"; their block names differ, so the keys do not collide.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_IN1", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_IN1", 2), "STATE");

            // GPIO input #2 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 9), "GPIO_IN2");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_IN2", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_IN2", 2), "STATE");

            // GPIO output #1 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 10), "GPIO_OUT1");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_OUT1", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_OUT1", 2), "STATE");

            // GPIO output #2 block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 11), "GPIO_OUT2");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_OUT2", 1), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "GPIO_OUT2", 2), "STATE");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.MicrophoneExp, 12), "EXP");

            // EXP is block 12 here, the last one, again with "SN" as its only parameter.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.MicrophoneExp, "EXP", 1), "SN");
        }

        /// <summary>
        /// Output GPIO expander with three blocks numbered 1 to 3 and one parameter each. The input
        /// mapping below uses the same names and numbers, and only the device type in each key
        /// tells the two apart.
        /// </summary>
        private void InitGPIOExpanderOutputTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExOut, 1), "LEVEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExOut, "LEVEL", 1), "LABEL");

            // PIN block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExOut, 2), "PIN");

            // PIN has a single parameter, so only parameter number 1 resolves for this block.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExOut, "PIN", 1), "STATE");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExOut, 3), "EXP");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExOut, "EXP", 1), "SN");
        }

        /// <summary>
        /// Same block and parameter layout as the output GPIO expander, keyed with EEPT.GPIOExIn
        /// instead.
        /// </summary>
        private void InitGPIOExpanderInputTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExIn, 1), "LEVEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExIn, "LEVEL", 1), "LABEL");

            // PIN block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExIn, 2), "PIN");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExIn, "PIN", 1), "STATE");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.GPIOExIn, 3), "EXP");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.GPIOExIn, "EXP", 1), "SN");
        }

        /// <summary>
        /// The DSP transmit expander numbers its LEVEL block 30, not 1, while its other blocks use
        /// 2 to 4; block number 1 has no entry for this device.
        /// </summary>
        private void InitUSBExpanderTxTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPTx, 30), "LEVEL");

            // Parameter numbers jump from 2 to 5: nothing is registered for 3 or 4, so a lookup of
            // LEVEL parameter 3 on this device finds no name.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "LEVEL", 7), "LABEL");

            // INPUT_CHANNEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPTx, 2), "INPUT_CHANNEL");

            // Both channel blocks name their single parameter "NUMBER"; the block name in the key
            // separates input from output.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "INPUT_CHANNEL", 1), "NUMBER");

            // OUTPUT_CHANNEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPTx, 3), "OUTPUT_CHANNEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "OUTPUT_CHANNEL", 1), "NUMBER");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPTx, 4), "EXP");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPTx, "EXP", 1), "SN");
        }

        /// <summary>
        /// Mirrors the transmit mapping except for the device type and the LEVEL block number,
        /// which is 29 here instead of 30.
        /// </summary>
        private void InitUSBExpanderRxTextMapping()
        {
            // LEVEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPRx, 29), "LEVEL");

            // The same gap as on the transmit side: LEVEL parameters 3 and 4 have no entries.
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "LEVEL", 1), "GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "LEVEL", 2), "MUTE");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "LEVEL", 7), "LABEL");

            // INPUT_CHANNEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPRx, 2), "INPUT_CHANNEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "INPUT_CHANNEL", 1), "NUMBER");

            // OUTPUT_CHANNEL block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPRx, 3), "OUTPUT_CHANNEL");

            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "OUTPUT_CHANNEL", 1), "NUMBER");

            // EXP block
            _BlockNumberToText.Add(new Tuple<EEPT, ushort>(EEPT.USBExpDSPRx, 4), "EXP");

            // As on every device in this file, the EXP block maps parameter 1 to "SN".
            _ParameterNumberToText.Add(new Tuple<EEPT, string, ushort>(EEPT.USBExpDSPRx, "EXP", 1), "SN");
        }
    }
}
