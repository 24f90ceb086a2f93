/*
 * Fills two name tables that the class shares: one maps a model and block number to a block name,
 * and the other maps a model, block name and parameter number to a parameter name. Each block is
 * added to the block table first, and then its parameters are added under that same name string.
 * So a number-to-name lookup takes two steps. The block number gives the block's name, and that
 * name together with the parameter number then gives the parameter's name.
 */
using System;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
            /// <summary>
            /// Registers names for EEPT.D20_Microphone only. Every key starts with that value, so
            /// other models can reuse the same numbers without clashing. Parameter keys hold the
            /// block's text name, not its number. Each name string below must therefore match the
            /// text registered for its block exactly, or a lookup by block name will miss those
            /// parameters. Tuple compares its items, so a lookup built from a fresh Tuple with the
            /// same values finds these entries.
            /// </summary>
            private void InitD20MicrophoneTextMapping()
            {
            // protocol block names
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 1), "LEVEL");
            // LEVEL block (bid1)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 1), "GAIN");
            // A name may repeat across blocks, as "MODE" does under LEVEL and GATING, because the
            // block name keeps the two keys apart.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 2), "MUTE");
            // The numbering jumps from 2 to 5. A lookup of (D20_Microphone, "LEVEL", 3) or
            // (D20_Microphone, "LEVEL", 4) therefore finds no entry in this method.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 5), "MAX_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 6), "MIN_GAIN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 7), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "LEVEL", 8), "LABEL");
            
            // Block numbers run from 1 to 9 in this method, each added just before its own
            // parameters.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 2), "INPUT_CHANNEL");
            // INPUT_CHANNEL block (bid2)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "INPUT_CHANNEL", 1), "NUMBER");
            
            // OUTPUT_CHANNEL also names its parameter 1 "NUMBER". The key (D20_Microphone,
            // "OUTPUT_CHANNEL", 1) differs from the INPUT_CHANNEL key only by the block name, so
            // both entries can be stored.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 3), "OUTPUT_CHANNEL");
            // OUTPUT_CHANNEL block (bid3)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "OUTPUT_CHANNEL", 1), "NUMBER");
            
            // GATING has the most contiguous run of numbers in one block here: 1 through 11, with
            // no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 4), "GATING");
            // GATING block (bid4)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 1), "GROUP");
            // Number 2 is registered with the text "NONE", so a lookup of (D20_Microphone,
            // "GATING", 2) returns that string.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 2), "NONE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 3), "MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 4), "CHAIRMAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 5), "PA_ADAPT");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 6), "ADAPT_AMB");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 7), "AMB_LEVEL");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 8), "OFF_ATTEN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 9), "GATE_RATIO");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 10), "HOLD_TIME");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "GATING", 11), "DECAY_RATE");
            
            // VERSION holds a single parameter, number 1.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 5), "VERSION");
            // VERSION block (bid5)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "VERSION", 1), "APP_TX");

            // UNIT's parameters are numbered 1 to 3 with no gaps.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 6), "UNIT");
            // UNIT block (bid6)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "UNIT", 1), "MODEL");
            // "SN" also appears as parameter 1 of the EXP block. Here it is parameter 2 of UNIT,
            // and the block name in the key keeps the two entries apart.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "UNIT", 2), "SN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "UNIT", 3), "PCB_NUMBER");
            
            // NOTIFICATION parameters are numbered 1 to 3.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 7), "NOTIFICATION");
            // NOTIFICATION block (bid7)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "NOTIFICATION", 1), "BATT_LOW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "NOTIFICATION", 2), "SIGNAL_LOW");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "NOTIFICATION", 3), "TX_OFF");

            // TRANSMITTER spans parameter numbers 1 through 12.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 8), "TRANSMITTER");
            // TRANSMITTER block (bid8)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 1), "TYPE");
            // The lookup returns these longer names exactly as written. Code that compares
            // parameter names must match them in full, underscores included.
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 2), "CTRL_LOCK_BODYPACK");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 3), "CTRL_LOCK_HANDHELD");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 4), "BUTTON_MODE_PODIUM");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 5), "BUTTON_MODE_BOUNDARY");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 6), "POWER_SWITCH_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 7), "POWER");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 8), "RF_STANDBY_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 9), "MUTE_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 10), "LED_MODE");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 11), "AUTO_SCAN");
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "TRANSMITTER", 12), "LOW_CUT");
            
            // The last block added is number 9. Its only parameter, number 1, shares the name "SN"
            // with UNIT's parameter 2.
            _BlockNumberToText.Add(new Tuple<EEPT, UInt16>(EEPT.D20_Microphone, 9), "EXP");
            // EXP block (bid9)
            _ParameterNumberToText.Add(new Tuple<EEPT, String, UInt16>(EEPT.D20_Microphone, "EXP", 1), "SN");
            }
        }
    }
