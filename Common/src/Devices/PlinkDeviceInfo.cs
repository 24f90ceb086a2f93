/*
 * Answers fixed lookups about P-Link products: their display names, their default device names,
 * and how many of each device object a product carries. The two enums hold product and object
 * identifiers, each with alias names that share an earlier member's value, plus explicitly
 * numbered members far above the implicit range. The name lookups are plain switches over seven
 * products. The count lookup reads a per-instance nested dictionary that InitDictionaries builds
 * on first use and that covers only four products. PlinkDeviceTypes is a separate shared list that
 * these lookups do not read.
 */
using System;
using System.Collections.Generic;

namespace Common.Devices
{
    /// <summary>
    /// Each PLINK product has defined <see cref="PlinkDeviceObject"/>s.  This class defines the 
    /// number of each object for a specific product
    /// </summary>
    public class PlinkDeviceInfo
    {
        #region types
        /// <summary>
        /// Members without a value count up from zero, so none is 0, All is 8 and Dialog360 is 11.
        /// An alias shares its target's value, so a switch reaches it through the target's case.
        /// Two aliases of one value cannot be separate case labels, and ToString on such a value
        /// may give any of its names.
        /// </summary>
        public enum PlinkProductID
        {
            none,
            BeamformingMic2,
            Dialog20,
            CP2_GPIO_Expander,
            CP2_USB_Expander,
            CTBeamformingMic,
            CTDanteBeamformingMic,
            Bluetooth_Expander,
            All,
            CTHBeamform2,
            CT2,
            Dialog360,

            // The names the PLINK object factory gives the products above.
            Unknown = none,
            /// <summary>
            /// A member added here without a value would take the previous member's value plus one;
            /// placed after Beamform (1), it would be 2, the same as Dialog20.
            /// </summary>
            Beamform = BeamformingMic2,
            CP2GPIOExpander = CP2_GPIO_Expander,
            CP2USBExpander = CP2_USB_Expander,
            CTBeamform2 = CTBeamformingMic,
            BluetoothAdapter = Bluetooth_Expander,

            // RoomRWrappers: the names its beamformer wrappers give the products above.
            BeamForm2 = BeamformingMic2,
            CTBeamForm2 = CTBeamformingMic,
            SSDialog20 = Dialog20,
            Bluetooth = Bluetooth_Expander,
            CP2GPIO_EXPANDER = CP2_GPIO_Expander,
            CP2USB_EXPANDER = CP2_USB_Expander,
            // TNResourceAllocation: the names its channel selector gives the products above.
            None = none,
            BeamformingMic = BeamformingMic2,
            // Model: the bound of the products, which the model's lookups take for every product
            PlinkProductIDMAX = 4700,
            // Model: the products the model's kernel and rooms name
            PLink_BeamForming_V1 = BeamformingMic2,
            PLink_ControlExpanderType_3 = CP2_GPIO_Expander,
            PLink_ControlExpanderType_4 = CP2_USB_Expander,
            CCTHBeamForm2_v1 = CTHBeamform2,
            CTHSPEAKERBOARD = 4701,
            CTSPEAKERBOARD = 4702,
            MYBTBOARD = 4703,
            MYDIALMICBOARD = 4704,
            PLink_AudioOutput = 4705,
            PLink_MicInput = 4706,
            PRODUCT_ID_AMPLIFI3_MIX = 4707,
            PRODUCT_ID_RELAY_ACTUATOR = 4708,
            PRODUCT_ID_ROCKETLINEAMP = 4709,
            PRODUCT_ID_TOUCHPANEL = 4710,
            Types_plnkAic128PlinkModeID = 4711,
            Types_plnkAic440xPlinkModeID = 4712,
            Types_plnkAicIoxPlinkModeID = 4713,
            Types_plnkBfm3PlinkModeID = 4714,
            Types_plnkGpio4xPlinkModeID = 4715,
            Types_plnkHdbaciPlinkModeID = 4716,
            USBACCESSORYBOARD = 4717,
            eObTrsfrDualPairBdg = 4718,
            eRole5TelcoMix = 4719,
            // Model: the product of older files' logical components that holds only inputs and outputs
            VERSIPORT = 4724,
            // ModelDialogs: the P-Link products its slot counts and allocation list name that
            // no product above is (numbers of the project's own choice)
            Boundary = 8501,
            Tracker = 8502,
            ePLink_Plink3g = 8503,
            // EvleRia: the P-Link product its new-document dialog keeps off the partitions'
            // P-Link list (the project's own number)
            TIC = 5560,
            // TNCommMgr: the P-Link products its push check counts (the project's own numbers)
            PLink_CC_eRemote = 10700,
            PLink_CC_Recorder = 10701,
            PLink_find = 10702,
            // FlowView: the huddle products whose channels the flow places together (the
            // project's own numbers)
            MODEL_VIRTUAL_HUDDLE = 5220,
            MODEL_VIRTUAL_HUDDLE_II = 5221,
            MODEL_VIRTUAL_HUDDLE_II_Plus = 5222,
            /// <summary>
            /// A member appended after this one without a value would be 5224.
            /// </summary>
            MODEL_PRESENTER_NET_CLIENT = 5223,
        }

