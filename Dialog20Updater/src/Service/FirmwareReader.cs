/*
 * Loads a firmware package from a zip archive into a FirmwareInfo that holds the image bytes,
 * their length and a CRC value read from the archive's manifest. ReadFirmwareFile scans every
 * entry once. It pulls the CRC out of any manifest.json entry with a regular expression and the
 * image out of the entry named after the requested firmware plus ".bin". Both are read through
 * ReadFully. A value stays at its default when its entry is absent.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace Dialog20Updater.Service
{
    public class FirmwareReader
    {
        /// <summary>
        /// FileSize is kept in step with ByteDatos by the setter, so it stays 0 and ByteDatos stays
        /// null when no image entry was found.
        /// </summary>
        public class FirmwareInfo
        {
            private byte[] _byteDatos;

            public byte[] ByteDatos
            {
                get
                {
                    return _byteDatos;
                }

                set
                {
                    _byteDatos = value;
                    FileSize = _byteDatos.Length;
                }
            }

            public long FileCRC { get; set; }

            public long FileSize { get; set; }
        }

        public static FirmwareInfo ReadFirmwareFile(string path, string fwFileName)
        {
            FirmwareInfo fwInfo = new FirmwareInfo();
            using (ZipArchive archive = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Any entry path ending in manifest.json counts, in any folder; if several
                    // match, the last one read sets FileCRC.
                    if (entry.FullName.EndsWith("manifest.json", System.StringComparison.OrdinalIgnoreCase))
                    {
                        var strData = Encoding.UTF8.GetString(ReadFully(entry));
                        // Captures the decimal digits after "firmware_crc16": only when a comma
                        // follows them; e.g. "firmware_crc16": 4660, gives 4660, and without a
                        // match FileCRC stays 0.
                        Match match = new Regex("\"firmware_crc16\":\\s?(\\d+),").Match(strData);
                        if (match.Success)
                        {
                            string value = match.Groups[1].Value;
                            fwInfo.FileCRC = long.Parse(value);
                        }
                    }
                    else if (entry.FullName.Equals(fwFileName + ".bin", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The full entry name must equal the name plus ".bin" ignoring case, so an
                        // image inside a folder of the archive is not picked up.
                        fwInfo.ByteDatos = ReadFully(entry);
                    }
                }
            }
            return fwInfo;
        }

        /// <summary>
        /// Copies the entry in 16 KB chunks until Read returns 0, so an entry of any length becomes
        /// one array and an empty entry gives an empty array.
        /// </summary>
        public static byte[] ReadFully(ZipArchiveEntry entry)
        {
            using (Stream input = entry.Open())
            {
                byte[] buffer = new byte[16 * 1024];
                using (MemoryStream ms = new MemoryStream())
                {
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    return ms.ToArray();
                }
            }
        }
    }
}
