using System;
using FileUpConvert;
using System.Linq;
using System.Xml.Linq;
using IxteLix;
using RmrProtocol_V4;
using SellaLin;
using NorvaVex;
using RmrProtocol_V7;
using BradeTia;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region File

        #region V3 <> V4

        /// <summary>
        /// Convert up from Version 3 to 4
        /// </summary>
        /// <remarks>
        /// Name change:
        /// CFilterContainer -> CFilterGroup
        /// </remarks>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V4.CFileContainer ConvertUp(this IxteLix.CFileContainer obj)
        {
            // Only Kernel and Version are carried over. Each one goes through its own
            // version-specific ConvertUp.
            var file = new RmrProtocol_V4.CFileContainer
            {
                Kernel = obj.Kernel.ConvertUp(),
                Version = obj.Version.ConvertUp()
            };
            return file;

        }
        /// <summary>
        /// Convert down from Version 4 to 3
        /// </summary>
        /// <remarks>
        /// Name change:
        /// CFilterContainer <- CFilterGroup
        /// </remarks>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static IxteLix.CFileContainer ConvertDown(this RmrProtocol_V4.CFileContainer obj)
        {
            var file = new IxteLix.CFileContainer
            {
                Kernel = obj.Kernel.ConvertDown(),
                Version = obj.Version.ConvertDown()
            };
            return file;
        }
        #endregion

        #region V4 <> V5

        /// <summary>
        /// Convert up from Version 4 to 5
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static SellaLin.CFileContainer ConvertUp(this RmrProtocol_V4.CFileContainer obj)
        {
            // From V4 upward, ApplicationID is copied as it is, next to the converted Kernel and
            // Version.
            var file = new SellaLin.CFileContainer
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertUp(),
                Version = obj.Version.ConvertUp()
            };
            return file;
        }
        /// <summary>
        /// Convert down from Version 5 to 4
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V4.CFileContainer ConvertDown(this SellaLin.CFileContainer obj)
        {
            var file = new RmrProtocol_V4.CFileContainer
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertDown(),
                Version = obj.Version.ConvertDown()
            };
            return file;
        }
        #endregion

        #region V5 <> V6

        /// <summary>
        /// Convert up from Version 5 to 6
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static NorvaVex.CFileContainer ConvertUp(this SellaLin.CFileContainer obj)
        {
            var file = new NorvaVex.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertUp(),
                Version = obj.Version.ConvertUp()
            };
            return file;
        }
        /// <summary>
        /// Convert down from Version 6 to 5
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static SellaLin.CFileContainer ConvertDown(this NorvaVex.CFileContainer obj)
        {
            var file = new SellaLin.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertDown(),
                Version = obj.Version.ConvertDown()
            };
            return file;
        }
        #endregion

        #region V6 <> V7

        /// <summary>
        /// Convert up from Version 6 to 7
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V7.CFileContainer ConvertUp(this NorvaVex.CFileContainer obj)
        {
            var file = new RmrProtocol_V7.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertUp(),
                Version = obj.Version.ConvertUp()
            };
            return file;
        }
        /// <summary>
        /// Convert down from Version 7 to 6
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static NorvaVex.CFileContainer ConvertDown(this RmrProtocol_V7.CFileContainer obj)
        {
            var file = new NorvaVex.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertDown(),
                Version = obj.Version.ConvertDown()
            };
            return file;
        }
        #endregion

        #region V7 <> V8

        /// <summary>
        /// Convert up from Version 7 to 8
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static BradeTia.CFileContainer ConvertUp(this RmrProtocol_V7.CFileContainer obj)
        {
            var file = new BradeTia.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertUp(),
                Version = obj.Version.ConvertUp()
            };
            return file;
        }
        /// <summary>
        /// Convert down from Version 8 to 7
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V7.CFileContainer ConvertDown(this BradeTia.CFileContainer obj)
        {
            var file = new RmrProtocol_V7.CFileContainer()
            {
                ApplicationID = obj.ApplicationID,
                Kernel = obj.Kernel.ConvertDown(),
                Version = obj.Version.ConvertDown()
            };
            return file;
        }
        #endregion

        #region V9 <> V10

        /// <summary>
        /// Convert up from Version 9 to 10
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V10.CFileContainer ConvertUp(this WelsaTro.CFileContainer obj)
        {
            var result = new RmrProtocol_V10.CFileContainer();
            // The macros are converted from the original V9 objects before the XML round-trip, so
            // that later code can overwrite whatever the round-trip produced for this section.
            var macros = obj.Kernel.PhysicalRooms.Length == 0 ? null : ConvertMacros(obj.Kernel.PhysicalRooms[0].Macros);
            // The wrapper element only collects the output of ToXml; the element for the object
            // itself becomes its first child, which is why FirstNode is read back below.
            XElement file = new XElement("CFileContainer");
            obj.ToXml(ref file, "",0);
            // Only physical room 0 is used here and further down; a project with none (a GR
            // project's units stand in its system room) has no room macros to copy over.
            result.FromXml(file.FirstNode as XElement, "", false, true);
            if (macros == null)
                return result;
            // F492354 - b/o the way macros are constructed together with the Loc2, the macros section isn't getting converted correctly
            // so we just copy them over from the original (and correct) post-conversion
            result.Kernel.PhysicalRooms[0].Macros = macros;
            // Gating groups come through the XML round-trip unchanged, so their location type
            // codes are rewritten in place here.
            foreach(var group in result.Kernel.PhysicalRooms[0].GatingGroups)
            {
                // A location with no ID nodes is left as it is; only the first node's Type is
                // looked at.
                if(group.LocationID.IDNode.Length > 0)
                {
                    // Exactly two type codes are mapped, 60008 to 60016 and 60009 to 60017; any
                    // other value passes through unchanged.
                    if (group.LocationID.IDNode[0].Type == 60008) { group.LocationID.IDNode[0].Type = 60016; }
                    else if (group.LocationID.IDNode[0].Type == 60009) { group.LocationID.IDNode[0].Type = 60017; }
                }
            }
            return result;
        }

        // This is an independent method that converts the macros only - v9 macros protocol is correct after first fix to GUI in version 8.0(3)
        // see F492354
        private static RmrProtocol_V10.CMacro[] ConvertMacros(WelsaTro.CMacro[] macros)
        {
            // The result array has the same length as the input, so an empty macro array gives an
            // empty result.
            var result = new RmrProtocol_V10.CMacro[macros.Length];
            for(int i = 0; i < macros.Length; i++)
            {
                // Each macro is rebuilt field by field instead of going through XML. This relies
                // on the new CMacro creating its own LocationID, because its fields are written
                // straight after.
                result[i] = new RmrProtocol_V10.CMacro();
                result[i].Description = macros[i].Description;
                result[i].ID = macros[i].ID;
                // The ID nodes go through UpgradeLocation, while TotalSize and VersionNumber are
                // copied unchanged.
                result[i].LocationID.IDNode = UpgradeLocation(macros[i].LocationID.IDNode);
                result[i].LocationID.TotalSize = macros[i].LocationID.TotalSize;
                result[i].LocationID.VersionNumber = macros[i].LocationID.VersionNumber;
                result[i].Name = macros[i].Name;
                result[i].SubroomID = macros[i].SubroomID;

                // these AND command strings need to be converted too - F492354
                result[i].BinaryCommands = new RmrProtocol_V10.CCommand[macros[i].BinaryCommands.Length];
                result[i].CommandStrings = new RmrProtocol_V10.CCommandString[macros[i].CommandStrings.Length];
                for (int j = 0; j < macros[i].BinaryCommands.Length; j++)
                {
                    // This line reads the command string before it is converted, so the log shows
                    // the V9 text.
                    Slf.LoggerService.GetLogger().Debug("Converting macro command " + macros[i].CommandStrings[j].CmdString);
                    result[i].CommandStrings[j] = macros[i].CommandStrings[j].ConvertUp();
                    result[i].BinaryCommands[j] = macros[i].BinaryCommands[j].ConvertUp(); 
                }
            }
            return result;
        }
        /// <summary>
        /// Convert down from Version 10 to 9
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static WelsaTro.CFileContainer ConvertDown(this RmrProtocol_V10.CFileContainer obj)
        {
            // The downward path works the other way round: the XML round-trip is done first, then
            // Kernel and Version are replaced by their own ConvertDown results.
            var result = new WelsaTro.CFileContainer();
            XElement file = new XElement("CFileContainer");
            // The wrapper element only collects the output of ToXml; FirstNode is the serialized
            // container.
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            // This reassigns the result's own Kernel with a V9-to-V9 ConvertDown, so any location
            // fix-up runs on the data already read back from XML.
            result.Kernel = result.Kernel.ConvertDown();
            result.Version = result.Version.ConvertDown();
            return result;
        }
        #endregion

        #endregion

        #region Filter

        #region V3 <> V4

        /// <summary>
        /// Convert up from Version 3 to 4
        /// </summary>
        /// <remarks>
        /// Property changed:
        /// LocationID -> Location[R | P]ID
        /// </remarks>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V4.CFilter ConvertUp(this IxteLix.CFilter obj)
        {
            // Every scalar filter field is copied as it is; only LocationID needs a conversion
            // between versions.
            var result = new RmrProtocol_V4.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 4 to 3
        /// </summary>
        /// <remarks>
        /// Property changed:
        /// Location[R | V]ID -> LocationID
        /// </remarks>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static IxteLix.CFilter ConvertDown(this RmrProtocol_V4.CFilter obj)
        {
            var result = new IxteLix.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()                                
            };
            return result;
        }
        #endregion

        #region V4 <> V5

        /// <summary>
        /// Convert up from Version 4 to 5
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static SellaLin.CFilter ConvertUp(this RmrProtocol_V4.CFilter obj)
        {
            // V4 and V5 both have RoomLocationID, so it is converted along with LocationID here.
            // The next version steps carry LocationID only.
            var result = new SellaLin.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 5 to 4
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V4.CFilter ConvertDown(this SellaLin.CFilter obj)
        {
            var result = new RmrProtocol_V4.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
            return result;
        }

        #endregion

        #region V5 <> V6

        /// <summary>
        /// Convert up from Version 5 to 6
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static NorvaVex.CFilter ConvertUp(this SellaLin.CFilter obj)
        {
            var result = new NorvaVex.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 6 to 5
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static SellaLin.CFilter ConvertDown(this NorvaVex.CFilter obj)
        {
            var result = new SellaLin.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
            return result;
        }
        #endregion

        #region V6 <> V7

        /// <summary>
        /// Convert up from Version 6 to 7
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V7.CFilter ConvertUp(this NorvaVex.CFilter obj)
        {
            var result = new RmrProtocol_V7.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 7 to 6
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static NorvaVex.CFilter ConvertDown(this RmrProtocol_V7.CFilter obj)
        {
            var result = new NorvaVex.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
            return result;
        }
        #endregion

        #region V7 <> V8

        /// <summary>
        /// Convert up from Version 7 to 8
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static BradeTia.CFilter ConvertUp(this RmrProtocol_V7.CFilter obj)
        {
            var result = new BradeTia.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 8 to 7
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V7.CFilter ConvertDown(this BradeTia.CFilter obj)
        {
            var result = new RmrProtocol_V7.CFilter()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                FilterGain = obj.FilterGain,
                FilterSlope = obj.FilterSlope,
                FilterSubType = obj.FilterSubType,
                FilterType = obj.FilterType,
                Frequency = obj.Frequency,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown()
            };
            return result;
        }
        #endregion

        #region V9 <> V10

        /// <summary>
        /// Convert up from Version 9 to 10
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V10.CFilter ConvertUp(this WelsaTro.CFilter obj)
        {
            var result = new RmrProtocol_V10.CFilter();
            // This is the same XML round-trip as for the file container: serialize into a wrapper
            // element, then read back its first child. No fields are mapped by hand.
            XElement file = new XElement("CFilter");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Convert down from Version 10 to 9
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static WelsaTro.CFilter ConvertDown(this RmrProtocol_V10.CFilter obj)
        {
            // This reverses the upward round-trip. Any field the V9 reader does not recognise is
            // not carried over.
            var result = new WelsaTro.CFilter();
            XElement file = new XElement("CFilter");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        #endif
        /// <summary>
        /// Description: F470893
        /// Version 10 added the flagVersion (TypeCode), that was not yet existing in V9
        /// Will copy the existing struct LocalyLocations to new CLocation struct
        /// F615783
        /// </summary>
        /// <param name="newObj"></param>
        /// <returns></returns>
        public static WelsaTro.CFilter ConvertDown(this WelsaTro.CFilter newObj)
        {
            // Only LocationID is touched; every other filter field keeps its current value.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        #endregion

        #endregion

        #region FirmwareUpdate

        #region V3 <> V4
        /// <summary>
        /// Convert up from Version 3 to 4
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V4.CFirmwareUpdate ConvertUp(this IxteLix.CFirmwareUpdate obj)
        {
            var result = new RmrProtocol_V4.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertUp()
            };
            // The destination array has FirmwareLength bytes, but the copy uses Firmware.Length.
            // If FirmwareLength is smaller than the actual array, Array.Copy throws, and if it is
            // larger, the extra bytes stay zero.
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        /// <summary>
        /// Convert down from Version 4 to 3
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static IxteLix.CFirmwareUpdate ConvertDown(this RmrProtocol_V4.CFirmwareUpdate obj)
        {
            var result = new IxteLix.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertDown()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        #endregion

        #region V4 <> V5
        /// <summary>
        /// Convert up from Version 4 to 5
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static SellaLin.CFirmwareUpdate ConvertUp(this RmrProtocol_V4.CFirmwareUpdate obj)
        {
            var result = new SellaLin.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertUp()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        /// <summary>
        /// Convert down from Version 5 to 4
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V4.CFirmwareUpdate ConvertDown(this SellaLin.CFirmwareUpdate obj)
        {
            var result = new RmrProtocol_V4.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertDown()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        #endregion

        #region V5 <> V6
        /// <summary>
        /// Convert up from Version 5 to 6
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static NorvaVex.CFirmwareUpdate ConvertUp(this SellaLin.CFirmwareUpdate obj)
        {
            var result = new NorvaVex.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertUp()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        /// <summary>
        /// Convert down from Version 6 to 5
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static SellaLin.CFirmwareUpdate ConvertDown(this NorvaVex.CFirmwareUpdate obj)
        {
            var result = new SellaLin.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertDown()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        #endregion

        #region V6 <> V7
        /// <summary>
        /// Convert up from Version 6 to 7
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V7.CFirmwareUpdate ConvertUp(this NorvaVex.CFirmwareUpdate obj)
        {
            var result = new RmrProtocol_V7.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertUp()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        /// <summary>
        /// Convert down from Version 7 to 6
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static NorvaVex.CFirmwareUpdate ConvertDown(this RmrProtocol_V7.CFirmwareUpdate obj)
        {
            var result = new NorvaVex.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertDown()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        #endregion

        #region V7 <> V8
        /// <summary>
        /// Convert up from Version 7 to 8
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static BradeTia.CFirmwareUpdate ConvertUp(this RmrProtocol_V7.CFirmwareUpdate obj)
        {
            var result = new BradeTia.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertUp()
            };
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            return result;
        }
        /// <summary>
        /// Convert down from Version 8 to 7
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V7.CFirmwareUpdate ConvertDown(this BradeTia.CFirmwareUpdate obj)
        {
            var result = new RmrProtocol_V7.CFirmwareUpdate
            {
                FirmwareLength = obj.FirmwareLength,
                Firmware = new byte[obj.FirmwareLength],
                FirmwareType = obj.FirmwareType,
                Message = obj.Message,
                Name = obj.Name,
                SuccessStatus = obj.SuccessStatus,
                TimedEvent = obj.TimedEvent.ConvertDown()
            };
            // The plain copy above is always made. When the V8 object also carries XFirmware, the
            // firmware and its length are replaced by bytes converted from that XML packet.
            Array.Copy(obj.Firmware, result.Firmware, obj.Firmware.Length);
            if (obj.XFirmware != null)
            {
                // The packet type is picked at run time from the element's local name, so dynamic
                // is needed to call FromXml and GetPacketData on it.
                dynamic packet = BradeTia.C1Packet.GetObjectFromElementName(obj.XFirmware.Name.LocalName);
                // The packet content is read from the first child of XFirmware, not from the
                // element itself.
                packet.FromXml((XElement)obj.XFirmware.FirstNode);
                // The packet data is flattened into its binary form here, which is the input the
                // command converter below takes.
                object bin = BradeTia.C1Packet.PacketToByteArray(packet.GetPacketData());
                object oldresult;
                // conversion of CLexanCommand from V8 to V3 MUST be done without Seiral - F595176
                conv.ConvertRoomRCommand(bin, out oldresult, 7);
                // FirmwareLength is set from the converted bytes, so it always matches the new
                // Firmware array in this branch.
                result.FirmwareLength = (uint)((byte[])oldresult).Length;
                result.Firmware = new byte[result.FirmwareLength];
                Array.Copy((byte[])oldresult, result.Firmware, result.FirmwareLength);
            }
            return result;
        }
        #endregion

        #region V9 <> V10
        /// <summary>
        /// Convert up from Version 9 to 10
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V10.CFirmwareUpdate ConvertUp(this WelsaTro.CFirmwareUpdate obj)
        {
            var result = new RmrProtocol_V10.CFirmwareUpdate();
            // The firmware update is carried by an XML round-trip through a wrapper element, the
            // same as the other V9/V10 conversions.
            XElement file = new XElement("CFirmwareUpdate");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        /// <summary>
        /// Convert down from Version 10 to 9
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static WelsaTro.CFirmwareUpdate ConvertDown(this RmrProtocol_V10.CFirmwareUpdate obj)
        {
            var result = new WelsaTro.CFirmwareUpdate();
            XElement file = new XElement("CFirmwareUpdate");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        #endregion

        #endregion

        #region FirmwareUpgradeStatus

        #region V3 <> V4
        /// <summary>
        /// Convert up from Version 3 to 4
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V4.CFirmwareUpgradeStatus ConvertUp(this IxteLix.CFirmwareUpgradeStatus obj)
        {
            // Status objects have only plain fields, so every version step is a direct copy.
            var result = new RmrProtocol_V4.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 4 to 3
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static IxteLix.CFirmwareUpgradeStatus ConvertDown(this RmrProtocol_V4.CFirmwareUpgradeStatus obj)
        {
            var result = new IxteLix.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        #endregion

        #region V4 <> V5
        /// <summary>
        /// Convert up from Version 4 to 5
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static SellaLin.CFirmwareUpgradeStatus ConvertUp(this RmrProtocol_V4.CFirmwareUpgradeStatus obj)
        {
            var result = new SellaLin.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 5 to 4
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V4.CFirmwareUpgradeStatus ConvertDown(this SellaLin.CFirmwareUpgradeStatus obj)
        {
            var result = new RmrProtocol_V4.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        #endregion

        #region V5 <> V6
        /// <summary>
        /// Convert up from Version 5 to 6
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static NorvaVex.CFirmwareUpgradeStatus ConvertUp(this SellaLin.CFirmwareUpgradeStatus obj)
        {
            var result = new NorvaVex.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 6 to 5
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static SellaLin.CFirmwareUpgradeStatus ConvertDown(this NorvaVex.CFirmwareUpgradeStatus obj)
        {
            var result = new SellaLin.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        #endregion

        #region V6 <> V7
        /// <summary>
        /// Convert up from Version 6 to 7
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V7.CFirmwareUpgradeStatus ConvertUp(this NorvaVex.CFirmwareUpgradeStatus obj)
        {
            var result = new RmrProtocol_V7.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 7 to 6
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static NorvaVex.CFirmwareUpgradeStatus ConvertDown(this RmrProtocol_V7.CFirmwareUpgradeStatus obj)
        {
            var result = new NorvaVex.CFirmwareUpgradeStatus
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        #endregion

        #region V7 <> V8
        /// <summary>
        /// Convert up from Version 7 to 8
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static BradeTia.CFirmwareUpgradeStatus ConvertUp(this RmrProtocol_V7.CFirmwareUpgradeStatus obj)
        {
            var result = new BradeTia.CFirmwareUpgradeStatus()
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 8 to 7
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V7.CFirmwareUpgradeStatus ConvertDown(this BradeTia.CFirmwareUpgradeStatus obj)
        {
            var result = new RmrProtocol_V7.CFirmwareUpgradeStatus()
            {
                Message = obj.Message,
                PercentComplete = obj.PercentComplete,
                SuccessStatus = obj.SuccessStatus
            };
            return result;
        }
        #endregion

        #region V9 <> V10
        /// <summary>
        /// Convert up from Version 9 to 10
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V10.CFirmwareUpgradeStatus ConvertUp(this WelsaTro.CFirmwareUpgradeStatus obj)
        {
            var result = new RmrProtocol_V10.CFirmwareUpgradeStatus();
            // The upgrade status is carried by the same XML round-trip; only what ToXml writes and
            // FromXml reads survives.
            XElement file = new XElement("CFirmwareUpgradeStatus");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        /// <summary>
        /// Convert down from Version 10 to 9
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static WelsaTro.CFirmwareUpgradeStatus ConvertDown(this RmrProtocol_V10.CFirmwareUpgradeStatus obj)
        {
            var result = new WelsaTro.CFirmwareUpgradeStatus();
            XElement file = new XElement("CFirmwareUpgradeStatus");
            obj.ToXml(ref file, "", 0);
            result.FromXml(file.FirstNode as XElement, "", false, true);
            return result;
        }
        #endregion

        #endregion

        #region FVAnnotation

        #region V4 <> V5
        /// <summary>
        /// Convert up from Version 4 to 5
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static SellaLin.CFVAnnotation ConvertUp(this RmrProtocol_V4.CFVAnnotation obj)
        {
            // Annotation fields are copied unchanged between versions.
            var result = new SellaLin.CFVAnnotation
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 5 to 4
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static RmrProtocol_V4.CFVAnnotation ConvertDown(this SellaLin.CFVAnnotation obj)
        {
            var result = new RmrProtocol_V4.CFVAnnotation
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title
            };
            return result;
        }
        #endregion

        #region V5 <> V6
        /// <summary>
        /// Convert up from Version 5 to 6
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static NorvaVex.CFVAnnotation ConvertUp(this SellaLin.CFVAnnotation obj)
        {
            var result = new NorvaVex.CFVAnnotation
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title
            };
            return result;
        }
        /// <summary>
        /// Convert down from Version 6 to 5
        /// </summary>
        /// <param name="obj">new version file</param>
        /// <returns>previous version file</returns>
        public static SellaLin.CFVAnnotation ConvertDown(this NorvaVex.CFVAnnotation obj)
        {
            var result = new SellaLin.CFVAnnotation
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title
            };
            return result;
        }
        #endregion

        #region V6 <> V7
        /// <summary>
        /// Convert up from Version 6 to 7
        /// </summary>
        /// <param name="obj">previous version file</param>
        /// <returns>new version file</returns>
        public static RmrProtocol_V7.CFVAnnotation ConvertUp(this NorvaVex.CFVAnnotation obj)
        {
            var result = new RmrProtocol_V7.CFVAnnotation
            {
                AnnotationType = obj.AnnotationType,
                Content = obj.Content,
                ID = obj.ID,
                RelatedObjectID = obj.RelatedObjectID,
                Title = obj.Title
            };
            return result;
        }
        #endregion
        #endregion
    }
}
