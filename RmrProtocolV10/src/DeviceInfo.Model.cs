using System;
using System.Collections.Generic;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Model: the connectors a product offers for the model's resource allocation, its type
    /// name and default device name, and its programmable GPIO pins. Connector counts follow the
    /// catalogue; a connector is named after its kind and its number on the device, from 1.
    /// </summary>
    public partial class DeviceInfo
    {
        public enum ConnectorType
        {
            MICROPHONE_PRIMARY,
            RADIO_REMOTE,
            RESPONSE_POD,
            HANDSET,
            SERIAL,
            VOIP_AUX,
            SPEAKER,
            LINE_OUT,
            AUXILIARY,
            RELAY,
            MUTE,
            POWER_OUT,
            USB,
            SCANNING_MICROPHONE,
            SPEAKER_RECEIVER,
            RADIO_SiLC,
            LOOP,
            LOOP_LAG,
            ETHERNET,
            // TNReport: the connector kinds its wiring report lists; the products here have no
            // video, Skype or RJ45 connectors, and their VoIP connector is the VoIP/aux port
            HDMI,
            DVI,
            RGBHV,
            VGA,
            HDMIHDBT,
            Skype,
            RJ45,
            // SyteVel: the connectors its P-Link wizard gives a Bluetooth expander and a P-Link
            // speaker
            BLUETOOTH_EXPANDER,
            GENERIC_SPEAKER,
            // TNCommMgr: the serial (C-Link) connectors its push check counts (the project's
            // own numbers)
            SerialB = 10700,
            SerialC = 10701,
            SerialD = 10702,
            SerialCC = 10703,
            SerialCtB = 10704,
            SerialBfm = 10705,
            SerialDm = 10706,
            VOIP = VOIP_AUX,
        }

        /// <summary>
        /// The products of the GreenRiver family and of the TIMP (NR) family that the model's
        /// device factory makes.
        /// </summary>
        public static readonly ProductID[] GreenRiverDeviceTypes =
        {
            ProductID.TLP320NW, ProductID.TLP320W, ProductID.TLP320
        };

        public static readonly ProductID[] TimpNRDeviceTypes =
        {
            ProductID.TIC8F2A4P, ProductID.TIC8F2D4P, ProductID.TIC8F2D8P, ProductID.TIC8F3D8P, ProductID.TIC8F3A8P,
            ProductID.TIC8F2A8P, ProductID.TIC8F3D0P, ProductID.TIC4F3A1P, ProductID.DGP8CL, ProductID.DGPC4F8D4,
            ProductID.TIC8F8A8P, ProductID.TIC4F8D1P, ProductID.TIC8F8DXP, ProductID.TIC8F3AXP, ProductID.TIC12F_N50,
            ProductID.TIC12F12FE32_N47, ProductID.TIC12F16FE64_N45, ProductID.TIC12F080FE32_N46, ProductID.TIC12F160FE64_N44
        };

        /// <summary>
        /// Every TIMP has 8 programmable GPIO pins; other products none.
        /// </summary>
        public const int GPIOProgrammablePinsPerTimp = 8;

        /// <summary>
        /// The names of the product's connectors of one kind, in connector index order.
        /// </summary>
        public List<string> GetConnectorNames(ProductID product, ConnectorType connectorType)
        {
            int count;
            switch (connectorType)
            {
                case ConnectorType.MICROPHONE_PRIMARY:
                    count = GetMicrophoneCount(product) + GetStandardMicrophoneCount(product);
                    break;
                case ConnectorType.LINE_OUT:
                    count = GetOutputCount(product);
                    break;
                case ConnectorType.SPEAKER:
                    count = GetDeviceObjectCount(product, DeviceObject.SpeakerOutput);
                    break;
                case ConnectorType.USB:
                    count = IsTimp(ModelOf(product)) ? UsbInterfacesPerDevice : 0;
                    break;
                case ConnectorType.VOIP_AUX:
                case ConnectorType.ETHERNET:
                    count = GetDeviceObjectCount(product, DeviceObject.VOIP);
                    break;
                case ConnectorType.HANDSET:
                    count = GetDeviceObjectCount(product, DeviceObject.Telco);
                    break;
                default:
                    count = 0;
                    break;
            }
            List<string> names = new List<string>();
            for (int i = 1; i <= count; i++)
            {
                names.Add(connectorType + " " + i);
            }
            return names;
        }

        /// <summary>
        /// The product's type name as the views show it: its model's name.
        /// </summary>
        public static string GetDeviceTypeName(ProductID product)
        {
            return ModelOf(product).ToString();
        }

        /// <summary>
        /// The name a new device of the product gets: its model's name without the family prefix.
        /// </summary>
        public static string ProductIDToDefaultDeviceName(ProductID product)
        {
            string name = ModelOf(product).ToString();
            return name.StartsWith("Timp_") ? name.Substring("Timp_".Length) : name;
        }

        public int GetGPIOProgrammableCount(ProductID product)
        {
            return IsTimp(ModelOf(product)) ? GPIOProgrammablePinsPerTimp : 0;
        }
    }
}