        /// <summary>
        /// Numbered apart from PlinkProductID: the object BeamformingMic2 is 11 while the product
        /// BeamformingMic2 is 1, so a cast between the two enums does not carry meaning across.
        /// Implicit members run from None (0) to Dialog360Speaker (25). Inserting one in that block
        /// renumbers every later implicit member and, through them, their aliases.
        /// </summary>
        public enum PlinkDeviceObject
        {
            None,
            Microphone,
            USB,
            USBRx,
            USBTx,
            GPIOLogicInput,
            GPIOOpenCollectorOutput,
            DialogMic,
            XUSB,
            XUSBRx,
            XUSBTx,
            BeamformingMic2,
            CTBeamformingMic,
            CTDanteBeamformingMic,
            Bluetooth,
            BluetoothRx,
            BluetoothTx,
            CTSpeaker,
            CTBeamFormingMic2,
            CT2BeamFormingMic,
            CT2SpkrOutput,
            CT2VoiceLift,
            CTHBeamFormingMic,
            CTHSpkrOutput,
            Dialog360Mic,
            Dialog360Speaker,

            // The names the PLINK object factory gives the objects above.
            USBReceive = USBRx,
            USBTransmit = USBTx,
            /// <summary>
            /// GPIOReceivePin and GPIOLogicInput are both 5, so a count lookup for
            /// CP2_GPIO_Expander returns 12 with either name.
            /// </summary>
            GPIOReceivePin = GPIOLogicInput,
            GPIOTransmitPin = GPIOOpenCollectorOutput,
            BeamFormMic = BeamformingMic2,
            CTBeamFormingMic = CTBeamformingMic,
            BluetoothReceive = BluetoothRx,
            BluetoothTransmit = BluetoothTx,
            CTSpkrOutput = CTSpeaker,
            // Model: the names the model's configurations give the objects above
            BeamForming_Microphone = BeamformingMic2,
            CT360Mic = CTBeamformingMic,
            CT2Mic = CT2BeamFormingMic,
            CTH_Microphone = CTHBeamFormingMic,
            Dialog360_Microphone = Dialog360Mic,
            Dialog360_SpeakerPlate = Dialog360Speaker,
            Dialog_Microphone = DialogMic,
            CT360Speaker_Output = CTSpeaker,
            CT2Speaker_Output = CT2SpkrOutput,
            CTH_Speaker_Output = CTHSpkrOutput,
            VoiceLift = CT2VoiceLift,
            USBI = USBRx,
            USBO = USBTx,
            BluetoothAudioPairingI = BluetoothRx,
            BluetoothAudioPairingO = BluetoothTx,
            // MacroCommandCompiler: the objects its macro walker and location transforms name
            Amplifier = 8300,
            AudioInput = 8301,
            AudioOutput = 8302,
            DanteRxTxProperty = 8303,
            EmgAlarm = 8304,
            IR = 8305,
            LogicalMasterOnlyInput = 8306,
            LogicalMasterOnlyOutput = 8307,
            LogicalSourceMuted = 8308,
            Macros = 8309,
            RoomCombine = 8310,
            Scaler = 8311,
            Speaker = 8312,
            Switcher = 8313,
            VidInput8x1 = 8314,
            VidOutput1x8 = 8315,
            VidSwitcher = 8316,
            VirtSwitcher = 8317,
            e232 = 8318,
            e422 = 8319,
            eGPI = 8320,
            eGPIOETL = 8321,
            eGPO = 8322,
            eIR = 8323,
            eRelay = 8324,
            eSAP = 8325,
            eUSB = 8326,
            eVoIP = 8327,
        }
        #endregion

