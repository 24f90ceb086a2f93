using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The catalogue of what each product holds. A product stands under up to three names (its
    /// Timp_ name, its TS name and its Timp name); ModelOf gives the Timp_ name, or Huddle,
    /// Dialog360 or GreenRiverLocationIDDevice for those families. The size in a Timp_ name tells
    /// the inputs and outputs: 128 has 12 inputs and 8 outputs, 48 has 4 and 8, 120 has 12 and
    /// none, 012 none and 12. The letters after it tell the options: D a Dante card, V VoIP, T a
    /// telephone line, SR sound reinforcement, whose inputs are standard microphones.
    /// </summary>
    public partial class DeviceInfo
    {
        /// <summary>
        /// Every TIMP has this many processing blocks and faders, one USB audio interface, and
        /// device IDs 0 to 15 for each kind of linked accessory (one Bluetooth adapter).
        /// </summary>
        public const int ProcBlocksPerDevice = 8;
        public const int FadersPerDevice = 16;
        public const int UsbInterfacesPerDevice = 1;
        public const int AccessoriesPerKind = 16;
        public const int BluetoothAdaptersPerDevice = 1;

        /// <summary>
        /// ModelDialogs: a TIMP's P-Link ports, and how many interactive components (boundary,
        /// speaker and beamformer units) it serves; a TIMP takes P-Link microphones and a tracker
        /// (the project's own choice).
        /// </summary>
        public const int PLinkPortsPerDevice = 3;
        public const int InteractivePlinkComponentsPerDevice = 6;

        /// <summary>
        /// The TIMPs, by their Timp_ names or as the TIMP NR products the model's device factory
        /// makes, have P-Link ports.
        /// </summary>
        private static bool IsPLinkHost(ProductID product)
        {
            return IsTimp(ModelOf(product)) || Array.IndexOf(TimpNRDeviceTypes, product) >= 0;
        }

        /// <summary>
        /// The 48 models drive two speakers; every output has one output reference and one custom
        /// output reference.
        /// </summary>
        public const int SpeakerOutputsOf48 = 2;

        /// <summary>
        /// A Dante card has 8 channels each way; a GreenRiver device has 8 on its main board, takes
        /// an expansion card of up to 64 more, and has 8 basic microphones and 8 GR outputs.
        /// </summary>
        public const int DanteChannelsPerCard = 8;
        public const UInt32 MaxDanteExpansionCardChannels = 64;
        public const int GreenRiverBasicMicrophones = 8;
        public const int GreenRiverOutputs = 8;

        /// <summary>
        /// A Huddle has 4 microphones, 2 line inputs, 2 outputs, 4 processing blocks, 2 speaker
        /// outputs and one auxiliary (mobile phone) channel; a DIALOG 360 links up to 4
        /// microphones.
        /// </summary>
        public const int HuddleMicrophones = 4;
        public const int HuddleLineInputs = 2;
        public const int HuddleOutputs = 2;
        public const int HuddleProcBlocks = 4;
        public const int HuddleSpeakerOutputs = 2;
        public const int HuddleAuxChannels = 1;
        public const int Dialog360Microphones = 4;

        /// <summary>
        /// The Timp_ name of a product (or its family's first name for Huddle, DIALOG 360 and
        /// GreenRiver).
        /// </summary>
        public static ProductID ModelOf(ProductID product)
        {
            switch (product)
            {
                case ProductID.TS012: case ProductID.Timp012: return ProductID.Timp_012;
                case ProductID.TS120: case ProductID.Timp120: return ProductID.Timp_120;
                case ProductID.TS128: case ProductID.Timp128AV: return ProductID.Timp_128;
                case ProductID.TS128D: case ProductID.Timp128AD: return ProductID.Timp_128D;
                case ProductID.TS128SR: case ProductID.Timp128SR: return ProductID.Timp_128SR;
                case ProductID.TS128SRD: case ProductID.Timp128SRD: return ProductID.Timp_128SRD;
                case ProductID.TS128T: case ProductID.Timp128AT: return ProductID.Timp_128T;
                case ProductID.TS128TD: case ProductID.Timp128ATD: return ProductID.Timp_128TD;
                case ProductID.TS128TV: case ProductID.Timp128ATE: return ProductID.Timp_128TV;
                case ProductID.TS128TVD: case ProductID.Timp128ATED: return ProductID.Timp_128TVD;
                case ProductID.TS128V: case ProductID.Timp128VE: return ProductID.Timp_128V;
                case ProductID.TS128VD: case ProductID.Timp128AVDE: return ProductID.Timp_128VD;
                case ProductID.TSH48V2: case ProductID.Timp128SME: return ProductID.Timp_128V2;
                case ProductID.TSH48V2D: case ProductID.Timp128SMED: return ProductID.Timp_128VD2;
                case ProductID.TS48T: case ProductID.Timp48SV: return ProductID.Timp_48T;
                case ProductID.TSH12V: case ProductID.Timp48AVE: return ProductID.Timp_48V;
                case ProductID.TS48TV: case ProductID.Timp48ATE: return ProductID.Timp_48TV;
                case ProductID.TS48TVD: case ProductID.Timp48ATED: return ProductID.Timp_48TVD;
                case ProductID.HUDL: return ProductID.Huddle;
                case ProductID.DialogE360: return ProductID.Dialog360;
                case ProductID.GreenRiverLocationIDMaxAllDantes:
                case ProductID.GreenRiverLocationIDMaxDanteDevice: return ProductID.GreenRiverLocationIDDevice;
                default: return product;
            }
        }

        private static bool IsTimp(ProductID model)
        {
            return model.ToString().StartsWith("Timp_");
        }

        /// <summary>
        /// The size and option letters of a Timp_ name: Timp_128TVD gives "128" and "TVD".
        /// </summary>
        private static void SplitName(ProductID model, out string size, out string options)
        {
            string name = model.ToString().Substring("Timp_".Length);
            int letters = 0;
            while (letters < name.Length && char.IsDigit(name[letters]))
            {
                letters++;
            }
            size = name.Substring(0, letters);
            options = name.Substring(letters);
        }

        private static int InputsOf(ProductID model)
        {
            if (!IsTimp(model))
            {
                return 0;
            }
            string size, options;
            SplitName(model, out size, out options);
            return size == "012" ? 0 : size == "48" ? 4 : 12;
        }

        private static int OutputsOf(ProductID model)
        {
            if (!IsTimp(model))
            {
                return 0;
            }
            string size, options;
            SplitName(model, out size, out options);
            return size == "012" ? 12 : size == "120" ? 0 : 8;
        }

        private static bool HasOption(ProductID model, string option)
        {
            if (!IsTimp(model))
            {
                return false;
            }
            string size, options;
            SplitName(model, out size, out options);
            return options.Contains(option);
        }

        /// <summary>
        /// Microphone inputs with AEC; the SR models' inputs are standard microphones instead, and
        /// a Huddle's are its Huddle microphones.
        /// </summary>
        public int GetMicrophoneCount(ProductID product)
        {
            ProductID model = ModelOf(product);
            if (model == ProductID.Huddle)
            {
                return HuddleMicrophones;
            }
            return HasOption(model, "SR") ? 0 : InputsOf(model);
        }

        public int GetStandardMicrophoneCount(ProductID product)
        {
            ProductID model = ModelOf(product);
            return HasOption(model, "SR") ? InputsOf(model) : 0;
        }

        public int GetOutputCount(ProductID product)
        {
            return OutputsOf(ModelOf(product));
        }

        /// <summary>
        /// Dante channels each way on the device itself: a Dante card's, or a GreenRiver main
        /// board's.
        /// </summary>
        public int GetDanteChannelCount(ProductID product)
        {
            ProductID model = ModelOf(product);
            if (model == ProductID.GreenRiverLocationIDDevice || HasOption(model, "D"))
            {
                return DanteChannelsPerCard;
            }
            return 0;
        }

        public UInt32 GetMaxDanteExpansionCardChannelCount(ProductID product)
        {
            return ModelOf(product) == ProductID.GreenRiverLocationIDDevice ? MaxDanteExpansionCardChannels : 0;
        }

        public int GetBasicMicrophoneCount(ProductID product)
        {
            return ModelOf(product) == ProductID.GreenRiverLocationIDDevice ? GreenRiverBasicMicrophones : 0;
        }

        public int GetOutputGRCount(ProductID product)
        {
            return ModelOf(product) == ProductID.GreenRiverLocationIDDevice ? GreenRiverOutputs : 0;
        }

        /// <summary>
        /// The objects the name letters do not tell: blocks, USB, VoIP and telephone channels,
        /// speaker outputs, output references, linked accessories and the Huddle and DIALOG 360
        /// objects. An object a product lacks counts 0.
        /// </summary>
        private int GetCatalogueCount(ProductID product, DeviceObject deviceObject)
        {
            ProductID model = ModelOf(product);
            bool timp = IsTimp(model);
            bool host = timp || model == ProductID.Huddle || model == ProductID.Dialog360;
            string size = "", options = "";
            if (timp)
            {
                SplitName(model, out size, out options);
            }

            switch (deviceObject)
            {
                case DeviceObject.ProcBlock:
                case DeviceObject.ProcessingBlock:
                    return timp ? ProcBlocksPerDevice : 0;
                case DeviceObject.Fader:
                    return timp ? FadersPerDevice : 0;
                case DeviceObject.UsbReceive:
                case DeviceObject.USBReceive:
                    return host ? UsbInterfacesPerDevice : 0;
                case DeviceObject.VoipReceive:
                case DeviceObject.VoIPReceive:
                    return options.Contains("V") ? 1 : 0;
                case DeviceObject.TelcoReceive:
                    return options.Contains("T") ? 1 : 0;
                case DeviceObject.SpeakerOutput:
                    return size == "48" ? SpeakerOutputsOf48 : 0;
                case DeviceObject.OutputRef:
                case DeviceObject.OutputRefProps:
                case DeviceObject.OutputRefCustom:
                case DeviceObject.OutputRefCustomProps:
                    return model == ProductID.Huddle ? HuddleOutputs : OutputsOf(model);
                case DeviceObject.BeamForm2Device:
                case DeviceObject.BeamsForm2Device:
                case DeviceObject.CTBF2Device:
                case DeviceObject.CTBeamsForm2Device:
                case DeviceObject.CTHBF2Device:
                case DeviceObject.CTHBeamsForm2Device:
                case DeviceObject.CT2:
                case DeviceObject.Dialog20Device:
                    return host ? AccessoriesPerKind : 0;
                case DeviceObject.Bluetooth:
                    return host ? BluetoothAdaptersPerDevice : 0;
                case DeviceObject.PLINK_PORT:
                    return IsPLinkHost(product) ? PLinkPortsPerDevice : 0;
                case DeviceObject.MaximumNumberOfInteractivePlinkComponents:
                    return IsPLinkHost(product) ? InteractivePlinkComponentsPerDevice : 0;
                case DeviceObject.MaximumNumberOfPlinkMicrophones:
                case DeviceObject.MaximumNumberOfRasField:
                    return IsPLinkHost(product) ? 1 : 0;
                case DeviceObject.Dialog360Device:
                case DeviceObject.Dialog360Microphone:
                    return model == ProductID.Dialog360 ? Dialog360Microphones : 0;
                case DeviceObject.HuddleMicrophone:
                    return model == ProductID.Huddle ? HuddleMicrophones : 0;
                case DeviceObject.HuddleLineInput:
                    return model == ProductID.Huddle ? HuddleLineInputs : 0;
                case DeviceObject.HuddleOutput:
                    return model == ProductID.Huddle ? HuddleOutputs : 0;
                case DeviceObject.HuddleProc:
                case DeviceObject.HuddleProcBlock:
                    return model == ProductID.Huddle ? HuddleProcBlocks : 0;
                case DeviceObject.HuddleSpeaker:
                case DeviceObject.HuddleSpeakerOutput:
                    return model == ProductID.Huddle ? HuddleSpeakerOutputs : 0;
                case DeviceObject.HuddleAuxChannel:
                    return model == ProductID.Huddle ? HuddleAuxChannels : 0;
                default:
                    return 0;
            }
        }
    }
}
