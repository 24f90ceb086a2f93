using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace Templates
{
    /// <summary>
    /// Owns one template library, loaded from and saved to the path given at construction.
    /// Initialize must run first, because every other member reads _channelTempLibrary, which stays
    /// null until then.
    /// </summary>
    public class TemplateManager : IDisposable
    {
        private WChannelTemplateLibrary _channelTempLibrary;

        private readonly string _templateLibraryPath;

        // False while the file at _templateLibraryPath exists but could not be read, so Dispose
        // does not write the empty library in its place.
        private bool _libraryRead;

        public TemplateManager(string templateLibraryPath)
        {
            _templateLibraryPath = templateLibraryPath;
        }

        /// <summary>
        /// Writes the library back to _templateLibraryPath as zipped XML, creating the folder if
        /// needed, and then disposes it. Disposing therefore also saves, unless the file could not
        /// be read and nothing was saved since.
        /// </summary>
        public void Dispose()
        {
            CChannelTemplateLibrary rmrTemplateLibrary = _channelTempLibrary.getRoomRObject();

            if (rmrTemplateLibrary != null && _libraryRead)
            {
                if (!File.Exists(Path.GetDirectoryName(_templateLibraryPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_templateLibraryPath));
                }
                C1Packet.ObjectToZippedXml(rmrTemplateLibrary, Path.GetFileName(_templateLibraryPath), Path.GetDirectoryName(_templateLibraryPath));

            }
            if (_channelTempLibrary != null)
            {
                _channelTempLibrary.Dispose();
            }
        }

        public bool Initialize()
        {
            // Returns false when the file exists but could not be read; an empty library is used
            // then, as for a missing file.
            _channelTempLibrary = ImportTemplateLibrary(_templateLibraryPath, out _libraryRead) ?? new WChannelTemplateLibrary(new CChannelTemplateLibrary());
            return _libraryRead;
        }

        public WChannelTemplate GetChannelTemplate(ERoutableType type, String templateName)
        {
            return _channelTempLibrary.GetChannelTemplate((RoutableType)type, templateName);
        }

        //returns true if the template was added/replaced, false if not.
        public bool AddTemplate(IWPropertyChannel propChannel, string templateName, string description)
        {
            // Templates are keyed by routable type plus name. An existing match is deleted first
            // so the add acts as a replace.
            if(_channelTempLibrary.TemplateExists(propChannel.RoutableType, templateName))
            {
                _channelTempLibrary.DeleteChannelTemplate(propChannel.RoutableType, templateName);
            }
            return _channelTempLibrary.AddChannelTemplate(propChannel, templateName, description);
        }

        public void DeleteTemplate(ERoutableType type, string channelTemplateName)
        {
            _channelTempLibrary.DeleteChannelTemplate((RoutableType)type, channelTemplateName);
        }

        public bool ApplyChannelTemplate(string templateName, IWPropertyChannel propChannelObj)
        {
            bool bRetVal = false;
            // Null when the channel's routable type has no template of that name. The channel is
            // then left untouched and false is returned.
            WChannelTemplate channelTemplate = this.GetChannelTemplate((ERoutableType)propChannelObj.RoutableType, templateName);
            if(channelTemplate != null)
            {
                channelTemplate.ApplyTemplate(propChannelObj);
                bRetVal = true;
            }
            return bRetVal;
        }
        
        public List<WChannelTemplate> GetAllTemplates()
        {
            return _channelTempLibrary.GetAllTemplates();
        }

        public WChannelTemplateLibrary GetTemplateLibraryFromFile(string path)
        {
            return ImportTemplateLibrary(path, out _);
        }

        public List<WChannelTemplate> GetTemplatesByType(ERoutableType eDataType)
        {
            return this._channelTempLibrary.GetTemplatesByType((RoutableType)eDataType);
        }

        // Export created a new template library with by the given template list
        public bool ExportTemplateFile(string filePath, List<Tuple<string, ERoutableType>> templateTupleList)
        {
            // Built the same way ImportTemplateLibrary builds an empty library, so the export
            // holds only the listed templates.
            WChannelTemplateLibrary localLib = new WChannelTemplateLibrary(new CChannelTemplateLibrary());
            bool retVal = false;

            foreach (Tuple<string, ERoutableType> templateTuple in templateTupleList)
            {
                WChannelTemplate channelTemplate = this.GetChannelTemplate(templateTuple.Item2, templateTuple.Item1);
                // Entries not found in the current library are left out without error.
                if (channelTemplate != null)
                {
                    localLib.AddChannelTemplate(channelTemplate);
                }
            }
            
            // Only the object returned by getRoomRObject is written. If it is not a
            // CChannelTemplateLibrary, nothing is written and false is returned.
            CChannelTemplateLibrary rmrLib = localLib.getRoomRObject();
            if (rmrLib != null)
            {
                C1Packet.ObjectToZippedXml(rmrLib, Path.GetFileName(filePath), Path.GetDirectoryName(filePath));
                retVal = true;
            }
            localLib.Dispose();

            return retVal;
        }

        /// <summary>
        /// replaceDuplicates is checked before skipDuplicates, so it wins when both are true. With
        /// both false, a clashing template is added under a name ending in appendToDuplicates.
        /// </summary>
        public bool ImportTemplateFile(string filePath, List<Tuple<string, ERoutableType>> templateTupleList, bool replaceDuplicates, bool skipDuplicates, string appendToDuplicates = "_copy")
        {
            WChannelTemplateLibrary libToImport = ImportTemplateLibrary(filePath, out _);

            List<WChannelTemplate> importedTemplates = libToImport.GetAllTemplates();

            foreach (Tuple<string, ERoutableType> templateTuple in templateTupleList)
            {
                WChannelTemplate channelTemplate = libToImport.GetChannelTemplate((RoutableType)templateTuple.Item2, templateTuple.Item1);

                // A clash is a template with the same name and routable type in the current
                // library.
                if (_channelTempLibrary.GetChannelTemplate((RoutableType)templateTuple.Item2, templateTuple.Item1) == null)
                {
                    _channelTempLibrary.AddChannelTemplate(channelTemplate);
                }
                else if (replaceDuplicates)
                {
                    _channelTempLibrary.DeleteChannelTemplate((RoutableType)templateTuple.Item2, templateTuple.Item1);
                    _channelTempLibrary.AddChannelTemplate(channelTemplate);
                }
                else if (!skipDuplicates)
                {
                    // shorten the name if the potential new name could be more than 64 char
                    string newName = channelTemplate.Name;
                    // Keeps the name, the suffix and 20 more characters within 64. With "_copy", a
                    // 40-character name gives 40 + 5 + 20 = 65, so it becomes its first 32
                    // characters + "_" + "_copy". "Mix" just becomes "Mix_copy".
                    if (newName.Length + appendToDuplicates.Length + 20 > 64)
                    {
                        newName = newName.Substring(0, 32) + "_" + appendToDuplicates;
                    }
                    else
                    {
                        newName = newName + appendToDuplicates;

                    }
                    // loop until we have a unique name
                    bool exists = false;
                    int count = 2;
                    while(exists == false)
                    {
                        // exists is true when no template of this type has newName yet, which ends
                        // the loop.
                        exists = _channelTempLibrary.GetChannelTemplate((RoutableType)templateTuple.Item2, newName) == null;
                        if (exists)
                        {
                            // The imported template object itself is renamed before it is added.
                            channelTemplate.Name = newName;
                            _channelTempLibrary.AddChannelTemplate(channelTemplate);
                        }
                        else
                        {
                            // Later tries append a counter starting at 2, as in "Mix_copy_2" and
                            // then "Mix_copy_3".
                            newName = channelTemplate.Name + appendToDuplicates + "_" + count;
                            count++;
                        }
                    }
                }
            }
            // True when the file held any template, however many were added.
            return importedTemplates.Count > 0;
        }

        public bool ApplyChannelTemplateMultiple(string templateName, List<IWPropertyChannel> propChannelObjs)
        {
            bool bRetVal = false;
            // An empty list applies nothing and returns false.
            if(propChannelObjs.Count == 0)
            {
                return bRetVal;
            }
            // The template is looked up by the first channel's routable type only, then applied to
            // every channel in the list.
            WChannelTemplate channelTemplate = this.GetChannelTemplate((ERoutableType)propChannelObjs[0].RoutableType, templateName);
            if (channelTemplate != null)
            {
                foreach(IWPropertyChannel propChannelObj in propChannelObjs)
                {
                    channelTemplate.ApplyTemplate(propChannelObj);
                }
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Same write as Dispose, but the library stays open and the serializer's result is
        /// returned.
        /// </summary>
        public bool Save()
        {
            bool retval = false;
            CChannelTemplateLibrary rmrTemplateLibrary = _channelTempLibrary.getRoomRObject();

            if (rmrTemplateLibrary != null)
            {
                if (!Directory.Exists(Path.GetDirectoryName(_templateLibraryPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_templateLibraryPath));
                }
                retval = C1Packet.ObjectToZippedXml(rmrTemplateLibrary, Path.GetFileName(_templateLibraryPath), Path.GetDirectoryName(_templateLibraryPath));
                _libraryRead |= retval;
            }
            return retval;
        }
        #region Private Methods
        /// <summary>
        /// Returns null when the read is empty or short, or when the unzipped object is not a
        /// CChannelTemplateLibrary. A missing file or any exception yields an empty library
        /// instead. read is true only for a file read whole or a missing file. The stream is
        /// closed in every case.
        /// </summary>
        private WChannelTemplateLibrary ImportTemplateLibrary(string filePath, out bool read)
        {
            FileStream zipStream = null;
            WChannelTemplateLibrary importedCTL = null;
            read = false;
            try
            {
                if (File.Exists(filePath))
                {
                    //filestream for template library is created here.
                    zipStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    byte[] CompressedBytes = new byte[zipStream.Length];
                    // A single Read call must return the whole file; anything less counts as a
                    // failed load.
                    int nBytesRead = zipStream.Read(CompressedBytes, 0, (int)zipStream.Length);
                    if (nBytesRead != zipStream.Length || nBytesRead == 0)
                    {
                        return null; //if the number of bytes read data length from the given stream is zero or if number of bytes did not read 
                    }

                    //the bytes are then unzipped and returned as an object. the lenghth of the unzip xml string is returned also.
                    object obj;
                    int XMLlen;
                    C1Packet.ZippedXmlToObject(CompressedBytes, out obj, out XMLlen);
                    if (obj == null)
                    {
                        return null;
                    }
                    CChannelTemplateLibrary rmrTemplateLibrary = obj as CChannelTemplateLibrary;
                    if (rmrTemplateLibrary == null)
                    {
                        return null;
                    }
                    importedCTL = new WChannelTemplateLibrary(rmrTemplateLibrary);
                }
                else
                {
                    importedCTL = new WChannelTemplateLibrary(new CChannelTemplateLibrary());
                }
                read = true;
            }
            catch (Exception)
            {
                importedCTL = new WChannelTemplateLibrary(new CChannelTemplateLibrary());
            }
            finally
            {
                if (zipStream != null)
                {
                    zipStream.Close();
                }
            }
            return importedCTL;
        }
        #endregion
    }
}
