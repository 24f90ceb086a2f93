/*
 * Keeps a reusable channel preset in two parts: a CChannelTemplate record that holds the name and
 * description, and a separate IWPropertyChannel prototype. The prototype is built either from a
 * live channel or from a stored record. Every constructor and Update goes through the two
 * CreateTemplatePropObject overloads, which switch on RoutableType to build the matching wrapper,
 * and then subscribes to the prototype's PropertyChanged so its changes are re-raised from this
 * object. GetRoomRObject writes the prototype's current data back into the record's one-element
 * array for that type before returning the record, and ApplyTemplate pushes a freshly built copy's
 * payload into a target channel of the same data type. Types the switches do not list yield no
 * prototype, and members that read the prototype need one.
 */
using System;
using System.ComponentModel;
using RmrProtocol_V10;
using static Common.Utahsystem;
using RoomRWrappers.Interfaces;

namespace RoomRWrappers
{
    /// <summary>
    /// A bare-bones encapsulation of a RoutableComponent property.  This class contains data that can be used as a template to create a RoutableComponent.
    /// </summary>
    public class WChannelTemplate : INotifyPropertyChanged
    {
        /// <summary>
        /// This is the record that GetRoomRObject returns. Name and Description are stored only
        /// here, so their getters and setters pass straight through to it.
        /// </summary>
        private CChannelTemplate _channelTemplate;
        /// <summary>
        /// Holds the template's settings. It is null after the parameterless constructor or when
        /// the source type has no case in the creation switches. Every member that reads
        /// RoutableType or DataType from it needs it to be set.
        /// </summary>
        private IWPropertyChannel _templatePropObject;

        /// <summary>
        /// Creates a new instance of the WChannelTemplate class.
        /// </summary>
        /// <param name="propChannel">The RoutableComponent channel that needs a template.</param>
        /// <param name="name">The name of the new template.</param>
        /// <param name="description">The description of the new template.</param>
        public WChannelTemplate(IWPropertyChannel propChannel, string name = "", string description = "")
        {
            // Starts from an empty record. The prototype's data is written into it later by
            // GetRoomRObject, not here.
            _channelTemplate = new CChannelTemplate();
            // Builds a new prototype from the live channel instead of keeping the channel itself.
            // The result has ID 0, a new CLocationID and the resource string Template as its name.
            // A null propChannel fails here, because its RoutableType is read first.
            _templatePropObject = CreateTemplatePropObject(propChannel);
            // Types with no case, such as LineInput, come back null. In that case no handler is
            // attached and the template has no prototype.
            if (_templatePropObject != null)
            {
                ConstructorInitializer();
            }

            // These setters raise PropertyChanged, but nothing can have subscribed yet inside the
            // constructor, so no listener is notified.
            Name = name;
            Description = description;
        }

        /// <summary>
        /// ChannelType, RoutableType, GetRoomRObject, Equals, Update and ApplyTemplate all
        /// dereference the prototype, which stays null here. On such an instance only Name,
        /// Description and TemplatePropObject can be used.
        /// </summary>
        public WChannelTemplate()
        {
            _channelTemplate = new CChannelTemplate();
            _templatePropObject = null;
        }

        public WChannelTemplate(CChannelTemplate cTemp)
        {
            // Works on the object produced by CChannelTemplate's own constructor. Name and
            // Description are not assigned here, so they hold whatever that object holds.
            _channelTemplate = new CChannelTemplate(cTemp);
            // Builds the prototype from the record's stored array element rather than from a live
            // channel, so unlike the other constructors it does not reset ID, LocationID or Name.
            // The array for the record's RoutableType must contain an element at index 0.
            _templatePropObject = CreateTemplatePropObject(_channelTemplate);
            if (_templatePropObject != null)
            {
                ConstructorInitializer();
            }
        }

        /// <summary>
        /// Creates a new instance of the WChannelTemplate class.
        /// </summary>
        /// <param name="channelTemplate">The WChannelTemplate that is getting copied.</param>
        public WChannelTemplate(WChannelTemplate channelTemplate)
        {
            // Uses a new empty record rather than the source's. Only the source's Name and
            // Description and a prototype rebuilt from its prototype are taken.
            _channelTemplate = new CChannelTemplate();
            // The source must have a prototype, because CreateTemplatePropObject reads its
            // RoutableType. A source made with the parameterless constructor throws here.
            _templatePropObject = CreateTemplatePropObject(channelTemplate.TemplatePropObject);
            if (_templatePropObject != null)
            {
                ConstructorInitializer();
            }

            Name = channelTemplate.Name;
            Description = channelTemplate.Description;
        }

