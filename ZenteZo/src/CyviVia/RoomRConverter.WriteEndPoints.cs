/*
 * Writes the converter's collected data out as RoomR text tables: one endpoint file per endpoint
 * key, one gating-group file per group key, one G-link assignment file, one GPIO endpoint file and
 * one GPIO event file per GPIO key. Each writer opens a file with CreateFile, passing a header, a
 * table start and a table header. It then adds rows with WriteToFile and closes the table with
 * FinishFile and a table end, returning false with an error code when something fails. Most
 * endpoint objects produce their own rows through a dynamic dispatcher that only accepts a fixed
 * list of type names. Telco Rx, processing blocks, user agents and SFB user agents get dedicated
 * writers that hand each section a prefix made of the endpoint type code and ID. These methods
 * only read the shared E2RCommon collections and this class's fields.
 */
using System;
using System.Reflection;
using Common;
using static Common.Utahsystem;
using ZenteZo;
using RmrProtocol_V10;
using Slf;
using static CyviVia.EPPT2RoomRCommon;

namespace CyviVia
{
    /// <summary>
    /// Main converter class. Converts the output of an EPA to RoomR input.
    /// </summary>
    /// <totalcoverage>RoomR.EPATimpConverter</totalcoverage>
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Writes one endpoint file per key from GetEndPointKeys, gathering every endpoint
        /// collection's objects for that key. It returns true only if each file was created and
        /// finished; on the first failure it stops and returns false, leaving the reason in error.
        /// With no keys it writes nothing and returns true.
        /// </summary>
        private bool WriteEndPointsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var retVal = true;
            // The key order from GetEndPointKeys decides which files get written before a failure
            // stops the loop.
            foreach (var key in GetEndPointKeys())
            {
                // The key "live" never gets an endpoint file here, even if some collection holds
                // objects under it.
                if (key == "live")
                    continue;

                // The key and _EndPointFileNameSuffix name the file, and CreateFile receives the
                // header, table start and table header so the table is open before any row. A null
                // return is the only failure this method checks at creation.
                var fout = CreateFile(key, _EndPointFileNameSuffix,
                    _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
                if (fout != null)
                {
                    // All rows for this key collect in this one string and go out in a single
                    // write, so the order of the regions below is the order of rows in the file.
                    var writeString = string.Empty;

                    #region Microphone
                    // Each collection maps an endpoint-file key to a list of objects. The
                    // ContainsKey guard means a key absent from a collection simply adds no rows
                    // instead of failing the lookup.
                    if (E2RCommon._Microphones.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._Microphones[key])
                        {
                            // CTIMP013Microphone
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Input
                    if (E2RCommon._HuddleInputs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleInputs[key])
                        {
                            // CHUD001Input_Line
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Telco Rx
                    // Telco Rx objects go through WriteTelcoProperties rather than the dispatcher;
                    // CTIMP013Telco_Rx is not among the dispatcher's accepted type names.
                    if (E2RCommon._TelcoRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._TelcoRxs[key])
                        {
                            // CTIMP013Telco_Rx
                            WriteTelcoProperties(ref writeString, obj);
                        }
                    }
                    #endregion

                    #region Telco Tx
                    if (E2RCommon._TelcoTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._TelcoTxs[key])
                        {
                            // CTIMP013Telco_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region VoIP Rx
                    if (E2RCommon._VoipRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._VoipRxs[key])
                        {
                            // CTIMP014VoIP_Rx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region VoIP Tx
                    if (E2RCommon._VoipTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._VoipTxs[key])
                        {
                            // CTIMP014VoIP_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Output_Line
                    if (E2RCommon._Outputs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._Outputs[key])
                        {
                            // CTIMP013Output_Line
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Speaker
                    if (E2RCommon._Speakers.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._Speakers[key])
                        {
                            // CTIMP017Speaker
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Processing Block
                    // Processing blocks are written section by section through
                    // WriteProcBlockProperties; CTIMP013Processing is not one of the dispatcher's
                    // accepted names.
                    if (E2RCommon._ProcBlocks.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._ProcBlocks[key])
                        {
                            // CTIMP013Processing
                            WriteProcBlockProperties(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Fader
                    if (E2RCommon._Faders.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._Faders[key])
                        {
                            // CTIMP013Fader
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Beam Forming Mic
                    if (E2RCommon._BeamFormingMicrophones.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._BeamFormingMicrophones[key])
                        {
                            // CTIMP013Beamforming_Mic
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region USB Rx
                    if (E2RCommon._UsbRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._UsbRxs[key])
                        {
                            // CTIMP013USB_Rx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region USB Tx
                    if (E2RCommon._UsbTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._UsbTxs[key])
                        {
                            // CTIMP013USB_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Reference
                    if (E2RCommon._VirtualRefs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._VirtualRefs[key])
                        {
                            // CTIMP013Virtual_Reference
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region User_Agent
                    // User agents use WriteUserAgentProperties, which writes only their settings
                    // section under a User_Agent type-code prefix.
                    if (E2RCommon._UserAgents.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._UserAgents[key])
                        {
                            // CTIMP014User_Agent
                            WriteUserAgentProperties(ref writeString, obj);
                        }
                    }
                    #endregion

                    #region Low Latency Microphones
                    if (E2RCommon._SRMicrophones.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._SRMicrophones[key])
                        {
                            // CTIMP018SRMicrophone
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Dante Rx
                    if (E2RCommon._DanteRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._DanteRxs[key])
                        {
                            // CTIMP013Dante_Rx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Dante Tx
                    if (E2RCommon._DanteTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._DanteTxs[key])
                        {
                            // CTIMP013Dante_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Skype for Business User Agent
                    // SFB user agents use their own writer, which writes only the settings section
                    // under the SFB_User_Agent type-code prefix.
                    if (E2RCommon._SkypeUserAgents.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._SkypeUserAgents[key])
                        {
                            // CTIMP014SFB_User_Agent
                            WriteSkypeUserAgentProperties(ref writeString, obj);
                        }
                    }
                    #endregion

                    #region Dialog20 Microphone
                    if (E2RCommon._DialogMicrophones.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._DialogMicrophones[key])
                        {
                            // CTIMP013D20Microphone
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region USB Rx-Ex
                    if (E2RCommon._UsbExpRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._UsbExpRxs[key])
                        {
                            // CTIMP013USB_Exp_Rx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region USB Tx-Ex
                    if (E2RCommon._UsbExpTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._UsbExpTxs[key])
                        {
                            // CTIMP013USB_Exp_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region D20 Receivers
                    if (E2RCommon._D20Receivers.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._D20Receivers[key])
                        {
                            // CTIMP013D20Microphone_Exp
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region USB Devices
                    if (E2RCommon._USBDevices.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._USBDevices[key])
                        {
                            // CTIMP013USB_Exp
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region GPIO Devices
                    if (E2RCommon._GPIODevices.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._GPIODevices[key])
                        {
                            // CTIMP013GPIO_Exp
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Aux Rx
                    if (E2RCommon._HuddleAuxRxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleAuxRxs[key])
                        {
                            // CHUD001Mobile_Rx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Aux Tx
                    if (E2RCommon._HuddleAuxTxs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleAuxTxs[key])
                        {
                            // CHUD001Mobile_Tx
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Microphone
                    if (E2RCommon._HuddleMics.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleMics[key])
                        {
                            // CHUD001HMicrophone
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Processings
                    if (E2RCommon._HuddleProcs.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleProcs[key])
                        {
                            // CHUD001HProcessing
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Output Line
                    if (E2RCommon._HuddleOuts.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleOuts[key])
                        {
                            // CHUD001HOutput_Line
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    #region Huddle Room Speaker
                    if (E2RCommon._HuddleSpeakers.ContainsKey(key))
                    {
                        foreach (var obj in E2RCommon._HuddleSpeakers[key])
                        {
                            // CHUD001HSpeaker
                            GetEPAConfigString(obj, ref writeString);
                        }
                    }
                    #endregion

                    // If no collection holds this key, writeString is still empty and the file
                    // holds only what CreateFile and FinishFile put there.
                    WriteToFile(fout, writeString, false);
                    // retVal is overwritten for each key. Because a false value breaks the loop
                    // below, a true value here means every earlier key was finished as well.
                    retVal = FinishFile(fout, _EndPointTableEnd, ref error);
                }
                else
                {
                    // The creation failure is recorded and the break below stops the loop, so
                    // later keys get no file.
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }

                if (!retVal)
                {
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds a processing block's rows by handing one shared prefix to each of its sections in
        /// a fixed order: level, delay, compressor, filters 1 to 15, the FBE init section, FBE
        /// nodes 1 to 16, and finally the FBE section. Rows land in configString in that call
        /// order.
        /// </summary>
        private void WriteProcBlockProperties(CTIMP013Processing obj, ref string configString)
        {
            // The prefix is the Processing type code cast to ushort, then the block ID, each
            // followed by a comma. If that code were 12 and the ID 3, the prefix would be "12,3,".
            var prefix = MyFormat("{0},{1},",
                                     (ushort)EPPT2RoomRCommon.EEPT.Processing,
                                     obj.ID);
            GetEPAConfigString(prefix, ref configString);
            // Level
            obj.TIMP013ProcessingLEVEL.GetEPAConfigString(prefix, ref configString);
            // Delay
            obj.TIMP013ProcessingDELAY.GetEPAConfigString(prefix, ref configString);
            // Compressor
            obj.TIMP013ProcessingCOMPRESSOR.GetEPAConfigString(prefix, ref configString);
            // Filter 1-15
            obj.TIMP013ProcessingFILTER_1.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_2.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_3.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_4.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_5.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_6.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_7.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_8.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_9.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_10.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_11.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_12.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_13.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_14.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFILTER_15.GetEPAConfigString(prefix, ref configString);
            // FBE
            obj.TIMP013ProcessingFBE_INIT.GetEPAConfigString(prefix, ref configString);
            // Each FBE node receives the same prefix as every other section, so the node number
            // only enters through which section object is called.
            obj.TIMP013ProcessingFBE_NODE_1.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_2.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_3.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_4.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_5.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_6.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_7.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_8.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_9.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_10.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_11.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_12.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_13.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_14.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_15.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE_NODE_16.GetEPAConfigString(prefix, ref configString);
            obj.TIMP013ProcessingFBE.GetEPAConfigString(prefix, ref configString);
        }

        /// <summary>
        /// Appends an endpoint object's own configuration text to configstring. It decides by the
        /// runtime type's simple name and only calls into the object when that name is in the
        /// accepted list below.
        /// </summary>
        private void GetEPAConfigString(dynamic eobj, ref string configstring)
        {
            // eobj is dynamic, so the type is read at run time. The switch compares only
            // Type.Name, not the namespace, so two types with the same simple name are treated
            // alike.
            Type type = eobj.GetType();
            var tmpConfigString = string.Empty;

            switch (type.Name)
            {
                case "CTIMP013Microphone":
                    // Every case makes the same call. The object's GetEPAConfigString(ref string)
                    // is bound at run time, so the listed name acts purely as an allowlist. A new
                    // endpoint type needs a case here as well as a region in WriteEndPointsToFile.
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001Input_Line":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Telco_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP014VoIP_Rx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP014VoIP_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Output_Line":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP017Speaker":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Fader":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Beamforming_Mic":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013USB_Rx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013USB_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Virtual_Reference":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP018SRMicrophone":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Dante_Rx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013Dante_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013D20Microphone":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013USB_Exp_Rx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013USB_Exp_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013D20Microphone_Exp":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013USB_Exp":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CTIMP013GPIO_Exp":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001Mobile_Rx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001Mobile_Tx":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001HMicrophone":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001HProcessing":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001HOutput_Line":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;
                case "CHUD001HSpeaker":
                    eobj.GetEPAConfigString(ref tmpConfigString);
                    break;

                // For a name not listed above, E2RCommon.ThrowNotImplementedException receives
                // this method's name and a message naming the type, at Error log level; the object
                // itself is not asked for any text.
                default:
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                        MyFormat("Unknown object type {0}", type.Name), LogLevel.Error);
                    break;
            }

            // The object's text is appended, never replacing what earlier objects wrote. In the
            // default case tmpConfigString is still empty, so nothing is added if that call
            // returns.
            configstring += tmpConfigString;
        }

        /// <summary>
        /// Writes a user agent's settings section under a prefix of the User_Agent type code and
        /// the agent's ID, collecting into a temporary string first and then appending it.
        /// </summary>
        private void WriteUserAgentProperties(ref string configstring, CTIMP014User_Agent eobj)
        {
            var prefix = MyFormat("{0},{1},",
                                     (ushort)EPPT2RoomRCommon.EEPT.User_Agent,
                                     eobj.ID);
            var tmpConfigString = string.Empty;
            eobj.TIMP014User_AgentSETTINGS.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;
        }

        /// <summary>
        /// Same pattern as the user agent writer, but for the SFB user agent type code and its own
        /// settings section.
        /// </summary>
        private void WriteSkypeUserAgentProperties(ref string configstring, CTIMP014SFB_User_Agent eobj)
        {
            var prefix = MyFormat("{0},{1},",
                                     (ushort)EPPT2RoomRCommon.EEPT.SFB_User_Agent,
                                     eobj.ID);
            var tmpConfigString = string.Empty;
            eobj.TIMP014SFB_User_AgentSETTINGS.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;
        }

        /// <summary>
        /// Writes a Telco Rx endpoint's sections in the order level, settings, NC, EC, CE, ALC. All
        /// six share one prefix built from the Telco_Rx type code and the ID.
        /// </summary>
        private void WriteTelcoProperties(ref string configstring, CTIMP013Telco_Rx eobj)
        {
            var prefix = MyFormat("{0},{1},",
                                     (ushort)EPPT2RoomRCommon.EEPT.Telco_Rx,
                                     eobj.ID);
            // Each section writes into a temporary string that is reset to empty before every
            // section and then appended. This way a section never sees text produced by an earlier
            // one, and configstring only grows.
            var tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxLEVEL.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;

            tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxSETTINGS.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;

            tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxNC.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;

            tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxEC.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;

            tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxCE.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;

            tmpConfigString = string.Empty;
            eobj.TIMP013Telco_RxALC.GetEPAConfigString(prefix, ref tmpConfigString);
            configstring += tmpConfigString;
        }

        /// <summary>
        /// Writes one gating-group file per entry in E2RCommon._GatingGroups, with one row per
        /// object in that entry's list. Unlike the endpoint writer, it keeps going after a failure
        /// so that every group gets an attempt, and it returns false if any file failed.
        /// </summary>
        private bool WriteGatingGroupsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var retVal = true;
            foreach (var tmp in E2RCommon._GatingGroups)
            {
                // The group key plus "_GGCF" is the name and ".txt" the suffix; for a key "Room1"
                // CreateFile receives "Room1_GGCF" and ".txt".
                var fout = CreateFile(tmp.Key + "_GGCF", ".txt",
                                                   _GatingGroupConfigHeader, _GatingGroupConfigTableStart, _GatingGroupConfigTableHeader);

                if (fout != null)
                {
                    foreach (var obj in tmp.Value)
                    {
                        var assignment = string.Empty;
                        obj.GetEPAConfigString(ref assignment);

                        // Each row is a literal 1 followed by GGMIC_GGN, GGMIC_BN, GGMIC_PN and
                        // GGMIC_PV in that order; with the values 2, 0, 5 and 1 the row reads
                        // "1,2,0,5,1".
                        WriteToFile(fout, MyFormat("1,{1},{2},{3},{4}", assignment,
                                   obj.GGMIC_GGN, obj.GGMIC_BN, obj.GGMIC_PN, obj.GGMIC_PV), true);
                    }

                    // FinishFile is evaluated before the && so it runs even after an earlier
                    // failure. The && keeps any earlier false in retVal.
                    retVal = FinishFile(fout, _GatingGroupConfigTableEnd, ref error) && retVal;
                }
                else
                {
                    // There is no break here. The loop moves on to the next group with error
                    // already set, and later FinishFile calls receive that same error variable.
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the single G-link assignment file, with one row per entry of
        /// _GLinkAssignmentMapping, and returns false with FileCreationFailed if the file can't be
        /// created.
        /// </summary>
        private bool WriteGlinkMapping(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;

            var fout = CreateFile(_GLinkAssignmentFileName, ".txt", _GLinkAssignmentHeader,
                                               _GLinkAssignmentTableStart, _GLinkAssignmentTableHeader);

            if (fout != null)
            {
                // Each mapping key is a pair. Item1 is used twice: once to look up its text and
                // once as a raw column.
                foreach (var kvp in _GLinkAssignmentMapping)
                {
                    // The text comes from E2RCommon._EPTTextToEPTMapping through its indexer, so
                    // every Item1 in the mapping is expected to have an entry there.
                    var outputEPTText = E2RCommon._EPTTextToEPTMapping[kvp.Key.Item1];
                    // Columns are the looked-up text, Item1, Item2 and the mapped value; for a key
                    // (7, 2) mapped to 4 with text "Mic", the row would be "Mic,7,2,4".
                    WriteToFile(fout, MyFormat("{0},{1},{2},{3}",
                        outputEPTText, kvp.Key.Item1, kvp.Key.Item2, kvp.Value), true);
                }

                retVal = FinishFile(fout, _GLinkAssignmentTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return retVal;
        }

        /// <summary>
        /// Writes one GPIO endpoint file using the same endpoint header and table constants as the
        /// per-key endpoint files. It holds, in this order, rows for the GPIOs, then the expansion
        /// inputs, then the expansion outputs.
        /// </summary>
        private bool WriteGPIOEndPointsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var retVal = true;

            // The file name comes from _GpioFileName alone; the suffix argument is an empty
            // string.
            var fout = CreateFile(_GpioFileName, string.Empty, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);

            if (fout != null)
            {
                // Lets process the GPIO's
                foreach (var obj in _GPIOs)
                {
                    var writeString = string.Empty;
                    obj.GetEPAConfigString(ref writeString);

                    // Splitting on Environment.NewLine with RemoveEmptyEntries drops blank lines
                    // and any trailing newline. Where NewLine is "\r\n", "A\r\nB\r\n" becomes
                    // ["A", "B"].
                    var gpioDataParts = writeString.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                    // The first line is always written, so each GPIO's text must contain at least
                    // one non-empty line.
                    WriteToFile(fout, gpioDataParts[0], true);
                    // For any pin mode other than 0x01, the second line is written too, and the
                    // object's text must then have at least two non-empty lines or the index is
                    // out of range.
                    if (obj.TIMP013GPIOPIN.PIN_MODE != 0x01)
                    {
                        // Not mode input, an indication that we have mode info to write out
                        WriteToFile(fout, gpioDataParts[1], true);
                    }
                }

                // Expansion inputs and outputs write their whole text as one row. Trim strips
                // surrounding whitespace and newlines so a trailing line break is not carried into
                // the write.
                foreach (var obj in _GPIOExpInputs)
                {
                    var writeString = string.Empty;
                    obj.GetEPAConfigString(ref writeString);

                    WriteToFile(fout, writeString.Trim(), true);
                }

                foreach (var obj in _GPIOExpOutputs)
                {
                    var writeString = string.Empty;
                    obj.GetEPAConfigString(ref writeString);

                    WriteToFile(fout, writeString.Trim(), true);
                }

                // This method reports failure only through FinishFile; it returns its result for
                // the whole file.
                retVal = FinishFile(fout, _EndPointTableEnd, ref error);
            }

            return retVal;
        }

        /// <summary>
        /// Writes one GPIO event file per key from GetGpioKeys. Each file is filled from three
        /// action lists in a fixed order: open-controller actions and powered-logic actions as
        /// GPIOATU_OUT rows, then logic-input actions as GPIOATU_IN rows. It stops after the first
        /// key whose file reports a failure.
        /// </summary>
        private bool WriteGpioEventsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var retVal = true;

            foreach (var key in GetGpioKeys())
            {
                // The key with _GpioFileNameSuffix names the file, and the macro header and table
                // constants frame its rows.
                var fout = CreateFile(key, _GpioFileNameSuffix, _MacroHeader, _MacroTableStart, _MacroTableHeader);

                if (fout != null)
                {
                    // A key may be absent from any of the three action lists; that list then adds
                    // no rows.
                    if (_GpioOpenControllerActions.ContainsKey(key))
                    {
                        foreach (var obj in _GpioOpenControllerActions[key])
                        {
                            // Actions without a command, or with a command length below 1, produce
                            // no row and leave retVal unchanged.
                            if ((obj.EventCommand.Cmd == null) || (obj.EventCommand.CmdLength < 1))
                                continue;

                            // Only the text after the first comma of the macro string is kept:
                            // "X,Y,Z" becomes "Y,Z". With no comma, IndexOf gives -1, the start
                            // index becomes 0, and the whole string stays.
                            var macroString = string.Empty;
                            // A false result stays in retVal through the later actions and
                            // FinishFile, so it reaches the caller.
                            retVal = GetMacroString(GetCommandFromByteArray(obj.EventCommand.Cmd), 
                                        ref macroString, ref error, false) && retVal;

                            // Remove the wind displine
                            macroString = macroString.Substring(macroString.IndexOf(',') + 1);

                            // Only a Deasserted event maps to 0; every other event type, including
                            // Asserted, maps to 1.
                            var eventType = (byte) ((uint)obj.EventType == (uint) EEventType.Deasserted ? 0 : 1);
                            ushort sepn;
                            // The returned value goes into the device column, and sepn is filled
                            // through the out parameter.
                            var sepnDevice = GetSepnFromEventAction(obj, out sepn);
                            // The output row is the tag GPIOATU_OUT followed by the trimmed macro,
                            // sepn, the device value and the 0 or 1 event type.
                            var writeString = MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", macroString, sepn, sepnDevice, eventType);
                            WriteToFile(fout, writeString, true);
                            writeString = string.Empty;
                        }
                    }

                    if (_GpioPoweredLogicActions.ContainsKey(key))
                    {
                        foreach (var obj in _GpioPoweredLogicActions[key])
                        {
                            if ((obj.EventCommand.Cmd == null) || (obj.EventCommand.CmdLength < 1))
                                continue;

                            var macroString = string.Empty;
                            // Powered-logic actions get exactly the same treatment as
                            // open-controller actions, and their rows follow them in the file.
                            retVal = GetMacroString(GetCommandFromByteArray(obj.EventCommand.Cmd), 
                                        ref macroString, ref error, false) && retVal;

                            // Remove the wind displine
                            macroString = macroString.Substring(macroString.IndexOf(',') + 1);

                            var eventType = (byte) ((uint)obj.EventType == (uint) EEventType.Deasserted ? 0 : 1);
                            ushort sepn;
                            var sepnDevice = GetSepnFromEventAction(obj, out sepn);
                            var writeString = MyFormat("GPIOATU_OUT,{0},{1},{2},{3}", macroString, sepn, sepnDevice, eventType);
                            WriteToFile(fout, writeString, true);
                            writeString = string.Empty;
                        }
                    }

                    if (_GpioLogicInputActions.ContainsKey(key))
                    {
                        foreach (var obj in _GpioLogicInputActions[key])
                        {
                            if ((obj.EventCommand.Cmd == null) || (obj.EventCommand.CmdLength < 1))
                                continue;

                            var macroString = string.Empty;
                            // Logic-input actions pass true as the last GetMacroString argument,
                            // where the two output lists pass false.
                            retVal = GetMacroString(GetCommandFromByteArray(obj.EventCommand.Cmd), 
                                        ref macroString, ref error, true) && retVal;

                            // Trimming here means both the prefix check below and the written row
                            // see the macro without surrounding whitespace.
                            macroString = macroString.Trim();

                            var commandMacroFile = macroString;

                            // Text that already contains _MacroFilePrefix is used directly as the
                            // macro file reference. Any other text is turned into a separate
                            // command macro file, and the out parameter supplies that file's name
                            // for the row.
                            if (commandMacroFile.Contains(_MacroFilePrefix) == false)
                            {
                                // Not a macro file, we need to write out a command file
                                // and call it
                                // A failure here only leaves this action list. The file is still
                                // finished below, and no later key is processed.
                                if (!CreateMacroForGpioLogicInputCommand(key, 
                                    obj.EventID, (EEventType)obj.EventType,
                                    macroString, ref error, out commandMacroFile))
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                            
                            // The rule here is the reverse of the output rows: only Asserted maps
                            // to _GpioHighString, and every other event type maps to
                            // _GpioLowString.
                            var gpioData = (uint)obj.EventType == (uint)EEventType.Asserted ?
                                _GpioHighString : _GpioLowString;
                            ushort sepn;
                            var sepnDevice = GetSepnFromEventAction(obj, out sepn);

                            // The column order differs from GPIOATU_OUT rows: sepn, the device
                            // value and the high or low string come first, and the macro file
                            // reference comes last.
                            var writeString = MyFormat("GPIOATU_IN,{0},{1},{2},{3}",
                                sepn, sepnDevice, gpioData, commandMacroFile);
                            WriteToFile(fout, writeString, true);
                            writeString = string.Empty;
                        }
                    }
                }
                else
                {
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }

                // Each key's file is closed before moving on. Any failure in it stops the loop, so
                // keys after it get no event file.
                retVal = FinishFile(fout, _MacroTableEnd, ref error) && retVal;
                if (!retVal)
                {
                    break;
                }
            }

            // This is true only if every processed key's file was created, filled and finished
            // without a reported failure.
            return retVal;
        }
    }
}
