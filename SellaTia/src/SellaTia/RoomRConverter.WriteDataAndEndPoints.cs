/*
 * Writes the RoomR export files from the converter's parsed configuration. WriteDataToFiles drives
 * the export by calling each writer in a fixed order and folding their results into one flag. Each
 * writer shown here opens a file with CreateFile, appends text rows with WriteToFile and closes it
 * with FinishFile, whose result becomes its return value and which may set the error code. The
 * device collections they read are dictionaries keyed by a mix or room name, each holding a list
 * of devices with an ID and an RmrLabel. The global allocation writer uses GetPresetsAndPartitions
 * and GetRoomNumber to attach a room number and sub-room name to each device. The endpoint writer
 * emits one file per key returned by GetEndPointKeys, apart from the key "live".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using System.Text.RegularExpressions;
using ZalviVio;

namespace SellaTia
{
   partial class RoomRConverter
   {
      #region RoomR Export

      /// <summary>
      /// Runs every exporter in a fixed sequence, so the files come out in this order. Each step
      /// is combined into ret, so the value returned is true only if every step succeeded. The
      /// error argument keeps whatever code the last step to set it left there.
      /// </summary>
      private bool WriteDataToFiles(ref EPAT2RoomR.EErrorCodes error)
      {
         // Stack is written first. Its result seeds ret, and any error code it sets can be
         // overwritten by a later step that fails.
         var ret = WriteStackToFile(ref error); //Stack

         // For bool operands &= always evaluates its right side, even when ret is already false. A
         // failure in an earlier writer therefore does not stop the remaining files from being
         // attempted.
         ret &= WriteVoipSettingsToFile(ref error);                  // VoipSettings
         ret &= WriteVoipSkypeSettingsToFile(ref error);             // VoipSkypeSettings
         ret &= WriteVoipMediaToFile(ref error);                     // VoipMedia
         ret &= WriteVoipDialplanToFile(ref error);                  // VoipDialplan

         ret &= WriteBoxDevsToFile(ref error);                       // Spln

         ret &= WriteVBoxTableToFile(ref error);                     // Vbox

         ret &= WriteCrosspointsToFile(ref error);                   // Api


         // Endpoint files are written one per room key. That step stops at its own first failed
         // file, but this sequence carries on with the next writer.
         ret &= WriteEndPointsToFile(ref error);                     // Endpoints

         ret &= WriteGroupsToFile(ref error);                        // Group


         ret &= WriteGatingGroupsToFile(ref error);                  // GatingGroup

         ret &= WriteGPIOEndPointsToFile(ref error);                 // GPIO EndPoints

         ret &= WriteGpioEventsToFile(ref error);                    // GPIO Events
         ret &= WriteMacrosToFile(ref error);                        // Macros
         ret &= WriteConfigPresetMacros(ref error);                  // Config Perset Macros

         ret &= WriteCustomEvents(ref error);                        // Custom Events

         ret &= WriteTimedEvents(ref error);                         // Timed Events


         ret &= WriteGlinkMapping(ref error);                        // SGlink


         ret &= WriteDividerGpioAssignment(ref error);               // Divider Gpio ASsignment

         ret &= WriteRoomSettingsToFile(ref error);                  // Room Variables

         ret &= WriteRoomDividerStateToFile(ref error);              // Room Divider State

         ret &= WriteBaselinePropertiesToFile(ref error);            // Baseline Files

         // The global table reads its room numbers from _RoomDividerState in memory through
         // GetPresetsAndPartitions. It does not read the divider-state file written just above.
         ret &= WriteGlobalAllocationTableToFile(ref error);         // Global Table

         // The master file is the final step, so it is written only after every other writer has
         // run, whether or not they succeeded.
         ret &= WriteMasterFileToFile(ref error);

         return ret;
      }

      /// <summary>
      /// Builds one entry per device for the global allocation table, keyed by numeric device type
      /// and device ID, and writes them all to a single .txt file. Room-based categories are
      /// filtered to the room keys produced by GetPresetsAndPartitions, so devices stored under any
      /// other key are left out. GPIO entries and GPIO expansion inputs and outputs are written for
      /// every entry, with room number 0 and no room name. Returns the FinishFile result, or false
      /// with FileCreationFailed when the file cannot be created.
      /// </summary>
      private bool WriteGlobalAllocationTableToFile(ref EPAT2RoomR.EErrorCodes error)
      {
         // Both file paths below assign ret before returning, so this initial true is never what
         // the method returns.
         bool ret = true;

         // Key is<device type ID, Device ID>, where device type is EPATimpProtocol.CTIMPDefine
         // Value is<RMR/EPA Label, Version, Room Number, Preset Name>
         Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>> global_allocation = new Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>>();

         //Get Room Numers and Names
         var rooms = GetPresetsAndPartitions();
         
         #region Microphones
         // Microphones come first. The same pattern repeats for each category: skip a room key
         // unless GetPresetsAndPartitions produced it, then add one entry per device carrying that
         // room's number and sub-room name.
         foreach (var list in E2RCommon._Microphones)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var microphone in list.Value)
               {
                  // The key was just found in rooms, so GetRoomNumber returns
                  // rooms[list.Key].Item1. For example, a key mapped to (2, "North") gives rn = 2
                  // and rn_name = "North". The value depends only on the key but is recomputed for
                  // each device.
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eMicrophone, microphone.ID);
                  // The second field fills the serial column. Categories without a unit serial
                  // write an empty string here, which produces two adjacent commas in the output
                  // row.
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(microphone.RmrLabel, string.Empty, rn, rn_name);
                  // Dictionary.Add throws ArgumentException if the same type and ID pair was
                  // already added, for instance the same microphone ID listed under two room keys.
                  // Only the USB and GPIO expansion device sections below check for an existing
                  // key first.
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Telco In
         foreach (var list in _TelcoRxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  // Each category uses its own type code in the key, so a telco receiver whose ID
                  // equals a microphone's ID still yields a distinct entry.
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCTelco_Rx, rx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Telco Out
         foreach (var list in _TelcoTxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var tx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCTelco_Tx, tx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(tx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region VoIP Rx
         foreach (var list in _VoipRxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCVoIP_Rx, rx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion VoIP Rx
         #region VoIP Tx
         foreach (var list in _VoipTxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var tx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCVoIP_Tx, tx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(tx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion VoIP Tx
         #region Line Out
         foreach (var list in E2RCommon._Outputs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var output in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eOutput, output.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(output.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion Line out
         #region Speakers
         foreach (var list in E2RCommon._Speakers)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var speaker in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eSpeaker, speaker.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(speaker.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Processing
         foreach (var list in _ProcBlocks)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var proc in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  // Processing blocks follow the same room filter and carry no serial number.
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eDProcessing, proc.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(proc.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Faders
         foreach (var list in _Faders)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var fader in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eDFader, fader.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(fader.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Beamforming
         foreach (var list in E2RCommon._BeamFormingMicrophones)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var bf in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eIURObjBeamforming_Mic, bf.ID);
                  // Beamforming microphones fill the serial column with UNIT_SN from their
                  // TIMP013Beamforming_MicUNIT record instead of an empty string.
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(bf.RmrLabel, bf.TIMP013Beamforming_MicUNIT.UNIT_SN, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region USB Rx
         foreach (var list in _UsbRxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eUSBRx, rx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region USB Tx
         foreach (var list in _UsbTxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eUSBTx, rx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Virtual References
         foreach (var list in E2RCommon._VirtualRefs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var virtref in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eVirtUMics, virtref.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(virtref.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region STL User Agent
         foreach (var list in _UserAgents)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var ua in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eVoIPUserAgent, ua.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ua.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion STL User Agent
         #region GPIO
         // GPIOs are iterated as a flat collection, not grouped by room key, so no room filter
         // applies and every entry is written.
         foreach (var gpio in _GPIOs)
         {
            // GPIO will not reference room; Cannot derive index because of groups
            // so GPIO number and room numbers are just hard coded
            Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(gpio.RmrLabel, string.Empty, 0, string.Empty);
            // Every GPIO uses the eGPIO01 type code, so GPIO entries differ only by gpio.ID. Two
            // GPIOs with the same ID would make Add throw.
            Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eGPIO01, gpio.ID);
            global_allocation.Add(key, value);
         }
         #endregion
         #region SR Microphones
         foreach (var list in E2RCommon._SRMicrophones)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var srmic in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCTelco_SR_Mic, srmic.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(srmic.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Dante In
         foreach (var list in _DanteRxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var danteRx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCDante_Rx, danteRx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(danteRx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Dante Out
         foreach (var list in _DanteTxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var tx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCDante_Tx, tx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(tx.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region SFB User Agents
         foreach (var list in _SkypeUserAgents)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var ua in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCVoIPSkypeForBusiness, ua.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ua.RmrLabel, string.Empty, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region Dialog Microphones
         foreach (var list in E2RCommon._DialogMicrophones)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var micd in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCDialog_Mic, micd.ID);
                  // Dialog microphones take their serial from the TIMP013D20MicrophoneUNIT record.
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(micd.RmrLabel, micd.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region USB Expansion Rx
         foreach (var list in _UsbExpRxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCUSB_Exp_Rx, rx.ID);
                  // USB expansion receivers and transmitters take the serial from their expansion
                  // record rather than a unit record.
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, rx.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region USB Expansion Tx
         foreach (var list in _UsbExpTxs)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCUSB_Exp_Tx, rx.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, rx.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion
         #region GPIO Expansion Input
         // GPIO expansion inputs and outputs are also flat collections. Every entry is written
         // with room number 0 and an empty room name, but unlike plain GPIOs they keep the
         // expansion serial number.
         foreach (var gpio in _GPIOExpInputs)
         {
            Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCGPIO_Exp_Input, gpio.ID);
            Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(gpio.RmrLabel, gpio.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0, string.Empty);
            global_allocation.Add(key, value);
         }
         #endregion
         #region GPIO Expansion Output
         foreach (var gpio in _GPIOExpOutputs)
         {
            Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCGPIO_Exp_Output, gpio.ID);
            Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(gpio.RmrLabel, gpio.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0, string.Empty);
            global_allocation.Add(key, value);
         }
         #endregion
         #region Wireless Microphones
         foreach (var list in E2RCommon._D20Receivers)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var rx in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCD20Microphone_Exp, rx.ID);
                  // Wireless microphones use the eCD20Microphone_Exp type code with the serial
                  // from their TIMP013D20Microphone_ExpUNIT record.
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(rx.RmrLabel, rx.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, rn, rn_name);
                  global_allocation.Add(key, value);
               }
            }
         }
         #endregion Wireless Microphones
         #region USB Expansion Devices
         foreach (var list in E2RCommon._USBDevices)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var _usb in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCM_USB_Exp, _usb.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(_usb.RmrLabel, _usb.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, rn, rn_name);
                  // The same USB expansion device may appear under more than one room key. This
                  // check keeps only the first entry for a type and ID pair, so its room is the
                  // one the outer enumeration reaches first, and later duplicates are dropped
                  // instead of throwing.
                  if (!global_allocation.ContainsKey(key))
                  {
                     global_allocation.Add(key, value);
                  }
               }
            }
         }
         #endregion USB Expansion Devices
         #region GPIO Expansion Devices
         foreach (var list in E2RCommon._GPIODevices)
         {
            if (rooms.ContainsKey(list.Key))
            {
               foreach (var gpio in list.Value)
               {
                  uint rn = GetRoomNumber(rooms, list.Key);
                  string rn_name = rooms[list.Key].Item2;
                  Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)ZalviVio.CTIMPDefine.eCM_GPIO_Exp, gpio.ID);
                  Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(gpio.RmrLabel, gpio.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, rn, rn_name);
                  // Same first-one-wins rule as the USB expansion devices above.
                  if (!global_allocation.ContainsKey(key))
                  {
                     global_allocation.Add(key, value);
                  }
               }
            }
         }
         #endregion GPIO Expansion Devices

         // CreateFile receives the base name, the extension and three header texts. A null result
         // means the file could not be opened, and then no rows are written.
         var fs = CreateFile(_GlobalAllocationFileName, ".txt", _GlobalAllocationHeader, _GlobalAllocationTableStart, _GlobalAllocationTableHeader);
         if (fs != null)
         {
            foreach (var kvPair in global_allocation)
            {
               // Each row holds the type code, device ID, RmrLabel, serial, room number and room
               // name. For example, a device with type code T, ID 5, label Mic1, no serial, room 2
               // and room name North gives "T,5,Mic1,,2,North" followed by a newline. Rows follow
               // the dictionary's enumeration.
               string writeStr = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5}{6}", kvPair.Key.Item1, kvPair.Key.Item2,
                  kvPair.Value.Item1, kvPair.Value.Item2, kvPair.Value.Item3, kvPair.Value.Item4, Environment.NewLine);
               WriteToFile(fs, writeStr);
            }
            // FinishFile is given the table-end text and the error reference, and its result
            // becomes the method's return value.
            ret = FinishFile(fs, _GlovalAllocationTableEnd, ref error);
         }
         else
         {
            // When the file cannot be created, nothing is written, and the caller sees false
            // together with FileCreationFailed.
            ret = false;
            error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
         }

         return ret;
      }

      /// <summary>
      /// Returns the room number stored for key by scanning the entries in turn, or 0 when no entry
      /// matches. Every caller in this class checks ContainsKey first, so here the result always
      /// equals presets_partitions[key].Item1.
      /// </summary>
      private uint GetRoomNumber(Dictionary<string, Tuple<uint, string>> presets_partitions, string key)
      {
         uint ret = 0;
         foreach (var item in presets_partitions)
         {
            // String == compares ordinally and case-sensitively, the same rule as the default
            // comparer of the dictionary built in GetPresetsAndPartitions. A key found by
            // ContainsKey is therefore also found by this scan.
            if (item.Key == key)
            {
               ret = item.Value.Item1;
               break;
            }
         }
         return ret;
      }

      /// <summary>
      /// Maps each qualifying mix name in _RoomDividerState to its (RoomNumber, SubRoomName) pair.
      /// An entry qualifies only if its DividerStates does not contain "0" and its pair is not
      /// already a value in the result. At most one mix name is therefore kept for each room number
      /// and sub-room name combination.
      /// </summary>
      private Dictionary<string, Tuple<uint, string>> GetPresetsAndPartitions()
      {
         Dictionary<string, Tuple<uint, string>> ret = new Dictionary<string, Tuple<uint, string>>();
         foreach (var rds in _RoomDividerState)
         {
            Tuple<uint, string> value = new Tuple<uint, string>(rds.Value.RoomNumber, rds.Value.SubRoomName);
            // Example: M1 with pair (1, North) and no "0" in its states is added. M2 with the same
            // pair (1, North) is then skipped, and M3 is skipped whenever its states contain "0".
            // ContainsValue compares Tuple items, so an equal new Tuple counts as present, and it
            // scans every stored value on each call.
            if (!rds.Value.DividerStates.Contains("0") && !ret.ContainsValue(value))
            {
               // The key is MixName because the device collections are checked against this
               // dictionary by their own keys. A second qualifying entry with the same MixName but
               // a different pair would make Add throw ArgumentException.
               ret.Add(rds.Value.MixName, value);
            }
         }
         return ret;
      }

      /// <summary>
      /// Writes one comma-separated row for each value in _DividerGPIOAssignment: room number,
      /// divider number, GpioEpt and GpioSepn. Returns FinishFile's result, or false with
      /// FileCreationFailed if the file cannot be created.
      /// </summary>
      private bool WriteDividerGpioAssignment(ref EPAT2RoomR.EErrorCodes error)
      {
         bool ret = true;
         var fs = CreateFile(_DividerGpioAssignmentFileName, ".txt", _DividerGpioAssignmentHeader, _DividerGpioAssignmentTableStart, _DividerGpioAssignmentTableHeader);
         if (fs != null)
         {
            foreach (var kvp in _DividerGPIOAssignment)
            {
               // For example, a value with RoomNumber 1, DividerNumber 2, GpioEpt 7 and GpioSepn 8
               // produces "1,2,7,8" followed by a newline. The dictionary keys are not written.
               string entry = E2RCommon.MyFormat("{0},{1},{2},{3}{4}", kvp.Value.RoomNumber, kvp.Value.DividerNumber, kvp.Value.GpioEpt, kvp.Value.GpioSepn, Environment.NewLine);
               WriteToFile(fs, entry);
            }

            // The table-end text is written even when the dictionary is empty, so an empty
            // assignment still yields a complete file.
            ret = FinishFile(fs, _DividerGpioAssignmentTableEnd, ref error);
         }
         else
         {
            ret = false;
            error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
         }
         return ret;
      }

      /// <summary>
      /// Creates one endpoint file per key from GetEndPointKeys, except "live", and fills it with
      /// the configuration text of every device stored under that key in all the device
      /// collections. Each device appends its text to one shared string through a ref parameter,
      /// and the whole string is written with a single WriteToFile call. Returns false and stops at
      /// the first file that cannot be created or finished, so keys processed earlier are not
      /// revisited.
      /// </summary>
      private bool WriteEndPointsToFile(ref EPAT2RoomR.EErrorCodes error)
      {
         bool ret = true;
         var keys = GetEndPointKeys();
         foreach (var key in keys)
         {
            // The comparison is exact and case-sensitive, so only a key spelled exactly "live" is
            // skipped.
            if (key != "live") //Skip the live room
            {
               // The key is passed where the other writers pass a file name, together with the
               // endpoint suffix. A key with no devices still produces a file with its headers and
               // an empty table.
               var fs = CreateFile(key, _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
               if (fs != null)
               {
                  // A fresh string is started for each key and grows as each block below appends
                  // to it. The order of the blocks fixes the order of entries in the file.
                  string endpoint = string.Empty;

                  //EPAT* endpoints - Exp Only // Would have been good if xml had a build order  
                  if (E2RCommon._D20Receivers.ContainsKey(key))
                  {
                     // Wireless D20 receivers are appended first, then GPIO devices, USB expansion
                     // devices, dialog microphones and USB expansion receivers and transmitters,
                     // before the wired and network device types.
                     foreach (var mic in E2RCommon._D20Receivers[key])
                     {                        
                        GetEPAConfigString(mic, ref endpoint);
                     }
                  }

                  #region GPIO
                  // Each block checks ContainsKey first, so a room without that device type adds
                  // nothing instead of throwing KeyNotFoundException from the indexer.
                  if (E2RCommon._GPIODevices.ContainsKey(key))
                  {
                     foreach (var item in E2RCommon._GPIODevices[key])
                     {                        
                        GetEPAConfigString(item, ref endpoint);
                     }
                  }
                  #endregion GPIO

                  #region Usb Expansion Devices
                  if (E2RCommon._USBDevices.ContainsKey(key))
                  {
                     foreach (var dev in E2RCommon._USBDevices[key])
                     {
                        GetEPAConfigString(dev, ref endpoint);
                     }
                  }
                  #endregion

                  if (E2RCommon._DialogMicrophones.ContainsKey(key))
                  {
                     foreach (var mic in E2RCommon._DialogMicrophones[key])
                     {                      
                        GetEPAConfigString(mic, ref endpoint);
                     }
                  }

                  if (_UsbExpRxs.ContainsKey(key))
                  {
                     foreach (var rx in _UsbExpRxs[key])
                     {                        
                        GetEPAConfigString(rx, ref endpoint);
                     }
                  }

                  if (_UsbExpTxs.ContainsKey(key))
                  {
                     foreach (var tx in _UsbExpTxs[key])
                     {                     
                        GetEPAConfigString(tx, ref endpoint);
                     }
                  }

                  // Wired microphones start the non-expansion devices. Most blocks from here on
                  // use GetEPAConfigString, like the expansion blocks above.
                  if (E2RCommon._Microphones.ContainsKey(key))
                  {
                     foreach (var mic in E2RCommon._Microphones[key])
                     {                     
                        GetEPAConfigString(mic, ref endpoint);
                     }
                  }

                  if (_TelcoRxs.ContainsKey(key))
                  {
                     foreach (var rx in _TelcoRxs[key])
                     {
                        #region Telco Rx
                        // Telco receivers are formatted by WriteTelcoProperties rather than
                        // GetEPAConfigString. That call takes the shared string first and the
                        // device second.
                        WriteTelcoProperties(ref endpoint, rx);
                        #endregion
                     }
                  }

                  if (_TelcoTxs.ContainsKey(key))
                  {
                     foreach (var tx in _TelcoTxs[key])
                     {                     
                        GetEPAConfigString(tx, ref endpoint);
                     }
                  }

                  if (_VoipRxs.ContainsKey(key))
                  {
                     foreach (var rx in _VoipRxs[key])
                     {                     
                        GetEPAConfigString(rx, ref endpoint);
                     }
                  }

                  if (_VoipTxs.ContainsKey(key))
                  {
                     foreach (var tx in _VoipTxs[key])
                     {                     
                        GetEPAConfigString(tx, ref endpoint);
                     }
                  }

                  if (E2RCommon._Outputs.ContainsKey(key))
                  {
                     foreach (var line in E2RCommon._Outputs[key])
                     {                  
                        GetEPAConfigString(line, ref endpoint);
                     }
                  }

                  if (E2RCommon._Speakers.ContainsKey(key))
                  {
                     foreach (var speaker in E2RCommon._Speakers[key])
                     {                     
                        GetEPAConfigString(speaker, ref endpoint);
                     }
                  }

                  if (_ProcBlocks.ContainsKey(key))
                  {
                     foreach (var proc in _ProcBlocks[key])
                     {                     
                        GetEPAConfigString(proc, ref endpoint);
                     }
                  }

                  if (_Faders.ContainsKey(key))
                  {
                     foreach (var fader in _Faders[key])
                     {                     
                        GetEPAConfigString(fader, ref endpoint);
                     }
                  }

                  if (E2RCommon._BeamFormingMicrophones.ContainsKey(key))
                  {
                     foreach (var bf in E2RCommon._BeamFormingMicrophones[key])
                     {                     
                        GetEPAConfigString(bf, ref endpoint);
                     }
                  }

                  if (_UsbRxs.ContainsKey(key))
                  {
                     foreach (var rx in _UsbRxs[key])
                     {                     
                        GetEPAConfigString(rx, ref endpoint);
                     }
                  }

                  if (_UsbTxs.ContainsKey(key))
                  {
                     foreach (var tx in _UsbTxs[key])
                     {                    
                        GetEPAConfigString(tx, ref endpoint);
                     }
                  }

                  if (E2RCommon._VirtualRefs.ContainsKey(key))
                  {
                     foreach (var vref in E2RCommon._VirtualRefs[key])
                     {                  
                        GetEPAConfigString(vref, ref endpoint);
                     }
                  }

                  //"STL_UserAgent"
                  if (_UserAgents.ContainsKey(key))
                  {
                     // STL user agents are formatted by WriteUserAgentProperties, which also takes
                     // the shared string first.
                     foreach (var ua in _UserAgents[key])
                     {
                        WriteUserAgentProperties(ref endpoint, ua);
                     }
                  }

                  if (E2RCommon._SRMicrophones.ContainsKey(key))
                  {
                     foreach (var srMic in E2RCommon._SRMicrophones[key])
                     {                     
                        GetEPAConfigString(srMic, ref endpoint);
                     }
                  }

                  if (_DanteRxs.ContainsKey(key))
                  {
                     foreach (var drx in _DanteRxs[key])
                     {                     
                        GetEPAConfigString(drx, ref endpoint);
                     }
                  }

                  if (_DanteTxs.ContainsKey(key))
                  {
                     foreach (var dtx in _DanteTxs[key])
                     {                    
                        GetEPAConfigString(dtx, ref endpoint);
                     }
                  }

                  //"SFB_UserAgent"
                  if (_SkypeUserAgents.ContainsKey(key))
                  {
                     foreach (var ua in _SkypeUserAgents[key])
                     {
                        // Skype user agents are formatted by WriteSkypeUserAgentProperties and
                        // form the last block, so their entries end the file.
                        WriteSkypeUserAgentProperties(ref endpoint, ua);
                     }
                  }
                  //write out all parents then write out children
                  WriteToFile(fs, endpoint);
                  // ret takes this file's FinishFile result. Because the loop stops at the first
                  // false, the method returns false exactly when some file failed, and true when
                  // every key succeeded, was skipped, or there were no keys.
                  ret = FinishFile(fs, _EndPointTableEnd, ref error);
               }
               else
               {
                  ret = false;
                  // A creation failure sets FileCreationFailed, and the check below then ends the
                  // loop.
                  error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
               }
               if (!ret)
               {
                  // Breaking here leaves every later key without an endpoint file.
                  break;
               }
            }
         }
         return ret;
      }

      #endregion
   }
}
