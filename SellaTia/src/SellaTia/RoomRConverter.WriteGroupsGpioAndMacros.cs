/*
 * Turns the converter's in-memory EPA objects into the text table files read on the RoomR side.
 * These are gating groups, GLink assignments, GPIO endpoints and events, groups, macros, the
 * master file, room divider state and room settings. Every file writer works the same way:
 * CreateFile opens a file with a header, a table start and a table header, WriteToFile adds rows,
 * and FinishFile closes the table with a table end; a null stream sets error to FileCreationFailed
 * and makes the result false. The helpers at the top build comma-separated config strings by
 * dispatching on an object's runtime type name and letting each object or settings block format
 * itself. The master file refers to other files by name through the same fields, such as
 * _GpioFileName and _RoomSettingsFileName, that the GPIO endpoint and room settings writers pass
 * to CreateFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using static SellaTia.EPAT2RoomR;
using ZalviVio;
using RmrProtocol_V10;
using Common;

namespace SellaTia
{
    partial class RoomRConverter
    {
        #region Helpers

        //This function will extract the EPA config string for the EPA object..
        void GetEPAConfigString(object eobj, ref string configstring)
        {
            // Dispatches on mytype.Name, the bare class name without namespace, so only these
            // exact types match; a derived class with a different name falls to the default
            // branch. Each case casts the object and lets it format its own config string into
            // cstr.
            Type mytype = eobj.GetType();
            string cstr = string.Empty;

            switch (mytype.Name)
            {
                case "CTIMP013Microphone":
                    ((CTIMP013Microphone)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Telco_Tx":
                    ((CTIMP013Telco_Tx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP014VoIP_Rx":
                    ((CTIMP014VoIP_Rx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP014VoIP_Tx":
                    ((CTIMP014VoIP_Tx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Output_Line":
                    ((CTIMP013Output_Line)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP017Speaker":
                    ((CTIMP017Speaker)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Processing":
                    ((CTIMP013Processing)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Fader":
                    ((CTIMP013Fader)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Beamforming_Mic":
                    ((CTIMP013Beamforming_Mic)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013USB_Rx":
                    ((CTIMP013USB_Rx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013USB_Tx":
                    ((CTIMP013USB_Tx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Virtual_Reference":
                    ((CTIMP013Virtual_Reference)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP018SRMicrophone":
                    ((CTIMP018SRMicrophone)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Dante_Rx":
                    ((CTIMP013Dante_Rx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013Dante_Tx":
                    ((CTIMP013Dante_Tx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013D20Microphone":
                    ((CTIMP013D20Microphone)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013USB_Exp_Rx":
                    ((CTIMP013USB_Exp_Rx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013USB_Exp_Tx":
                    ((CTIMP013USB_Exp_Tx)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013D20Microphone_Exp":
                    ((CTIMP013D20Microphone_Exp)eobj).GetEPAConfigString(ref cstr);
                    break;
                case "CTIMP013GPIO_Exp":
                    ((CTIMP013GPIO_Exp)eobj).GetEPAConfigString(ref cstr);
                    break;         
                case "CTIMP013USB_Exp":
                    ((CTIMP013USB_Exp)eobj).GetEPAConfigString(ref cstr);
                    break;
                // An unlisted type is reported by name through
                // E2RCommon.ThrowNotImplementedException at ERROR level; if control comes back,
                // cstr is still empty and configstring is left as it was.
                default:
                    E2RCommon.ThrowNotImplementedException("GetEPAConfigString", E2RCommon.MyFormat("Unknown object type {0}", mytype.Name), Slf.LogLevel.ERROR);
                    break;
            }
            // The result is appended, not assigned, so a caller can build one string from several
            // objects by passing the same configstring each time.
            configstring += cstr;
        }

        //Write out the user config stuff that needed these crappy ids up front...
        void WriteUserAgentProperties (ref string configstring, CTIMP014User_Agent eobj)
        {
            // Builds the row prefix "<EPT number>,<ID>," from the numeric value of _VoipUserAgent
            // and the agent's ID, so ID 5 gives that number followed by ",5,". The settings block
            // writes its values behind this prefix into outString, which is then appended to
            // configstring.
            string cstr = E2RCommon.MyFormat("{0},{1},", (UInt16)EPPT2RoomRCommon.EEPT._VoipUserAgent, eobj.ID);
            string outString = string.Empty;
            eobj.TIMP014User_AgentSETTINGS.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
        }
        void WriteSkypeUserAgentProperties (ref string configstring, CTIMP014SFB_User_Agent eobj)
        {
            // Same steps as WriteUserAgentProperties, but the prefix uses the _SkypeUserAgent
            // endpoint type and the SFB settings block is formatted.
            string cstr = E2RCommon.MyFormat("{0},{1},", (UInt16)EPPT2RoomRCommon.EEPT._SkypeUserAgent, eobj.ID);
            string outString = string.Empty;
            eobj.TIMP014SFB_User_AgentSETTINGS.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
        }
        
        void WriteTelcoProperties(ref string configstring, CTIMP013Telco_Rx eobj)
        {
            // One prefix made of the _TELCO_Rx endpoint type and the ID is shared by six
            // sub-blocks, written in a fixed order: LEVEL, SETTINGS, NC, EC, CE, ALC. outString is
            // set back to empty before each call, so each block starts from an empty string before
            // its text is appended.
            string cstr = E2RCommon.MyFormat("{0},{1},", (UInt16)EPPT2RoomRCommon.EEPT._TELCO_Rx, eobj.ID);
            string outString = string.Empty;
            eobj.TIMP013Telco_RxLEVEL.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
            outString = string.Empty;
            eobj.TIMP013Telco_RxSETTINGS.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
            outString = string.Empty;
            eobj.TIMP013Telco_RxNC.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
            outString = string.Empty;
            eobj.TIMP013Telco_RxEC.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
            outString = string.Empty;
            eobj.TIMP013Telco_RxCE.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
            outString = string.Empty;
            eobj.TIMP013Telco_RxALC.GetEPAConfigString(cstr, ref outString);
            configstring += outString;
        }

        #endregion

        #region File helpers

        /// <summary>
        /// Gating Groups
        /// </summary>
        /// <returns>True if successful</returns>
        bool WriteGatingGroupsToFile(ref EErrorCodes error)
        {
            // Writes one file per gating group, named by the dictionary key plus "_GGCF" with a
            // ".txt" extension. A failed creation or finish makes the result false, but the loop
            // carries on with the remaining groups.
            bool bResult = true;

            foreach (KeyValuePair<string, List<CGGMIC>> kvp in _GatingGroups)
            {
                FileStream fs = CreateFile(kvp.Key + "_GGCF", ".txt", _GatingGroupConfigHeader,
                    _GatingGroupConfigTableStart, _GatingGroupConfigTableHeader);

                if (fs != null)
                {
                    foreach (CGGMIC ggmic in kvp.Value)
                    {
                        string ggcf = string.Empty;
                        ggmic.GetEPAConfigString(ref ggcf);

                        // Each microphone in the group becomes one row that starts with the
                        // literal 1, followed by its GGN, BN, PN and PV values.
                        WriteToFile(fs, E2RCommon.MyFormat("1,{1},{2},{3},{4}",
                            ggcf, ggmic.GGMIC_GGN, ggmic.GGMIC_BN, ggmic.GGMIC_PN, ggmic.GGMIC_PV));
                    }

                    // FinishFile comes before && so it runs for every opened file even after an
                    // earlier group failed; with bResult first, the short-circuit would skip
                    // finishing later files.
                    bResult = FinishFile(fs, _GatingGroupConfigTableEnd, ref error) && bResult;
                }
                else
                {
                    bResult = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }

            return bResult;
        }

        bool WriteGlinkMapping(ref EErrorCodes error)
        {
            // Writes one GLink assignment file. Each mapping key pairs an EPT number with a second
            // number, and the dictionary value is the assigned number.
            bool bResult = true;

            FileStream fs = CreateFile(_GLinkAssignmentFileName, ".txt", _GLinkAssignmentHeader,
                _GLinkAssignmentTableStart, _GLinkAssignmentTableHeader);

            if (fs != null)
            {
                foreach (KeyValuePair<Tuple<UInt16, uint>, uint> kvp in _GLinkAssignmentMapping)
                {
                    // The EPT number is turned back into its text name through
                    // _EPTTextToEPTMapping. Each row then reads: name, EPT number, second key
                    // value, assigned value.
                    string outputText = E2RCommon._EPTTextToEPTMapping[kvp.Key.Item1];
                    WriteToFile(fs, E2RCommon.MyFormat("{0},{1},{2},{3}", outputText, kvp.Key.Item1, kvp.Key.Item2, kvp.Value));
                }

                bResult = FinishFile(fs, _GLinkAssignmentTableEnd, ref error);
            }
            else
            {
                bResult = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return bResult;
        }

        bool WriteGPIOEndPointsToFile(ref EErrorCodes error)
        {
            bool bResult = true;
            // GPIO endpoints go to _GpioFileName with no extension; WriteMasterFileToFile refers
            // to this same name in its "EPCF," line.
            FileStream fs = CreateFile(_GpioFileName, string.Empty, _EndPointHeader,
                _EndPointTableStart, _EndPointTableHeader);

            if (fs != null)
            {
                foreach (CTIMP013GPIO gpio in _GPIOs)
                {
                    string unformattedOutString = string.Empty;
      
                    gpio.GetEPAConfigString (ref unformattedOutString);
                    // A GPIO's config string can span several lines. It is split on
                    // Environment.NewLine with empty entries dropped, so trailing line breaks do
                    // not leave blank items.
                    string[] configs = unformattedOutString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    // The first line of every on-board GPIO is always written.
                    WriteToFile(fs,configs[0]);                        

                    //EPATimp appears to handle this case in its own way
                    //So we're doing this step to ensure we don't interfere and only save the Opendrain configs to rmronly or
                    //  save the bidirectional ones if GPIO IO Direction == Input
                    if (gpio.TIMP013GPIOPIN.PIN_MODE != 1)
                    {
                        // The second line is written only when PIN_MODE is anything other than 1;
                        // for mode 1 only the first line goes out.
                        WriteToFile(fs, configs[1]);
                    }
                }

                // Expansion GPIO inputs, and then outputs, follow the on-board pins. Each is
                // written as one trimmed line, so surrounding white space or line breaks from its
                // formatter do not reach the table.
                foreach (CTIMP013GPIO_Exp_Input expGpioIn in _GPIOExpInputs)
                {
                    string expInString = string.Empty;
                    expGpioIn.GetEPAConfigString(ref expInString);

                    WriteToFile(fs, expInString.Trim());
                }

                foreach (CTIMP013GPIO_Exp_Output expGpioOut in _GPIOExpOutputs)
                {
                    string expOutString = string.Empty;
                    expGpioOut.GetEPAConfigString(ref expOutString);

                    WriteToFile(fs, expOutString.Trim());
                }

                // There is only one file, so the result comes straight from FinishFile.
                bResult = FinishFile(fs, _EndPointTableEnd, ref error);
            }
            else
            {
                bResult = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return bResult;
        }

        bool WriteGpioEventsToFile(ref EErrorCodes error)
        {
            // For each key from GetGpioKeys one macro file is created, named by the key plus
            // _GpioFileNameSuffix. Three dictionaries keyed by that name feed it: open controller
            // and powered logic actions become GPIOATU_OUT rows, and logic input actions become
            // GPIOATU_IN rows that point at a macro. A key that a dictionary lacks adds no rows
            // from it.
            bool bResult = true;
            // outString is shared by all rows and reset after each write.
            string outString = string.Empty;

            foreach (string file in GetGpioKeys())
            {
                FileStream fs = CreateFile(file, _GpioFileNameSuffix, _MacroHeader,
                    _MacroTableStart, _MacroTableHeader);

                if (fs != null)
                {
                    //Gpio open controller actions
                    if (_GpioOpenControllerActions.ContainsKey(file))
                    {
                        //Attempting to log to "GPIOATU_OUT" previously used by TGP/EPA here
                        foreach (CEventAction loA in _GpioOpenControllerActions[file])
                        {
                            // Actions with no command, where Cmd is null or CmdLength is below 1,
                            // are skipped without a row.
                            if (loA.EventCommand.Cmd != null && loA.EventCommand.CmdLength >= 1)
                            {
                                string cmd = string.Empty;
                                // GetMacroString comes before && bResult so it still runs after an
                                // earlier failure; if it fails, bResult drops but the row is still
                                // written with whatever cmd holds.
                                bResult = GetMacroString(GetCommandFromByteArray(loA.EventCommand.Cmd), ref cmd, ref error, false) && bResult;

                                // Keeps only the text after the first comma, so "A,3,4" becomes
                                // "3,4"; with no comma, IndexOf returns -1, the start index is 0
                                // and the whole string is kept.
                                cmd = cmd.Substring(cmd.IndexOf(',') + 1);

                                // EventType 2 gives state 0; every other value gives state 1.
                                byte state = (byte)((int)loA.EventType == 2 ?
                                      0 : 1);
                                UInt16 ept = 0;
                                // The lookup sets ept; it stays the _LogicGpio type unless a
                                // matching pin sits on a channel that IsPlinkChannel accepts.
                                UInt16 sepn = GetSepnFromEventAction(loA, out ept);
                                // Row layout is GPIOATU_OUT, command arguments, EPT, SEPN, state.
                                outString = E2RCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", cmd, ept, sepn, state);

                                WriteToFile(fs, outString);
                                outString = string.Empty;
                            }
                        }

                    }

                    //Gpio powered logic actions
                    if (_GpioPoweredLogicActions.ContainsKey(file))
                    {
                        //Attempting to log against "GPIOATU_OUT". FORMERLY SEPN:43215 
                        foreach (CEventAction loA in _GpioPoweredLogicActions[file])
                        {
                            // Handled exactly like the open controller actions, and written into
                            // the same file after them.
                            if (loA.EventCommand.Cmd != null && loA.EventCommand.CmdLength >= 1)
                            {
                                string cmd = string.Empty;

                                bResult = GetMacroString(GetCommandFromByteArray(loA.EventCommand.Cmd), ref cmd, ref error, false) && bResult;
                                
                                cmd = cmd.Substring(cmd.IndexOf(',') + 1);

                                byte state = (byte)((int)loA.EventType == 2 ?
                                       0 : 1);
                                UInt16 ept = 0;
                                UInt16 sepn = GetSepnFromEventAction(loA, out ept);
                                outString = E2RCommon.MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", cmd, ept, sepn, state);

                                WriteToFile(fs, outString);
                                outString = string.Empty;
                            }
                        }
                    }

                    //Attempting to write to "GPIOATU_IN" previously handled by TGP/EPA insted of applying macros to logic input 
                    //actions directly
                    if (_GpioLogicInputActions.ContainsKey(file))
                    {
                        //Gpio logic input actions
                        foreach (CEventAction loA in _GpioLogicInputActions[file])
                        {
                            if (loA.EventCommand.Cmd != null && loA.EventCommand.CmdLength >= 1)
                            {
                                string cmd = string.Empty;
                                // Here GetMacroString gets true instead of false, and the full
                                // trimmed result is kept instead of being cut at the first comma.
                                bResult = GetMacroString(GetCommandFromByteArray(loA.EventCommand.Cmd), ref cmd, ref error, true) && bResult;
                                cmd = cmd.Trim();
                                string macroName = cmd;

                                // A command that already contains _MacroFilePrefix is used as the
                                // macro reference as it is. Any other command is wrapped in its
                                // own macro file, and macroName becomes the reference to that
                                // file.
                                if (!cmd.Contains(_MacroFilePrefix))
                                {
                                    // If the wrapper macro cannot be made, the result becomes
                                    // false and the remaining logic input actions for this key are
                                    // dropped, but the key's file is still finished below.
                                    if (!CreateMacroForGpioLogicInputCommand(file, loA.EventID, (Common.Utahsystem.EEventType)loA.EventType, cmd, ref error, out macroName))
                                    { bResult = false; break; }
                                }

                                // EventType 1 selects _GpioHighString and every other value
                                // selects _GpioLowString; this test compares against 1, while the
                                // OUT rows compare against 2.
                                string pinState = (int)loA.EventType == 1 ?
                                            _GpioHighString :
                                            _GpioLowString;
                                UInt16 ept;
                                UInt16 sepn = GetSepnFromEventAction(loA, out ept);

                                // Row layout is GPIOATU_IN, EPT, SEPN, pin state, macro reference.
                                outString = E2RCommon.MyFormat("GPIOATU_IN,{0},{1},{2},{3}", ept, sepn, pinState, macroName);

                                WriteToFile(fs, outString);
                                outString = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    bResult = false;
                    error = EErrorCodes.FileCreationFailed;
                }

                // A failure here stops the remaining GPIO keys; an earlier failure stays in
                // bResult.
                if (!FinishFile(fs, _MacroTableEnd, ref error))
                { bResult = false; break; }
            }
            return bResult;
        }

         bool CreateMacroForGpioLogicInputCommand(string file, uint eventID, Common.Utahsystem.EEventType eventType, 
             string macroLine, ref EErrorCodes error, out string macroName)
        {
            // The macro file name joins the GPIO file key, the event ID and the enum name, so key
            // "Room" with ID 7 gives "Room_LogicInput7_" followed by eventType's name. It is set
            // first because CreateFile uses it as the file name.
            macroName = string.Format("{0}_LogicInput{1}_{2}", file, eventID, eventType.ToString());

            FileStream fs = CreateFile(macroName, string.Empty, _MacroHeader,
                _MacroTableStart, _MacroTableHeader);

            if (fs != null)
            {
                // The macro holds a single row: the command line passed in.
                string macro = E2RCommon.MyFormat("{0}", macroLine);
                WriteToFile(fs, macro);
            }
            else
            {
                // On a failed creation only the error code is set here; the result itself comes
                // from FinishFile below.
                error = EErrorCodes.FileCreationFailed;
            }

            bool bResult = FinishFile(fs, _MacroTableEnd, ref error);
            // Once the file is finished, macroName is rewritten as "<prefix>,<name>" so the caller
            // can put it straight into a GPIOATU_IN row; this rewrite happens whatever FinishFile
            // returned.
            macroName = string.Format("{0},{1}", _MacroFilePrefix, macroName);

            return bResult;
        }

        //Get the related SEPN for a CEventAction
        UInt16 GetSepnFromEventAction(CEventAction action, out UInt16 ept)
        {
            // Returns 0 and leaves ept at _LogicGpio when no pin in Kernel.GPIOPins has a ModelID
            // equal to the action's EventID; the first matching pin decides both values.
            UInt16 result = 0;
            ept = (UInt16)EPPT2RoomRCommon.EEPT._LogicGpio;

            foreach (CGPIOPin pin in Kernel.GPIOPins)
            {
                if (pin.ModelID == action.EventID)
                {
                    result = GetSepnFromGpioPin(pin, out ept);
                    break;
                }
            }

            return result;
        }

        UInt16 GetSepnFromGpioPin(CGPIOPin pin, out UInt16 ept)
        {
            // ept starts as _LogicGpio and changes only for pins on a channel that IsPlinkChannel
            // accepts.
            ept = (UInt16)EPPT2RoomRCommon.EEPT._LogicGpio;

            uint did = 0;

            // Finds the device that owns the pin by matching its ID, to get the DID; if none
            // matches, did stays 0 and the number is computed with DID 0.
            foreach (CTimpDeviceProps dev in Kernel.TimpDevicePropObjs)
            {
                if (dev.ID == pin.IDofDevice)
                {
                    did = (uint)dev.DID;
                    break;
                }
            }


            // The pin number passed is pin.ID + 1, so pin ID 0 is numbered as pin 1 on its device.
            decimal sepn = E2RCommon.GetSystemNumbering(did, pin.ID + 1);

            // For these channels the computed number is replaced by one from the VTable, looked up
            // by location and the serial number from GetSerialNumberFromParent.
            if (IsPlinkChannel(pin.LocationID))
            {
                string serial = GetSerialNumberFromParent(pin.LocationID);
                sepn = E2RCommon.GetSepnFromVTable(pin.LocationID, serial, Kernel, VTable); 

                //Deviating from managed sepn
                E2RCommon.ThrowNotImplementedException("GetSepnFromGpioPin", string.Format("{0}, {1}, {2}",serial,sepn, pin.Name), Slf.LogLevel.INFO);

                // GPIOPinType 4 gives the _GPIO_Exp_Input type; any other pin type on such a
                // channel gives _GPIO_Exp_Output.
                if ((int)pin.GPIOPinType == 4)
                {
                    ept = (UInt16)EPPT2RoomRCommon.EEPT._GPIO_Exp_Input;
                }
                else
                {
                    ept = (UInt16)EPPT2RoomRCommon.EEPT._GPIO_Exp_Output;
                }
            }

            // The decimal SEPN is narrowed to UInt16 through MyConvert.ToUInt16.
            return MyConvert.ToUInt16 (sepn);
        }

        bool WriteGroupsToFile(ref EErrorCodes error)
        {
            bool bResult = true;

            // One file per group, named by the key; an entry with an empty key is skipped and no
            // file is created for it.
            foreach (KeyValuePair<string, List<object>> kvp in _Groups)
            {
                if (kvp.Key != string.Empty)
                {
                    FileStream fs = CreateFile(kvp.Key, string.Empty, _GroupHeader,
                        _GroupTableStart, _GroupTableHeader);

                    if (fs != null)
                    {
                        string groupString = string.Empty;

                        // Null items are skipped. Every other item adds its group config string to
                        // groupString, so the whole group goes out in one write.
                        foreach (object item in kvp.Value)
                        {
                            if (item != null)
                            {
                                string formattedOutString = string.Empty;

                                // Uses the same type-name dispatch as GetEPAConfigString but calls
                                // GetEPAGroupConfigString. The accepted set also takes Telco_Rx,
                                // AEC_Reference, both user agent types and the GPIO expansion
                                // input and output types.
                                switch (item.GetType().Name)
                                {
                                    case "CTIMP013Microphone":
                                        ((CTIMP013Microphone)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Telco_Rx":
                                        ((CTIMP013Telco_Rx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Telco_Tx":
                                        ((CTIMP013Telco_Tx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP014VoIP_Rx":
                                        ((CTIMP014VoIP_Rx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP014VoIP_Tx":
                                        ((CTIMP014VoIP_Tx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Output_Line":
                                        ((CTIMP013Output_Line)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP017Speaker":
                                        ((CTIMP017Speaker)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Processing":
                                        ((CTIMP013Processing)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Fader":
                                        ((CTIMP013Fader)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Beamforming_Mic":
                                        ((CTIMP013Beamforming_Mic)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013USB_Rx":
                                        ((CTIMP013USB_Rx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013USB_Tx":
                                        ((CTIMP013USB_Tx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Virtual_Reference":
                                        ((CTIMP013Virtual_Reference)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013AEC_Reference":
                                        ((CTIMP013AEC_Reference)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP014User_Agent":
                                        ((CTIMP014User_Agent)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP018SRMicrophone":
                                        ((CTIMP018SRMicrophone)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Dante_Rx":
                                        ((CTIMP013Dante_Rx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013Dante_Tx":
                                        ((CTIMP013Dante_Tx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP014SFB_User_Agent":
                                        ((CTIMP014SFB_User_Agent)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013D20Microphone":
                                        ((CTIMP013D20Microphone)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break; 
                                    case "CTIMP013USB_Exp_Rx":
                                        ((CTIMP013USB_Exp_Rx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;      
                                    case "CTIMP013USB_Exp_Tx":
                                        ((CTIMP013USB_Exp_Tx)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013GPIO_Exp_Input":
                                        ((CTIMP013GPIO_Exp_Input)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013GPIO_Exp_Output":
                                        ((CTIMP013GPIO_Exp_Output)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013D20Microphone_Exp":
                                        ((CTIMP013D20Microphone_Exp)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013USB_Exp":
                                        ((CTIMP013USB_Exp)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    case "CTIMP013GPIO_Exp":
                                        ((CTIMP013GPIO_Exp)item).GetEPAGroupConfigString(ref formattedOutString);
                                        break;
                                    default:
                                        // An unknown item is reported by its ToString text at
                                        // ERROR level.
                                        E2RCommon.ThrowNotImplementedException("WriteGroupsToFile", E2RCommon.MyFormat("Object {0} not implemented",item.ToString()), Slf.LogLevel.ERROR);
                                        break;
                                }

                                // The line break is added after the switch, so each item's text
                                // ends its own line within the block.
                                formattedOutString += Environment.NewLine;

                                groupString += formattedOutString;
                            }
                        }

                        // The block already carries its own line breaks and is passed with false.
                        WriteToFile(fs, groupString, false);
                        bResult = FinishFile(fs, _GroupTableEnd, ref error);
                    }
                    else
                    {
                        bResult = false;
                        error = EErrorCodes.FileCreationFailed;
                    }

                    // Unlike the gating group and macro writers, the first failed group stops all
                    // the remaining groups. Because of this break, bResult is still true whenever
                    // FinishFile overwrites it, so no earlier failure is lost.
                    if (!bResult)
                    { break; }
                }
            }

            return bResult;
        }

        bool WriteMacrosToFile(ref EErrorCodes error)
        {
            // Writes each macro key as its own file, copying the stored lines in their stored
            // order. Failures collect through && and the loop keeps going, so error holds whatever
            // the last failing step set.
            bool bResult = true;

            foreach (KeyValuePair<string, List<string>> kvp in _Macros)
            {
                FileStream fs = CreateFile(kvp.Key, string.Empty, _MacroHeader,
                    _MacroTableStart, _MacroTableHeader);

                if (fs != null)
                {
                    foreach (string line in kvp.Value)
                    {
                        WriteToFile(fs, line);
                    }

                    bResult = FinishFile(fs, _MacroTableEnd, ref error) && bResult;
                }
                else
                {
                    bResult = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }
            return bResult;
        }

        bool WriteMasterFileToFile(ref EErrorCodes error)
        {
            // Writes the master file, with macro header and table framing, as a fixed sequence of
            // lines. The per-device lines fall between the baseline EPCF line and the GPIO table
            // lines, so changing the order of the WriteToFile calls changes the file's order.
            bool bResult = true;

            FileStream fs = CreateFile(_MasterFileFileName, string.Empty, _MacroHeader,
                    _MacroTableStart, _MacroTableHeader);

            if (fs != null)
            {
                #region new

                #region Room Reference File

                //New command will handle outputting this command in hte future, this is just to get it to the room reference file

                //(1 - filename: name from "Name=" on first page of software group)
                WriteToFile(fs, E2RCommon.MyFormat("{0},{1}", _MacroFilePrefix, GetStackFileName(_RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME,string.Empty))));

                //(2 - stack address, address, 100) - always 1 link added
                WriteToFile(fs, E2RCommon.MyFormat("STACK,1,1,1"));

                //{3 - TIMEDEVENTS is a complete requirements set...  have to handle it AFTER all the macros...}
                WriteToFile(fs, E2RCommon.MyFormat("{0}", _TimedEventsPrefix));

                #endregion
                
                //(4 - target stack address, address, 60) - refers to OTHERS FILE BELOW then return to "Return to stack"
                //{denotes "Return to stack" from the line you see above at line 2)
                WriteToFile(fs, E2RCommon.MyFormat("STACK,1,3"));

                //(6 - EBUSS Table)
                WriteToFile(fs, E2RCommon.MyFormat("EBUSSATU"));

                //(7 Baseline Reference System)
                WriteToFile(fs, E2RCommon.MyFormat("EPCF,{0}_Baseline_EPCF", Kernel.StackSettingsObj.StackName));

                // inSystem becomes true once any box device's hardware is a VoIP device, so the
                // update lines are written once after the loop instead of once per device.
                bool inSystem = false;

                // For every box device, a macro line naming its VTable device is written;
                // _Vtabledevs is indexed with each key of _Boxdevs.
                foreach (KeyValuePair<uint, CBoxDev> kvp in _Boxdevs)
                {
                    //  (8 - monitoring)
                    WriteToFile(fs, E2RCommon.MyFormat("{0},{1}", _MacroFilePrefix, _Vtabledevs[kvp.Key].Name));

                    CTimpDeviceProps hardware = null;

                    // The hardware record is found by matching its DID to the box unit's DID. The
                    // first match wins, and with no match the device gets no EPCF line.
                    foreach (CTimpDeviceProps hd in Kernel.TimpDevicePropObjs)
                    {
                        if (hd.DID == kvp.Value.BoxDevUNIT.UNIT_DID)
                        {
                            hardware = hd;
                            break;
                        }
                    }

                    if (hardware != null && IsVoipDevice (hardware.DeviceType))
                    {
                        //  (10 - EPCF,  VOIP_S1F if applicable)
                        WriteToFile(fs, E2RCommon.MyFormat("EPCF,{0}_EPCF", _Vtabledevs[kvp.Key].Name));
                        inSystem = true;
                    }
                }

                // VOIPUPDATE and SFBUPDATE, each with the "*" argument, are written together, and
                // only if at least one VoIP device was found.
                if (inSystem)
                {
                    WriteToFile(fs, E2RCommon.MyFormat("VOIPUPDATE,*"));
                    WriteToFile(fs, E2RCommon.MyFormat("SFBUPDATE,*"));
                }

                //{* 12 if system has GPIOs Gate I/O Table - EPCF,GPIOTable}
                WriteToFile(fs, E2RCommon.MyFormat("GPIOATU"));
                // Points to the GPIO endpoint table through _GpioFileName, the same name
                // WriteGPIOEndPointsToFile creates.
                WriteToFile(fs, E2RCommon.MyFormat("EPCF,{0}", _GpioFileName));

                //13 - room -construction call RoomAttributes.txt
                WriteToFile(fs, E2RCommon.MyFormat("ROOMATU"));

                //14 - return to stack target stack address, address, 60)
                WriteToFile(fs, E2RCommon.MyFormat("MCCF,{0}", _RoomSettingsFileName));

                //(15 - return link address, 0, 60)
                WriteToFile(fs, E2RCommon.MyFormat("STACK,1,1,0"));
           
                bResult = FinishFile(fs, _MacroTableEnd, ref error);

                #endregion
            }
            else
            {
                bResult = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return bResult;
        }

        bool WriteRoomDividerStateToFile(ref EErrorCodes error)
        {
            bool bResult = true;

            // The header gets one divider column per divider: a GetMaxDividers result of 3 appends
            // _RoomDividerStateTableHeaderDivider formatted with 1, 2 and 3, then a line break.
            // With 0 or fewer, only the base header and the line break remain.
            string tableHeader = _RoomDividerStateTableHeader;

            int numDividers = GetMaxDividers();
            for (int i=1; i<=numDividers; i++)
            {
                tableHeader += E2RCommon.MyFormat(_RoomDividerStateTableHeaderDivider, i);
            }

            tableHeader += Environment.NewLine;

            FileStream fs = CreateFile(_RoomDividerStateFileName, ".txt", _RoomDividerStateHeader,
                    _RoomDividerStateTableStart, tableHeader);

            if (fs != null)
            {
                foreach (KeyValuePair<string, sRoomDivStateTable> kvp in _RoomDividerState)
                {
                    // A row is written only if its mix file already exists in
                    // _DestinationDirectory, so these rows depend on the mix files having been
                    // written before this runs.
                    if (File.Exists(Path.Combine(_DestinationDirectory, kvp.Value.MixName)))
                    {
                        // Row layout is room number, sub-room name, mix name, then DividerStates
                        // as stored; the row ends with its own line break and is written with
                        // false.
                        string outString = E2RCommon.MyFormat
                            ("{0},{1},{2},{3}{4}", kvp.Value.RoomNumber, kvp.Value.SubRoomName, kvp.Value.MixName, kvp.Value.DividerStates, Environment.NewLine);


                        WriteToFile(fs, outString, false);
                    }
                }

                bResult = FinishFile(fs, _RoomDividerStateTableEnd, ref error);
            }
            else
            {
                bResult = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return bResult;
        }
        bool WriteRoomSettingsToFile(ref EErrorCodes error)
        {
            // Divider name properties are gathered in tsv and written once after all other room
            // settings, which puts them at the end of the file.
            bool bResult;

            FileStream fs = CreateFile(_RoomSettingsFileName, string.Empty, _MacroHeader,
                    _MacroTableStart, _MacroTableHeader);

            if (fs != null)
            {
                string tsv = string.Empty;

                foreach (KeyValuePair<string, List<CROOMCmd>> kvp in _RoomProperties)
                {

                    foreach (CROOMCmd property in kvp.Value)
                    {
                        string outleString = string.Empty;

                        // Write divider names at the end of the file
                        if (property.ROOM.ROOM_RN == 1 && property.ROOM.ROOM_OPT == (uint)CROOMCmd.EROOM_OPT.RoomDividerNameOpt &&
                            property.ROOM.ROOM_V1 == "0")
                        {
                            // tsv is passed in place of a fresh string, so these entries go into
                            // tsv instead of straight to the file.
                            GetEPAMacroString(property, ref tsv, ref error);
                        }
                        else if (property.ROOM.ROOM_RN == 1 && property.ROOM.ROOM_OPT == (uint)CROOMCmd.EROOM_OPT.DividerFileNameUpdateOpt)
                        {
                            // Skip entries where divider filename was not found
                            if (File.Exists(Path.Combine(_DestinationDirectory, property.ROOM.ROOM_V2)))
                            {
                                // This entry is formatted and written only when the file named in
                                // ROOM_V2 exists in _DestinationDirectory.
                                GetEPAMacroString(property, ref outleString, ref error);

                                WriteToFile(fs, outleString);
                            }
                        }
                        else
                        {
                            // All other properties are formatted and written in the order of the
                            // dictionary and its lists. The returns of GetEPAMacroString are not
                            // checked, so only FinishFile decides the result, though error may be
                            // set along the way.
                            GetEPAMacroString(property, ref outleString, ref error);

                            WriteToFile(fs, outleString);
                        }
                    }

                }

                // tsv is written once here, after the loop, even when no divider name was
                // collected.
                WriteToFile(fs, tsv);

                bResult = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                bResult = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return bResult;
        }


        #endregion
    }
}
