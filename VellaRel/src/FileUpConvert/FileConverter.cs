/*
 * Converts command objects and whole files from one protocol version to another; each version from
 * 3 to 10 has its own namespace, each with its own CKernel, payload type and data type types.
 * AnalyzeIncomingRoomRObject first classifies an incoming object, reporting its form, its version
 * and either its payload type or its data type. The convert methods then run it through a chain of
 * steps: decode bytes, build a class, copy it to the target version and, for commands, encode it
 * again. A single executedCorrectly flag passed by ref gates each step. ConvertFile then runs a
 * fixed series of repair passes on the result and records in FixApplied whether any of them
 * changed data.
 */
using Common.DI;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalviVio;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Variables
        private bool _Inited_V3Command;
        private bool _Inited_V4Command;
        private bool _Inited_V5Command;
        private bool _Inited_V6Command;
        private bool _Inited_V7Command;
        private bool _Inited_V8Command;
        private bool _Inited_V9Command;
        private bool _Inited_V10Command;

        /// <summary>
        /// Key is a protocol namespace string and value is its version number, as filled by
        /// InitLists. Version 9 has no entry of its own.
        /// </summary>
        private readonly Dictionary<string, int> _PacketVersions = new Dictionary<string, int>();

        /// <summary>
        /// One table per protocol version from 3 to 10, each keyed by string and holding an object
        /// paired with that version's own payload type enum. The data tables below follow the same
        /// pattern with each version's data type enum.
        /// </summary>
        private readonly Dictionary<string, Tuple<object, IxteLix.Constants.EPayloadType>> _V3CommandInformation = new Dictionary<string, Tuple<object, IxteLix.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V4.Constants.EPayloadType>> _V4CommandInformation = new Dictionary<string, Tuple<object, RmrProtocol_V4.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, SellaLin.Constants.EPayloadType>> _V5CommandInformation = new Dictionary<string, Tuple<object, SellaLin.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, NorvaVex.Constants.EPayloadType>> _V6CommandInformation = new Dictionary<string, Tuple<object, NorvaVex.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V7.Constants.EPayloadType>> _V7CommandInformation = new Dictionary<string, Tuple<object, RmrProtocol_V7.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, BradeTia.Constants.EPayloadType>> _V8CommandInformation = new Dictionary<string, Tuple<object, BradeTia.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, WelsaTro.Constants.EPayloadType>> _V9CommandInformation = new Dictionary<string, Tuple<object, WelsaTro.Constants.EPayloadType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V10.Constants.EPayloadType>> _V10CommandInformation = new Dictionary<string, Tuple<object, RmrProtocol_V10.Constants.EPayloadType>>();

        /// <summary>
        /// Data-side counterpart of the command tables above, keyed by string and holding an object
        /// paired with that version's EDataType.
        /// </summary>
        private readonly Dictionary<string, Tuple<object, IxteLix.Constants.EDataType>> _V3DataInformation = new Dictionary<string, Tuple<object, IxteLix.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V4.Constants.EDataType>> _V4DataInformation = new Dictionary<string, Tuple<object, RmrProtocol_V4.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, SellaLin.Constants.EDataType>> _V5DataInformation = new Dictionary<string, Tuple<object, SellaLin.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, NorvaVex.Constants.EDataType>> _V6DataInformation = new Dictionary<string, Tuple<object, NorvaVex.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V7.Constants.EDataType>> _V7DataInformation = new Dictionary<string, Tuple<object, RmrProtocol_V7.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, BradeTia.Constants.EDataType>> _V8DataInformation = new Dictionary<string, Tuple<object, BradeTia.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, WelsaTro.Constants.EDataType>> _V9DataInformation = new Dictionary<string, Tuple<object, WelsaTro.Constants.EDataType>>();
        private readonly Dictionary<string, Tuple<object, RmrProtocol_V10.Constants.EDataType>> _V10DataInformation = new Dictionary<string, Tuple<object, RmrProtocol_V10.Constants.EDataType>>();
        #endregion

        /// <summary>
        /// The form a command or kernel comes in, as AnalyzeIncomingRoomRObject finds it.
        /// </summary>
        private enum EObjectType
        {
            /// <summary>
            /// ConvertRoomRCommand accepts ByteArray, PacketStructure, PayloadStructure and Class.
            /// ConvertFile also accepts Xml. Every other value, None and FilePath included, reaches
            /// the default case of both methods, which returns false.
            /// </summary>
            None,
            ByteArray,
            PacketStructure,
            PayloadStructure,
            Class,
            Xml,
            FilePath,
        }

        /// <summary>
        /// ConvertFile resets this to false on entry. FixMacros, FixLongDistancePlink and
        /// FixTruthTable set it when they change data. Read it after ConvertFile returns; a later
        /// call overwrites it.
        /// </summary>
        public bool FixApplied { get; private set; }

        /// <summary>
        /// Each instance builds its own namespace map. Dictionary.Add throws on a duplicate key, so
        /// the namespaces of the listed CKernel types must all differ.
        /// </summary>
        public FileConverter()
        {
            InitLists();
        }

        /// <summary>
        /// Maps each protocol namespace to its version, so a class tells its version by its
        /// namespace. Versions 9 and 10 share RmrProtocol_V10's classes, which count as version 10.
        /// The command and data tables of each version are filled on their first use.
        /// </summary>
        private void InitLists()
        {
            _PacketVersions.Add(typeof(IxteLix.CKernel).Namespace, 3);
            _PacketVersions.Add(typeof(RmrProtocol_V4.CKernel).Namespace, 4);
            _PacketVersions.Add(typeof(SellaLin.CKernel).Namespace, 5);
            _PacketVersions.Add(typeof(NorvaVex.CKernel).Namespace, 6);
            _PacketVersions.Add(typeof(RmrProtocol_V7.CKernel).Namespace, 7);
            _PacketVersions.Add(typeof(BradeTia.CKernel).Namespace, 8);
            _PacketVersions.Add(typeof(RmrProtocol_V10.CKernel).Namespace, 10);
        }

        #region Converting Files from an old <filever> to new file (Can also take a newly created file and bring it up to date)

        /// <summary>
        /// Returns the converted object in the same form it arrived in: a byte array yields a byte
        /// array, a packet yields a packet, a payload yields a payload and a class yields a class.
        /// Returns false when the version cannot be found, when the form is unsupported or when any
        /// step in the chain fails.
        /// </summary>
        public bool ConvertRoomRCommand(object originalCommand, out object newCommand, ushort targetVersion)
        {
            newCommand = null;
            int originalVersion = -1;
            EObjectType originalEType = EObjectType.None;
            // Casting -1 unchecked gives an enum value used as a "not found" marker.
            // AnalyzeIncomingRoomRObject is expected to replace it with the real payload type or
            // data type, and the branches below test against the same marker.
            RmrProtocol_V10.Constants.EDataType originalEData = unchecked((RmrProtocol_V10.Constants.EDataType)(-1));
            RmrProtocol_V10.Constants.EPayloadType originalPayloadType = unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1));

            // This takes an object, analyzes it, and places it into an appropriate holder (like Packet or Payload).
            AnalyzeIncomingRoomRObject(originalCommand, ref newCommand, ref originalEType, ref originalVersion, ref originalPayloadType, ref originalEData);
            // The version stays -1 when the analysis did not recognise the object, so nothing is
            // converted and newCommand may hold whatever the analysis put into it.
            if (originalVersion == -1)
            {
                return false;
            }
            // When the object is already at the target version, the caller gets back the same
            // reference, not a copy. Any value that the analysis wrote into newCommand is
            // discarded.
            if (originalVersion == targetVersion)
            {
                newCommand = originalCommand;
                return true;
            }

            // Each step below takes this flag by ref, and the next step runs only while it is
            // still true. The first failure therefore stops the chain, and the method returns
            // false.
            bool executedCorrectly = true;
            object storageObject = null;
            object objectToConvert = null;

            switch (originalEType)
            {
                case EObjectType.ByteArray:
                    {
                        object intermediateObject;
                        // now we need to turn this kernel into a class
                        if (originalPayloadType != unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1)))
                        {
                            intermediateObject = GetRoomRPacketFromByteArray(originalVersion, (byte[])
                                originalCommand, ref executedCorrectly);
                            if (executedCorrectly)
                            {
                                storageObject = GetRoomRClassFromPacket(originalVersion, intermediateObject,
                                    originalPayloadType, ref executedCorrectly);
                            }
                            if (executedCorrectly)
                            {
                                objectToConvert = CopyRoomROldClassToNewClass(originalVersion, targetVersion,
                                    storageObject, ref executedCorrectly);
                            }
                            if (executedCorrectly)
                            {
                                // The final true asks for packet-form bytes, which matches the
                                // packet path. The payload path below passes false.
                                newCommand = GetRoomRByteArrayFromNewClass(objectToConvert, targetVersion,
                                    ref executedCorrectly, true);
                            }
                        }
                        else if (originalEData != unchecked((RmrProtocol_V10.Constants.EDataType)(-1)))
                        {
                            intermediateObject = GetRoomRPayloadFromByteArray(originalVersion, (byte[])
                                originalCommand, ref executedCorrectly);
                            if (executedCorrectly)
                            {
                                storageObject = GetRoomRClassFromPayload(originalVersion, intermediateObject, originalEData,
                                    ref executedCorrectly);
                            }
                            if (executedCorrectly)
                            {
                                objectToConvert = CopyRoomROldClassToNewClass(originalVersion, targetVersion,
                                    storageObject, ref executedCorrectly);
                            }
                            if (executedCorrectly)
                            {
                                newCommand = GetRoomRByteArrayFromNewClass(objectToConvert, targetVersion,
                                    ref executedCorrectly, false);
                            }
                        }
                        else
                        {
                            // A byte array whose payload type and data type are both unknown
                            // cannot be decoded, so the conversion fails.
                            executedCorrectly = false;
                        }
                        break;
                    }
                // A packet is turned into a class, copied to the target version and then wrapped
                // again as a packet. No byte encoding takes place.
                case EObjectType.PacketStructure:
                    {
                        // we need to convert the class, then make a new kernel
                        storageObject = GetRoomRClassFromPacket(originalVersion, originalCommand,
                            originalPayloadType, ref executedCorrectly);
                        if (executedCorrectly)
                        {
                            objectToConvert = CopyRoomROldClassToNewClass(originalVersion, targetVersion,
                                storageObject, ref executedCorrectly);
                        }
                        if (executedCorrectly)
                        {
                            newCommand = GetRoomRPacketStructureFromNewClass(objectToConvert, ref executedCorrectly);
                        }
                        break;
                    }
                case EObjectType.PayloadStructure:
                    {
                        // same as the Kernel version.
                        storageObject = GetRoomRClassFromPayload(originalVersion, originalCommand,
                            originalEData, ref executedCorrectly);
                        if (executedCorrectly)
                        {
                            objectToConvert = CopyRoomROldClassToNewClass(originalVersion, targetVersion,
                                storageObject, ref executedCorrectly);
                        }
                        if (executedCorrectly)
                        {
                            newCommand = GetRoomRPayloadStructureFromNewClass(objectToConvert, ref executedCorrectly);
                        }
                        break;
                    }
                case EObjectType.Class:
                    {
                        // A class is copied directly, but only if the analysis identified either
                        // its payload type or its data type.
                        if (originalPayloadType != unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1)) ||
                            originalEData != unchecked((RmrProtocol_V10.Constants.EDataType)(-1)))
                        {
                            // In this invocation, we already have a class, so we convert and put it in newClass
                            newCommand = CopyRoomROldClassToNewClass(originalVersion, targetVersion, originalCommand,
                                ref executedCorrectly);
                        }
                        else
                        {
                            executedCorrectly = false;
                        }
                        break;
                    }
                default:
                    {
                        executedCorrectly = false;
                        break;
                    }
            }
            
            return executedCorrectly;
        }

        /// <summary>
        /// Unlike ConvertRoomRCommand, this returns the copied class (or, for Xml, the copied file
        /// object) instead of re-encoding it. The version starts at 0 rather than -1, and nothing
        /// returns early for an unknown or matching version. The repair passes after the switch
        /// always run, even when a step failed, and each pass returns without work when newKernel
        /// is neither a CFileContainer nor a CKernel.
        /// </summary>
        public bool ConvertFile(object originalKernel, out object newKernel, ushort targetVersion, out ushort currentVersionNumber)
        {
            newKernel = null;
            FixApplied = false;

            int originalVersion = 0;
            // This takes an object, analyzes it, and places it into an appropriate holder (like Packet or Payload).
            object storageObject = null;
            EObjectType orginialEType = EObjectType.None;
            RmrProtocol_V10.Constants.EDataType originalEData = unchecked((RmrProtocol_V10.Constants.EDataType)(-1));
            RmrProtocol_V10.Constants.EPayloadType originalPayloadType = unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1));

            AnalyzeIncomingRoomRObject(originalKernel, ref newKernel, ref orginialEType, ref originalVersion, ref originalPayloadType, ref originalEData);
            // Reports the version found by the analysis, before any conversion, so the caller
            // learns what the file was.
            currentVersionNumber = (ushort) originalVersion;

            bool executedCorrectly = true;
            switch (orginialEType)
            {
                case EObjectType.ByteArray:
                    {
                        object intermediateObject;

                        // now we need to turn this kernel into a class
                        if (originalPayloadType != unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1)))
                        {
                            intermediateObject = GetRoomRPacketFromByteArray(originalVersion, (byte[]) originalKernel,
                                ref executedCorrectly);
                            if (executedCorrectly)
                            {
                                storageObject = GetRoomRClassFromPacket(originalVersion, intermediateObject,
                                    originalPayloadType, ref executedCorrectly);
                            }
                        }
                        else if (originalEData != unchecked((RmrProtocol_V10.Constants.EDataType)(-1)))
                        {
                            intermediateObject = GetRoomRPayloadFromByteArray(originalVersion, (byte[]) originalKernel,
                                ref executedCorrectly);
                            if (executedCorrectly)
                            {
                                storageObject = GetRoomRClassFromPayload(originalVersion, intermediateObject, originalEData,
                                    ref executedCorrectly);
                            }
                        }
                        // Both decode paths converge here. The copy runs only if the packet or
                        // payload decode and the class build succeeded.
                        if (executedCorrectly)
                        {
                            newKernel = CopyRoomROldClassToNewClass(originalVersion, targetVersion, storageObject,
                                ref executedCorrectly);
                        }
                        break;
                    }
                case EObjectType.Class:
                    {
                        // In this invocation, we already have a class, so we convert and put it in newClass
                        newKernel = CopyRoomROldClassToNewClass(originalVersion, targetVersion, originalKernel,
                            ref executedCorrectly);
                        break;
                    }
                case EObjectType.PacketStructure:
                    {
                        if (executedCorrectly)
                        {
                            storageObject = GetRoomRClassFromPacket(originalVersion, originalKernel, originalPayloadType,
                            ref executedCorrectly);
                        }
                        if (executedCorrectly)
                        {
                            newKernel = CopyRoomROldClassToNewClass(originalVersion, targetVersion, storageObject,
                                ref executedCorrectly);
                        }
                        break;
                    }
                case EObjectType.PayloadStructure:
                    {
                        if (executedCorrectly)
                        {
                            // same as above.
                            storageObject = GetRoomRClassFromPayload(originalVersion, originalKernel, originalEData,
                                ref executedCorrectly);
                        }
                        if (executedCorrectly)
                        {
                            newKernel = CopyRoomROldClassToNewClass(originalVersion, targetVersion, storageObject,
                                ref executedCorrectly);
                        }
                        break;
                    }
                // For Xml input the analysis has already placed its parsed object into newKernel
                // through the ref parameter, so that object, not originalKernel, is the one that
                // gets copied.
                case EObjectType.Xml:
                {
                    // from here down uses fileContainer instead of kernel
                    newKernel = CopyRoomROldClassToNewClass(originalVersion, targetVersion, newKernel, ref executedCorrectly);
                    break;
                }
                default:
                    {
                        executedCorrectly = false;
                        break;
                    }
            }

            // Bugs
            FixLocationIdCorruption(ref newKernel);
            FixIDNodes(ref newKernel, targetVersion);
            FixCLinkCountBug(ref newKernel, originalVersion);
            FixComponentBug(ref newKernel);
            FixCameraPresetLocationIDs(ref newKernel);
            // FixMacros reports its change through its return value rather than setting FixApplied
            // itself, so the result is recorded here.
            if (FixMacros(ref newKernel))
            {
                FixApplied = true;
            }
            FixVoIPSettings(ref newKernel);
            FixLongDistancePlink(ref newKernel);

            // finish
            CKernel tempKernel = null;
            // The file container and a bare kernel both lead to one CKernel, so ClearExtraNodes
            // runs once for either form. Any other result is left as it is.
            var container = newKernel as CFileContainer;
            if (container != null)
            {
                tempKernel = container.Kernel;
            }
            else
            {
                var kernel = newKernel as CKernel;
                if (kernel != null)
                {
                    tempKernel = kernel;
                }
            }

            if (tempKernel != null)
            {
                tempKernel.ClearExtraNodes();
            }
            return executedCorrectly;
        }

        /// <summary>
        /// Runs only the analysis and converts nothing. It returns true whenever the detected
        /// version differs from the target. If the analysis leaves the version at its starting
        /// value of 0, any nonzero target reports true.
        /// </summary>
        public bool FileNeedsConverting(object originalKernel, ushort targetVersion, out ushort currentVersionNumber)
        {
            int originalVersion = 0;
            object newKernel = null;
            EObjectType orginialEType = EObjectType.None;
            RmrProtocol_V10.Constants.EDataType originalEData = unchecked((RmrProtocol_V10.Constants.EDataType)(-1));
            RmrProtocol_V10.Constants.EPayloadType originalPayloadType = unchecked((RmrProtocol_V10.Constants.EPayloadType)(-1));

            // This takes an object, analyzes it, and places it into an appropriate holder (like Packet or Payload).
            AnalyzeIncomingRoomRObject(originalKernel, ref newKernel, ref orginialEType, ref originalVersion, ref originalPayloadType, ref originalEData);
            currentVersionNumber = (ushort) originalVersion;
            
            return (targetVersion != currentVersionNumber);
        }
        #endregion

        #region FileConverter Fixes
        /// <summary>
        /// Turns LongDistancePlink off on every TIMP device in the kernel. FixApplied is set only
        /// when at least one device actually had the flag on, so a file without it is not marked as
        /// changed.
        /// </summary>
        private void FixLongDistancePlink(ref object newKernel)
        {
            CKernel tempKernel;
            // do new fix for long distance flags
            var container = newKernel as CFileContainer;
            if (container != null)
            {
                tempKernel = container.Kernel;
            }
            else
            {
                var kernel = newKernel as CKernel;
                if (kernel != null)
                {
                    tempKernel = kernel;
                }
                else
                {
                    return;
                }
            }

            foreach (var timpDevice in tempKernel.TimpDevicePropObjs)
            {
                if (timpDevice.LongDistancePlink)
                {
                    timpDevice.LongDistancePlink = false;
                    FixApplied = true;
                }
            }
        }

        /// <summary>
        /// Removes truth-table entries whose controller location, or failing that whose camera
        /// preset location, cannot be found by the subroom's GetLocalObject. Entries are first set
        /// to null in place so that the loop indices stay valid, then compacted. Example: entries
        /// [a, b, c] with b's controller missing become [a, null, c] and then [a, c].
        /// </summary>
        private void FixTruthTable(ref object newKernel)
        {
            CKernel tempKernel;
            var container = newKernel as CFileContainer;
            if (container != null)
            {
                tempKernel = container.Kernel;
            }
            else
            {
                var kernel = newKernel as CKernel;
                if (kernel != null)
                {
                    tempKernel = kernel;
                }
                else
                {
                    return;
                }
            }

            foreach (CPhysicalRoom room in tempKernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        for (int i = 0; i < config.TruthConfig.Length; i++)
                        {
                            if (subroom.GetLocalObject(config.TruthConfig[i].ControllerLocationID) == null)
                            {
                                config.TruthConfig[i] = null;

                                FixApplied = true;
                            }
                            else if (subroom.GetLocalObject(config.TruthConfig[i].CameraPresetLocationID) == null)
                            {
                                config.TruthConfig[i] = null;

                                FixApplied = true;
                            }
                        }
                        // Compaction runs for every configuration, even one with nothing removed,
                        // and the result is a new array.
                        config.TruthConfig = config.TruthConfig.Where(x => x != null).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Makes two repairs. First, TIMP camera props whose LocationID equals a freshly built
        /// default CLocationID take their ID node from the device's own location. Second, camera
        /// preset arrays in audio configurations, which hold blocks of 13 entries per TIMP device,
        /// are refilled from the matching device's camera presets.
        /// </summary>
        private void FixCameraPresetLocationIDs(ref object newKernel)
        {
            CKernel tempKernel;
            // processes kernel
            var container = newKernel as CFileContainer;
            if (container != null)
            {
                tempKernel = container.Kernel;
            }
            else
            {
                var kernel = newKernel as CKernel;
                if (kernel != null)
                {
                    tempKernel = kernel;
                }
                else
                {
                    return;
                }
            }

            // fixes the 2.8 bug
            foreach (CTimpDeviceProps timp in tempKernel.TimpDevicePropObjs)
            {
                // Comparing against a new default CLocationID is how this code detects a location
                // that was never set.
                if (timp.CameraProps.LocationID.Equals(new CLocationID()))
                {
                    // cameras are index 0
                    timp.CameraProps.SetLocationNodes(timp.LocationID.IDNode, addNode: true);
                }
            }

            // fixes the Air Media bug of using CameraPreset LocationIDs
            foreach (CPhysicalRoom room in tempKernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        // Only configurations with at least one unset preset location are touched.
                        // The inner test separates a fully empty array from a partly filled one.
                        if (config.CameraPreset.Any(x => x.LocationID.Equals(new CLocationID())))
                        {
                            // verify no data got put into CameraPreset array
                            if (config.CameraPreset.All(x => x.LocationID.Equals(new CLocationID())))
                            {
                                // fixes it 
                                int roomLength = config.CameraPreset.Length;
                                int timpNum = 0;

                                int i = 0;
                                // Fills the array block by block, taking block k from device k's
                                // 13 presets. Example: with a length of 26, entries 0 to 12 come
                                // from device 0 and entries 13 to 25 from device 1. The inner loop
                                // always writes a full block of 13 before the bound is checked
                                // again.
                                while (i < roomLength)
                                {
                                    for (int z = 0; z < 13; z++)
                                    {
                                        config.CameraPreset[i].LocationID = new CLocationID(tempKernel.TimpDevicePropObjs[timpNum].CameraProps.CameraPreset[z].LocationID);
                                        i++;
                                    }
                                    timpNum++;
                                }
                            }
                            else
                            {
                                // if some data got put into CameraPreset array
                                // let's count the pieces of data and put it in properly
                                List<Tuple<int, CLocationID>> idsToPutIn = new List<Tuple<int, CLocationID>>();
                                // This branch runs only when some entries are set and others are
                                // not, so idsToPutIn holds at least one item and idsToPutIn[0]
                                // below exists.
                                List<Tuple<int, CLocationID>> correctedIDs;
                                for (int i = 0; i < config.CameraPreset.Length; i++)
                                {
                                    if (!config.CameraPreset[i].LocationID.Equals(new CLocationID()))
                                    {
                                        idsToPutIn.Add(new Tuple<int, CLocationID>(i, config.CameraPreset[i].LocationID));
                                    }
                                }

                                correctedIDs = new List<Tuple<int, CLocationID>>(1) { idsToPutIn[0] };

                                foreach (var camInIdsToPutIn in idsToPutIn)
                                {
                                    // Adds each set entry unless the first correctedIDs entry
                                    // sharing its first ID node has the same array index. This
                                    // skips the seed entry on its second visit. An entry with no
                                    // match gives a null index, which compares as unequal, so the
                                    // entry is added.
                                    if (correctedIDs.FirstOrDefault(x => x.Item2.IDNode[0].Equals(camInIdsToPutIn.Item2.IDNode[0]))?.Item1 != camInIdsToPutIn.Item1)
                                    {
                                        correctedIDs.Add(camInIdsToPutIn);
                                    }
                                }

                                // now take correctedIDs and put them in their places
                                int totalChunksInCameraPreset = config.CameraPreset.Length / 13;
                                for (int i = 1; i <= totalChunksInCameraPreset; i++)
                                {
                                    foreach (var cam in correctedIDs)
                                    {
                                        // Block i (counted from 1) covers indices 13*i-13 up to
                                        // 13*i-1. Example: i = 2 covers indices 13 to 25.
                                        if (cam.Item1 >= (13 * i) - 13 && cam.Item1 < (13 * i))
                                        {
                                            // now fix things
                                            int timpIndex = 0;
                                            // Picks the first device whose first ID node matches
                                            // the entry's. If no device matches, timpIndex stays 0
                                            // and device 0's presets are used.
                                            for (int z = 0; z < tempKernel.TimpDevicePropObjs.Length; z++)
                                            {
                                                if (tempKernel.TimpDevicePropObjs[z].LocationID.IDNode[0].Equals(cam.Item2.IDNode[0]))
                                                {
                                                    timpIndex = z;
                                                    break;
                                                }
                                            }

                                            // The whole block is rewritten from the chosen
                                            // device's presets, including entries that already
                                            // held data. Several entries in one block rewrite it
                                            // again each time.
                                            int j = (13 * i) - 13; // Start of chunk
                                            for (int z = 0; z < 13; z++)
                                            {
                                                config.CameraPreset[j].LocationID = new CLocationID(tempKernel.TimpDevicePropObjs[timpIndex].CameraProps.CameraPreset[z].LocationID);
                                                j++;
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

        /// <summary>
        /// Acts only on a file container; a bare CKernel returns false unchanged. The macro fixer
        /// is resolved through DIResolver, and if none is registered the method returns false.
        /// Every physical room is passed in with its Macros and the kernel. The result is true if
        /// any room reported a change, and the loop keeps going after the first true so that every
        /// room is processed.
        /// </summary>
        private bool FixMacros(ref object newKernel)
        {
            bool macrosFixed = false;

            CKernel tempKernel;
            // processes kernel
            var container = newKernel as CFileContainer;
            if (container != null)
            {
                tempKernel = container.Kernel;
            }
            else
            {
                return macrosFixed;
            }

            IFixMacros fixmacros = DIResolver.Instance.Get<IFixMacros>();
            if (fixmacros != null)
            {
                foreach (CPhysicalRoom timp in tempKernel.PhysicalRooms)
                {
                    if (fixmacros.FixMacros(timp.Macros, timp,
                        UtahPlatforms.UC300, CmdEditorSupported.RCWorks, tempKernel))
                    {
                        macrosFixed = true;
                    }
                }
            }
            return macrosFixed;
        }
        #endregion
    }
}