        #region Constants
        /// <summary>
        /// Display names; GetDeviceTypeName returns one of these for each product it handles.
        /// </summary>
        public const string BEAMFORMER2_NAME = "Beamforming Mic Array 2";
        public const string DIALOG20_PRODUCT_NAME = "DIALOG 20";
        public const string CP2_GPIO_EXPANDER_PRODUCT_NAME = "CONVERGE Pro 2 GPIO Expander";
        public const string CP2_USB_EXPANDER_PRODUCT_NAME = "CONVERGE Pro 2 USB Expander";
        public const string CTBEAMFORMER_NAME = "BMA CT";
        public const string CTSPEAKER_NAME = "BMA CT Speaker";
        public const string CTDANTEBEAMFORMER_NAME = "BMA CTD Dante";        
        public const string BLUETOOTH_NAME = "Bluetooth Interface";

        // These are the default DeviceName values for PLINK-enabled DSPs
        public const string BEAMFORMER2_DEFAULT_NAME = "BFMic2";
        public const string DIALOG20_DEFAULT_NAME = "DIALOG20";
        public const string CONNECT_GPIO_DEFAULT_NAME = "CP2_GPIO_Exp";
        public const string CONNECT_USB_DEFAULT_NAME = "CP2_USB_Exp";
        /// <summary>
        /// Same text as CTBEAMFORMER_NAME, so both name lookups give CTBeamformingMic the same
        /// string.
        /// </summary>
        public const string BEAMFORMERCT_DEFAULT_NAME = "BMA CT";
        public const string CTSPEAKER_DEFAULT_NAME = "BMA CT Speaker";
        public const string BEAMFORMERCTDANTE_DEFAULT_NAME = "BMA CTD";
        public const string BLUETOOTH_DEFAULT_NAME = "Bluetooth_Exp"; 
        public const int MIN_DID_BEAMFORMER2 = 0;
        public const int MAX_DID_BEAMFORMER2 = 15;       

        // For each PLINK product, define the number of each DeviceObject.
        public const int MICROPHONES_BEAMFORMER = 0;
        public const int MICROPHONES_DIALOG20 = 2;
        public const int MICROPHONES_DIALOG20_REDUNDANCY = 1;
        public const int MICROPHONES_CP2_GPIO_EXPANDER = 0;
        public const int MICROPHONES_CP2_USB_EXPANDER = 0;

        public const int USBS_BEAMFORMER = 0;        
        public const int USBS_DIALOG20 = 0;
        public const int USBS_CP2_GPIO_EXPANDER = 0;
        public const int USBS_CP2_USB_EXPANDER = 0;
        public const int USBS_CP2_USB_EXPANDER_TOTAL = 2; // total = Rx + Tx

        public const int XUSBS_BEAMFORMER = 0;
        public const int XUSBS_DIALOG20 = 0;
        public const int XUSBS_CP2_GPIO_EXPANDER = 0;
        public const int XUSBS_CP2_USB_EXPANDER = 2; // total = Rx + Tx


        public const int GPIO_LOGIC_INPUTS_BEAMFORMER = 0;
        public const int GPIO_LOGIC_INPUTS_DIALOG20 = 0;
        public const int GPIO_LOGIC_INPUTS_CP2_GPIO_EXPANDER = 12;
        public const int GPIO_LOGIC_INPUTS_CP2_USB_EXPANDER = 0;

        public const int GPIO_OPEN_COLLECTOR_OUTPUT_BEAMFORMER = 0;
        public const int GPIO_OPEN_COLLECTOR_OUTPUT_DIALOG20 = 0;
        public const int GPIO_OPEN_COLLECTOR_OUTPUT_CP2_GPIO_EXPANDER = 12;
        public const int GPIO_OPEN_COLLECTOR_OUTPUT_CP2_USB_EXPANDER = 0;

        public const int DIALOG_MIC_BEAMFORMER = 0;
        public const int DIALOG_MIC_DIALOG20 = 2;
        public const int DIALOG_MIC_CP2_GPIO_EXPANDER = 0;
        public const int DIALOG_MIC_CP2_USB_EXPANDER = 0;

        public const int CTSPEAKER_TOTAL = 2;
        /// <summary>
        /// InitDictionaries records Bluetooth as 0 for each of its four products and has no
        /// Bluetooth_Expander entry.
        /// </summary>
        public const int BLUETOOTH_CP2_EXPANDER = 3;

        #endregion

