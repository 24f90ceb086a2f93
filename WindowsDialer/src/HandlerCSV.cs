using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer
{
    /// <summary>
    /// Reads and writes contacts and connections as CSV files. A file starts with a "Version" line
    /// and a line of column names; each following line is one record. A contact line holds the
    /// names and then, four columns each, its numbers: number, type, speed dial and whether it is
    /// the default. Values with a comma, a quote or a line break are quoted. Imported records are
    /// numbered on from the Id given.
    /// </summary>
    public static class HandlerCSV
    {
        private static readonly string[] ContactColumns =
            { "FirstName", "MiddleName", "LastName", "Company", "IsFavorite" };

        private static readonly string[] PhoneColumns =
            { "PhoneNumber", "PhoneDesignation", "SpdDial", "IsDefaultNumber" };

        private static readonly string[] ConnectionColumns =
        {
            "ConnectionName", "ConnectionIP", "ConnectionPort", "ConnectionMethod", "PhoneType", "IsEPN", "EPN_Label", "Label",
            "DeviceUserName", "DevicePassword", "AutoConnect", "UseSpeakerGroup", "SpeakerGroupName", "UseMicroGroup",
            "MicroGroupName", "MutePressCommand", "MuteQueryCommand", "MuteActiveNotification", "MuteInActiveNotification",
            "VolumeSliderQueryCurrent", "VolumeSliderQueryMin", "VolumeSliderQueryMax",
            "VolumeUpPress", "VolumeUpRelease", "VolumeUpNotification", "VolumeDownPress", "VolumeDownRelease", "VolumeDownNotification"
        };

        private static readonly string[] CustomColumns =
            { "Enabled", "Label", "PressCommand", "ReleaseCommand" };

        private const int CustomCommandsCount = 5;

        #region Contacts

        /// <summary>
        /// Asks where to write the phone book and writes it; false when the user cancels.
        /// </summary>
        public static bool ExportContacts(string sVersion, List<Contact> lstContacts)
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "CSV files (*.txt;*.csv)|*.txt;*.csv",
                AddExtension = true,
                DefaultExt = "csv",
            };
            if (dialog.ShowDialog() != true)
                return false;

            ExportContacts(dialog.FileName, sVersion, lstContacts);
            return true;
        }

        public static void ExportContacts(string sFileName, string sVersion, List<Contact> lstContacts)
        {
            int iPhones = Math.Max(1, lstContacts.Select(c => c.LstPhoneEntries.Count).DefaultIfEmpty(0).Max());
            List<string> header = ContactColumns.ToList();
            for (int i = 1; i <= iPhones; i++)
                header.AddRange(PhoneColumns.Select(c => c + i));

            var lines = new List<string> { JoinLine(new[] { "Version", sVersion }), JoinLine(header) };
            foreach (Contact contact in lstContacts.Where(c => !c.IsExpanded))
            {
                List<string> values = new List<string> { contact.FirstName, contact.MiddleName, contact.LastName, contact.Company, contact.IsFavorite.ToString() };
                foreach (PhoneEntry entry in contact.LstPhoneEntries)
                {
                    values.AddRange(new[] { entry.PhoneNumber, entry.EnPhoneType.GetDescription(), entry.SpdDial.ToString(), entry.IsDefaultNumber.ToString() });
                }
                lines.Add(JoinLine(values));
            }
            File.WriteAllLines(sFileName, lines, Encoding.UTF8);
        }

        public static void ImportContacts(string sFileName, int iLastId, out List<Contact> lstContacts)
        {
            lstContacts = new List<Contact>();
            foreach (List<string> values in ReadRecords(sFileName))
            {
                var contact = new Contact
                {
                    Id = ++iLastId,
                    FirstName = Value(values, 0),
                    MiddleName = Value(values, 1),
                    LastName = Value(values, 2),
                    Company = Value(values, 3),
                    IsFavorite = ParseBool(Value(values, 4))
                };
                contact.ParentId = contact.Id;

                for (int i = ContactColumns.Length; i < values.Count; i += PhoneColumns.Length)
                {
                    string sNumber = Value(values, i);
                    if (string.IsNullOrEmpty(sNumber))
                        continue;

                    int iSpeedDial;
                    int.TryParse(Value(values, i + 2), out iSpeedDial);
                    string sType = Value(values, i + 1);
                    contact.LstPhoneEntries.Add(new PhoneEntry
                    {
                        PhoneNumber = sNumber,
                        EnPhoneType = string.IsNullOrEmpty(sType) ? PhoneType.enHome : sType.GetValueFromDescription<PhoneType>(),
                        SpdDial = iSpeedDial,
                        IsDefaultNumber = ParseBool(Value(values, i + 3))
                    });
                }
                lstContacts.Add(contact);
            }
        }

        #endregion

        #region Connections

        public static void ExportConnections(string sFileName, string sVersion, List<Connections> lstConnections)
        {
            List<string> header = ConnectionColumns.ToList();
            for (int i = 1; i <= CustomCommandsCount; i++)
                header.AddRange(CustomColumns.Select(c => "Custom" + i + c));

            var lines = new List<string> { JoinLine(new[] { "Version", sVersion }), JoinLine(header) };
            foreach (Connections conn in lstConnections)
            {
                VolumeControlCommand up = conn.LstVolumeControlCommands.ElementAtOrDefault(0) ?? new VolumeControlCommand();
                VolumeControlCommand down = conn.LstVolumeControlCommands.ElementAtOrDefault(1) ?? new VolumeControlCommand();
                List<string> values = new List<string>
                {
                    conn.ConnectionName, conn.ConnectionIP, conn.ConnectionPort.ToString(), conn.ConnectionMethod.ToString(), conn.PhoneType.ToString(),
                    conn.IsEPN.ToString(), conn.Telco_VoIP_EPN_Label, conn.Telco_VoIP_Label, conn.DeviceUserName, conn.DevicePassword,
                    conn.AutoConnect.ToString(), conn.UseSpeakerGroup.ToString(), conn.SpearkerGroupName, conn.UseMicroGroup.ToString(),
                    conn.MicroGroupName, conn.MutePressCommand, conn.MuteQueryCommand, conn.MuteActiveNotification, conn.MuteInActiveNotification,
                    conn.VolumeSliderQueryCurrent, conn.VolumeSliderQueryMin, conn.VolumeSliderQueryMax,
                    up.VolumeCommandPress, up.VolumeCommandRelease, up.VolumeSliderChangedNotification,
                    down.VolumeCommandPress, down.VolumeCommandRelease, down.VolumeSliderChangedNotification
                };
                for (int i = 0; i < CustomCommandsCount; i++)
                {
                    CustomCommand custom = conn.LstCustomCommands.ElementAtOrDefault(i) ?? new CustomCommand();
                    values.AddRange(new[] { custom.IsEnabled.ToString(), custom.CustomLabel, custom.CustomPressCommand, custom.CustomReleaseCommand });
                }
                lines.Add(JoinLine(values));
            }
            File.WriteAllLines(sFileName, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Each connection comes with its up and down volume commands and its five custom buttons,
        /// as a connection made in the settings has.
        /// </summary>
        public static void ImportConnections(string sFileName, int iLastId, out List<Connections> lstConnections)
        {
            lstConnections = new List<Connections>();
            foreach (List<string> v in ReadRecords(sFileName))
            {
                int iPort;
                var conn = new Connections
                {
                    Id = ++iLastId,
                    ConnectionName = Value(v, 0),
                    ConnectionIP = Value(v, 1),
                    ConnectionPort = int.TryParse(Value(v, 2), out iPort) ? iPort : 23,
                    ConnectionMethod = Value(v, 3) == DialerConnectionMethod.enSerial.ToString() ? DialerConnectionMethod.enSerial : DialerConnectionMethod.enTelnetIP,
                    PhoneType = Value(v, 4) == DialerPhoneType.enTelco.ToString() ? DialerPhoneType.enTelco : DialerPhoneType.enVoIP,
                    IsEPN = ParseBool(Value(v, 5)),
                    Telco_VoIP_EPN_Label = Value(v, 6),
                    Telco_VoIP_Label = Value(v, 7),
                    DeviceUserName = Value(v, 8),
                    DevicePassword = Value(v, 9),
                    AutoConnect = ParseBool(Value(v, 10)),
                    UseSpeakerGroup = ParseBool(Value(v, 11)),
                    SpearkerGroupName = Value(v, 12),
                    UseMicroGroup = ParseBool(Value(v, 13)),
                    MicroGroupName = Value(v, 14),
                    MutePressCommand = Value(v, 15),
                    MuteQueryCommand = Value(v, 16),
                    MuteActiveNotification = Value(v, 17),
                    MuteInActiveNotification = Value(v, 18),
                    VolumeSliderQueryCurrent = Value(v, 19),
                    VolumeSliderQueryMin = Value(v, 20),
                    VolumeSliderQueryMax = Value(v, 21),
                };
                conn.LstVolumeControlCommands = new List<VolumeControlCommand>
                {
                    new VolumeControlCommand { CmdType = VolumeCommandType.enUp, VolumeCommandPress = Value(v, 22), VolumeCommandRelease = Value(v, 23), VolumeSliderChangedNotification = Value(v, 24) },
                    new VolumeControlCommand { CmdType = VolumeCommandType.enDown, VolumeCommandPress = Value(v, 25), VolumeCommandRelease = Value(v, 26), VolumeSliderChangedNotification = Value(v, 27) }
                };
                conn.LstCustomCommands = new List<CustomCommand>();
                for (int i = 0; i < CustomCommandsCount; i++)
                {
                    int iColumn = ConnectionColumns.Length + i * CustomColumns.Length;
                    conn.LstCustomCommands.Add(new CustomCommand
                    {
                        Id = i,
                        IsEnabled = ParseBool(Value(v, iColumn)),
                        CustomLabel = Value(v, iColumn + 1),
                        CustomPressCommand = Value(v, iColumn + 2),
                        CustomReleaseCommand = Value(v, iColumn + 3)
                    });
                }
                lstConnections.Add(conn);
            }
        }

        #endregion

        #region CSV

        private static string Value(List<string> values, int index)
        {
            return index < values.Count ? values[index] : string.Empty;
        }

        private static bool ParseBool(string sValue)
        {
            return string.Equals(sValue, "True", StringComparison.OrdinalIgnoreCase);
        }

        private static string JoinLine(IEnumerable<string> values)
        {
            return string.Join(",", values.Select(value =>
            {
                value = value ?? string.Empty;
                if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                    return value;
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }));
        }

        /// <summary>
        /// The records of the file, without its version and column lines; empty lines are
        /// skipped.
        /// </summary>
        private static IEnumerable<List<string>> ReadRecords(string sFileName)
        {
            string sText = File.ReadAllText(sFileName);
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            StringBuilder field = new StringBuilder();
            bool bQuoted = false;

            for (int i = 0; i < sText.Length; i++)
            {
                char c = sText[i];
                if (bQuoted)
                {
                    if (c == '"' && i + 1 < sText.Length && sText[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                        bQuoted = false;
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    bQuoted = true;
                else if (c == ',')
                {
                    record.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < sText.Length && sText[i + 1] == '\n')
                        i++;
                    record.Add(field.ToString());
                    field.Clear();
                    records.Add(record);
                    record = new List<string>();
                }
                else
                    field.Append(c);
            }
            if (field.Length > 0 || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }

            records = records.Where(r => !(r.Count == 1 && r[0].Length == 0)).ToList();
            int iSkip = records.Count > 0 && records[0][0] == "Version" ? 2 : 1;
            return records.Skip(iSkip);
        }

        #endregion
    }
}
