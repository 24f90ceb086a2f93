/*
 * Converts parsed room configuration objects (faders, gating group properties, GPIO pins, huddle
 * channel objects and Dialog360 or huddle device properties) into protocol objects and stores them
 * in shared collections. Per-configuration lists go into E2RCommon dictionaries keyed by
 * configName. Converted objects are also entered into the instance-wide _Groups map keyed by
 * channel or pin name, where the first object to claim a name keeps it. Several parsers also
 * register glinks in _GLinkAssignmentMapping using the shared _GLinkIndex counter, so glink
 * numbers follow the order in which the parsers run. ParseGatingGroupPropsObjs edits microphone
 * objects that the microphone parsers have already stored, so it depends on running after them.
 */
using System;
using System.Collections.Generic;
using static Common.Utahsystem;
using DaldaVan;
using RmrProtocol_V10;
using Slf;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Globalization;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region "Parse Methods"

        /// <summary>
        /// Converts each fader, registers a glink for any type and ID pair not yet mapped, and
        /// groups it by channel name. Returns true even when some faders fail.
        /// </summary>
        private bool ParseFaders(string configName, CFader[] faders, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CTIMP013Fader>();
            foreach (var obj in faders)
            {
                try
                {
                    // Each fader gets a new target object. CopyRoomRToEPA fills it through the ref
                    // parameter, and the compiler picks the overload from the source and target
                    // types.
                    CTIMP013Fader robj = new CTIMP013Fader();
                    CopyRoomRToEPA(obj, ref robj);
                    // The fader is stored before the glink and group steps. If a later step in
                    // this iteration throws, the fader stays in the list even though the error
                    // code is set.
                    objs.Add(robj);
                    // The glink mapping key pairs the object type with the converted ID, so the
                    // same ID under a different object type is a separate entry.
                    var index = new Tuple<ushort, uint>((ushort)ETIMPObjectType.fader, robj.ID);
                    // _GLinkAssignmentMapping and _GLinkIndex are shared with every other parser
                    // here that registers glinks, so glink numbers depend on the order in which
                    // those parsers are called.
                    if (!this._GLinkAssignmentMapping.ContainsKey(index))
                    {
                        // The call is made before the mapping is added, so if it throws, the catch
                        // sets PartialConversionFailed and this fader gets no glink entry; the
                        // index then advances only when the call returns.
                        E2RCommon.ThrowNotImplementedException("ParseFaders", $"adding glink {this._GLinkIndex} for {obj.ChannelName}", LogLevel.Fatal);
                        // The counter is post-incremented. If _GLinkIndex is 5 when a new pair
                        // arrives, that pair maps to 5 and the counter becomes 6. A pair that is
                        // already mapped leaves the counter at 5.
                        this._GLinkAssignmentMapping.Add(index, this._GLinkIndex++);
                    }

                    // _Groups is shared across all parsers. A fader and a huddle output with the
                    // same channel name compete for one key, and whichever is parsed first keeps
                    // it.
                    var l = new List<object>(1) { robj };
                    // The first object with a given channel name owns the group; later objects
                    // with the same name are never added to it.
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    // A failing fader is skipped and only the error code records it; isValid stays
                    // true, so callers must check the error code to see the partial failure.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // Nothing is stored for a configuration with no converted faders; Dictionary.Add
            // throws if the same configName was already added, unlike the huddle parsers, which
            // remove the old entry first.
            if (objs.Count > 0)
                E2RCommon._Faders.Add(configName, objs);
            // isValid is never changed in this method, so the result is always true.
            return isValid;
        }

        /// <summary>
        /// Builds six property records per gating group, then writes the group number into every
        /// listed microphone of this configuration. The microphone lists must already be filled for
        /// configName, or those microphones stay ungated.
        /// </summary>
        private bool ParseGatingGroupPropsObjs(string subroomName, string configName, CGatingGroupProps[] gatingGroupProps)
        {
            // Nothing here sets isValid to false and no try/catch surrounds the work, so an
            // exception from a lookup or conversion propagates to the caller and the list is not
            // stored.
            var isValid = true;
            // Each gating group appends six records in a fixed order: block 1 properties 1 to 4,
            // then block 2 properties 1 and 2. For example, two gating groups give twelve records,
            // all tagged with their GatingGroupID.
            var objs = new List<CGGMIC>();
            foreach (var gatingGroupProp in gatingGroupProps)
            {
                // Block 1, property 1 holds MaxMics, written with en-US formatting so the text
                // does not depend on the machine's culture.
                var obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = decimal.One,
                    GGMIC_PN = decimal.One,
                    GGMIC_PV = gatingGroupProp.MaxMics.ToString(new CultureInfo("en-US")),
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                // The length fields must be set after the strings are assigned, because the
                // initializer only sets them to 0. An empty message always gives a length of 0.
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Block 1, property 2 holds the first-mic priority flag as a byte value.
                obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = decimal.One,
                    GGMIC_PN = new decimal(2),
                    GGMIC_PV = MyConvert.ToByte(gatingGroupProp.FirstMicPriorityEnable).ToString(new CultureInfo("en-US")),
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                // Same length bookkeeping as the first record. Each record's length fields are
                // taken from its own strings.
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Block 1, property 3 holds the last-mic setting, resolved against the subroom and
                // configuration.
                obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = decimal.One,
                    GGMIC_PN = new decimal(3),
                    GGMIC_PV = E2RCommon.GetLastMicProperty(Kernel, subroomName, configName, gatingGroupProp.LastMic),
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                // The last-mic text comes from an external lookup, so its length is whatever that
                // call returns. PVL is still derived after the fact from the returned string.
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Block 1, property 4 holds NOM as a byte value.
                obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = decimal.One,
                    GGMIC_PN = new decimal(4),
                    GGMIC_PV = MyConvert.ToByte(gatingGroupProp.NOM).ToString(new CultureInfo("en-US")),
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Block 2 holds the ducker settings. These use plain interpolation, so their text
                // follows the current culture's formatting rather than en-US.
                obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = new decimal(2),
                    GGMIC_PN = decimal.One,
                    GGMIC_PV = $"{gatingGroupProp.DuckerChairmanEnable}",
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Block 2, property 2 holds the ducker attenuation. Like the chairman flag, it is
                // formatted with the current culture.
                obj = new CGGMIC
                {
                    GGMIC_GGN = gatingGroupProp.GatingGroupID,
                    GGMIC_BN = new decimal(2),
                    GGMIC_PN = new decimal(2),
                    GGMIC_PV = $"{gatingGroupProp.DuckerAttenuation}",
                    GGMIC_PVL = 0,
                    GGMIC_MSG = string.Empty,
                    GGMIC_MSGL = 0
                };
                obj.GGMIC_PVL = obj.GGMIC_PV.Length;
                obj.GGMIC_MSGL = obj.GGMIC_MSG.Length;
                objs.Add(obj);

                // Each entry pairs an object type (Item1) with a sequence ID (Item2). The type
                // decides which microphone collection is searched.
                var seqIds = E2RCommon.GetSepnsFromList(subroomName, configName, gatingGroupProp.MicIDs, Kernel, VTable);

                // The type checks below are separate ifs rather than else-ifs, so each entry is
                // tested against every type. An entry whose type matches none of them changes
                // nothing.
                foreach (var cur in seqIds)
                {
                    // Only the entry under this configName is changed. The break stops after the
                    // first matching ID in that list.
                    if (cur.Item1 == (ushort)ETIMPObjectType.microphone)
                    {
                        // The whole dictionary is walked and compared key by key rather than
                        // indexed by configName, so only the entries whose key equals configName
                        // are touched.
                        foreach (var kvp in E2RCommon._Microphones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        // The gating group ID is narrowed to a byte through
                                        // MyConvert.ToByte before it is written into the
                                        // microphone's gating settings.
                                        ele.TIMP013MicrophoneGATING.GATING_GROUP = MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        // Clearing GATING_NONE together with setting the group
                                        // puts the microphone into that gating group. A microphone
                                        // listed in several groups keeps the last one processed.
                                        ele.TIMP013MicrophoneGATING.GATING_NONE = 0;
                                        // This break leaves only the element loop. The scan over
                                        // the remaining dictionary entries still continues.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Same group assignment for entries typed srmicrophone, searched in the
                    // _SRMicrophones lists for this configuration.
                    if (cur.Item1 == (ushort)ETIMPObjectType.srmicrophone)
                    {
                        foreach (var kvp in E2RCommon._SRMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP018SRMicrophoneGATING.TIMP018SRMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Same group assignment for entries typed beamformingmic, searched in
                    // _BeamFormingMicrophones.
                    if (cur.Item1 == (ushort)ETIMPObjectType.beamformingmic)
                    {
                        foreach (var kvp in E2RCommon._BeamFormingMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Same group assignment for entries typed beamformingmicB, searched in
                    // _CTBeamFormingMicrophones. The outer foreach has no braces, but its body is
                    // the single if that follows.
                    if (cur.Item1 == (ushort)ETIMPObjectType.beamformingmicB)
                    {
                        foreach (var kvp in E2RCommon._CTBeamFormingMicrophones)
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP013CT_Beamforming_MicGATING.TIMP013CT_Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                    }

                    // Same group assignment for entries typed bma360beamformingmic, searched in
                    // _CT2BeamFormingMicrophones.
                    if (cur.Item1 == (ushort)ETIMPObjectType.bma360beamformingmic)
                    {
                        foreach (var kvp in E2RCommon._CT2BeamFormingMicrophones)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP013Bma360_MicGATING.TIMP013Bma360_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Same group assignment for entries typed bma360soundreinforcementmic,
                    // searched in _CT2SoundReinforcements.
                    if (cur.Item1 == (ushort)ETIMPObjectType.bma360soundreinforcementmic)
                    {
                        foreach (var kvp in E2RCommon._CT2SoundReinforcements)
                        {
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP013Bma360_Voice_LiftGATING.TIMP013Bma360_Voice_LiftGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Same group assignment for entries typed hud001ctbmf, searched in
                    // _CTHBeamFormingMicrophones.
                    if (cur.Item1 == (ushort)ETIMPObjectType.hud001ctbmf)
                    {
                        foreach (var kvp in E2RCommon._CTHBeamFormingMicrophones)
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.HUD001CTH_Beamforming_MicGATING.HUD001CTH_Beamforming_MicGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                    }

                    // This branch and the next omit braces. The if governs the foreach, which in
                    // turn governs the key check, so the whole nested block is one statement.
                    if (cur.Item1 == (ushort)ETIMPObjectType.dialogbmf)
                        foreach (var kvp in E2RCommon._DialogMicrophones)
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.TIMP013D20MicrophoneGATING.TIMP013D20MicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }

                    // Entries typed hud001hmic are looked up in _HuddleMics, which
                    // ParseHuddleMicrophones fills. That parser must run first for this
                    // configuration, or these microphones are not found.
                    if (cur.Item1 == (ushort)ETIMPObjectType.hud001hmic)
                        foreach (var kvp in E2RCommon._HuddleMics)
                            if (kvp.Key == configName)
                            {
                                foreach (var ele in kvp.Value)
                                {
                                    if (ele.ID == cur.Item2)
                                    {
                                        ele.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_GROUP =
                                            MyConvert.ToByte(gatingGroupProp.GatingGroupID);
                                        ele.HUD001HMicrophoneGATING.HUD001HMicrophoneGATING_GATING_NONE = 0;
                                        break;
                                    }
                                }
                            }
                }
            }

            // Dictionary.Add throws if this configName already has gating groups stored.
            if (objs.Count > 0)
                E2RCommon._GatingGroups.Add(configName, objs);
            // isValid is never changed, so the result is always true.
            return isValid;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseGatingGroups()
        {
            return true;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseGPIOControlPins()
        {
            return true;
        }

        /// <summary>
        /// Maps each GPIO pin either to an expander input or output, when its location is a plink
        /// channel, or to a device GPIO pin numbered from the device's sequence.
        /// </summary>
        private bool ParseGPIOPins()
        {
            // isValid is never set to false here. No try/catch is present, so an exception from
            // any lookup or dictionary Add ends the whole pass over the pins.
            var isValid = true;
            // Pins come from Kernel.GPIOPins rather than from a per-configuration argument. The
            // results go into instance lists instead of configName-keyed dictionaries.
            foreach (var obj in Kernel.GPIOPins)
            {
                // All three targets are created for every pin, but each pin fills at most one of
                // them: the expander input, the expander output or the device pin robj.
                var robj = new CTIMP013GPIO();
                var expanderInput = new CTIMP013GPIO_Exp_Input();
                var expanderOutput = new CTIMP013GPIO_Exp_Output();

                // Expander pins take their ID from the VTable instance and record the parent's
                // serial number. Pin types other than the two handled here produce nothing.
                if (IsPlinkChannel(obj.LocationID))
                {
                    // The serial number is resolved from the parent of the pin's location. It is
                    // both passed to the VTable lookup and stored on the expander object.
                    var serialNumber = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                    var instance = E2RCommon.GetSepnFromVTable(obj.LocationID, serialNumber, Kernel, VTable);
                    switch ((EGPIOPinType)obj.GPIOPinType)
                    {
                        case EGPIOPinType.OpenCollector:
                            // Open-collector pins are added only once per ModelID here, but
                            // logic-input pins below use Add directly, which throws on a duplicate
                            // ModelID.
                            if (!this._GpioOpenCollectorOutput.ContainsKey(obj.ModelID))
                                this._GpioOpenCollectorOutput.Add(obj.ModelID, obj);

                            // The expander output's ID is the VTable sequence number converted to
                            // uint. The label and level label both carry the pin name.
                            expanderOutput.ID = Convert.ToUInt32(instance);
                            expanderOutput.RmrLabel = obj.Name;
                            expanderOutput.TIMP013GPIO_Exp_OutputLEVEL.TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL = obj.Name;
                            expanderOutput.TIMP013GPIO_Exp_OutputPIN.TIMP013GPIO_Exp_OutputPIN_PIN_STATE = 0;
                            expanderOutput.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN = serialNumber;
                            this._GPIOExpOutputs.Add(expanderOutput);

                            // Expander pins also join _Groups under the pin name, so they compete
                            // with channel names from the other parsers, and the first object to
                            // use a name keeps it.
                            var l = new List<object>(1) { expanderOutput };
                            if (!this._Groups.ContainsKey(obj.Name))
                                this._Groups.Add(obj.Name, l);
                            break;

                        case EGPIOPinType.LogicInput:
                            // Logic-input ModelIDs are entered here with no ContainsKey guard,
                            // unlike the open-collector case above.
                            this._GpioLogicInput.Add(obj.ModelID, obj);

                            expanderInput.ID = Convert.ToUInt32(instance);
                            expanderInput.RmrLabel = obj.Name;
                            expanderInput.TIMP013GPIO_Exp_InputLEVEL.TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL = obj.Name;
                            expanderInput.TIMP013GPIO_Exp_InputPIN.TIMP013GPIO_Exp_InputPIN_PIN_STATE = 0;
                            expanderInput.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN = serialNumber;
                            this._GPIOExpInputs.Add(expanderInput);

                            var li = new List<object>(1) { expanderInput };
                            if (!this._Groups.ContainsKey(obj.Name))
                                this._Groups.Add(obj.Name, li);
                            break;
                    }
                    
                }
                else
                {
                    // The device is found from the first node of the pin's location: first the
                    // TIMP device for that node, then its VTable entry.
                    var vTabDev = E2RCommon.GetVTableDevFromTimpDev(E2RCommon.GetTimpDevFromIdNode(obj.LocationID.IDNode[0], Kernel), VTable);
                    // A pin whose device has no VTable entry is skipped silently.
                    if (vTabDev != null)
                    {
                        // The pin number is 1-based, so obj.ID + 1 is used. For example, pin ID 0
                        // on a device becomes pin 1 of that device's numbering.
                        var seqId = EPPT2RoomRCommon.GetSystemNumbering(vTabDev.IDNode.ObjectID, obj.ID + 1);
                        // Offline tables number by glink order instead of by object ID.
                        if (VTable.Offline)
                        {
                            seqId = EPPT2RoomRCommon.GetSystemNumbering(vTabDev.GLinkOrder, obj.ID + 1);
                        }
                        // PIN_MODE encodes the pin type: 1 for logic input, 3 for open collector
                        // and 2 for powered logic output. Every case starts with PIN_STATE set to
                        // 0.
                        switch ((EGPIOPinType)obj.GPIOPinType)
                        {
                            case EGPIOPinType.LogicInput:
                                // In this branch all three pin-type dictionaries are filled with
                                // Add and no ContainsKey check. A ModelID must therefore not
                                // already be present, including one added by the expander branch.
                                this._GpioLogicInput.Add(obj.ModelID, obj);
                                robj.ID = Convert.ToUInt32(seqId);
                                robj.RmrLabel = obj.Name;
                                robj.TIMP013GPIOPIN.PIN_MODE = 1; //Input
                                robj.TIMP013GPIOPIN.PIN_STATE = 0; //Off
                                break;
                            case EGPIOPinType.OpenCollector:
                                this._GpioOpenCollectorOutput.Add(obj.ModelID, obj);
                                robj.ID = Convert.ToUInt32(seqId);
                                robj.RmrLabel = obj.Name;
                                robj.TIMP013GPIOPIN.PIN_MODE = 3; //Output Grounded
                                robj.TIMP013GPIOPIN.PIN_STATE = 0; //Off
                                break;
                            case EGPIOPinType.PoweredLogicOutput:
                                // Powered logic outputs appear only in this device branch; the
                                // expander branch has no case for them.
                                this._GpioPoweredLogicOutput.Add(obj.ModelID, obj);
                                robj.ID = Convert.ToUInt32(seqId);
                                robj.RmrLabel = obj.Name;
                                robj.TIMP013GPIOPIN.PIN_MODE = 2; //Output 0-10v
                                robj.TIMP013GPIOPIN.PIN_STATE = 0; //Off
                                break;
                        }
                        // The pin is added even when its type matched no case, leaving robj with
                        // default ID, label and mode.
                        this._GPIOs.Add(robj);
                    }
                }
            }

            // isValid is never changed, so the result is always true when the loop finishes.
            return isValid;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseGPIOStatusPins()
        {
            return true;
        }

        /// <summary>
        /// Converts huddle aux receive objects for one configuration, groups each one by channel
        /// name and stores the list under configName. Unlike the aux transmit parser, it registers
        /// no glink.
        /// </summary>
        private bool ParseHuddleAuxReceives(string configName, CHuddleAuxReceive[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001Mobile_Rx>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001Mobile_Rx();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);

                    // The receive object joins _Groups only if no earlier object from any parser
                    // has already claimed the channel name.
                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                // Any earlier list for this configuration is replaced rather than added to, so a
                // repeated call does not throw.
                if (E2RCommon._HuddleAuxRxs.ContainsKey(configName))
                    E2RCommon._HuddleAuxRxs.Remove(configName);
                E2RCommon._HuddleAuxRxs.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Converts huddle aux transmit objects the same way as faders, registering a glink under
        /// the hud001mobiletx type for each new ID. The stored list replaces any earlier list for
        /// configName.
        /// </summary>
        private bool ParseHuddleAuxTransmits(string configName, CHuddleAuxTransmit[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001Mobile_Tx>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001Mobile_Tx();
                    CopyRoomRToEPA(obj, ref robj);
                    // The object is listed before glink registration, so a throw in the glink or
                    // group step still leaves it stored while marking the conversion partial.
                    objs.Add(robj);
                    var index = new Tuple<ushort, uint>((ushort)ETIMPObjectType.hud001mobiletx, robj.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(index))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleAuxTransmits", $"adding glink {this._GLinkIndex} for {obj.ChannelName}", LogLevel.Fatal);
                        this._GLinkAssignmentMapping.Add(index, this._GLinkIndex++);
                    }

                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                if (E2RCommon._HuddleAuxTxs.ContainsKey(configName))
                    E2RCommon._HuddleAuxTxs.Remove(configName);
                E2RCommon._HuddleAuxTxs.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Copies each Dialog360 device's properties into the box and virtual-box device entries
        /// addressed by its object ID. The stack's discovery virtual ID is set from the first
        /// device.
        /// </summary>
        private bool ParseDialog360DeviceProps(ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            // The discovery virtual ID is taken from the first device only; later devices do not
            // change it.
            if (Kernel.Dialog360DeviceProps.Length > 0)
                this._StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.Dialog360DeviceProps[0].VirtualDID;

            foreach (var obj in Kernel.Dialog360DeviceProps)
            {
                try
                {
                    // The device is addressed by the first node of its location. nodeType is read
                    // but not used.
                    var nodeType = obj.LocationID.IDNode[0].Type;
                    // Only the first node of the location is used, so the object ID must identify
                    // the device on its own.
                    var objectID = obj.LocationID.IDNode[0].ObjectID;
                    // The box and virtual box entries are fetched, updated and then stored back,
                    // so the Set calls are needed for the changes to take effect.
                    var robj = GetBoxDev(objectID);
                    CopyRoomRToEPA(obj, ref robj);
                    SetBoxDev(objectID, robj);
                    var vbox = GetVBoxDev(objectID);
                    CopyDevToVBox(obj, ref vbox);
                    SetVBoxDev(objectID, vbox);
                }
                catch
                {
                    // Unlike the list parsers, a failure here also makes the method return false.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    // A failed device does not stop the loop, so the remaining devices are still
                    // copied.
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Same steps as ParseDialog360DeviceProps, applied to Kernel.HuddleDeviceProps. Both
        /// methods write DISCOVERY_VIRTUAL_ID, so when both lists are non-empty, the method called
        /// last decides its value.
        /// </summary>
        private bool ParseHuddleDeviceProps(ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            if (Kernel.HuddleDeviceProps.Length > 0)
                this._StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
            foreach (var obj in Kernel.HuddleDeviceProps)
            {
                try
                {
                    var nodeType = obj.LocationID.IDNode[0].Type;
                    var objectID = obj.LocationID.IDNode[0].ObjectID;
                    // The box entry is fetched, filled and stored back, then the virtual-box entry
                    // is handled the same way. A throw in either step skips the rest of that
                    // device.
                    var robj = GetBoxDev(objectID);
                    CopyRoomRToEPA(obj, ref robj);
                    SetBoxDev(objectID, robj);
                    var vbox = GetVBoxDev(objectID);
                    CopyDevToVBox(obj, ref vbox);
                    SetVBoxDev(objectID, vbox);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                    // Failures make the result false, unlike the list parsers, which report
                    // failure only through the error code.
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Converts huddle line inputs for one configuration and groups them by channel name. No
        /// glink is registered, and any earlier list for configName is replaced.
        /// </summary>
        private bool ParseHuddleLineInputs(string configName, CHuddleLineInput[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001Input_Line>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001Input_Line();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);

                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                if (E2RCommon._HuddleInputs.ContainsKey(configName))
                    E2RCommon._HuddleInputs.Remove(configName);
                E2RCommon._HuddleInputs.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Converts huddle microphones for one configuration into _HuddleMics, the collection that
        /// ParseGatingGroupPropsObjs later searches to set gating groups for hud001hmic entries.
        /// </summary>
        private bool ParseHuddleMicrophones(string configName, CHuddleMicrophone[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001HMicrophone>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001HMicrophone();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);

                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (objs.Count > 0)
            {
                // Replacing the stored list also discards any gating group values written into the
                // earlier microphone objects for this configuration.
                if (E2RCommon._HuddleMics.ContainsKey(configName))
                    E2RCommon._HuddleMics.Remove(configName);
                E2RCommon._HuddleMics.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Converts huddle outputs, registering a glink under the hud001houtput type for each new
        /// ID, and replaces the stored list for configName.
        /// </summary>
        private bool ParseHuddleOutputs(string configName, CHuddleOutput[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001HOutput_Line>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001HOutput_Line();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);
                    var index = new Tuple<ushort, uint>((ushort)ETIMPObjectType.hud001houtput, robj.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(index))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleOutputs", $"adding glink {this._GLinkIndex} for {obj.ChannelName}", LogLevel.Fatal);
                        // The output shares the glink counter with the other parsers, so its
                        // number depends on how many new pairs were registered before it.
                        this._GLinkAssignmentMapping.Add(index, this._GLinkIndex++);
                    }

                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                if (E2RCommon._HuddleOuts.ContainsKey(configName))
                    E2RCommon._HuddleOuts.Remove(configName);
                E2RCommon._HuddleOuts.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Converts huddle processing blocks, registering a glink under the hud001hprocblock type
        /// for each new ID, and replaces the stored list for configName.
        /// </summary>
        private bool ParseHuddleProcBlocks(string configName, CHuddleProcBlock[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001HProcessing>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001HProcessing();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);
                    var index = new Tuple<ushort, uint>((ushort)ETIMPObjectType.hud001hprocblock, robj.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(index))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleProcBlocks", $"adding glink {this._GLinkIndex} for {obj.ChannelName}", LogLevel.Fatal);
                        this._GLinkAssignmentMapping.Add(index, this._GLinkIndex++);
                    }
                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                if (E2RCommon._HuddleProcs.ContainsKey(configName))
                    E2RCommon._HuddleProcs.Remove(configName);
                E2RCommon._HuddleProcs.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Converts huddle speaker outputs, registering a glink under the hud001hspk type for each
        /// new ID, and replaces the stored list for configName.
        /// </summary>
        private bool ParseHuddleSpeakerOutputs(string configName, CHuddleSpeakerOutput[] robjs, ref EPAT2RoomR.EErrorCodes error)
        {
            var isValid = true;
            var objs = new List<CHUD001HSpeaker>();
            foreach (var obj in robjs)
            {
                try
                {
                    var robj = new CHUD001HSpeaker();
                    CopyRoomRToEPA(obj, ref robj);
                    objs.Add(robj);
                    // The key pairs the speaker type with the converted ID, so a speaker and an
                    // output with the same ID get separate glinks.
                    var index = new Tuple<ushort, uint>((ushort)ETIMPObjectType.hud001hspk, robj.ID);
                    if (!this._GLinkAssignmentMapping.ContainsKey(index))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseHuddleSpeakerOutputs", $"adding glink {this._GLinkIndex} for {obj.ChannelName}", LogLevel.Fatal);
                        this._GLinkAssignmentMapping.Add(index, this._GLinkIndex++);
                    }

                    var l = new List<object>(1) { robj };
                    if (!this._Groups.ContainsKey(obj.ChannelName))
                        this._Groups.Add(obj.ChannelName, l);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (objs.Count > 0)
            {
                if (E2RCommon._HuddleSpeakers.ContainsKey(configName))
                    E2RCommon._HuddleSpeakers.Remove(configName);
                E2RCommon._HuddleSpeakers.Add(configName, objs);
            }

            return isValid;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseInputs()
        {
            return true;
        }

        #endregion
    }
}