        #region Private helper methods
        /// <summary>
        /// Shared by the constructors and Update, so that whichever prototype is current forwards
        /// its property changes through propObject_PropertyChanged.
        /// </summary>
        private void ConstructorInitializer()
        {
            _templatePropObject.PropertyChanged += new PropertyChangedEventHandler(propObject_PropertyChanged);
        }
        #endregion // Private helper methods

        /// <summary>
        /// Gets or sets the name of this template.
        /// </summary>
        public string Name
        {
            get { return _channelTemplate.Name; }
            set
            {
                _channelTemplate.Name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets the description of this template.
        /// </summary>
        public string Description
        {
            get { return _channelTemplate.Description; }
            set
            {
                _channelTemplate.Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets the type of channel to which this template can be applied.
        /// </summary>
        public RoutableType ChannelType
        {
            // Returns the same value as RoutableType below. Both throw when there is no prototype.
            get { return _templatePropObject.RoutableType; }
        }

        /// <summary>
        /// Gets the property channel used to apply this channel template.
        /// </summary>
        public IWPropertyChannel TemplatePropObject
        {
            // Returns the prototype itself, not a copy. Edits made through it appear in
            // GetRoomRObject and ApplyTemplate and are re-raised as PropertyChanged on this
            // template.
            get { return _templatePropObject; }
        }

        /// <summary>
        /// Gets the RoutableType of the template.
        /// </summary>
        public RoutableType RoutableType
        {
            // Read live from the prototype. After Update installs a prototype of another type,
            // this value, ChannelType and RoutableTypeSortIndex all change with it.
            get { return _templatePropObject.RoutableType; }
        }

        /// <summary>
        /// Gets the sort index of the template.
        /// </summary>
        public uint RoutableTypeSortIndex
        {
            get
            {
                // Puts types into ordered bands: inputs 50 to 62, ProcBlock and Fader 100 and 101,
                // outputs 200 to 209, and the Huddle and Bluetooth types 300 to 308. For example,
                // Fader gives 101 and SpeakerOutput gives 201, so a processing block sorts before
                // every output.
                switch (RoutableType)
                {
                    case RoutableType.MICROPHONE:                                           return 50;
                    case RoutableType.LineInput:                                            return 51;
                    case RoutableType.StandardMicrophone:                                   return 52;
                    case RoutableType.BeamFormingMicrophone:                                return 53;
                    case RoutableType.CTBeamFormingMicrophone:                              return 54;
                    case RoutableType.CTDBeamFormingMicrophone:                             return 55;
                    case RoutableType.DialogMicrophone:                                     return 56;
                    case RoutableType.AuxInput:                                             return 57;
                    case RoutableType.UsbReceive:                                           return 58;
                    case RoutableType.UsbReceiveExp:                                        return 59;
                    case RoutableType.TelcoReceive:                                         return 60;
                    case RoutableType.VoipReceive:                                          return 61;
                    case RoutableType.SkypeReceive:                                         return 62;
                    case RoutableType.ProcBlock:                                            return 100;
                    case RoutableType.Fader:                                                return 101;
                    case RoutableType.OUTPUT:                                               return 200;
                    case RoutableType.SpeakerOutput:                                        return 201;
                    case RoutableType.CTSpeakerOutput:                                      return 202;
                    case RoutableType.LineOutput:                                           return 203;
                    case RoutableType.UsbTransmit:                                          return 204;
                    case RoutableType.UsbTransmitExp:                                       return 205;
                    case RoutableType.TelcoTransmit:                                        return 206;
                    case RoutableType.VoipTransmit:                                         return 207;
                    case RoutableType.SkypeTransmit:                                        return 208;
                    case RoutableType.AuxOutput:                                            return 209;
                    case RoutableType.HuddleMicrophone:                                     return 300;
                    case RoutableType.HuddleLineInput:                                      return 301;
                    case RoutableType.HuddleAuxReceive:                                     return 302;
                    case RoutableType.BluetoothReceive:                                     return 303;
                    case RoutableType.HuddleProcBlock:                                      return 304;
                    case RoutableType.HuddleOutput:                                         return 305;
                    case RoutableType.HuddleSpeakerOutput:                                  return 306;
                    case RoutableType.HuddleAuxTransmit:                                    return 307;
                    case RoutableType.BluetoothTransmit:                                    return 308;
                    // Any type not listed gets 150. It sorts after Fader (101) and before OUTPUT
                    // (200).
                    default:                                                                return 150;
                }
            }
        }

        /// <summary>
        /// Gets the RoomR object that is contained as a property within the template object.
        /// </summary>
        /// <returns>A RoomR object.</returns>
        public CChannelTemplate GetRoomRObject()
        {
            // Copies the prototype's data into the record's one-element array for its type and
            // stamps the numeric type on the record. Each call replaces that array with a new one.
            // Arrays filled earlier for other types are left in place, and the record's
            // RoutableType decides which array a reader should use.
            switch (_templatePropObject.RoutableType)
            {
                case RoutableType.MICROPHONE:
                    // Each case casts the prototype to the wrapper class for its reported type. A
                    // wrapper whose class does not match its RoutableType throws
                    // InvalidCastException.
                    _channelTemplate.Microphone = new CMicrophone[1];
                    _channelTemplate.Microphone[0] = ((WMicrophone)_templatePropObject).Microphone();
                    // This numeric type is what the CChannelTemplate overload of
                    // CreateTemplatePropObject switches on when a stored record is turned back
                    // into a prototype.
                    _channelTemplate.RoutableType = (ushort)RoutableType.MICROPHONE;
                    break;
                case RoutableType.OUTPUT:
                    _channelTemplate.Output = new COutput[1];
                    _channelTemplate.Output[0] = ((WOutput)_templatePropObject).Output();
                    _channelTemplate.RoutableType = (ushort)RoutableType.OUTPUT;
                    break;
                case RoutableType.DialogMicrophone:
                    _channelTemplate.DialogMicrophone = new CDialogMicrophone[1];
                    _channelTemplate.DialogMicrophone[0] = ((WDialogMicrophone)_templatePropObject).DialogMicrophone();
                    _channelTemplate.RoutableType = (ushort)RoutableType.DialogMicrophone;
                    break;
                case RoutableType.StandardMicrophone:
                    _channelTemplate.StandardMicrophone = new CStandardMicrophone[1];
                    _channelTemplate.StandardMicrophone[0] = ((WStandardMicrophone)_templatePropObject).StandardMicrophone();
                    _channelTemplate.RoutableType = (ushort)RoutableType.StandardMicrophone;
                    break;
				case RoutableType.BeamFormingMicrophone:
					_channelTemplate.BeamFormingMicrophone = new CBeamFormingMicrophone[1];
					_channelTemplate.BeamFormingMicrophone[0] = ((WBeamFormingMicrophone)_templatePropObject).BeamFormingMicrophone();
					_channelTemplate.RoutableType = (ushort)RoutableType.BeamFormingMicrophone;
					break;
				case RoutableType.CTBeamFormingMicrophone:
					_channelTemplate.CTBeamFormingMicrophone = new CCTBeamFormingMicrophone[1];
					_channelTemplate.CTBeamFormingMicrophone[0] = ((WCTBeamFormingMicrophone)_templatePropObject).BeamFormingMicrophone();
					_channelTemplate.RoutableType = (ushort)RoutableType.CTBeamFormingMicrophone;
					break;
                case RoutableType.CTDBeamFormingMicrophone:
					_channelTemplate.CTDBeamFormingMicrophone = new CCTDBeamFormingMicrophone[1];
					_channelTemplate.CTDBeamFormingMicrophone[0] = ((WCTDBeamFormingMicrophone)_templatePropObject).BeamFormingMicrophone();
					_channelTemplate.RoutableType = (ushort)RoutableType.CTDBeamFormingMicrophone;
					break;
				case RoutableType.CTSpeakerOutput:
					_channelTemplate.CTSpeakerOutput = new CCTSpeakerOutput[1];
					_channelTemplate.CTSpeakerOutput[0] = ((WCTSpeakerOutput)_templatePropObject).CTSpeakerOutput();
					_channelTemplate.RoutableType = (ushort)RoutableType.CTSpeakerOutput;
					break;
                case RoutableType.SpeakerOutput:
					_channelTemplate.SpeakerOutput = new CSpeakerOutput[1];
					_channelTemplate.SpeakerOutput[0] = ((WSpeakerOutput)_templatePropObject).SpeakerOutput();
					_channelTemplate.RoutableType = (ushort)RoutableType.SpeakerOutput;
					break;
                case RoutableType.UsbReceive:
                    _channelTemplate.UsbReceive = new CUsbReceive[1];
                    _channelTemplate.UsbReceive[0] = ((WUSBReceive)_templatePropObject).USBReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.UsbReceive;
                    break;
                case RoutableType.UsbTransmit:
                    _channelTemplate.UsbTransmit = new CUsbTransmit[1];
                    _channelTemplate.UsbTransmit[0] = ((WUSBTransmit)_templatePropObject).USBTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.UsbTransmit;
                    break;
                case RoutableType.UsbReceiveExp:
                    _channelTemplate.UsbReceiveExp = new CUsbReceiveExp[1];
                    _channelTemplate.UsbReceiveExp[0] = ((WUSBReceiveExp)_templatePropObject).USBReceiveExp();
                    _channelTemplate.RoutableType = (ushort)RoutableType.UsbReceiveExp;
                    break;
                case RoutableType.UsbTransmitExp:
                    _channelTemplate.UsbTransmitExp = new CUsbTransmitExp[1];
                    _channelTemplate.UsbTransmitExp[0] = ((WUSBTransmitExp)_templatePropObject).USBTransmitExp();
                    _channelTemplate.RoutableType = (ushort)RoutableType.UsbTransmitExp;
                    break;
                case RoutableType.TelcoReceive:
                    _channelTemplate.TelcoReceive = new CTelcoReceive[1];
                    _channelTemplate.TelcoReceive[0] = ((WTelcoReceive)_templatePropObject).TelcoReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.TelcoReceive;
                    break;
                case RoutableType.TelcoTransmit:
                    _channelTemplate.TelcoTransmit = new CTelcoTransmit[1];
                    _channelTemplate.TelcoTransmit[0] = ((WTelcoTransmit)_templatePropObject).TelcoTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.TelcoTransmit;
                    break;
                case RoutableType.VoipReceive:
                    _channelTemplate.VoipReceive = new CVoipReceive[1];
                    _channelTemplate.VoipReceive[0] = ((WVoIPReceive)_templatePropObject).VoipReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.VoipReceive;
                    break;
                // SkypeReceive has no array of its own. It reuses VoipReceive and is distinguished
                // only by the RoutableType value, which is also how the CChannelTemplate overload
                // reads it back.
                case RoutableType.SkypeReceive:
                    _channelTemplate.VoipReceive = new CVoipReceive[1];
                    _channelTemplate.VoipReceive[0] = ((WSkypeReceive)_templatePropObject).SkypeReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.SkypeReceive;
                    break;
                case RoutableType.VoipTransmit:
                    _channelTemplate.VoipTransmit = new CVoipTransmit[1];
                    _channelTemplate.VoipTransmit[0] = ((WVoIPTransmit)_templatePropObject).VoipTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.VoipTransmit;
                    break;
                // SkypeTransmit is stored the same way, in the VoipTransmit array.
                case RoutableType.SkypeTransmit:
                    _channelTemplate.VoipTransmit = new CVoipTransmit[1];
                    _channelTemplate.VoipTransmit[0] = ((WSkypeTransmit)_templatePropObject).SkypeTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.SkypeTransmit;
                    break;
                case RoutableType.ProcBlock:
                    _channelTemplate.ProcBlock = new CProcBlock[1];
                    _channelTemplate.ProcBlock[0] = ((WProcBlock)_templatePropObject).ProcBlock();
                    _channelTemplate.RoutableType = (ushort)RoutableType.ProcBlock;
                    break;
                case RoutableType.Fader:
                    _channelTemplate.Fader = new CFader[1];
                    _channelTemplate.Fader[0] = ((WFader)_templatePropObject).Fader();
                    _channelTemplate.RoutableType = (ushort)RoutableType.Fader;
                    break;
                case RoutableType.HuddleAuxReceive:
                    _channelTemplate.HuddleAuxReceive = new CHuddleAuxReceive[1];
                    _channelTemplate.HuddleAuxReceive[0] = ((WHuddleAuxReceive)_templatePropObject).HuddleAuxReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleAuxReceive;
                    break;
                case RoutableType.HuddleAuxTransmit:
                    _channelTemplate.HuddleAuxTransmit = new CHuddleAuxTransmit[1];
                    _channelTemplate.HuddleAuxTransmit[0] = ((WHuddleAuxTransmit)_templatePropObject).HuddleAuxTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleAuxTransmit;
                    break;
                case RoutableType.BluetoothReceive:
                    _channelTemplate.BluetoothReceive = new CBluetoothReceive[1];
                    _channelTemplate.BluetoothReceive[0] = ((WBluetoothReceive)_templatePropObject).BluetoothReceive();
                    _channelTemplate.RoutableType = (ushort)RoutableType.BluetoothReceive;
                    break;
                case RoutableType.BluetoothTransmit:
                    _channelTemplate.BluetoothTransmit = new CBluetoothTransmit[1];
                    _channelTemplate.BluetoothTransmit[0] = ((WBluetoothTransmit)_templatePropObject).BluetoothTransmit();
                    _channelTemplate.RoutableType = (ushort)RoutableType.BluetoothTransmit;
                    break;
                case RoutableType.HuddleLineInput:
                    _channelTemplate.HuddleLineInput = new CHuddleLineInput[1];
                    _channelTemplate.HuddleLineInput[0] = ((WHuddleLineInput)_templatePropObject).HuddleLineInput();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleLineInput;
                    break;
                case RoutableType.HuddleMicrophone:
                    _channelTemplate.HuddleMicrophone = new CHuddleMicrophone[1];
                    _channelTemplate.HuddleMicrophone[0] = ((WHuddleMicrophone)_templatePropObject).HuddleMicrophone();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleMicrophone;
                    break;
                case RoutableType.HuddleOutput:
                    _channelTemplate.HuddleOutput = new CHuddleOutput[1];
                    _channelTemplate.HuddleOutput[0] = ((WHuddleOutput)_templatePropObject).HuddleOutput();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleOutput;
                    break;
                case RoutableType.HuddleProcBlock:
                    _channelTemplate.HuddleProcBlock = new CHuddleProcBlock[1];
                    _channelTemplate.HuddleProcBlock[0] = ((WHuddleProcBlock)_templatePropObject).HuddleProcBlock();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleProcBlock;
                    break;
                case RoutableType.HuddleSpeakerOutput:
                    _channelTemplate.HuddleSpeakerOutput = new CHuddleSpeakerOutput[1];
                    _channelTemplate.HuddleSpeakerOutput[0] = ((WHuddleSpeakerOutput)_templatePropObject).HuddleSpeakerOutput();
                    _channelTemplate.RoutableType = (ushort)RoutableType.HuddleSpeakerOutput;
                    break;
                // Types not listed, such as LineInput or AuxOutput, leave the record's arrays and
                // RoutableType unchanged, and the record is still returned.
                default:
                    // Do nothing.
                    break;
            }

            // Returns the field itself, so a caller that edits the result edits this template's
            // record, Name and Description included.
            return _channelTemplate;
        }

        /// <summary>
        /// This overloads object.Equals rather than overriding it, so collections and code that
        /// rely on object equality do not call it. Both sides first run GetRoomRObject, which
        /// rewrites each record from its prototype, and the result then comes from
        /// CChannelTemplate.Equals. chanTemp must be non-null and both sides need a prototype.
        /// </summary>
        public bool Equals(WChannelTemplate chanTemp)
        {
            return GetRoomRObject().Equals(chanTemp.GetRoomRObject());
        }

        public void Update(WChannelTemplate chanTemp)
        {
            // Name and Description each raise PropertyChanged before the prototype is replaced.
            Name = chanTemp.Name;
            Description = chanTemp.Description;

            // The current prototype is disposed before the source's prototype is read. This needs
            // a prototype on both this template and chanTemp, otherwise a NullReferenceException
            // is thrown.
            _templatePropObject.Dispose();
            IWPropertyChannel propChannel = CreateTemplatePropObject(chanTemp._templatePropObject);

            // Swaps prototypes only when one was built: detach the handler from the old object,
            // install the new one, then reattach. Removing the handler with a new delegate works
            // because delegates for the same method and target compare equal.
            if (propChannel != null)
            {
                _templatePropObject.PropertyChanged -= new PropertyChangedEventHandler(propObject_PropertyChanged);
                _templatePropObject = propChannel;
                ConstructorInitializer();
            }
        }

        /// <summary>
        /// Applies this template to an existing RoutableComponent.
        /// </summary>
        /// <param name="propChannel">The RoutableComponent that is getting its parameters changed.</param>
        /// <returns>True if the template was applied successfully; false otherwise.</returns>
        public bool ApplyTemplate(IWPropertyChannel propChannel)
        {
            bool isSuccessful = false;

            // DataType must match exactly. Otherwise nothing is written and false is returned.
            if (propChannel.DataType == _templatePropObject.DataType)
            {
                // Applies a newly built wrapper rather than the prototype itself. That wrapper
                // carries ID 0, a new CLocationID and the Template name.
                IWPropertyChannel propObject = CreateTemplatePropObject(_templatePropObject);

                // This is null only for types with no case. The target is then left untouched and
                // false is returned.
                if (propObject != null)
                {
                    propChannel.SetPayloadData(propObject.Payload, true);
                    isSuccessful = true;
                }
            }

            return isSuccessful;
        }

        #region Template creation methods
        /// <summary>
        /// Builds a prototype from a live channel. It casts the channel to the wrapper class for
        /// its RoutableType, constructs a new C object from that wrapper's underlying object, and
        /// wraps it in a new wrapper. Types not listed return null.
        /// </summary>
        private IWPropertyChannel CreateTemplatePropObject(IWPropertyChannel propChannel)
        {
            IWPropertyChannel tempPropObject = null;

            // A null propChannel throws here. All three switches in this class list the same
            // thirty types, so a type one accepts is accepted by the others.
            switch (propChannel.RoutableType)
            {
                case RoutableType.MICROPHONE:
                    tempPropObject = new WMicrophone(new CMicrophone(((WMicrophone)(propChannel)).Microphone()));
                    break;
                case RoutableType.OUTPUT:
                    tempPropObject = new WOutput(new COutput(((WOutput)(propChannel)).Output()));
                    break;
                case RoutableType.DialogMicrophone:
                    tempPropObject = new WDialogMicrophone(new CDialogMicrophone(((WDialogMicrophone)(propChannel)).DialogMicrophone()));
                    break;
                case RoutableType.StandardMicrophone:
                    tempPropObject = new WStandardMicrophone(new CStandardMicrophone(((WStandardMicrophone)(propChannel)).StandardMicrophone()));
                    break;
                case RoutableType.BeamFormingMicrophone:
                    tempPropObject = new WBeamFormingMicrophone(new CBeamFormingMicrophone(((WBeamFormingMicrophone)(propChannel)).BeamFormingMicrophone()));
                    break;
                case RoutableType.SpeakerOutput:
                    tempPropObject = new WSpeakerOutput(new CSpeakerOutput(((WSpeakerOutput)(propChannel)).SpeakerOutput()));
                    break;
                case RoutableType.UsbReceive:
                    tempPropObject = new WUSBReceive(new CUsbReceive(((WUSBReceive)(propChannel)).USBReceive()));
                    break;
                case RoutableType.UsbTransmit:
                    tempPropObject = new WUSBTransmit(new CUsbTransmit(((WUSBTransmit)(propChannel)).USBTransmit()));
                    break;
                case RoutableType.UsbReceiveExp:
                    tempPropObject = new WUSBReceiveExp(new CUsbReceiveExp(((WUSBReceiveExp)(propChannel)).USBReceiveExp()));
                    break;
                case RoutableType.UsbTransmitExp:
                    tempPropObject = new WUSBTransmitExp(new CUsbTransmitExp(((WUSBTransmitExp)(propChannel)).USBTransmitExp()));
                    break;
                case RoutableType.TelcoReceive:
                    tempPropObject = new WTelcoReceive(new CTelcoReceive(((WTelcoReceive)(propChannel)).TelcoReceive()));
                    break;
                case RoutableType.TelcoTransmit:
                    tempPropObject = new WTelcoTransmit(new CTelcoTransmit(((WTelcoTransmit)(propChannel)).TelcoTransmit()));
                    break;
                case RoutableType.VoipReceive:
                    tempPropObject = new WVoIPReceive(new CVoipReceive(((WVoIPReceive)(propChannel)).VoipReceive()));
                    break;
                case RoutableType.VoipTransmit:
                    tempPropObject = new WVoIPTransmit(new CVoipTransmit(((WVoIPTransmit)(propChannel)).VoipTransmit()));
                    break;
                case RoutableType.SkypeReceive:
                    // The Skype wrappers are built around CVoipReceive and CVoipTransmit objects,
                    // which matches how GetRoomRObject stores them.
                    tempPropObject = new WSkypeReceive(new CVoipReceive(((WSkypeReceive)(propChannel)).SkypeReceive()));
                    break;
                case RoutableType.SkypeTransmit:
                    tempPropObject = new WSkypeTransmit(new CVoipTransmit(((WSkypeTransmit)(propChannel)).SkypeTransmit()));
                    break;
                case RoutableType.ProcBlock:
                    tempPropObject = new WProcBlock(new CProcBlock(((WProcBlock)(propChannel)).ProcBlock()));
                    break;
                case RoutableType.Fader:
                    tempPropObject = new WFader(new CFader(((WFader)(propChannel)).Fader()));
                    break;
                case RoutableType.HuddleAuxReceive:
                    tempPropObject = new WHuddleAuxReceive(new CHuddleAuxReceive(((WHuddleAuxReceive)(propChannel)).HuddleAuxReceive()));
                    break;
                case RoutableType.HuddleAuxTransmit:
                    tempPropObject = new WHuddleAuxTransmit(new CHuddleAuxTransmit(((WHuddleAuxTransmit)(propChannel)).HuddleAuxTransmit()));
                    break;
                case RoutableType.BluetoothReceive:
                    tempPropObject = new WBluetoothReceive(new CBluetoothReceive(((WBluetoothReceive)(propChannel)).BluetoothReceive()));
                    break;
                case RoutableType.BluetoothTransmit:
                    tempPropObject = new WBluetoothTransmit(new CBluetoothTransmit(((WBluetoothTransmit)(propChannel)).BluetoothTransmit()));
                    break;
                case RoutableType.HuddleLineInput:
                    tempPropObject = new WHuddleLineInput(new CHuddleLineInput(((WHuddleLineInput)(propChannel)).HuddleLineInput()));
                    break;
                case RoutableType.HuddleMicrophone:
                    tempPropObject = new WHuddleMicrophone(new CHuddleMicrophone(((WHuddleMicrophone)(propChannel)).HuddleMicrophone()));
                    break;
                case RoutableType.HuddleOutput:
                    tempPropObject = new WHuddleOutput(new CHuddleOutput(((WHuddleOutput)(propChannel)).HuddleOutput()));
                    break;
                case RoutableType.HuddleProcBlock:
                    tempPropObject = new WHuddleProcBlock(new CHuddleProcBlock(((WHuddleProcBlock)(propChannel)).HuddleProcBlock()));
                    break;
                case RoutableType.HuddleSpeakerOutput:
                    tempPropObject = new WHuddleSpeakerOutput(new CHuddleSpeakerOutput(((WHuddleSpeakerOutput)(propChannel)).HuddleSpeakerOutput()));
                    break;
 				case RoutableType.CTBeamFormingMicrophone:
                    tempPropObject = new WCTBeamFormingMicrophone(new CCTBeamFormingMicrophone(((WCTBeamFormingMicrophone)(propChannel)).BeamFormingMicrophone()));
                    break;
                case RoutableType.CTDBeamFormingMicrophone:
                    tempPropObject = new WCTDBeamFormingMicrophone(new CCTDBeamFormingMicrophone(((WCTDBeamFormingMicrophone)(propChannel)).BeamFormingMicrophone()));
                    break;
				case RoutableType.CTSpeakerOutput:
                    tempPropObject = new WCTSpeakerOutput(new CCTSpeakerOutput(((WCTSpeakerOutput)(propChannel)).CTSpeakerOutput()));
                    break;
                default:
                    // Do nothing.
                    break;
            }

            // Replaces the source channel's identity on the new prototype: ID becomes 0,
            // LocationID becomes a new CLocationID, and Name becomes the resource string Template.
            // This happens only when a wrapper was built.
            if (tempPropObject != null)
            {
                tempPropObject.ID = 0;
                tempPropObject.LocationID = new CLocationID();
                tempPropObject.Name = Common.Properties.Resources.Template;
            }

            return tempPropObject;
        }

        /// <summary>
        /// Rebuilds a prototype from a stored record by wrapping element 0 of the array selected by
        /// the record's RoutableType. It passes that element directly rather than constructing a
        /// new C object as the other overload does. The array must be non-null with at least one
        /// element, otherwise a NullReferenceException or IndexOutOfRangeException is thrown. Types
        /// not listed return null.
        /// </summary>
        private IWPropertyChannel CreateTemplatePropObject(CChannelTemplate cTemplate)
        {
            IWPropertyChannel tempPropObject = null;

            // The record stores its type as a ushort, and this cast back to RoutableType is
            // unchecked. A value that matches no case falls through to default.
            switch ((RoutableType)cTemplate.RoutableType)
            {
                case RoutableType.MICROPHONE:
                    tempPropObject = new WMicrophone(cTemplate.Microphone[0]);
                    break;
                case RoutableType.OUTPUT:
                    tempPropObject = new WOutput(cTemplate.Output[0]);
                    break;
                case RoutableType.DialogMicrophone:
                    tempPropObject = new WDialogMicrophone(cTemplate.DialogMicrophone[0]);
                    break;
                case RoutableType.StandardMicrophone:
                    tempPropObject = new WStandardMicrophone(cTemplate.StandardMicrophone[0]);
                    break;
                case RoutableType.BeamFormingMicrophone:
                    tempPropObject = new WBeamFormingMicrophone(cTemplate.BeamFormingMicrophone[0]);
                    break;
                case RoutableType.SpeakerOutput:
                    tempPropObject = new WSpeakerOutput(cTemplate.SpeakerOutput[0]);
                    break;
                case RoutableType.UsbReceive:
                    tempPropObject = new WUSBReceive(cTemplate.UsbReceive[0]);
                    break;
                case RoutableType.UsbTransmit:
                    tempPropObject = new WUSBTransmit(cTemplate.UsbTransmit[0]);
                    break;
                case RoutableType.UsbReceiveExp:
                    tempPropObject = new WUSBReceiveExp(cTemplate.UsbReceiveExp[0]);
                    break;
                case RoutableType.UsbTransmitExp:
                    tempPropObject = new WUSBTransmitExp(cTemplate.UsbTransmitExp[0]);
                    break;
                case RoutableType.TelcoReceive:
                    tempPropObject = new WTelcoReceive(cTemplate.TelcoReceive[0]);
                    break;
                case RoutableType.TelcoTransmit:
                    tempPropObject = new WTelcoTransmit(cTemplate.TelcoTransmit[0]);
                    break;
                case RoutableType.VoipReceive:
                    tempPropObject = new WVoIPReceive(cTemplate.VoipReceive[0]);
                    break;
                case RoutableType.VoipTransmit:
                    tempPropObject = new WVoIPTransmit(cTemplate.VoipTransmit[0]);
                    break;
                case RoutableType.SkypeReceive:
                    // Reads the shared VoipReceive array, because GetRoomRObject writes
                    // SkypeReceive data there.
                    tempPropObject = new WSkypeReceive(cTemplate.VoipReceive[0]);
                    break;
                case RoutableType.SkypeTransmit:
                    // Reads the shared VoipTransmit array, for the same reason as SkypeReceive
                    // above.
                    tempPropObject = new WSkypeTransmit(cTemplate.VoipTransmit[0]);
                    break;
                case RoutableType.ProcBlock:
                    tempPropObject = new WProcBlock(cTemplate.ProcBlock[0]);
                    break;
                case RoutableType.Fader:
                    tempPropObject = new WFader(cTemplate.Fader[0]);
                    break;
                case RoutableType.HuddleAuxReceive:
                    tempPropObject = new WHuddleAuxReceive(cTemplate.HuddleAuxReceive[0]);
                    break;
                case RoutableType.HuddleAuxTransmit:
                    tempPropObject = new WHuddleAuxTransmit(cTemplate.HuddleAuxTransmit[0]);
                    break;
                case RoutableType.BluetoothReceive:
                    tempPropObject = new WBluetoothReceive(cTemplate.BluetoothReceive[0]);
                    break;
                case RoutableType.BluetoothTransmit:
                    tempPropObject = new WBluetoothTransmit(cTemplate.BluetoothTransmit[0]);
                    break;
                case RoutableType.HuddleLineInput:
                    tempPropObject = new WHuddleLineInput(cTemplate.HuddleLineInput[0]);
                    break;
                case RoutableType.HuddleMicrophone:
                    tempPropObject = new WHuddleMicrophone(cTemplate.HuddleMicrophone[0]);
                    break;
                case RoutableType.HuddleOutput:
                    tempPropObject = new WHuddleOutput(cTemplate.HuddleOutput[0]);
                    break;
                case RoutableType.HuddleProcBlock:
                    tempPropObject = new WHuddleProcBlock(cTemplate.HuddleProcBlock[0]);
                    break;
                case RoutableType.HuddleSpeakerOutput:
                    tempPropObject = new WHuddleSpeakerOutput(cTemplate.HuddleSpeakerOutput[0]);
                    break;
 				case RoutableType.CTBeamFormingMicrophone:
                    tempPropObject = new WCTBeamFormingMicrophone(cTemplate.CTBeamFormingMicrophone[0]);
                    break;
			    case RoutableType.CTDBeamFormingMicrophone:
                    tempPropObject = new WCTDBeamFormingMicrophone(cTemplate.CTDBeamFormingMicrophone[0]);
                    break;
			    case RoutableType.CTSpeakerOutput:
                    tempPropObject = new WCTSpeakerOutput(cTemplate.CTSpeakerOutput[0]);
                    break;
                default:
                    // Do nothing.
                    break;
            }

            // Unlike the other overload, this one does not reset ID, LocationID or Name.
            return tempPropObject;
        }
        #endregion // Template creation methods

        #region Event handling methods
        /// <summary>
        /// Re-raises each prototype change from this template under the same property name, with
        /// this template as the sender. For example, a change to the prototype's Name raises
        /// PropertyChanged("Name") here, the same name the template's own Name setter raises.
        /// </summary>
        private void propObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        #endregion // Event handling methods

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="name">The name of the property that changed.</param>
        protected void RaisePropertyChanged(string name)
        {
            // With no subscribers the event field is null, and the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion // INotifyPropertyChanged Members
    }
}
