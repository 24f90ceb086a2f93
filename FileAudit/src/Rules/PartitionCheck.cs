/*
 * Audits a loaded configuration room by room and reports each problem by raising OnIssueFound, not
 * through the return value of Validate. For each physical room it first gathers preset names. It
 * then checks the room's macros: their command text, empty component groups named in commands, and
 * macros that run each other in a loop. Next, for each subroom that is active (or available, when
 * no room manager is given), it checks every preset's GPIO event commands and compares per-channel
 * gain, gate mode and line-input values across that subroom's presets. The macro and group lists
 * are rebuilt for each room by ValidateMacros and read by CommandConverter,
 * IsCommandCallOtherMacro and GetAllGroupCalledInCommand, while the preset-name list only grows,
 * so GetAllPresetName must run before ValidateMacros for a room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Common.Enumerations;
using static Common.Utahsystem;
using CommonResources.Properties;
using FileAudit.Interfaces;
using FileAudit.Model;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using ZalviVio;
using static CommonResources.Properties.Resources;

namespace FileAudit.Rules
{
    /// <summary>
    /// Lookup lists live in instance fields that each Validate call overwrites or extends, so state
    /// from one call reaches the next only through the preset-name list.
    /// </summary>
    class PartitionCheck : BaseRule
    {
        public override int ID
        {
            get
            {
                return 5;
            }
        }
        public override int Priority
        {
            get
            {
                return 1;
            }
        }
        public override string Name
        {
            get
            {
                // PartitionRules is a resource property reached through the static import of
                // Resources, not a member of this class.
                return PartitionRules;
            }
        }
        public override AuditGroup Group
        {
            get
            {
                return AuditGroup.Partition;
            }
        }

        /// <summary>
        /// Macros of the room currently being checked; ValidateMacros replaces this list at the
        /// start of each room, and the cycle step looks macros up in it by ID.
        /// </summary>
        public List<Macro> _allMacros = new List<Macro>();
        /// <summary>
        /// Macro names of the current room, used as exact-match sets by CommandConverter and
        /// IsCommandCallOtherMacro.
        /// </summary>
        public List<string> _allMacrosName = new List<string>();
        /// <summary>
        /// Component groups of the current room; GetAllGroupCalledInCommand maps a matched name
        /// back to a group through this list, taking the first group with that name.
        /// </summary>
        public List<ComponentGroup> _allGroups = new List<ComponentGroup>();
        /// <summary>
        /// Group names searched for as substrings inside each command token.
        /// </summary>
        public List<string> _allGroupName = new List<string>();

        /// <summary>
        /// Preset names of every subroom of every room seen so far; GetAllPresetName adds to it and
        /// nothing in this class removes entries, so duplicates and names from earlier rooms remain
        /// and CommandConverter accepts them.
        /// </summary>
        private List<string> _allPresetName = new List<string>();

        public uint _nextPipeMacrosID = 1;

        /// <summary>
        /// Marker texts searched for in rendered command strings; finding either one routes a
        /// failed check to the argument-deleted error codes instead of the general invalid-command
        /// ones.
        /// </summary>
        private readonly string UNKNOWN_TARGET_ID = Resources.UnknownTargerID;
        private readonly string UNKNOWN_PROPERTY_ID = Resources.UnknownPropertyID;

        /// <summary>
        /// The only way results leave the rule: each CreateNewIssue overload raises it once per
        /// issue, and with no subscriber the issue is dropped.
        /// </summary>
        public override event EventHandler<Issue> OnIssueFound;

        /// <summary>
        /// Expects payloads[0] to be the Kernel and payloads[1] an IKernelWrapper that may be null;
        /// another order or type makes the casts throw InvalidCastException. It always returns
        /// true, so callers learn of problems only from OnIssueFound.
        /// </summary>
        public override bool Validate(object[] payloads)
        {
            Kernel context = (Kernel)payloads[0];
            IKernelWrapper activeRoomManager = (IKernelWrapper)payloads[1];
           
            List<PhysicalRoom> physicalRoomList = context.GetPhysicalRoomList();
            // Devices are looked up by ID to name the device behind a GPIO pin; a pin whose device
            // is missing from this list raises no issues at all.
            List<Device> devices = context.GetAllDevicesByStackOrder();
            
            //Validate Macros and partition
            foreach (PhysicalRoom physRoom in physicalRoomList)
            {
                // Preset names must be collected before ValidateMacros, since CommandConverter
                // checks two-token 'run' commands against them.
                GetAllPresetName(physRoom);
                ValidateMacros(physRoom);
              
                foreach (Subroom subroom in physRoom.GetAllSubrooms())
                {                    
                    // With a room manager, only subrooms listed among its active partitions are
                    // checked; a null or empty partition list ends the subroom loop for this whole
                    // room, not just this subroom. Without a manager, the subroom's IsAvailable
                    // flag decides instead.
                    if (activeRoomManager != null)
                    {
                        List<Tuple<Subroom, AudioConfiguration>> activePartitionsAsTuple = activeRoomManager.GetActivePartitions();
                        if (activePartitionsAsTuple == null)
                            break;
                        if (activePartitionsAsTuple.Count < 1)
                            break;
                        // Subrooms are matched to active partitions by ID only; the partition's
                        // AudioConfiguration is not consulted, so every preset of a matching
                        // subroom is still checked.
                        if (!activePartitionsAsTuple.Any(t => t.Item1.ID == subroom.ID))
                            continue;
                    }
                    else
                    {
                        if (subroom.IsAvailable == false)
                            continue;
                    }

                    // Dante line inputs and outputs are left out of the gain comparison; the
                    // gate-mode and line-input lists below are filtered from the full component
                    // list by their own type sets.
                    List<LogicalComponent> logicalComponents = ExcludeDanteChannels(physRoom.GetLogicalComponentsForSubroom(subroom.ID).ToList());
                    // Device resources are matched to the subroom by SubroomID and compared by
                    // gain only.
                    List<DeviceResource> deviceResources = physRoom.GetAllDeviceResources().Where(dr => dr.SubroomID == subroom.ID).ToList();

                    List<LogicalComponent> mixedComponent = FilterMicWithGateModeChannels(physRoom.GetLogicalComponentsForSubroom(subroom.ID).ToList());
                    List<LogicalComponent> lineInputComponent = FilterMicWithLineInputChannels(physRoom.GetLogicalComponentsForSubroom(subroom.ID).ToList());

                    // Baselines per component ID, set by the first preset that reaches a component
                    // and never changed afterwards. With presets A, B and C at gains 0, -3 and -3,
                    // both B and C raise INSTANCEPROP_INCONSISTENT because each is compared with
                    // A, not with its predecessor. These start empty for each subroom, and logical
                    // components and device resources share instanceGain, keyed only by ID.
                    Dictionary<uint, decimal> instanceGain = new Dictionary<uint, decimal>();
                    Dictionary<uint, byte>    instanceGate = new Dictionary<uint, byte>();
                    Dictionary<uint, bool>    instanceLineInput = new Dictionary<uint, bool>();

                    // Preset order from GetAudioConfigurationList decides which preset becomes the
                    // baseline for the comparisons below.
                    foreach (AudioConfiguration preset in subroom.GetAudioConfigurationList())
                    {
                        // The pin list takes every pin with a nonzero SubroomID from the whole
                        // kernel, not just pins of this subroom, and is rebuilt for each preset;
                        // pins with SubroomID 0 are never checked.
                        List<GPIOPin> gpioList = context.GetAllGPIOPins().Where(gpio => gpio.SubroomID != 0).ToList();
                        // Both maps are keyed by event type and pin ID; a pin whose text action
                        // exists but has no binary command is skipped without an issue.
                        Dictionary<KeyValuePair<EEventType, uint>, string> eventActions = preset.EventActions;
                        Dictionary<KeyValuePair<EEventType, uint>, CCommand> eventActionsCommands = preset.EventActionsCommands;
                        foreach (GPIOPin gpio in gpioList)
                        {
                            KeyValuePair<EEventType, uint> opened = new KeyValuePair<EEventType, uint>(EEventType.GPIOHigh, gpio.ID);
                            KeyValuePair<EEventType, uint> closed = new KeyValuePair<EEventType, uint>(EEventType.GPIOLow, gpio.ID);
                            // Issues for a pin are raised only when its device is found; without
                            // it every check below still runs but reports nothing.
                            Device gpioDevice = devices.FirstOrDefault(d => d.ID == gpio.IDofDevice);
                            // GPIOHigh is the pin-opened event and GPIOLow the pin-closed event. A pin is
                            // checked only when the preset holds both the text action and the
                            // binary command for that event.
                            if (eventActions.TryGetValue(opened, out string eventOpened))
                            {
                                // A fresh reporter per event keeps errors from one command out of
                                // the check of another.
                                IErrorReporter reporterOpened = new ErrorTrace();
                                if (eventActionsCommands.TryGetValue(opened, out CCommand cmdOut))
                                {
                                    try
                                    {
                                        // Both renderings can throw; any exception is reported as
                                        // GPIO_CMDARG_DELETED through the catch below.
                                        string cmdOutStr = BinaryProcessor.BinaryCmdToString(cmdOut, physRoom, UtahPlatforms.Timp);
                                        string showStr = BinaryProcessor.GetSetValueString(physRoom, cmdOut, UtahPlatforms.Timp);
                                        // Marker text in the set-value rendering gives
                                        // GPIO_CMDARG_DELETED and skips validation of the command
                                        // string.
                                        if (showStr.Contains(UNKNOWN_TARGET_ID) || showStr.Contains(UNKNOWN_PROPERTY_ID))
                                        {
                                            if (gpioDevice != null)
                                                CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMDARG_DELETED, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                        }
                                        else
                                        {
                                            // The pin type picks the command editor the string is
                                            // validated against; pin types other than the three
                                            // mapped ones validate with CmdEditorSupported.None.
                                            if (!ValidateCmdStringGPIO(cmdOutStr, reporterOpened, physRoom, ConvertGPIOTypeToEditorSupported(gpio.PinType), preset))
                                                if (gpioDevice != null)
                                                    CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMD_INVALID, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                        }

                                        // An empty rendering paired with non-empty action text is
                                        // a separate failure: ValidateCmdStringGPIO accepts empty
                                        // strings, so such a pin would otherwise pass. This can
                                        // add a second issue for the same event when the marker
                                        // check above also fired.
                                        if (string.IsNullOrEmpty(cmdOutStr) && !string.IsNullOrEmpty(eventOpened))
                                        {
                                            if (gpioDevice != null)
                                                CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMD_INVALID, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);

                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception thrown while rendering or validating ends
                                        // this event's checks and is reported as
                                        // GPIO_CMDARG_DELETED.
                                        if (gpioDevice != null)
                                            CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMDARG_DELETED, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                    }
                                }                            
                            }
                            // The closed (GPIOLow) event repeats the same checks and error codes
                            // as the opened event, with its own reporter.
                            if (eventActions.TryGetValue(closed, out string eventClosed))
                            {

                                IErrorReporter reporterClosed = new ErrorTrace();
                                if (eventActionsCommands.TryGetValue(closed, out CCommand cmdClosed))
                                {
                                    try
                                    {
                                        string cmdOutClosedStr = BinaryProcessor.BinaryCmdToString(cmdClosed, physRoom, UtahPlatforms.Timp);
                                        string showStr = BinaryProcessor.GetSetValueString(physRoom, cmdClosed, UtahPlatforms.Timp);
                                        if (showStr.Contains(UNKNOWN_TARGET_ID) || showStr.Contains(UNKNOWN_PROPERTY_ID))
                                        {
                                            if (gpioDevice != null)
                                                CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMDARG_DELETED, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                        }
                                        else
                                        {
                                            if (!ValidateCmdStringGPIO(cmdOutClosedStr, reporterClosed, physRoom, ConvertGPIOTypeToEditorSupported(gpio.PinType), preset))
                                                if (gpioDevice != null)
                                                    CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMD_INVALID, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                        }

                                        if (string.IsNullOrEmpty(cmdOutClosedStr) && !string.IsNullOrEmpty(eventClosed))
                                        {
                                            if (gpioDevice != null)
                                                CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMD_INVALID, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                        }

                                    }
                                    catch (Exception)
                                    {
                                        // An exception here is reported as GPIO_CMDARG_DELETED
                                        // even when an issue was already raised for this event
                                        // before the throw.
                                        if (gpioDevice != null)
                                            CreateNewIssue(gpioDevice.ID, gpioDevice.Name, physRoom, subroom, preset, gpio.Name, string.Empty, gpio.ID, EIssueType.FileError, EFileAuditErrorCode.GPIO_CMDARG_DELETED, ViewType.CodeViewer, EFileAuditNavigationView.Configuration);
                                    }
                                }
                            }
                        }

                        // for presets
                        foreach (LogicalComponent lc in logicalComponents)
                        {
                            // A component whose property object is missing or of an unmatched type
                            // reads as gain 0, so a preset without it differs from a baseline of
                            // -6 but matches one of 0.
                            IWPropertyChannel channelProp = preset.GetPropertyObject(lc.ID);
                            decimal gainValue = GetGainValueOfInstanceProps(lc, channelProp);
                            // The first preset to reach this ID sets the baseline; later presets
                            // are only compared with it.
                            if (instanceGain.TryGetValue(lc.ID, out decimal gainOfPreset))
                            {
                                if (gainValue != gainOfPreset)
                                {
                                    CreateNewIssue(0, string.Empty, physRoom, subroom, preset, lc.Name, string.Empty, lc.ID, EIssueType.FileAuditMessage, EFileAuditErrorCode.INSTANCEPROP_INCONSISTENT, ViewType.Mixer, EFileAuditNavigationView.Mixer);
                                }
                            }
                            else
                            {
                                instanceGain[lc.ID] = gainValue;
                            }
                        }

                        // Device resource gains use the overload that switches on the resource's
                        // own RoutableType; only proc blocks, faders and huddle proc blocks are
                        // read, and others count as 0.
                        foreach (DeviceResource dr in deviceResources)
                        {
                            IWPropertyChannel channelProp = preset.GetPropertyObject(dr.ID);
                            decimal gainValue = GetGainValueOfInstanceProps(dr, channelProp);
                            if (instanceGain.TryGetValue(dr.ID, out decimal gainOfPreset))
                            {
                                if (gainValue != gainOfPreset)
                                {
                                    CreateNewIssue(0, string.Empty, physRoom, subroom, preset, dr.Name, string.Empty, dr.ID, EIssueType.FileAuditMessage, EFileAuditErrorCode.INSTANCEPROP_INCONSISTENT, ViewType.Mixer, EFileAuditNavigationView.Mixer);
                                }
                            }
                            else
                            {
                                instanceGain[dr.ID] = gainValue;
                            }
                            
                        }

                        // Gate mode is compared the same way, with 0 as the reading when the
                        // property object is absent or not one of the listed microphone classes.
                        foreach (LogicalComponent mc in mixedComponent)
                        {
                            IWPropertyChannel channelProp = preset.GetPropertyObject(mc.ID);
                            byte gateValue = GetGateModeOfInstanceProps(mc, channelProp);
                            if (instanceGate.TryGetValue(mc.ID, out byte gateOfPreset))
                            {
                                if (gateValue != gateOfPreset)
                                {
                                    CreateNewIssue(0, string.Empty, physRoom, subroom, preset, mc.Name, string.Empty, mc.ID, EIssueType.FileAuditMessage, EFileAuditErrorCode.INSTANCEPROP_GATEMODE_INCONSISTENT, ViewType.Mixer, EFileAuditNavigationView.Mixer);
                                }
                            }
                            else
                            {
                                instanceGate[mc.ID] = gateValue;
                            }
                        }

                        // Line-input flags are compared the same way, with false as the fallback
                        // reading.
                        foreach (LogicalComponent lineInput in lineInputComponent)
                        {
                            IWPropertyChannel channelProp = preset.GetPropertyObject(lineInput.ID);
                            bool lineInputValue = GetLineInputOfInstanceProps(lineInput, channelProp);
                            if (instanceLineInput.TryGetValue(lineInput.ID, out bool lineInputOfPreset))
                            {
                                if (lineInputValue != lineInputOfPreset)
                                {
                                    CreateNewIssue(0, string.Empty, physRoom, subroom, preset, lineInput.Name, string.Empty, lineInput.ID, EIssueType.FileAuditMessage, EFileAuditErrorCode.INSTANCEPROP_LINEINPUT_INCONSISTENT, ViewType.Mixer, EFileAuditNavigationView.Mixer);
                                }
                            }
                            else
                            {
                                instanceLineInput[lineInput.ID] = lineInputValue;
                            }
                        }

                    }

                }
            }

            return true;
        }


        /// <summary>
        /// Walks AudioConfigs.Values of every subroom, including unavailable or inactive ones, so a
        /// 'run &lt;name&gt;' command can match a preset the per-subroom checks never visit.
        /// </summary>
        private void GetAllPresetName(PhysicalRoom physRoom)
        {
            
            foreach (Subroom subroom in physRoom.GetAllSubrooms())
            {
                foreach (AudioConfiguration preset in subroom.AudioConfigs.Values)
                {
                    _allPresetName.Add(preset.Name);
                }
            }
        }
      
        /// <summary>
        /// Interlocked and IrqInterlocked pins share one editor kind, Control pins use the other,
        /// and any other pin type gets None.
        /// </summary>
        private CmdEditorSupported ConvertGPIOTypeToEditorSupported(EGPIOPinType type)
        {
            switch (type)
            {
                case EGPIOPinType.Interlocked:
                case EGPIOPinType.IrqInterlocked:
                    return CmdEditorSupported.TimpGPIOControl;

                case EGPIOPinType.Control:
                    return CmdEditorSupported.TimpGPIOControl2;
            }

            return CmdEditorSupported.None;
        }

        /// <summary>
        /// Keeps internal audio inputs, huddle mics and standard microphones; other component types
        /// are not compared for line input.
        /// </summary>
        private List<LogicalComponent> FilterMicWithLineInputChannels(List<LogicalComponent> logicalComponents)
        {
            return logicalComponents.Where(lg => lg.LogicalComponentType == ELogicalComponentType.AUDIO_INTERNAL_IN ||
                                                 lg.LogicalComponentType == ELogicalComponentType.HuddleMic ||
                                                 lg.LogicalComponentType == ELogicalComponentType.StandardMicrophone).ToList();
        }

        /// <summary>
        /// Switches on the property object's routable type, then checks that the wrapped room
        /// object is the matching microphone class before reading its gate mode. A null property
        /// object makes the switch value null, which lands in default; a type and class mismatch
        /// breaks out of the switch. Both give 0.
        /// </summary>
        private byte GetGateModeOfInstanceProps(LogicalComponent mic, IWPropertyChannel channelProp)
        {
            switch ((ERoutableType?)channelProp?.RoutableType)
            {
                case ERoutableType.eMic:
                    if (channelProp?.GetRoomRObject() is CMicrophone mcP)
                        return mcP.Gate.GateMode;

                    break;

                case ERoutableType.eStandardMic:
                    if (channelProp?.GetRoomRObject() is CStandardMicrophone stdMicP)
                        return stdMicP.Gate.GateMode;
                    break;

                case ERoutableType.eDialogMic:
                    if (channelProp?.GetRoomRObject() is CDialogMicrophone dlgMicP)
                        return dlgMicP.Gate.GateMode;
                    break;
                case ERoutableType.eBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CBeamFormingMicrophone bfMicP)
                        return bfMicP.Gate.GateMode;
                    break;
                case ERoutableType.eCTBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTBeamFormingMicrophone ctBfMicP)
                        return ctBfMicP.Gate.GateMode;
                    break;
                case ERoutableType.eCT2BeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCT2BeamFormingMicrophone ct2BfMicP)
                        return ct2BfMicP.Gate.GateMode;
                    break;
                case ERoutableType.eCTHBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTHBeamFormingMicrophone ctHBfMicP)
                        return ctHBfMicP.Gate.GateMode;
                    break;
                case ERoutableType.eHuddleMic:
                    if (channelProp?.GetRoomRObject() is CHuddleMicrophone hdMicP)
                        return hdMicP.Gate.GateMode;
                    break;

                default: return 0;
            }

            return 0;
        }

        /// <summary>
        /// Only eMic, eStandardMic and eHuddleMic are read; a null property object, another
        /// routable type or a mismatched room object gives false.
        /// </summary>
        private bool GetLineInputOfInstanceProps(LogicalComponent mic, IWPropertyChannel channelProp)
        {
            switch ((ERoutableType?)channelProp?.RoutableType)
            {
                case ERoutableType.eMic:
                    if (channelProp?.GetRoomRObject() is CMicrophone micP)
                        return micP.LineInput;
                    break;

                case ERoutableType.eStandardMic:
                    if (channelProp?.GetRoomRObject() is CStandardMicrophone stdMicP)
                        return stdMicP.LineInput;
                    break;

                case ERoutableType.eHuddleMic:
                    if (channelProp?.GetRoomRObject() is CHuddleMicrophone hdMicP)
                        return hdMicP.LineInput;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Returns the property object itself when its routable type and room object agree on one
        /// of the eight microphone classes also handled for gate mode, and null otherwise,
        /// including when channelProp is null.
        /// </summary>
        private IWPropertyChannel GetConsistInstance(LogicalComponent mic, IWPropertyChannel channelProp)
        {
            switch ((ERoutableType?)channelProp?.RoutableType)
            {
                case ERoutableType.eMic:
                    if (channelProp?.GetRoomRObject() is CMicrophone mcP)
                        return channelProp;

                    break;

                case ERoutableType.eStandardMic:
                    if (channelProp?.GetRoomRObject() is CStandardMicrophone stdMicP)
                        return channelProp;
                    break;

                case ERoutableType.eDialogMic:
                    if (channelProp?.GetRoomRObject() is CDialogMicrophone dlgMicP)
                        return channelProp;
                    break;
                case ERoutableType.eBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CBeamFormingMicrophone bfMicP)
                        return channelProp;
                    break;
                case ERoutableType.eCTBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTBeamFormingMicrophone ctBfMicP)
                        return channelProp;
                    break;
                case ERoutableType.eCT2BeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCT2BeamFormingMicrophone ct2BfMicP)
                        return channelProp;
                    break;
                case ERoutableType.eCTHBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTHBeamFormingMicrophone ctHBfMicP)
                        return channelProp;
                    break;
                case ERoutableType.eHuddleMic:
                    if (channelProp?.GetRoomRObject() is CHuddleMicrophone hdMicP)
                        return channelProp;
                    break;

                default: return null;
            }

            return null;
        }

        /// <summary>
        /// Keeps the nine component types whose gate mode is compared across presets; Dante types
        /// are not among them.
        /// </summary>
        private List<LogicalComponent> FilterMicWithGateModeChannels(List<LogicalComponent> logicalComponents)
        {
            return logicalComponents.Where(lg => lg.LogicalComponentType == ELogicalComponentType.AUDIO_INTERNAL_IN ||
                                                 lg.LogicalComponentType == ELogicalComponentType.DialogMicrophone ||
                                                 lg.LogicalComponentType == ELogicalComponentType.CTBeamFormingMicrophone ||
                                                 lg.LogicalComponentType == ELogicalComponentType.CTHBeamFormingMicrophone ||
                                                 lg.LogicalComponentType == ELogicalComponentType.CT2BeamFormingMicrophone ||
                                                 lg.LogicalComponentType == ELogicalComponentType.BeamformingMic2 ||
                                                 lg.LogicalComponentType == ELogicalComponentType.PROCESS ||
                                                 lg.LogicalComponentType == ELogicalComponentType.HuddleMic ||
                                                 lg.LogicalComponentType == ELogicalComponentType.StandardMicrophone

            ).ToList();
        }

        /// <summary>
        /// Maps each routable type to the class that exposes Gain and reads it from the wrapped
        /// room object. Any unmatched type, mismatched object or null channelProp yields 0, which
        /// compares equal to a real gain of 0 in the caller.
        /// </summary>
        private decimal GetGainValueOfInstanceProps(LogicalComponent lc, IWPropertyChannel channelProp)
        {
            switch ((ERoutableType?)channelProp?.RoutableType)
            {
                case ERoutableType.eMic:
                    if (channelProp?.GetRoomRObject() is CMicrophone mcP)
                        return mcP.Gain;

                    break;
                case ERoutableType.eBasicMic:
                    if (channelProp?.GetRoomRObject() is CBasicMicrophone bMcP)
                        return bMcP.Gain;

                    break;
                case ERoutableType.eStandardMic:
                    if (channelProp?.GetRoomRObject() is CStandardMicrophone stdMicP)
                        return stdMicP.Gain;
                    break;
                case ERoutableType.eDialogMic:
                    if (channelProp?.GetRoomRObject() is CDialogMicrophone dlgMicP)
                        return dlgMicP.Gain;
                    break;
                case ERoutableType.eBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CBeamFormingMicrophone bfMicP)
                        return bfMicP.Gain;
                    break;
                case ERoutableType.eCTBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTBeamFormingMicrophone ctBfMicP)
                        return ctBfMicP.Gain;
                    break;
                case ERoutableType.eCT2BeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCT2BeamFormingMicrophone ct2BfMicP)
                        return ct2BfMicP.Gain;
                    break;
                case ERoutableType.eVoiceLift:
                    if (channelProp?.GetRoomRObject() is CVoiceLift vlP)
                        return vlP.Gain;
                    break;
                case ERoutableType.eCTHBeamFormingMic:
                    if (channelProp?.GetRoomRObject() is CCTHBeamFormingMicrophone ctHBfMicP)
                        return ctHBfMicP.Gain;
                    break;
                case ERoutableType.eCTSpeakerOut:
                    if (channelProp?.GetRoomRObject() is CCTSpeakerOutput ctSpkOutP)
                        return ctSpkOutP.Gain;
                    break;
                case ERoutableType.eCT2SpeakerOut:
                    if (channelProp?.GetRoomRObject() is CCT2SpeakerOutput ct2SpkOutP)
                        return ct2SpkOutP.Gain;
                    break;
                case ERoutableType.eCTHSpeakerOut:
                    if (channelProp?.GetRoomRObject() is CCTHSpeakerOutput ctHSpkOutP)
                        return ctHSpkOutP.Gain;
                    break;
                case ERoutableType.eInput:
                    if (channelProp?.GetRoomRObject() is CInput inputP)
                        return inputP.Gain;
                    break;
                case ERoutableType.eOutput:
                    if (channelProp?.GetRoomRObject() is COutput outputP)
                        return outputP.Gain;
                    break;
                case ERoutableType.eOutputGR:
                    if (channelProp?.GetRoomRObject() is COutputGR outputMulP)
                        return outputMulP.Gain;
                    break;
                case ERoutableType.eSpeakerOutput:
                    if (channelProp?.GetRoomRObject() is CSpeakerOutput spkP)
                        return spkP.Gain;
                    break;
                case ERoutableType.eTelcoRx:
                    if (channelProp?.GetRoomRObject() is CTelcoReceive telcoRxP)
                        return telcoRxP.Gain;
                    break;
                case ERoutableType.eTelcoTx:
                    if (channelProp?.GetRoomRObject() is CTelcoTransmit telcoTxP)
                        return telcoTxP.Gain;
                    break;
                case ERoutableType.eUsbRx:
                    if (channelProp?.GetRoomRObject() is CUsbReceive usbRxP)
                        return usbRxP.Gain;
                    break;
                case ERoutableType.eUsbReceiveExp:
                    if (channelProp?.GetRoomRObject() is CUsbReceiveExp usb2RxP)
                        return usb2RxP.Gain;
                    break;
                case ERoutableType.eUsbTx:
                    if (channelProp?.GetRoomRObject() is CUsbTransmit usbTxP)
                        return usbTxP.Gain;
                    break;
                case ERoutableType.eUsbTransmitExp:
                    if (channelProp?.GetRoomRObject() is CUsbTransmitExp usb2TxP)
                        return usb2TxP.Gain;
                    break;
                case ERoutableType.eVoipRx:
                    if (channelProp?.GetRoomRObject() is CVoipReceive voipRxP)
                        return voipRxP.Gain;
                    break;
                case ERoutableType.eVoipTx:
                    if (channelProp?.GetRoomRObject() is CVoipTransmit voipTxP)
                        return voipTxP.Gain;
                    break;
                // Here the property object itself is tested as the Skype wrapper, and Gain is read
                // from what its accessor returns instead of from GetRoomRObject.
                case ERoutableType.eSkypeReceive:
                    if (channelProp is WSkypeReceive wskypeRxP)
                        return wskypeRxP.SkypeReceive().Gain;
                    break;
                case ERoutableType.eSkypeTransmit:
                    if (channelProp is WSkypeTransmit wSkypeTxP)
                        return wSkypeTxP.SkypeTransmit().Gain;
                    break;
                case ERoutableType.eProcBlock:
                    if (channelProp?.GetRoomRObject() is CProcBlock procBlockP)
                        return procBlockP.Gain;
                    break;
                case ERoutableType.eFader:
                    if (channelProp?.GetRoomRObject() is CFader faderP)
                        return faderP.Gain;
                    break;
                case ERoutableType.eHuddleMic:
                    if (channelProp?.GetRoomRObject() is CHuddleMicrophone hdMicP)
                        return hdMicP.Gain;
                    break;
                case ERoutableType.eHuddleLine:
                    if (channelProp?.GetRoomRObject() is CHuddleLineInput hdLineInP)
                        return hdLineInP.Gain;
                    break;
                case ERoutableType.eHuddleOut:
                    if (channelProp?.GetRoomRObject() is CHuddleOutput hdOutP)
                        return hdOutP.Gain;
                    break;
                case ERoutableType.eHuddleSpk:
                    if (channelProp?.GetRoomRObject() is CHuddleSpeakerOutput hdSpkOutP)
                        return hdSpkOutP.Gain;
                    break;
                case ERoutableType.eHuddleAuxRx:
                    if (channelProp?.GetRoomRObject() is CHuddleAuxReceive hdAxRxP)
                        return hdAxRxP.Gain;
                    break;
                case ERoutableType.eHuddleAuxTx:
                    if (channelProp?.GetRoomRObject() is CHuddleAuxTransmit hdAuxTxP)
                        return hdAuxTxP.Gain;
                    break;
                case ERoutableType.eHuddleProcBlock:
                    if (channelProp?.GetRoomRObject() is CHuddleProcBlock hdProcP)
                        return hdProcP.Gain;
                    break;
                case ERoutableType.eBluetoothRx:
                    if (channelProp?.GetRoomRObject() is CBluetoothReceive btRxP)
                        return btRxP.Gain;
                    break;
                case ERoutableType.eBluetoothTx:
                    if (channelProp?.GetRoomRObject() is CBluetoothTransmit btTxP)
                        return btTxP.Gain;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Switches on the resource's RoutableType rather than the property object's, so a property
        /// object of a matching class is read only when the resource type agrees; a null property
        /// object gives 0.
        /// </summary>
        private decimal GetGainValueOfInstanceProps(DeviceResource dr, IWPropertyChannel channelProp)
        {
            switch (dr.RoutableType)
            {
                case ERoutableType.eProcBlock:
                    if (channelProp?.GetRoomRObject() is CProcBlock procBlockP)
                        return procBlockP.Gain;
                    break;
                case ERoutableType.eFader:
                    if (channelProp?.GetRoomRObject() is CFader faderP)
                        return faderP.Gain;
                    break;
                case ERoutableType.eHuddleProcBlock:
                    if (channelProp?.GetRoomRObject() is CHuddleProcBlock hdProcP)
                        return hdProcP.Gain;
                    break;
            }

            return 0;
        }


        /// <summary>
        /// Drops DanteLineInput and DanteOutput components and keeps all others in their original
        /// order.
        /// </summary>
        private List<LogicalComponent> ExcludeDanteChannels(List<LogicalComponent> list)
        {
            return list.Where(lc => lc.LogicalComponentType != ELogicalComponentType.DanteLineInput && lc.LogicalComponentType != ELogicalComponentType.DanteOutput).ToList();
        }
        /// <summary>
        /// Checks every macro of the room, then looks for macros that run each other in a loop.
        /// macroProceeded gathers IDs of macros that got MACRO_CMDARG_DELETED, and only those can
        /// later get PIPEMACROS_NOT_SUPPORTED; macroOrder maps each caller's ID to the IDs it runs.
        /// </summary>
        private void ValidateMacros(PhysicalRoom room)
        {
            List<uint> macroProceeded = new List<uint>();
            // These room lists replace those of the previous room, so the helper methods see the
            // current room's macros and groups.
            _allMacros = room.Macros.ToList();
            _allMacrosName = room.GetAllMacroNames();
            _allGroups = room.GetAllComponentGroupsToList().ToList();
            _allGroupName = room.GetAllComponentGroupsToList().Select(g => g.Name).ToList();
            Dictionary<int, HashSet<int>> macroOrder = new Dictionary<int, HashSet<int>>();

            foreach (Macro macro in _allMacros)
            {

                Subroom sr = room.GetSubroom(macro.SubroomID);

                MacroSubroomPair macroSubroomPair = new MacroSubroomPair(sr, macro);

                // Each index addresses three parallel arrays, Commands (text), BinaryCommands and
                // XmlCommands, which must each hold at least CommandCount entries.
                for (int i = 0; i < macro.CommandCount; i++)
                {
                    // A fresh reporter per command keeps errors of earlier commands from failing
                    // this one.
                    IErrorReporter reporter = new ErrorTrace();

                    // Tokens are split on spaces with empties removed, so 'run  Macro  M1' gives
                    // three tokens; they drive both the group lookup and the macro-call detection.
                    string[] cmds = macro.Commands[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (ComponentGroup group in GetAllGroupCalledInCommand(cmds))
                    {
                        // Null entries come from names that match no group and are skipped; one
                        // empty group named in two tokens raises two issues.
                        if (group != null && !group.HasMembers())
                        {
                            CreateNewIssue(0, string.Empty, room, macro.Name, group.Name, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_GROUP_EMPTY, ViewType.Macros, EFileAuditNavigationView.Macro);
                        }
                    }



                    // The binary command is rendered back to text; this rendering feeds both the
                    // XML comparison and the first validation.
                    string cmdOut = BinaryProcessor.BinaryCmdToString(macro.BinaryCommands[i], room, UtahPlatforms.Timp);

                    // The binary command is serialized into a fresh 'cmd' element and compared
                    // node for node with the stored XML; when the rendering is non-empty, any
                    // difference is reported as MACRO_CMDARG_DELETED.
                    XElement xCommand = new XElement("cmd");
                    macro.BinaryCommands[i].ToXml(ref xCommand);
                    XElement xDirectCmd = xCommand;

                    if (!string.IsNullOrEmpty(cmdOut) && !XNode.DeepEquals(xDirectCmd, macro.XmlCommands[i]))
                    {
                        CreateNewIssue(0, string.Empty, room, macro.Name, string.Empty, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_CMDARG_DELETED, ViewType.Macros, EFileAuditNavigationView.Macro);
                        if (!macroProceeded.Contains(macro.MacroId))
                            macroProceeded.Add(macro.MacroId);
                    }

                    // The rendered text is validated first, and an empty rendering counts as valid
                    // here. Only when it passes are the stored text and its 'run' rewrite tried.
                    if (!ValidateCmdStringMacros(cmdOut, reporter, room, macroSubroomPair))
                    {
                        // The failed string is non-empty here, so it can be searched for markers.
                        // A marker gives MACRO_ARG_DELETED, which does not mark the macro for the
                        // cycle report.
                        if (cmdOut.Contains(UNKNOWN_TARGET_ID) || cmdOut.Contains(UNKNOWN_PROPERTY_ID))
                        {
                            CreateNewIssue(0, string.Empty, room, macro.Name, string.Empty, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_ARG_DELETED, ViewType.Macros, EFileAuditNavigationView.Macro);
                        }
                        else
                        {
                            CreateNewIssue(0, string.Empty, room, macro.Name, string.Empty, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_CMDARG_DELETED, ViewType.Macros, EFileAuditNavigationView.Macro);                         
                            if (!macroProceeded.Contains(macro.MacroId))
                                macroProceeded.Add(macro.MacroId);
                        }
                    }

                    else if (!ValidateCmdStringMacros(macro.Commands[i], new ErrorTrace(), room, macroSubroomPair) && !ValidateCmdStringMacros(CommandConverter(macro.Commands[i]), new ErrorTrace(), room, macroSubroomPair))
                    {
                        // Reached only when the rendering was valid but both the stored text and
                        // its converted form fail; the stored text, not the rendering, is then
                        // searched for markers. For example, stored 'run Intro', where Intro is a
                        // preset, can fail as is but pass as 'run Preset Intro'.
                        if (macro.Commands[i].Contains(UNKNOWN_TARGET_ID) || macro.Commands[i].Contains(UNKNOWN_PROPERTY_ID))
                        {
                            CreateNewIssue(0, string.Empty, room, macro.Name, string.Empty, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_ARG_DELETED, ViewType.Macros, EFileAuditNavigationView.Macro);
                        }
                        else
                        {
                            CreateNewIssue(0, string.Empty, room, macro.Name, string.Empty, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.MACRO_CMDARG_DELETED, ViewType.Macros, EFileAuditNavigationView.Macro);
                            if (!macroProceeded.Contains(macro.MacroId))                           
                                macroProceeded.Add(macro.MacroId);
                        }
                    }

                    // Only 'run Macro <name>' with a known macro name adds an edge from this
                    // macro's ID to the called one's; repeated calls collapse in the HashSet.
                    Macro macroCalledInCommand = null;
                    if (IsCommandCallOtherMacro(cmds, out macroCalledInCommand))
                    {
                        if (macroOrder.TryGetValue((int)macro.MacroId, out HashSet<int> hashset))
                        {
                            if (!hashset.Contains((int)macroCalledInCommand.MacroId))
                                hashset.Add((int)macroCalledInCommand.MacroId);
                        }
                        else
                        {
                            macroOrder[(int)macro.MacroId] = new HashSet<int> { (int)macroCalledInCommand.MacroId };
                        }
                    }
                }
            }

            // Builds one Node per macro ID that calls or is called, then links each node to the
            // nodes of the IDs it runs, giving the graph that DirectedGraphHelper.FindCycles
            // walks.
            List<Node> pipeMacrosNode = new List<Node>();
            foreach (KeyValuePair<int, HashSet<int>> pair in macroOrder)
            {
                // Nodes are found by ID with a linear search, so each ID gets exactly one node
                // even when it appears as both caller and callee.
                if (!pipeMacrosNode.Exists(node => node.Id == pair.Key))
                    pipeMacrosNode.Add(new Node(pair.Key));

                foreach (int targetNode in pair.Value.ToList())
                {
                    if (!pipeMacrosNode.Exists(node => node.Id == targetNode))
                        pipeMacrosNode.Add(new Node(targetNode));
                }
            }

            foreach (Node node in pipeMacrosNode.ToList())
            {
                if (macroOrder.TryGetValue(node.Id, out HashSet<int> hashNodes))
                {
                    foreach (int i in hashNodes)
                    {
                        // Every callee ID was given a node above; a node not found here simply
                        // leaves the edge out.
                        Node targetNode = pipeMacrosNode.Find(n => n.Id == i);
                        if (targetNode != null)
                            node.Targets.Add(targetNode);
                    }
                }
            }

            // IDs already handled for a cycle; nodes in this list are not used as starting points
            // for further cycle searches.
            List<int> hasMacroCycle = new List<int>();

            foreach (Node node in pipeMacrosNode.ToList())
            {
                if (!hasMacroCycle.Contains(node.Id))
                {
                    // FindCycles is started from each node not yet handled, and every cycle it
                    // returns is processed; a macro can appear in several cycles but is handled
                    // once.
                    foreach (Node[] cycle in DirectedGraphHelper.FindCycles(node))
                    {
                        // duplicatedIDs holds IDs that appear more than once in the cycle path,
                        // and its first entry is the partner named in the issue; for a path [1, 2,
                        // 1] it is 1.
                        List<int> intList = cycle.Select(n => n.Id).ToList();
                        List<int> duplicatedIDs = intList.GroupBy(n => n)
                                                         .Where(g => g.Count() > 1)
                                                         .Select(i => i.First())
                                                         .ToList();

                        List<int> process = cycle.Select(n => n.Id).Distinct().ToList();
                        // IDs handled in an earlier cycle are removed, so each macro is reported
                        // at most once per room.
                        process.RemoveAll(hasMacroCycle.Contains);
                        foreach (int id in process)
                        {
                            if (!hasMacroCycle.Contains(id))
                            {
                                Macro macro = _allMacros.FirstOrDefault(m => m.MacroId == id);
                                Macro duplicatedMacro = _allMacros.FirstOrDefault(m => m.MacroId == duplicatedIDs.First());
                                if (macro != null && duplicatedMacro != null)
                                {
                                    // The ID is marked handled as soon as both macros exist, even
                                    // when no issue follows, so a cycle member without
                                    // MACRO_CMDARG_DELETED is never reported.
                                    hasMacroCycle.Add(id);
                                    if (macroProceeded.Contains(macro.MacroId))
                                    {
                                        // A macro is never named as its own partner. For path [1,
                                        // 2, 1] and id 1, the partner becomes intList[1], macro 2,
                                        // while id 2 keeps macro 1 as its partner. If that lookup
                                        // fails, no issue is raised for this ID.
                                        if (macro.MacroId == duplicatedMacro.MacroId)
                                        {
                                            int secondaryObjectId = intList[intList.Count() - 2];
                                            duplicatedMacro = _allMacros.FirstOrDefault(m => m.MacroId == secondaryObjectId);
                                            if (duplicatedMacro == null)
                                                continue;
                                        }
                                        // The issue names the macro as primary object and its
                                        // partner as secondary object, at room level.
                                        CreateNewIssue(0, string.Empty, room, macro.Name, duplicatedMacro.Name, macro.MacroId, EIssueType.FileError, EFileAuditErrorCode.PIPEMACROS_NOT_SUPPORTED, ViewType.Macros, EFileAuditNavigationView.Macro);
                                    }
                                }
                            }
                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites a two-token 'run X' into 'run Macro X' when X is a macro name of the current
        /// room, or else into 'run Preset X' when X is a known preset name; a name that is both
        /// becomes a macro call. Anything else, including 'run X Y' or an unknown X, comes back
        /// unchanged.
        /// </summary>
        private string CommandConverter(string cmd)
        {
            string[] cmdArgs = cmd.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (cmdArgs.Length == 2 && cmdArgs[0] == "run")
            {
                if (_allMacrosName.Contains(cmdArgs[1]))
                    return "run Macro " + cmdArgs[1];
                else if (_allPresetName.Contains(cmdArgs[1]))
                    return "run Preset " + cmdArgs[1];
            }
            return cmd;
        }

        /// <summary>
        /// Empty or whitespace-only text counts as valid. Otherwise the validator must accept the
        /// command and the reporter must hold no errors afterwards, so a reporter that already
        /// carries errors fails every later check.
        /// </summary>
        private bool ValidateCmdStringMacros(string cmd, IErrorReporter _reporter, PhysicalRoom room, MacroSubroomPair macroSubroomPair)
        {
            if (string.IsNullOrWhiteSpace(cmd))
                return true;

            if (BinaryProcessor.ValidateStringCommand(cmd, room, _reporter, UtahPlatforms.Timp, CmdEditorSupported.Timp, macroSubroomPair) && !_reporter.HasErrors)
                return true;

            return false;
        }
        /// <summary>
        /// Same rule as ValidateCmdStringMacros, but checks against the given editor kind and
        /// preset instead of a macro and subroom pairing.
        /// </summary>
        private bool ValidateCmdStringGPIO(string cmd, IErrorReporter _reporter, PhysicalRoom room, CmdEditorSupported cmdEditorSupported, AudioConfiguration preset)
        {
            if (string.IsNullOrWhiteSpace(cmd))
                return true;

            if (BinaryProcessor.ValidateStringCommand(cmd, room, _reporter, UtahPlatforms.Timp, cmdEditorSupported, null, preset, null) && !_reporter.HasErrors)
                return true;

            return false;
        }

        /// <summary>
        /// Needs exactly three tokens, 'run', 'Macro' and a name from the current room, compared
        /// case-sensitively; the called macro is the first in _allMacros with that exact name.
        /// </summary>
        private bool IsCommandCallOtherMacro(string[] cmd, out Macro macroCalled)
        {
            if (cmd.Count() == 3 && cmd[0].Equals("run") && cmd[1].Equals("Macro") && _allMacrosName.Contains(cmd[2]))
            {
                {
                    macroCalled = _allMacros.FirstOrDefault(m => m.Name.Equals(cmd[2]));
                    return true;
                }
            }

            macroCalled = null;
            return false;
        }

        /// <summary>
        /// May return the same group more than once: a group is taken when its name stands in a
        /// token.
        /// </summary>
        private List<ComponentGroup> GetAllGroupCalledInCommand(string[] cmd)
        {
            // Every token is tested against every group name by substring, so with names 'Group'
            // and 'GroupA' the token 'GroupA.mute' adds both groups.
            List<ComponentGroup> compGroup = new List<ComponentGroup>();
            for (int i = 0; i < cmd.Length; ++i)
            {
                _allGroupName.ForEach(gName =>
                {
                    if (cmd[i].Contains(gName))
                        compGroup.Add(_allGroups.FirstOrDefault(g => g.Name == gName));
                });
            }

            return compGroup;
        }

        /// <summary>
        /// Raises an issue tied to a subroom and preset. The short and full descriptions are built
        /// from the code's numeric value and enum name, and the navigation target comes from the
        /// caller.
        /// </summary>
        private void CreateNewIssue(uint deviceID, string deviceName, PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration audioConfiguration, string objectName, string secondaryObjectName, uint objectID, EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            // Both subroom and audioConfiguration are dereferenced for their IDs and names, so
            // neither may be null.
            Issue issue = new Issue(type, deviceID, deviceName, physicalRoom.ID, subroom.ID, audioConfiguration.ID, subroom.Name, audioConfiguration.Name, objectName, secondaryObjectName, objectID, "Short desc - Error : " + ((int)code).ToString(), "Full desc : CODE = " + code.ToString(), Group, code, this, viewType, eFileAuditNavigationView);
            OnIssueFound?.Invoke(this, issue);
        }

        /// <summary>
        /// Room-level variant used for macro issues: subroom and preset IDs are 0 and their names
        /// are empty.
        /// </summary>
        private void CreateNewIssue(uint deviceID, string deviceName, PhysicalRoom physicalRoom, string objectName, string secondaryObjectName, uint objectID, EIssueType type, EFileAuditErrorCode code, ViewType viewType, EFileAuditNavigationView eFileAuditNavigationView)
        {
            Issue issue = new Issue(type, deviceID, deviceName, physicalRoom.ID, 0, 0, string.Empty, string.Empty, objectName, secondaryObjectName, objectID, "Short desc - Error : " + ((int)code).ToString(), "Full desc : CODE = " + code.ToString(), Group, code, this, viewType, eFileAuditNavigationView);
            OnIssueFound?.Invoke(this, issue);
        }


    }
}
