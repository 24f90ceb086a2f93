/*
 * Persists connection profiles, contacts, general dialer settings and call logs as XML files
 * beside the entry assembly, with one Save and one Load method for each kind. Each Save streams
 * the objects through an XmlWriter into nested elements. The matching Load reads forward with an
 * XmlReader and switches on each start element's name to fill the record that the last record
 * element created. It adds that record, and any pending child item, to the result when the next
 * record starts and once more after the loop. The element names are the only contract between a
 * Save and its Load. Every method catches its own exceptions and prints them to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using WindowsDialer.Utils;
using CommonResources;
using WindowsDialer.ShareModel;
using Themes.Enumerations;
using WindowsDialer.Screen.Logs.Model;


namespace WindowsDialer
{
    /// <summary>
    /// Stateless static helper: every method takes a file name, resolves it against the entry
    /// assembly's folder and either overwrites that file or reads it back into new objects.
    /// </summary>
    public static class HandlerXML
    {
        #region XML Ops Constants

        /// <summary>
        /// Root and record element names shared by a Save and its Load; changing a value here
        /// changes both sides, but files already written with the old name will no longer match the
        /// loader's switch.
        /// </summary>
        public const string _sConnectionsStartElement = @"Connections";
        public const string _sSingleConnectionStartElement = @"Connection";

        public const string _sContactsStartElement = @"Contacts";
        public const string _sSingleContactStartElement = @"Contact";

        /// <summary>
        /// Call log names; the loader matches only the record name, and the root element falls into
        /// its default case.
        /// </summary>
        public const string _sLogHistoryStartElement = @"CallLogs";
        public const string _sSingleLogHistoryStartElement = @"CallLog";

        #endregion

        #region Save/Load connections list
		/// <summary>
        /// Save Connection List To XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstConnections"></param>
        public static void SaveConnectionsList(string sXMLfile, List<Connections> lstConnections)
        {            
            // Any exception, from path resolution to a failing property getter, is caught below
            // and only printed, so the caller gets no signal that the file was not written.
            try
            {
                // A relative name such as "Connections.xml" ends up next to the running
                // executable; Path.Combine returns the second argument unchanged when it is
                // already an absolute path.
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);

                // XmlWriter.Create creates or overwrites the file, and the using block disposes
                // the writer, which flushes the buffered XML to disk.
                using(XmlWriter xtw = XmlWriter.Create(sXMLfile))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement(_sConnectionsStartElement);

                    // One Connection element per item in list order, each holding scalar fields
                    // first and then the VolumeCommands and CustomCommands groups.
                    foreach(Connections connection in lstConnections)
                    {
                        xtw.WriteStartElement(_sSingleConnectionStartElement);

                        // Ints, booleans and enums are written with ToString, so a boolean becomes
                        // "True" or "False" and an enum becomes its member name, for example
                        // "enSerial"; LoadConnectionsList parses exactly these forms.
                        xtw.WriteElementString("Id", connection.Id.ToString());
                        xtw.WriteElementString("ConnectionName", connection.ConnectionName);
                        xtw.WriteElementString("ConnectionIP", connection.ConnectionIP);
                        xtw.WriteElementString("ConnectionMethod", connection.ConnectionMethod.ToString());
                        xtw.WriteElementString("PhoneType", connection.PhoneType.ToString());
                        xtw.WriteElementString("EPN_Label", connection.Telco_VoIP_EPN_Label);
                        xtw.WriteElementString("DeviceUserName", connection.DeviceUserName);
                        xtw.WriteElementString("DevicePassword", connection.DevicePassword);
                        xtw.WriteElementString("AutoConnectOnStartup", connection.AutoConnect.ToString());
                        xtw.WriteElementString("IsEPN", connection.IsEPN.ToString());
                        xtw.WriteElementString("Label", connection.Telco_VoIP_Label);

                        xtw.WriteElementString("VolumeSliderQueryCurrent", connection.VolumeSliderQueryCurrent);
                        xtw.WriteElementString("VolumeSliderQueryMin", connection.VolumeSliderQueryMin);
                        xtw.WriteElementString("VolumeSliderQueryMax", connection.VolumeSliderQueryMax);

                        xtw.WriteElementString("UseMicroGroup", connection.UseMicroGroup.ToString());
                        xtw.WriteElementString("MicroGroupName", connection.MicroGroupName);
                        xtw.WriteElementString("UseSpeakerGroup", connection.UseSpeakerGroup.ToString());
                        // LoadConnectionsList matches this exact element name, so the two
                        // spellings must stay identical.
                        xtw.WriteElementString("SpearkerGroupName", connection.SpearkerGroupName);

                        xtw.WriteElementString("MutePressCommand", connection.MutePressCommand);
                        xtw.WriteElementString("MuteQueryCommand", connection.MuteQueryCommand);
                        xtw.WriteElementString("MuteActiveNotifyCommand", connection.MuteActiveNotification);
                        xtw.WriteElementString("MuteInActiveNotifyCommand", connection.MuteInActiveNotification);

                        // Wrapper element for the volume commands; the loader has no case for it
                        // and reacts only to each inner VolumeCommand.
                        xtw.WriteStartElement("VolumeCommands");

                        foreach (VolumeControlCommand volCmd in connection.LstVolumeControlCommands)
                        {
                            xtw.WriteStartElement("VolumeCommand");
                            
                            xtw.WriteElementString("CommandType", volCmd.CmdType.ToString());
                            xtw.WriteElementString("CommandPress", volCmd.VolumeCommandPress);
                            xtw.WriteElementString("CommandRelease", volCmd.VolumeCommandRelease);
                            xtw.WriteElementString("CommandSliderChangedNotification", volCmd.VolumeSliderChangedNotification);
                            
                            xtw.WriteEndElement();
                        }

                        // Closes VolumeCommands; without it the following CustomCommands element
                        // would be nested inside it.
                        xtw.WriteEndElement();

                        xtw.WriteStartElement("CustomCommands");

                        foreach (CustomCommand customCmd  in connection.LstCustomCommands)
                        {
                            xtw.WriteStartElement("CustomCommand");

                            xtw.WriteElementString("CustomCmdId", customCmd.Id.ToString());
                            xtw.WriteElementString("CustomCmdEnable", customCmd.IsEnabled.ToString());
                            xtw.WriteElementString("CustomLabel", customCmd.CustomLabel);
                            xtw.WriteElementString("CustomCommandPress", customCmd.CustomPressCommand);
                            xtw.WriteElementString("CustomCommandRelease", customCmd.CustomReleaseCommand);

                            xtw.WriteEndElement();

                        }

                        // Closes CustomCommands, and the next call closes the Connection element
                        // itself; the three closings must match the three openings in order.
                        xtw.WriteEndElement();

                        xtw.WriteEndElement();
                    }
                    // Closes the Connections root; WriteEndDocument then closes any element still
                    // open.
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Load Connection List
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstConnections"></param>
        public static void LoadConnectionsList(string sXMLfile, out List<Connections> lstConnections)
        {
            // The reader is declared outside the try block so that the finally block can close it
            // whether parsing succeeds, throws or returns early.
            XmlReader xtr = null;
            // The out list is assigned before anything can fail, so callers always receive a list,
            // empty when the file is missing or unreadable.
            lstConnections = new List<Connections>();
            // Pending objects: current is the connection being filled, and curVolCmd and customCmd
            // are the child commands still being filled; each is added to its parent only when a
            // sibling starts or the input ends.
            Connections current = null;
            VolumeControlCommand curVolCmd = null;
            CustomCommand customCmd = null;

            
            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);

                // No file yet, for example on first run, yields an empty list rather than an
                // exception.
                if (!File.Exists(sXMLfile))
                {
                    return;
                }
                
                xtr = XmlReader.Create(sXMLfile);
                // A flat forward scan: every start element is handled by name wherever it sits in
                // the tree, and the pending variables supply the parent context.
                while (xtr.Read())
                {
                    if (xtr.IsStartElement())
                    {
                        switch (xtr.Name.ToString())
                        {
                            // A new Connection closes the previous one: its unfinished volume and
                            // custom commands are attached and it is added to the list; the child
                            // variables are reset so that they are not attached to the new
                            // connection too.
                            case _sSingleConnectionStartElement:
                                if (current != null)
                                {
                                    if (curVolCmd != null)
                                    {
                                        current.LstVolumeControlCommands.Add(curVolCmd);
                                        curVolCmd = null;
                                    }

                                    if (customCmd != null)
                                    {
                                        current.LstCustomCommands.Add(customCmd);
                                        customCmd = null;
                                    }
                                    lstConnections.Add(current);
                                }
                                current = new Connections();
                                break;
                            // Only the connection's own Id uses this name, because custom commands
                            // write CustomCmdId; ReadString reads the element's text and leaves
                            // the reader on its end tag.
                            case "Id":
                                if (current != null)                                
                                    current.Id = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "ConnectionName":
                                if (current != null)                                
                                    current.ConnectionName =  xtr.ReadString();
                                break;
                            case "ConnectionIP":
                                if (current != null)                                
                                    current.ConnectionIP =  xtr.ReadString();
                                break;
                            case "ConnectionMethod":
                                if (current != null)                                
                                    current.ConnectionMethod = string.Equals(xtr.ReadString(), "enSerial") ? DialerConnectionMethod.enSerial : DialerConnectionMethod.enTelnetIP;
                                break;
                            case "PhoneType":
                                if (current != null)                                
                                    current.PhoneType = string.Equals(xtr.ReadString(),"enTelco") ? DialerPhoneType.enTelco : DialerPhoneType.enVoIP;
                                break;
                            case "EPN_Label":
                                if (current != null)                                
                                    current.Telco_VoIP_EPN_Label =  xtr.ReadString();
                                break;
                            case "Label":
                                if (current != null)                                
                                    current.Telco_VoIP_Label =  xtr.ReadString();
                                break;                            
                            case "DeviceUserName":
                                if (current != null)                                
                                    current.DeviceUserName =  xtr.ReadString();
                                break;
                            case "DevicePassword":
                                if (current != null)                                
                                    current.DevicePassword =  xtr.ReadString();
                                break;
                            case "AutoConnectOnStartup":
                                if (current != null)                                
                                    current.AutoConnect = string.Equals(xtr.ReadString(),"True") ? true : false;
                                break;
                            case "IsEPN":
                                if (current != null)                                
                                    current.IsEPN = string.Equals(xtr.ReadString(), "True")  ? true : false;
                                break;
                            case "VolumeSliderQueryCurrent":
                                if (current != null)                                
                                    current.VolumeSliderQueryCurrent =  xtr.ReadString();
                                break;
                            case "VolumeSliderQueryMin":
                                if (current != null)                                
                                    current.VolumeSliderQueryMin =  xtr.ReadString();
                                break;
                            case "VolumeSliderQueryMax":
                                if (current != null)                                
                                    current.VolumeSliderQueryMax =  xtr.ReadString();
                                break;
                            // Unlike the string comparisons above, bool.Parse ignores case but
                            // throws on text that is not a boolean, and the catch then empties the
                            // whole list.
                            case "UseSpeakerGroup":
                                if (current != null)                                
                                    current.UseSpeakerGroup = bool.Parse(xtr.ReadString());
                                break;
                            case "SpearkerGroupName":
                                if (current != null)                                
                                    current.SpearkerGroupName =  xtr.ReadString();
                                break;
                            case "UseMicroGroup":
                                if (current != null)                                
                                    current.UseMicroGroup = bool.Parse(xtr.ReadString());
                                break;
                            case "MicroGroupName":
                                if (current != null)                                
                                    current.MicroGroupName =  xtr.ReadString();
                                break;
                            case "MutePressCommand":
                                if (current != null)                                
                                    current.MutePressCommand =  xtr.ReadString();
                                break;
                            case "MuteQueryCommand":
                                if (current != null)                                
                                    current.MuteQueryCommand =  xtr.ReadString();
                                break;
                            case "MuteActiveNotifyCommand":
                                if (current != null)                                
                                    current.MuteActiveNotification =  xtr.ReadString();
                                break;
                            case "MuteInActiveNotifyCommand":
                                if (current != null)                                
                                    current.MuteInActiveNotification =  xtr.ReadString();
                                break;
                            // A new VolumeCommand adds the previous command to the current
                            // connection; the first one in each connection finds curVolCmd null
                            // because the Connection case reset it.
                            case "VolumeCommand":
                                if (curVolCmd != null && current != null)
                                {
                                    current.LstVolumeControlCommands.Add(curVolCmd);
                                }
                                curVolCmd = new VolumeControlCommand();
                                break;
                            // This case and the next three assume that a VolumeCommand element
                            // came first; otherwise curVolCmd is null, the assignment throws and
                            // the catch returns an empty list. Any type other than "enUp" becomes
                            // enDown.
                            case "CommandType":                                
                                curVolCmd.CmdType = string.Equals(xtr.ReadString(), "enUp") ? VolumeCommandType.enUp : VolumeCommandType.enDown;
                                break;
                            case "CommandPress":
                                curVolCmd.VolumeCommandPress = xtr.ReadString();
                                break;
                            case "CommandRelease":
                                curVolCmd.VolumeCommandRelease = xtr.ReadString();
                                break;
                            case "CommandSliderChangedNotification":
                                curVolCmd.VolumeSliderChangedNotification = xtr.ReadString();
                                break;
                            // Same pattern as VolumeCommand: the previous custom command is added
                            // before a new one is started.
                            case "CustomCommand":
                                if (customCmd != null && current != null)
                                {
                                    current.LstCustomCommands.Add(customCmd);
                                }
                                customCmd = new CustomCommand();
                                break;
                            case "CustomCmdId":
                                // Convert.ToInt32 throws on non-numeric text, which empties the
                                // result through the catch; the next cases assume a CustomCommand
                                // element has already started.
                                customCmd.Id = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "CustomCmdEnable":
                                customCmd.IsEnabled = bool.Parse(xtr.ReadString());
                                break;
                            case "CustomLabel":
                                customCmd.CustomLabel = xtr.ReadString();
                                break;
                            case "CustomCommandPress":
                                customCmd.CustomPressCommand = xtr.ReadString();
                                break;
                            case "CustomCommandRelease":
                                customCmd.CustomReleaseCommand = xtr.ReadString();
                                break;
                            default:
                                break;
                        }
                        
                    }
                }

                //Save last read if any
                if (current != null)
                {                    

                    // The last connection has no following Connection element to trigger its
                    // flush, so its pending commands and the connection itself are added here. For
                    // example, with two connections the first is added when the second starts, and
                    // the second is added here.
                    if (curVolCmd != null)
                    {
                        current.LstVolumeControlCommands.Add(curVolCmd);
                    }

                    if (customCmd != null)
                    {
                        current.LstCustomCommands.Add(customCmd);
                    }
                    lstConnections.Add(current);
                }
            }
            catch (Exception ex)
            {
                // A failure part-way through discards everything already parsed, so callers see
                // either the complete list or an empty one.
                Console.Write(ex.Message);
                lstConnections.Clear();
            }
            finally
            {
                // Close is needed here because this reader is not in a using block; the null check
                // covers an early return or a failure before the reader was created.
                if (xtr != null)
                {
                    xtr.Close();
                }
            }
        }
#endregion

        #region Save/Load Contact List
        /// <summary>
        /// Save Contacts List To XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstContacts"></param>
        public static void SaveContactList(string sXMLfile, List<Contact> lstContacts)
        {
            // Same path resolution, overwrite and print-only error handling as
            // SaveConnectionsList.
            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);

                using (XmlWriter xtw = XmlWriter.Create(sXMLfile))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement(_sContactsStartElement);

                    // Contacts whose IsExpanded is true are not written at all, so only entries
                    // with it false reach the file.
                    foreach (Contact contact in lstContacts)
                    {
                        if (contact.IsExpanded) continue;

                        xtw.WriteStartElement(_sSingleContactStartElement);
                        {
                            // Written in the same order and with the same element names that
                            // LoadContactList switches on.
                            xtw.WriteElementString("Id", contact.Id.ToString());
                            xtw.WriteElementString("FirstName", contact.FirstName);
                            xtw.WriteElementString("MiddleName", contact.MiddleName);
                            xtw.WriteElementString("LastName", contact.LastName);
                            xtw.WriteElementString("Name", contact.Name);
                            xtw.WriteElementString("Company", contact.Company);
                            xtw.WriteElementString("IsFavorite", contact.IsFavorite.ToString());
                            xtw.WriteElementString("CallFrequency", contact.CallFrequency.ToString());

                            xtw.WriteStartElement("PhoneEntries");

                            // Each phone entry is nested inside PhoneEntries within its contact;
                            // the loader ignores the wrapper and reacts to each PhoneEntry.
                            foreach (PhoneEntry entry in contact.LstPhoneEntries)
                            {
                                xtw.WriteStartElement("PhoneEntry");
                                {
                                    xtw.WriteElementString("PhoneNumber", entry.PhoneNumber);
                                    // The phone type is stored as the text from GetDescription,
                                    // and LoadContactList passes that text to
                                    // GetValueFromDescription, so the two extension methods must
                                    // map each value both ways.
                                    xtw.WriteElementString("PhoneDesignation", entry.EnPhoneType.GetDescription());
                                    xtw.WriteElementString("SpdDial", entry.SpdDial.ToString());
                                    xtw.WriteElementString("IsDefaultNumber", entry.IsDefaultNumber.ToString());
                                }
                                xtw.WriteEndElement();

                            }
                            xtw.WriteEndElement();

                        }
                        // Closes the Contact element; the braces above only group the code and
                        // write nothing.
                        xtw.WriteEndElement();
                    }
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Load Contacts List From XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstContacts"></param>
        public static void LoadContactList(string sXMLfile, out List<Contact> lstContacts, out List<Contact> lstFavoriteContacts)
        {
            
            // Both out lists are created first so that every exit path, including the early return
            // for a missing file, leaves them non-null.
            lstContacts = new List<Contact>();
            lstFavoriteContacts = new List<Contact>();
            // Pending contact and phone entry; they are added only when a sibling starts or the
            // input ends, mirroring LoadConnectionsList.
            Contact contactCurrent = null;
            PhoneEntry entryCurrent = null;

            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);
                if (!File.Exists(sXMLfile))
                {
                    return;
                }

                // A using block closes this reader, unlike the try/finally in LoadConnectionsList
                // and LoadCallHistory.
                using (XmlReader xtr = XmlReader.Create(sXMLfile))
                {
                    while (xtr.Read())
                    {
                        if (xtr.IsStartElement())
                        {
                            switch (xtr.Name.ToString())
                            {
                                // A new Contact adds the finished previous contact, with its
                                // unfinished phone entry attached, to the full list, and also to
                                // the favorites list when IsFavorite is set; favorites therefore
                                // hold the same instances that appear in lstContacts.
                                case _sSingleContactStartElement:
                                    if (contactCurrent != null)
                                    {
                                        if (entryCurrent != null)
                                        {
                                            contactCurrent.LstPhoneEntries.Add(entryCurrent);
                                            entryCurrent = null;
                                        }
                                        lstContacts.Add(contactCurrent);
                                        if (contactCurrent.IsFavorite)
                                        {
                                            lstFavoriteContacts.Add(contactCurrent);
                                        }
                                    }
                                    contactCurrent = new Contact();
                                    break;
                                case "Id":
                                    if (contactCurrent != null)
                                    {
                                        contactCurrent.Id = Convert.ToInt32(xtr.ReadString());
                                        // ParentId is not stored in the file and is set equal to
                                        // the loaded Id for every contact.
                                        contactCurrent.ParentId = contactCurrent.Id;
                                    }
                                    break;
                                case "FirstName":
                                    if (contactCurrent != null)
                                        contactCurrent.FirstName = xtr.ReadString();
                                    break;
                                case "MiddleName":
                                    if (contactCurrent != null)
                                        contactCurrent.MiddleName = xtr.ReadString();
                                    break;
                                case "LastName":
                                    if (contactCurrent != null) contactCurrent.LastName = xtr.ReadString();
                                    break;
                                case "Name":
                                    if (contactCurrent != null) contactCurrent.Name = xtr.ReadString();
                                    break;
                                case "Company":
                                    if (contactCurrent != null) contactCurrent.Company = xtr.ReadString();
                                    break;
                                case "IsFavorite":
                                    // Matches the "True" written by bool.ToString exactly; any
                                    // other text gives false.
                                    if (contactCurrent != null) contactCurrent.IsFavorite = string.Equals(xtr.ReadString(), "True") ? true : false;
                                    break;
                                case "CallFrequency":
                                    if (contactCurrent != null) contactCurrent.CallFrequency = Convert.ToInt32(xtr.ReadString());
                                    break;
                                // The previous phone entry is added to its contact before a new
                                // one is started.
                                case "PhoneEntry":
                                    if (entryCurrent != null && contactCurrent != null) contactCurrent.LstPhoneEntries.Add(entryCurrent);
                                    entryCurrent = new PhoneEntry();
                                    break;
                                case "PhoneNumber":
                                    // The phone entry cases assume a PhoneEntry element has
                                    // already started; otherwise entryCurrent is null, the
                                    // assignment throws and the catch empties both lists.
                                    entryCurrent.PhoneNumber = xtr.ReadString();
                                    break;
                                case "PhoneDesignation":
                                    string s = xtr.ReadString();
                                    // Reverses the GetDescription text written by SaveContactList.
                                    entryCurrent.EnPhoneType = s.GetValueFromDescription<PhoneType>();
                                    break;
                                case "SpdDial":
                                    // Convert.ToInt32 throws on non-numeric text and returns 0 for
                                    // a null string.
                                    entryCurrent.SpdDial = Convert.ToInt32(xtr.ReadString());
                                    break;
                                case "IsDefaultNumber":
                                    entryCurrent.IsDefaultNumber = string.Equals(xtr.ReadString(), "True") ? true : false;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    //Save last read if any
                    if (contactCurrent != null)
                    {
                        // The last contact has no following Contact element, so it is flushed
                        // here, together with its pending phone entry and favorite check.
                        if (entryCurrent != null)
                        {
                            contactCurrent.LstPhoneEntries.Add(entryCurrent);
                        }
                        lstContacts.Add(contactCurrent);
                        if (contactCurrent.IsFavorite)
                        {
                            lstFavoriteContacts.Add(contactCurrent);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the whole exception, not only its message, and empties both lists so that a
                // partly read phone book is never returned.
                Console.WriteLine(ex);
                lstContacts.Clear();
                lstFavoriteContacts.Clear();
            }
        }
#endregion

        #region Save/Load Dialer Settings

        /// <summary>
        /// Save Dialer Settings To XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="settingsObj"></param>
        public static void SaveDialerSettings(string sXMLfile, GeneralDialerSettings settingsObj)
        {
            // Writes one flat Settings element; failures are only printed, as in the other Save
            // methods.
            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);

                using (XmlWriter xtw = XmlWriter.Create(sXMLfile))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("Settings");
                    {
                        // Enum settings are stored as their GetDescription text and booleans and
                        // ints as ToString; LoadDialerSettings reverses each of these with the
                        // matching conversion.
                        xtw.WriteElementString("SortPhoneBookEntriesBy", settingsObj.EnSortPhoneBookBy.GetDescription());
                        xtw.WriteElementString("ExpandPhoneBookEntries", settingsObj.ExpandPhoneBookEntries.ToString());
                        xtw.WriteElementString("DateFormat", settingsObj.EnDateFormat.GetDescription());
                        xtw.WriteElementString("TimeFormat", settingsObj.EnTimeFormat.GetDescription());
                        xtw.WriteElementString("SortFavoritesEntriesBy", settingsObj.EnSortFavoritesBy.GetDescription());
                        xtw.WriteElementString("AutomaticalyManageFavorites", settingsObj.AutomaticalyManageFavorites.ToString());
                        xtw.WriteElementString("DefaultHomeScreen", settingsObj.EnDefaultHomeScreen.GetDescription());
                        xtw.WriteElementString("KeepFrequentlyNumbers", settingsObj.EnKeepFreqCallsNumbers.GetDescription());
                        xtw.WriteElementString("SecurePassword", settingsObj.SecurityPassword);
                        // The loader matches this exact element name, so both spellings must stay
                        // identical.
                        xtw.WriteElementString("LangugeId", settingsObj.LanguageID.ToString());
                        xtw.WriteElementString("CallForwardingType", settingsObj.EnCallForwardingType.GetDescription());
                        xtw.WriteElementString("Theme", settingsObj.Theme.GetDescription());                                

                    }
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Load Dialer Settings From XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="settingsObj"></param>
        public static void LoadDialerSettings(string sXMLfile, out GeneralDialerSettings settingsObj)
        {
            // Starts from a default-constructed settings object, so any element that is missing
            // from the file keeps its default value.
            settingsObj = new GeneralDialerSettings();

            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);
                // With no file, the defaults are returned unchanged.
                if (!File.Exists(sXMLfile))
                {
                    return;
                }

                using (XmlReader xtr = XmlReader.Create(sXMLfile))
                {

                    while (xtr.Read())
                    {

                        if (xtr.IsStartElement())
                        {
                            // Each case sets one property; elements the switch does not know,
                            // including the Settings root, are skipped.
                            switch (xtr.Name.ToString())
                            {
                                case "SortPhoneBookEntriesBy":
                                    settingsObj.EnSortPhoneBookBy = xtr.ReadString().GetValueFromDescription<SortPhoneBookBy>();
                                    break;
                                case "ExpandPhoneBookEntries":
                                    // Exact match with "True"; any other text gives false.
                                    settingsObj.ExpandPhoneBookEntries = string.Equals(xtr.ReadString(),"True") ? true : false;
                                    break;
                                case "DateFormat":
                                    settingsObj.EnDateFormat = xtr.ReadString().GetValueFromDescription<Utils.DateFormat>();
                                    break;
                                case "TimeFormat":
                                    settingsObj.EnTimeFormat = xtr.ReadString().GetValueFromDescription<Utils.TimeFormat>();
                                    break;
                                case "SortFavoritesEntriesBy":
                                    settingsObj.EnSortFavoritesBy = xtr.ReadString().GetValueFromDescription<SortPhoneBookBy>();
                                    break;
                                case "AutomaticalyManageFavorites":
                                    settingsObj.AutomaticalyManageFavorites = string.Equals(xtr.ReadString(), "True") ? true : false;
                                    break;
                                case "DefaultHomeScreen":
                                    settingsObj.EnDefaultHomeScreen = xtr.ReadString().GetValueFromDescription<DefaultHomeScreen>();
                                    break;
                                case "KeepFrequentlyNumbers":
                                    settingsObj.EnKeepFreqCallsNumbers = xtr.ReadString().GetValueFromDescription<KeepFreqCallsNumbers>();
                                    break;
                                case "SecurePassword":
                                    settingsObj.SecurityPassword = xtr.ReadString();
                                    break;
                                case "LangugeId":
                                    // Convert.ToInt32 throws on non-numeric text; because the
                                    // catch does not reset settingsObj, values read before the
                                    // failure remain set and later ones keep their defaults.
                                    settingsObj.LanguageID = Convert.ToInt32(xtr.ReadString());
                                    break;
                                case "CallForwardingType":
                                    settingsObj.EnCallForwardingType = xtr.ReadString().GetValueFromDescription<CallForwardingType>();
                                    break;
                                case "Theme":
                                    settingsObj.Theme = xtr.ReadString().GetValueFromDescription<ETheme>();
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the list loaders, nothing is cleared here, so a partly read file yields a
                // mix of loaded and default settings.
                Console.WriteLine(ex.Message);
            }
        }

#endregion

        #region Save/Load Call History

        /// <summary>
        /// Save Call History To XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstCallLogs"></param>
        public static void SaveCallHistory(string sXMLfile, List<LogHistoryEntry> lstCallLogs)
        {                       
            // Writes one CallLog element per entry in list order; failures are only printed.
            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);

                using(XmlWriter xtw = XmlWriter.Create(sXMLfile))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement(_sLogHistoryStartElement);

                    foreach (LogHistoryEntry history in lstCallLogs)
                    {
                        xtw.WriteStartElement(_sSingleLogHistoryStartElement);
                        {
                            xtw.WriteElementString("Id", history.Id.ToString());
                            xtw.WriteElementString("ContactId", history.ContactId.ToString());
                            xtw.WriteElementString("CallerPhoneNumber", history.CallerPhoneNumber);
                            xtw.WriteElementString("CallDuration", history.CallDuration.ToString());
                            xtw.WriteElementString("CallHistoryType", history.EnCallHistoryType.GetDescription());
                            // Convert.ToString formats the DateTime with the current culture, and
                            // LoadCallHistory parses it with Convert.ToDateTime under the current
                            // culture as well, so the file reads back only where the culture
                            // accepts that format.
                            xtw.WriteElementString("InitiationTime", Convert.ToString(history.DtInitiationtime));
                            // Stores the entry's call count for its number alongside the other
                            // fields; it is read back with Convert.ToInt32.
                            xtw.WriteElementString("CallNumberFrequency", Convert.ToString(history.CallNumberFrequency));
                            xtw.WriteElementString("CallerDisplayName", history.CallerName);
                            xtw.WriteElementString("CompanyName", history.CompanyName);

                        }
                        xtw.WriteEndElement();
                    }
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        
        /// <summary>
        /// Load Call History from XML
        /// </summary>
        /// <param name="sXMLfile"></param>
        /// <param name="lstCallLogs"></param>
        public static void LoadCallHistory(string sXMLfile, out List<LogHistoryEntry> lstCallLogs)
        {   
            // Same pending-record pattern as the other loaders, with a single level: history is
            // the entry being filled, and it is added when the next CallLog starts or the input
            // ends.
            XmlReader xtr = null;
            lstCallLogs = new List<LogHistoryEntry>();
            LogHistoryEntry history = null;

            try
            {
                string sPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                sXMLfile = Path.Combine(sPath, sXMLfile);
                if (!File.Exists(sXMLfile))
                {
                    return;
                }

                xtr = XmlReader.Create(sXMLfile);
                // Flat scan over all start elements; the CallLogs root reaches the default case
                // and is ignored.
                while (xtr.Read())
                {
                    
                    if (xtr.IsStartElement())
                    {
                        string elName = xtr.Name.ToString();
                        switch (elName)
                        {
                            // A new CallLog adds the previous entry and starts an empty one.
                            case _sSingleLogHistoryStartElement:
                                if (history != null)
                                {
                                    lstCallLogs.Add(history);
                                }
                                history = new LogHistoryEntry();
                                break;
                            case "Id":
                                if (history != null)                                
                                    history.Id = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "ContactId":
                                if (history != null)                                    
                                    history.ContactId = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "CallHistoryType":
                                // The text "Incoming" in any letter case maps straight to
                                // enIncoming, and any other text goes through
                                // GetValueFromDescription. This case reads history without a null
                                // check, so it needs a CallLog element to have started.
                                string s = xtr.ReadString();
                                if (string.Compare(s,"Incoming",true) == 0)
                                    history.EnCallHistoryType = CallHistoryType.enIncoming;
                                else
                                    history.EnCallHistoryType = s.GetValueFromDescription<CallHistoryType>();
                                break;
                            case "CallerPhoneNumber":
                                // This and the following cases also assume a started CallLog; a
                                // null history throws and the catch returns an empty list.
                                history.CallerPhoneNumber = xtr.ReadString();
                                break;
                            case "CallDuration":
                                history.CallDuration = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "InitiationTime":
                                // Parses with the current culture; text written under a different
                                // culture's format can throw here or give a different date.
                                history.DtInitiationtime = Convert.ToDateTime(xtr.ReadString());
                                break;
                            case "CallNumberFrequency":
                                history.CallNumberFrequency = Convert.ToInt32(xtr.ReadString());
                                break;
                            case "CallerDisplayName":
                                history.CallerName = xtr.ReadString();
                                break;
                            case "CompanyName":
                                history.CompanyName = xtr.ReadString();
                                break;
                            default:
                                break;
                        }
                        
                    }
                }

                //add last in file
                if (history != null)
                {
                    // The last entry has no following CallLog element, so it is added here.
                    lstCallLogs.Add(history);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                // A failure anywhere drops all entries parsed so far, so callers see either the
                // complete log or an empty one.
                lstCallLogs.Clear();
            }
            finally
            {
                // The reader is closed here because it is not in a using block; the null check
                // covers a missing file or a failure before the reader was created.
                if (xtr != null)
                {
                    xtr.Close();
                }
            }
        }

#endregion
    }
}