        /// <summary>
        /// Product to (object to count) table. It stays null until the first
        /// GetPLinkDeviceObjectCount call fills it, and each instance builds its own copy.
        /// </summary>
        private Dictionary<PlinkProductID, Dictionary<PlinkDeviceObject, int>> _plinkDeviceObjectDictionaries;

        public PlinkDeviceInfo()
        {
        }

        /// <summary>
        /// Aliases land on their target's case, so SSDialog20 returns DIALOG 20. CTHBeamform2, CT2,
        /// Dialog360, All, none and every product numbered 4700 or above fall to the default and
        /// get an empty string.
        /// </summary>
        public static string GetDeviceTypeName(PlinkProductID productID)
        {
            switch (productID)
            {
                case PlinkProductID.BeamformingMic2:
                    return (BEAMFORMER2_NAME);
                case PlinkProductID.Dialog20:
                    return (DIALOG20_PRODUCT_NAME);
                case PlinkProductID.CP2_GPIO_Expander:
                    return (CP2_GPIO_EXPANDER_PRODUCT_NAME);
                case PlinkProductID.CP2_USB_Expander:
                    return (CP2_USB_EXPANDER_PRODUCT_NAME);
                case PlinkProductID.CTBeamformingMic:
                    return (CTBEAMFORMER_NAME);
                case PlinkProductID.CTDanteBeamformingMic:
                    return (CTDANTEBEAMFORMER_NAME);
                case PlinkProductID.Bluetooth_Expander:
                    return (BLUETOOTH_NAME);
                default:
                    return ("");
            }
        }

        /// <summary>
        /// Builds the table on first call, then needs both keys to be present. A product other than
        /// BeamformingMic2, Dialog20 and the two CP2 expanders returns 0, and so does an object
        /// outside the nine listed per product (USBRx, say), the same as a real count of zero.
        /// Example: CP2_GPIO_Expander with GPIOOpenCollectorOutput finds 12; CTBeamformingMic with
        /// Microphone finds no product entry and gives 0.
        /// </summary>
        public int GetPLinkDeviceObjectCount(PlinkProductID plinkDevType, PlinkDeviceObject plinkDevObject)
        {
            if (_plinkDeviceObjectDictionaries == null)
            {
                InitDictionaries();
            }

            Dictionary<PlinkDeviceObject, int> plinkObjCnt;
            int objCount;
            // The null test covers a product key mapped to a null inner table; any miss on either
            // level goes to the else branch.
            if (_plinkDeviceObjectDictionaries.TryGetValue(plinkDevType, out plinkObjCnt) && plinkObjCnt != null
                && plinkObjCnt.TryGetValue(plinkDevObject, out objCount))
            {
                return (objCount);
            }
            else
            {
                return (0);
            }
        }

