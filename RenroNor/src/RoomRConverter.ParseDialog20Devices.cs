/*
 * Converts Dialog20 receiver devices into microphone expansion records and links them to the
 * Dialog20 microphones already stored per configuration. For each device, a record gets its sepn,
 * serial number and copied settings; transmitter settings are pushed onto matching microphones;
 * and the record becomes a one-item group under the device name. A second pass walks every dialog
 * microphone in the kernel's rooms that sits on the same first two location nodes as a device. It
 * finds stored microphones whose label equals that microphone's channel name and files the
 * device's record in E2RCommon._D20Receivers under that microphone's configuration. Both passes
 * read E2RCommon._DialogMicrophones, so they find nothing unless the dialog microphones were
 * parsed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using DaldaVan;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns true on every path. A device whose conversion or transmitter copy throws sets
        /// error to PartialConversionFailed and gets no record, group or receiver entry.
        /// </summary>
        private bool ParseDialog20DevicePropsArray(CDialog20DeviceProps[] dialog20DevicePropsArray, ref EErrorCodes error)
        {
            bool ret = true;
            List<CTIMP013D20Microphone_Exp> d20Exps = new List<CTIMP013D20Microphone_Exp>();
            foreach (CDialog20DeviceProps d20device in dialog20DevicePropsArray)
            {
                try
                {
                    // Here the serial number comes from the device itself, not from its parent as
                    // in the microphone and speaker parsers.
                    string sn = d20device.SerialNumber;
                    ushort sepn = E2RCommon.GetSepnFromVTable(d20device.LocationID, sn, Kernel, VTable);
                    CTIMP013D20Microphone_Exp d20Exp = new CTIMP013D20Microphone_Exp { ID = sepn };
                    d20Exp.TIMP013D20Microphone_ExpEXP.TIMP013D20Microphone_ExpEXP_EXP_SN = sn;
                    CopyRoomRToEPA(d20device, ref d20Exp, sn);
                    // transmitter processing
                    CopyTransmittersToD20Mics(d20device.Dialog20Transmitter);
                    d20Exps.Add(d20Exp);
                    List<object> d20ExpGroup = new List<object>(1) { d20Exp };
                    if (!_Groups.ContainsKey(d20device.Name))
                    {
                        _Groups.Add(d20device.Name, d20ExpGroup);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                    continue;
                }
            }
            if (d20Exps.Count > 0)
            {
                // The outer loop covers the whole input array, including devices that failed
                // above. Those are filtered out later because no converted record carries their
                // name.
                foreach (CDialog20DeviceProps d20Device in dialog20DevicePropsArray)
                {
                    foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom subroom in room.Subrooms)
                        {
                            foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                            {
                                foreach (CDialogMicrophone dMic in audioConfig.DialogMicrophones)
                                {
                                    if (dMic.LocationID.IDNode[0].Equals(d20Device.LocationID.IDNode[0]) &&
                                        dMic.LocationID.IDNode[1].Equals(d20Device.LocationID.IDNode[1]))
                                    {
                                        foreach (KeyValuePair<string, List<CTIMP013D20Microphone>> kvp in E2RCommon._DialogMicrophones)
                                        {
                                            foreach (CTIMP013D20Microphone d20Mic in kvp.Value)
                                            {
                                                if (d20Mic.RmrLabel == dMic.ChannelName)
                                                {
                                                    foreach (CTIMP013D20Microphone_Exp d20Exp in d20Exps)
                                                    {
                                                        // The match relies on the RmrLabel that
                                                        // CopyRoomRToEPA leaves on the record. A record
                                                        // whose label differs from the device Name is never
                                                        // attached.
                                                        if (d20Exp.RmrLabel == d20Device.Name)
                                                        {
                                                            // Receivers are keyed by the configuration that
                                                            // holds the matching microphone, so one device can
                                                            // be filed under several configurations. Contains
                                                            // stops it from appearing twice in one list.
                                                            if (!E2RCommon._D20Receivers.ContainsKey(kvp.Key))
                                                            {
                                                                E2RCommon._D20Receivers.Add(kvp.Key, new List<CTIMP013D20Microphone_Exp>());
                                                            }
                                                            if (!E2RCommon._D20Receivers[kvp.Key].Contains(d20Exp))
                                                            {
                                                                E2RCommon._D20Receivers[kvp.Key].Add(d20Exp);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Copies each transmitter's settings onto the stored Dialog20 microphones it serves. A
        /// dialog microphone matches when its first two location nodes equal the transmitter's and
        /// its third node has the same ObjectID. Every stored microphone in any configuration whose
        /// label equals that microphone's channel name is then updated in place. For example, if
        /// two configurations each hold a microphone with that label, both get the same settings.
        /// </summary>
        private void CopyTransmittersToD20Mics(CDialog20Transmitter[] dialog20Transmitter)
        {
            foreach (CDialog20Transmitter d20Tx in dialog20Transmitter)
            {
                foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                {
                    foreach (CSubroom subroom in room.Subrooms)
                    {
                        foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                        {
                            foreach (CDialogMicrophone dMic in audioConfig.DialogMicrophones)
                            {
                                if (dMic.LocationID.IDNode[0].Equals(d20Tx.LocationID.IDNode[0]) &&
                                    dMic.LocationID.IDNode[1].Equals(d20Tx.LocationID.IDNode[1]) && dMic.LocationID.IDNode[2].ObjectID == d20Tx.LocationID.IDNode[2].ObjectID)
                                {
                                    // transmitter attributes are on a per model level, so there can be multiple assignments depending on the number in service
                                    foreach (KeyValuePair<string, List<CTIMP013D20Microphone>> kvp in E2RCommon._DialogMicrophones)
                                    {
                                        foreach (CTIMP013D20Microphone d20Mic in kvp.Value)
                                        {
                                            if (d20Mic.RmrLabel == dMic.ChannelName)
                                            {
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_TYPE = d20Tx.TransmitterType;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_BODYPACK = d20Tx.BodyPackTXControlsLock;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_CTRL_LOCK_HANDHELD = d20Tx.HandheldTXControlsLock;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_BOUNDARY = d20Tx.BoundaryButtonMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_BUTTON_MODE_PODIUM = d20Tx.PodiumButtonMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER_SWITCH_MODE = d20Tx.PowerSwitchMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_POWER = d20Tx.TransmitRFPower;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_RF_STANDBY_MODE = d20Tx.RFStandbyMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_MUTE_MODE = d20Tx.MuteMode;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LED_MODE = d20Tx.LEDMode;
                                                // Auto scan is always set to 0 here rather than
                                                // taken from the transmitter.
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_AUTO_SCAN = 0;
                                                d20Mic.TIMP013D20MicrophoneTRANSMITTER.TRANSMITTER_LOW_CUT = d20Tx.LowCut;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
