/*
 * Keeps a most-recently-used list of manually connected devices, each an address paired with a
 * device family. The list is stored through one of two back ends behind IPersist: numbered values
 * under a current-user registry key, or an XML document in a file or a caller-supplied stream.
 * ManualConnectionMRU passes each insert, remove and clear to the active persister, then rereads
 * the whole list, turns it into numbered RecentManualConnectedDevice entries and raises Changed.
 * Both back ends keep the newest entry first, drop an existing entry with the same address before
 * reinserting it, and cap the list at MaxNumberOfDevices, which each call passes down. The default
 * registry key and XML path come from the entry assembly's company and product attributes, which
 * ApplicationAttributes reads once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Xml;
using Microsoft.Win32;

namespace Common
{
    public class ManualConnectionMRU
    {
        /// <summary>
        /// Snapshot built by the last reload. It stays null until Refresh or an insert or remove
        /// call runs, so RecentConnectedDevices returns null before then.
        /// </summary>
        private List<RecentManualConnectedDevice> _recentConnectedDevices;

        /// <summary>
        /// A null key selects the default location
        /// Software\company\product\RecentManualConnectionList under HKCU. Any other value is used
        /// as the subkey path unchanged. Nothing is loaded here.
        /// </summary>
        public ManualConnectionMRU(string key = null)
        {
            if (key == null)
            {
                Persister = new RegistryPersister();
            }
            else
            {
                Persister = new RegistryPersister(key);
            }
            // The cap handed to every persister call. With 64, the registry slots run from "00" to
            // "63".
            MaxNumberOfDevices = 64;
        }

        public delegate void ChangedDelegate();
        /// <summary>
        /// Raised after each reload with no arguments, so handlers read RecentConnectedDevices to
        /// get the new list.
        /// </summary>
        public event ChangedDelegate Changed;

        internal IPersist Persister { get; set; }
        public List<RecentManualConnectedDevice> RecentConnectedDevices { get { return _recentConnectedDevices; } }
        public int MaxNumberOfDevices { get; set; }
        /// <summary>
        /// Asks the persister on every access and is not cached, so it can differ from
        /// RecentConnectedDevices until Refresh is called.
        /// </summary>
        public List<Tuple<string, string>> RecentConnectedStrings { get { return Persister.RecentConnectedDevices(MaxNumberOfDevices); } }

        /// <summary>
        /// Switching the persister neither reloads nor moves data; call Refresh to see the list
        /// held by the new back end.
        /// </summary>
        public void UseRegistryPersister() { Persister = new RegistryPersister(); }
        public void UseRegistryPersister(string key) { Persister = new RegistryPersister(key); }
        public void UseXmlPersister() { Persister = new XmlPersister(); }
        public void UseXmlPersister(string filepath) { Persister = new XmlPersister(filepath); }
        public void UseXmlPersister(Stream stream) { Persister = new XmlPersister(stream); }

        public void RemoveDevice(string networkAddress) { Persister.RemoveDevice(networkAddress, MaxNumberOfDevices); Refresh(); }
        /// <summary>
        /// Each change is written through first and the whole list is then reread, so the snapshot
        /// matches storage and Changed is raised once per call.
        /// </summary>
        public void InsertDevice(string networkAddress, string deviceFamily) { Persister.InsertDevice(networkAddress, deviceFamily, MaxNumberOfDevices); Refresh(); }
        public void RemoveAllDevices() { Persister.RemoveAllDevices(MaxNumberOfDevices); Refresh(); }

        public void Refresh() { LoadRecentConnectedDevices(); }

        private void LoadRecentConnectedDevices() { _recentConnectedDevices = LoadRecentFilesCore(); if (Changed != null) Changed(); }

        /// <summary>
        /// Converts the persisted pairs into device entries in storage order, so the newest pair
        /// comes first.
        /// </summary>
        private List<RecentManualConnectedDevice> LoadRecentFilesCore()
        {
            var recentStrings = RecentConnectedStrings;
            var result = new List<RecentManualConnectedDevice>(recentStrings.Count);
            int index = 0;
            foreach (var tuple in recentStrings)
                result.Add(new RecentManualConnectedDevice(index++, tuple.Item1, tuple.Item2));
            return result;
        }


        public class RecentManualConnectedDevice
        {
	        public RecentManualConnectedDevice(int number, string networkAddress, string deviceFamily)
	        {
		        // Stores the zero-based position plus one: index 0 gives Number 1, and index 2
		        // gives Number 3.
		        Number = number+1;
                NetworkAddress = networkAddress;
                DeviceFamily = deviceFamily;
	        }

	        public int Number { get; set; }
            public string NetworkAddress { get; set; }
            public string DeviceFamily { get; set; }
        }

        /// <summary>
        /// Gets ApplicationAttributes of an ApplicationInstance
        /// These have nothing to do with any particular application
        /// These are just the information that was provided in the assemblyinfo
        /// </summary>
        public static class ApplicationAttributes
        {
            #region Data
            private static readonly Assembly _Assembly;
            private static readonly AssemblyTitleAttribute _Title;
            private static readonly AssemblyCompanyAttribute _Company;
            private static readonly AssemblyCopyrightAttribute _Copyright;
            private static readonly AssemblyProductAttribute _Product;
            private static Version _Version;
            #endregion

            #region Constructors

            /// <summary>
            /// Runs once, on first use of any property. Each property starts as an empty string, so
            /// a missing entry assembly or attribute leaves empty text. If an exception is thrown,
            /// it is logged and the properties keep whatever was assigned before it.
            /// </summary>
            static ApplicationAttributes()
            {
                try
                {
                    Title = String.Empty;
                    CompanyName = String.Empty;
                    Copyright = String.Empty;
                    ProductName = String.Empty;
                    Version = String.Empty;

                    // Set the static fields that we need
                    _Assembly = Assembly.GetEntryAssembly();
                    // GetEntryAssembly can return null, for example when the process was not
                    // started from a managed executable. Then only the empty defaults remain.
                    if (_Assembly != null)
                    {
                        var customAttributes = _Assembly.GetCustomAttributes(false);
                        foreach (var obj in customAttributes)
                        {
                            var type = obj.GetType();
                            // Attributes are matched by exact runtime type, so a derived attribute
                            // type would not be picked up.
                            if (type == typeof(AssemblyTitleAttribute)) // Title in assemblyInfo
                                _Title = (AssemblyTitleAttribute)obj;
                            if (type == typeof(AssemblyCompanyAttribute)) // Company in assemblyInfo
                                _Company = (AssemblyCompanyAttribute)obj;
                            if (type == typeof(AssemblyCopyrightAttribute)) // Copyright in assemblyInfo
                                _Copyright = (AssemblyCopyrightAttribute)obj;
                            if (type == typeof(AssemblyProductAttribute)) // Product in assemblyInfo
                                _Product = (AssemblyProductAttribute)obj;
                        }
                        _Version = _Assembly.GetName().Version;
                    }

                    // Set the properties that the user sees
                    if (_Title != null) Title = _Title.Title;
                    if (_Company != null) CompanyName = _Company.Company;
                    if (_Copyright != null) Copyright = _Copyright.Copyright;
                    if (_Product != null) ProductName = _Product.Product;
                    if (_Version != null) Version = _Version.ToString();
                }
                catch (Exception e)
                {
                    Slf.LoggerService.GetLogger().Error(
                         "[ApplicationAttributes][ApplicationAttributes] Error {0} ",
                       e.ToString());
                }
            }
            #endregion
            #region Properties
            public static string Title { get; private set; }
            public static string CompanyName { get; private set; }
            public static string Copyright { get; private set; }
            public static string ProductName { get; private set; }
            public static string Version { get; private set; }
            #endregion // Properties
        }

        /// <summary>
        /// Contract shared by both back ends: every call receives the cap, and entries are
        /// (address, family) pairs with the newest first.
        /// </summary>
        internal interface IPersist
        {
            List<Tuple<string, string>> RecentConnectedDevices(int max);
            void InsertDevice(string networkAddress, string deviceFamily, int max);
            void RemoveDevice(string networkAddress, int max);
            void RemoveAllDevices(int max);
        }

        /// <summary>
        /// Stores each entry as an "address;family" string value under an HKCU key. Value names
        /// "00", "01", … mark positions, "00" is the newest, and the list ends at the first missing
        /// or empty slot.
        /// </summary>
        private class RegistryPersister : IPersist
        {
            public string RegistryKey { get; set; }

            public RegistryPersister()
            {
                RegistryKey = @"Software\" + ApplicationAttributes.CompanyName + @"\" +
                ApplicationAttributes.ProductName + @"\" + "RecentManualConnectionList";
            }

            public RegistryPersister(string key)
            {
                RegistryKey = key;
            }

            /// <summary>
            /// Zero-padded two-digit value names: 0 gives "00" and 7 gives "07"; 100 or more gives
            /// three digits.
            /// </summary>
            private string Key(int i)
            {
                return i.ToString("00");
            }

            public List<Tuple<string, string>> RecentConnectedDevices(int max)
            {
                var regKey = Registry.CurrentUser.OpenSubKey(RegistryKey);
                if (regKey == null)
                {
                    // Reading creates the key if it does not exist yet, so the first read leaves
                    // an empty key behind and returns an empty list.
                    regKey = Registry.CurrentUser.CreateSubKey(RegistryKey);
                }

                var result = new List<Tuple<string, string>>(max);
                for (int i = 0; i < max; i++)
                {
                    string combinedAddressAndDeviceFamily = (string)regKey.GetValue(Key(i));
                    // A gap ends the list, so values stored after a missing slot are not returned.
                    if (String.IsNullOrEmpty(combinedAddressAndDeviceFamily))
                        break;
                    result.Add(UncombineAddressAndDeviceFamily(combinedAddressAndDeviceFamily));
                }

                return result;
            }

            /// <summary>
            /// Moves the address to the top, so it appears once and newest. Example with max 3 and
            /// slots A, B, C: inserting D copies B into "02" (C is overwritten and lost), copies A
            /// into "01", then writes D to "00".
            /// </summary>
            public void InsertDevice(string networkAddress, string deviceFamily, int max)
            {
                var regKey = Registry.CurrentUser.OpenSubKey(RegistryKey);
                if (regKey == null)
                    Registry.CurrentUser.CreateSubKey(RegistryKey);

                // The created key is not kept; the key is reopened with write access, because
                // OpenSubKey without the flag returns a read-only handle.
                regKey = Registry.CurrentUser.OpenSubKey(RegistryKey, true);

                // if the device is present anywhere in our list, remove it and reposition accordingly
                RemoveDevice(networkAddress, max);

                // move all entries down one position
                for (var i = max - 2; i >= 0; i--)
                {
                    // Working from the bottom up copies each value into the slot below it before
                    // that source is overwritten. Empty slots are skipped, so nothing is pushed
                    // past the end of the list.
                    var source = Key(i);
                    var target = Key(i + 1);
                    var sourceObj = regKey.GetValue(source);
                    if (sourceObj != null)
                        regKey.SetValue(target, sourceObj);
                }

                // now add us at first location 
                string combinedAddressAndDeviceFamily = CombineAddressAndDeviceFamily(networkAddress, deviceFamily);
                regKey.SetValue(Key(0), combinedAddressAndDeviceFamily);
            }

            /// <summary>
            /// Removes each entry whose address matches under current-culture case-insensitive
            /// comparison. If the key is missing, there is nothing to remove.
            /// </summary>
            public void RemoveDevice(string networkAddress, int max)
            {
                var regKey = Registry.CurrentUser.OpenSubKey(RegistryKey);
                if (regKey == null)
                    return;

                for (int i = 0; i < max; i++)
                {
                    // After a removal, the following entries have moved up into slot i, so the
                    // same slot is checked again until it holds another address or nothing. This
                    // also catches matching entries that sit next to each other.
                    while (true)
                    {
                        string thisNetworkAddress = GetAddressFromString((string) regKey.GetValue(Key(i)));
                        if (thisNetworkAddress != null && thisNetworkAddress.Equals(networkAddress, StringComparison.CurrentCultureIgnoreCase))
                        {
                            RemoveDevice(i, max);
                            continue;
                        }
                        break;
                    }
                }
            }

            /// <summary>
            /// Deletes one slot and closes the gap by moving later values up one position, stopping
            /// at the first missing value. Example: with "00"=A, "01"=B, "02"=C, removing index 0
            /// leaves "00"=B and "01"=C, and "02" is deleted.
            /// </summary>
            private void RemoveDevice(int index, int max)
            {
                var regKey = Registry.CurrentUser.OpenSubKey(RegistryKey, true);
                if (regKey == null)
                    return;

                // delete the matching value
                regKey.DeleteValue(Key(index), false);

                // copy all further values up 
                for (var j = index; j < max - 1; j++)
                {
                    var target = Key(j);
                    var source = Key(j + 1);
                    var sourceObj = regKey.GetValue(source);
                    if (sourceObj == null)
                        break;

                    regKey.SetValue(target, sourceObj);
                    // Deleting each source after it is copied leaves the last moved slot empty, so
                    // the list shrinks by exactly one.
                    regKey.DeleteValue(source);
                }
            }

            public void RemoveAllDevices(int max)
            {
                var regKey = Registry.CurrentUser.OpenSubKey(RegistryKey, true);
                if (regKey == null)
                    return;

                for (int i = 0; i < max; i++)
                {
                    // Passing false makes deleting an absent slot a no-op instead of an error.
                    regKey.DeleteValue(Key(i), false);
                }
            }

            private string CombineAddressAndDeviceFamily(string networkAddress, string deviceFamily)
            {
                // Joins with ';', so "A" and "B" become "A;B". Splitting back relies on the
                // address itself containing no ';'.
                return networkAddress + ";" + deviceFamily;
            }

            /// <summary>
            /// Splits at each ';' and keeps the first two parts: "A;B" gives (A, B), "A;B;C" drops
            /// C, and a lone "A" is padded so the family comes back null.
            /// </summary>
            private Tuple<string, string> UncombineAddressAndDeviceFamily(string combined)
            {
                if (combined == null)
                    return new Tuple<string, string>(null, null);

                var split = combined.Split(';');
                if (split.Length < 2)
                {
                    Array.Resize(ref split, 2);
                }
                return new Tuple<string, string>(split[0], split[1]);
            }

            /// <summary>
            /// Returns the text before the first ';', or the whole string if there is none. A null
            /// slot gives null, so the caller's comparison does not match.
            /// </summary>
            private string GetAddressFromString(string combined)
            {
                if (combined == null)
                    return null;

                var split = combined.Split(';');
                if (split.Length < 1)
                {
                    return null;
                }
                return split[0];
            }
        }


        /// <summary>
        /// Keeps the list as one XML document, either in a file or in a stream the caller supplies,
        /// and rewrites the whole document on every change.
        /// </summary>
        private class XmlPersister : IPersist
        {
            const string RecentConnectedDevices_Str = "RecentConnectedDevices";
            const string RecentConnectedDevice_Str = "RecentConnectedDevice";
            const string NetworkAddress_Str = "NetworkAddress";
            const string DeviceFamily_Str = "DeviceFamily";

            public string Filepath { get; set; }

            public Stream Stream { get; set; }

            public XmlPersister()
            {
                // The default file is RecentConnectionList.xml under the user's application data
                // folder, in a company\product subfolder taken from the entry assembly's
                // attributes.
                Filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ApplicationAttributes.CompanyName + @"\" + ApplicationAttributes.ProductName + @"\" + "RecentConnectionList.xml");
            }

            public XmlPersister(string filepath)
            {
                Filepath = filepath;
            }

            /// <summary>
            /// Filepath stays null here, which makes OpenStream use this stream. The stream must
            /// support reading, writing, seeking and SetLength, because Load reads from position 0
            /// and Save truncates and rewrites it.
            /// </summary>
            public XmlPersister(Stream stream)
            {
                Stream = stream;
            }

            public List<Tuple<string, string>> RecentConnectedDevices(int max)
            {
                return Load(max);
            }

            public void InsertDevice(string networkAddress, string deviceFamily, int max)
            {
                Update(networkAddress, deviceFamily, true, max);
            }

            public void RemoveDevice(string networkAddress, int max)
            {
                // Removal is the same update without the insert step, so the empty family is never
                // stored.
                Update(networkAddress, string.Empty, false, max);
            }

            public void RemoveAllDevices(int max)
            {
                var newList = new List<Tuple<string,string>>(0);
                Save(newList, max);
            }

            /// <summary>
            /// Rebuilds the list in memory: an insert puts the new pair first, then the old entries
            /// follow in order, minus any with the same address, up to max. Example with max 3 and
            /// [B, C, D]: inserting C gives [C, B, D], and removing C gives [B, D].
            /// </summary>
            private void Update(string networkAddress, string deviceFamily, bool insert, int max)
            {
                var prevList = Load(max);
                var newList = new List<Tuple<string,string>>(prevList.Count + 1);

                if (insert)
                    newList.Add(new Tuple<string, string>(networkAddress, deviceFamily));

                CopyExcluding(prevList, networkAddress, newList, max);

                Save(newList, max);
            }

            void CopyExcluding(List<Tuple<string,string>> source,
                string exclude, List<Tuple<string,string>> target, int max)
            {
                foreach(var list in source)
                {
                    // Also drops any entry whose address or family is null or empty, so a pair
                    // loaded without one of its attributes is lost on the next write. The address
                    // match here is exact and case-sensitive, unlike the registry back end.
                    if(!String.IsNullOrEmpty(list.Item1) &&
                       !String.IsNullOrEmpty(list.Item2) &&
                       !list.Item1.Equals(exclude) &&
                        target.Count < max)
                        target.Add(list);
                }
            }

            /// <summary>
            /// Wraps the stream used for one load or save and disposes it only if it opened the
            /// file itself. A caller-supplied stream is left open; only the reference is cleared.
            /// </summary>
            class SmartStream : IDisposable
            {
                private Stream _Stream = null;
                public Stream Stream { get { return _Stream; } }
                public static implicit operator Stream(SmartStream me) { return me.Stream; }
                readonly bool _IsStreamOwned = true;

                public SmartStream(string filepath, FileMode mode)
                {
                    _IsStreamOwned = true;
                    // Creates the whole folder chain first, so opening a file in a new company or
                    // product folder does not fail.
                    Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                    _Stream = File.Open(filepath, mode);
                }

                public SmartStream(Stream stream)
                {
                    _IsStreamOwned = false;
                    _Stream = stream;
                }

                public void Dispose()
                {
                    if (_IsStreamOwned && _Stream != null)
                        _Stream.Dispose();
                    _Stream = null;
                }
            }

            /// <summary>
            /// A non-empty Filepath takes precedence, so the file is used whenever both it and
            /// Stream are set.
            /// </summary>
            private SmartStream OpenStream(FileMode mode)
            {
                if(!String.IsNullOrEmpty(Filepath))
                {
                    return new SmartStream(Filepath, mode);
                }

                return new SmartStream(Stream);
            }

            private List<Tuple<string, string>> Load(int max)
            {
                // Elements named RecentConnectedDevice are taken wherever they appear, keeping
                // their NetworkAddress and DeviceFamily attributes (null when absent), and at most
                // max of them.
                var list = new List<Tuple<string, string>>(max);

                using(var memstream = new MemoryStream())
                {
                    // OpenOrCreate turns a missing file into an empty one, which the length check
                    // below returns as an empty list.
                    using(var stream = OpenStream(FileMode.OpenOrCreate))
                    {
                        if(stream.Stream.Length == 0)
                        {
                            return list;
                        }

                        stream.Stream.Position = 0;
                        
                        // Copies the source into memory in chunks of 0x100000 bytes (1 MiB) until
                        // Read returns 0.
                        byte[] buffer = new byte[0x100000];
                        var len = 0;
                        while((len = stream.Stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            memstream.Write(buffer,0, len);
                        }

                        // Rewound so parsing starts at the beginning; the source is released when
                        // this block ends, before any parsing.
                        memstream.Position = 0;
                    }

                    XmlTextReader textReader = null;
                    try
                    {
                        textReader = new XmlTextReader(memstream);
                        // DTDs are skipped and no external resources are fetched while parsing.
                        textReader.DtdProcessing = DtdProcessing.Ignore;
                        textReader.XmlResolver = null;
                        while (textReader.Read())
                        {
                            switch (textReader.NodeType)
                            {
                                case XmlNodeType.Element:

                                    switch(textReader.Name)
                                    {
                                        case RecentConnectedDevices_Str:
                                            break;
                                        case RecentConnectedDevice_Str:
                                            if(list.Count < max)
                                                list.Add(new Tuple<string,string>(
                                                    textReader.GetAttribute(NetworkAddress_Str),
                                                    textReader.GetAttribute(DeviceFamily_Str)));
                                            break;
                                    }
                                    break;
                                // Reading stops at the closing root tag, so anything after it is
                                // ignored.
                                case XmlNodeType.EndElement:
                                    if(textReader.Name == RecentConnectedDevices_Str)
                                    {
                                        return list;
                                    }
                                    break;
                            }
                        }
                        return list;
                    }
                    finally
                    {
                        if (textReader != null) textReader.Close();
                    }
                }
            }

            /// <summary>
            /// Builds the full document in memory before opening the target, so an error while
            /// writing the XML leaves the stored list untouched. Output is indented UTF-8: a
            /// RecentConnectedDevices root holding one RecentConnectedDevice element per pair, with
            /// NetworkAddress and DeviceFamily attributes.
            /// </summary>
            private void Save(List<Tuple<string,string>> list, int max)
            {
                using(var memstream = new MemoryStream())
                {
                    XmlTextWriter textWriter = null;
                    try
                    {
                        textWriter = new XmlTextWriter(memstream, Encoding.UTF8);
                        if (textWriter == null)
                            return;
                        textWriter.Formatting = Formatting.Indented;
                        textWriter.WriteStartDocument();
                        textWriter.WriteStartElement(RecentConnectedDevices_Str);

                        foreach(var item in list)
                        {
                            textWriter.WriteStartElement(RecentConnectedDevice_Str);
                            textWriter.WriteAttributeString(NetworkAddress_Str, item.Item1);
                            textWriter.WriteAttributeString(DeviceFamily_Str, item.Item2);
                            textWriter.WriteEndElement();
                        }
                        
                        textWriter.WriteEndElement();
                        textWriter.WriteEndDocument();
                        textWriter.Flush();

                        using (var stream = OpenStream(FileMode.Create))
                        {
                            // FileMode.Create already empties a file, but the mode does not
                            // truncate a caller-supplied stream. Resetting the length stops old
                            // bytes from trailing a shorter document.
                            stream.Stream.SetLength(0);
                            memstream.Position = 0;
                            byte[] buffer = new byte[0x100000];
                            var len = 0;
                            while((len = memstream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                stream.Stream.Write(buffer, 0, len);
                            }
                        }
                    }
                    finally
                    {
                        if (textWriter != null) textWriter.Close();
                    }
                }
            }
        }
    }
}