        /// <summary>
        /// Reads only constants. It covers the same seven products as GetDeviceTypeName and returns
        /// string.Empty for the rest, CTHBeamform2 for one.
        /// </summary>
        public string GetPLinkDeviceDefaultName(PlinkProductID prodID)
        {
            switch (prodID)
            {
                case PlinkProductID.BeamformingMic2:
                    return BEAMFORMER2_DEFAULT_NAME;
                case PlinkProductID.Dialog20:
                    return DIALOG20_DEFAULT_NAME;
                case PlinkProductID.CP2_USB_Expander:
                    return CONNECT_USB_DEFAULT_NAME;
                case PlinkProductID.CP2_GPIO_Expander:
                    return CONNECT_GPIO_DEFAULT_NAME;
                case PlinkProductID.CTBeamformingMic:
                    return BEAMFORMERCT_DEFAULT_NAME;
                case PlinkProductID.CTDanteBeamformingMic:
                    return BEAMFORMERCTDANTE_DEFAULT_NAME;
                case PlinkProductID.Bluetooth_Expander:
                    return BLUETOOTH_DEFAULT_NAME;
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Every product gets the same nine object keys, so a lookup misses only for other objects.
        /// Add, including the collection initializers' implicit Add, throws on a repeated key.
        /// Listing a product twice fails the build, and so does listing an object beside one of its
        /// aliases, such as GPIOReceivePin next to GPIOLogicInput.
        /// </summary>
        private void InitDictionaries()
        {
            _plinkDeviceObjectDictionaries = new Dictionary<PlinkProductID, Dictionary<PlinkDeviceObject, int>>();

            // All zeros: a count lookup for BeamformingMic2 returns 0 whichever listed object is
            // asked for.
            Dictionary<PlinkDeviceObject, int> beamformerObjDict = new Dictionary<PlinkDeviceObject, int>
                {
                    {PlinkDeviceObject.Microphone, 0},
                    {PlinkDeviceObject.USB, 0},
                    {PlinkDeviceObject.XUSB, 0},
                    {PlinkDeviceObject.GPIOLogicInput, 0},
                    {PlinkDeviceObject.GPIOOpenCollectorOutput, 0},
                    {PlinkDeviceObject.DialogMic, 0},
                    {PlinkDeviceObject.Bluetooth, 0},
                    {PlinkDeviceObject.CTBeamformingMic, 0},
                    {PlinkDeviceObject.CTDanteBeamformingMic, 0}
                };

            _plinkDeviceObjectDictionaries.Add(PlinkProductID.BeamformingMic2, beamformerObjDict);

            // Microphone and DialogMic both hold 2, matching MICROPHONES_DIALOG20 and
            // DIALOG_MIC_DIALOG20.
            Dictionary<PlinkDeviceObject, int> dialog20ObjDict = new Dictionary<PlinkDeviceObject, int>
                {
                    {PlinkDeviceObject.Microphone, 2},
                    {PlinkDeviceObject.USB, 0},
                    {PlinkDeviceObject.XUSB, 0},                    
                    {PlinkDeviceObject.GPIOLogicInput, 0},
                    {PlinkDeviceObject.GPIOOpenCollectorOutput, 0},
                    {PlinkDeviceObject.DialogMic, 2},
                    {PlinkDeviceObject.Bluetooth, 0},
                    {PlinkDeviceObject.CTBeamformingMic, 0},
                    {PlinkDeviceObject.CTDanteBeamformingMic, 0}
                };

            _plinkDeviceObjectDictionaries.Add(PlinkProductID.Dialog20, dialog20ObjDict);

            // Only XUSB is nonzero, at 2, matching XUSBS_CP2_USB_EXPANDER.
            Dictionary<PlinkDeviceObject, int> connectUSBObjDict = new Dictionary<PlinkDeviceObject, int>
                {
                    {PlinkDeviceObject.Microphone, 0},
                    {PlinkDeviceObject.USB, 0},
                    {PlinkDeviceObject.XUSB, 2},
                    {PlinkDeviceObject.GPIOLogicInput, 0},
                    {PlinkDeviceObject.GPIOOpenCollectorOutput, 0},
                    {PlinkDeviceObject.DialogMic, 0},
                    {PlinkDeviceObject.Bluetooth, 0},
                    {PlinkDeviceObject.CTBeamformingMic, 0},
                    {PlinkDeviceObject.CTDanteBeamformingMic, 0}
                };
            
            _plinkDeviceObjectDictionaries.Add(PlinkProductID.CP2_USB_Expander, connectUSBObjDict);

            // 12 logic inputs and 12 open-collector outputs, the two GPIO constants for
            // CP2_GPIO_EXPANDER.
            Dictionary<PlinkDeviceObject, int> connectGPIOObjDict = new Dictionary<PlinkDeviceObject, int>
                {
                    {PlinkDeviceObject.Microphone, 0},
                    {PlinkDeviceObject.USB, 0},
                    {PlinkDeviceObject.XUSB, 0},
                    {PlinkDeviceObject.GPIOLogicInput, 12},
                    {PlinkDeviceObject.GPIOOpenCollectorOutput, 12},
                    {PlinkDeviceObject.DialogMic, 0},
                    {PlinkDeviceObject.Bluetooth, 0},
                    {PlinkDeviceObject.CTBeamformingMic, 0},
                    {PlinkDeviceObject.CTDanteBeamformingMic, 0}
                };

            _plinkDeviceObjectDictionaries.Add(PlinkProductID.CP2_GPIO_Expander, connectGPIOObjDict);
        }

        /// <summary>
        /// Public, static and not readonly, so one list is shared by every user of the class, and
        /// any caller's change is seen by all. It holds five products in this order.
        /// CTDanteBeamformingMic and Bluetooth_Expander have names above but are not in it, and
        /// CTBeamformingMic is in it yet has no count table, so its counts are 0.
        /// </summary>
        public static List<PlinkProductID> PlinkDeviceTypes = new List<PlinkProductID>()
            {
                PlinkProductID.BeamformingMic2,
                PlinkProductID.CP2_USB_Expander,
                PlinkProductID.Dialog20,
                PlinkProductID.CP2_GPIO_Expander,
                PlinkProductID.CTBeamformingMic
            };
    }
}
