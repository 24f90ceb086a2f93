using System;
using System.Linq;

using Common;
using Common.Enumerations;

using RmrProtocol_V10;

namespace Selection.Helpers
{
    using DeviceInfo = RmrProtocol_V10.DeviceInfo;

    /// <summary>
    /// Defines a set of miscellanious helper functions for the selection UI.
    /// </summary>
    public class Helpers
    {
        /// <summary>
        /// Converts an EDeviceType to an EActiveProduct.
        /// </summary>
        /// <param name="deviceType">The EDeviceType value.</param>
        /// <returns>The EActiveProduct.</returns>
        public static EActiveProduct LocatorDeviceTypeToDeviceFamily(EDeviceType deviceType)
        {
            EActiveProduct product = EActiveProduct.None;

            // Device types and products do not line up by name: Ceiling and DSP both give Matrix,
            // while Zeus gives Ceiling. Any unlisted type gives None.
            switch (deviceType)
            {
                case EDeviceType.VCN:
                    product = EActiveProduct.Converge;
                    break;

                case EDeviceType.Ceiling: product = EActiveProduct.Matrix; break;
                case EDeviceType.DSP: product = EActiveProduct.Matrix; break;
                case EDeviceType.Zeus: product = EActiveProduct.Ceiling; break;
                case EDeviceType.Nitro: product = EActiveProduct.Hdl; break;

                // The types a manual connection gives (SelectVM.EActiveProductToEDeviceType).
                case EDeviceType.UCA100: product = EActiveProduct.ConvergeMatrix; break;
                case EDeviceType.UCH300: product = EActiveProduct.Huddle; break;
                case EDeviceType.UCD360: product = EActiveProduct.Dialog360; break;
                case EDeviceType.TIMP: product = EActiveProduct.TimpNR; break;

                default:
                    product = EActiveProduct.None;
                    break;
            }

            return product;
        }

        /// <summary>
        /// Gets a product from a preset file extension.
        /// </summary>
        /// <param name="ext">The extension.</param>
        /// <returns>The corresponding product.</returns>
        public static EActiveProduct FileExtToDeviceFamily(string ext)
        {
            // The extension must include its leading dot and is matched without regard to case,
            // e.g. ".pccp2x" gives Matrix. A null extension throws.
            switch (ext.ToUpper())
            {
                case ".PCCM":
                case ".PCCMX":
                    return EActiveProduct.Converge;

                case ".PCCP2":
                case ".PCCP2X":
                    return EActiveProduct.Matrix;

                case ".PCHDLX":
                    return EActiveProduct.Hdl;

                case ".PCD360":
                    return EActiveProduct.Ceiling;

                default:
                    return EActiveProduct.None;
            }
        }

        /// <summary>
        /// Converts a device type string into a device family (the device date type)
        /// </summary>
        /// <param name="deviceType">The device type string.</param>
        /// <returns>The device family.</returns>
        public static EActiveProduct DeviceTypeStrToDeviceFamily(string deviceType)
        {
            // Enum.Parse is case-sensitive and throws for null or an unknown name. It also accepts
            // numeric strings, even ones no member is defined for.
            return (EActiveProduct)Enum.Parse(typeof(EActiveProduct), deviceType);
        }

        /// <summary>
        /// Converts a device family to an EActiveProduct.
        /// </summary>
        /// <param name="deviceFamily">The device family.</param>
        /// <returns>The EActiveProduct.</returns>
        public static EActiveProduct DeviceFamilyStrToDeviceFamily(string deviceFamily)
        {
            // This is the same parse as DeviceTypeStrToDeviceFamily under another name, with the
            // same exceptions.
            return (EActiveProduct)Enum.Parse(typeof(EActiveProduct), deviceFamily);
        }

        /// <summary>
        /// Converts a device data type to a product ID.
        /// </summary>
        /// <param name="device">The device data type.</param>
        /// <returns>The product ID.</returns>
        public static DeviceInfo.ProductID

            DevicesToProductID(Constants.EDataType device)
        {
            // The mapping is one-to-one by name. An unlisted data type gives NONE rather than
            // OTHER, so each new EDataType needs its own case here.
            switch (device)
            {
                case Constants.EDataType.LUX_DEVICE:
                    return DeviceInfo.ProductID.LUX;

                case Constants.EDataType.AI6p:
                    return DeviceInfo.ProductID.AI6p;

                case Constants.EDataType.AI4p:
                    return DeviceInfo.ProductID.AI4p;

                case Constants.EDataType.AI4s:
                    return DeviceInfo.ProductID.AI4s;

                case Constants.EDataType.AI8s:
                    return DeviceInfo.ProductID.AI8s;

                case Constants.EDataType.AIO2:
                    return DeviceInfo.ProductID.AIO2;

                case Constants.EDataType.AZM8:
                    return DeviceInfo.ProductID.AZM8;

                case Constants.EDataType.CI1p:
                    return DeviceInfo.ProductID.CI1p;

                case Constants.EDataType.CI2p:
                    return DeviceInfo.ProductID.CI2p;

                case Constants.EDataType.CI4p:
                    return DeviceInfo.ProductID.CI4p;

                case Constants.EDataType.IntelliVox_Switch:
                    return DeviceInfo.ProductID.IntelliVox_Switch;

                case Constants.EDataType.ExpansionUnit:
                    return DeviceInfo.ProductID.ExpansionUnit;

                case Constants.EDataType.Tesira_Server:
                    return DeviceInfo.ProductID.Tesira_Server;

                case Constants.EDataType.Tesira_Expander:
                    return DeviceInfo.ProductID.Tesira_Expander;

                case Constants.EDataType.IO_Expander:
                    return DeviceInfo.ProductID.IO_Expander;

                case Constants.EDataType.CI_Expander:
                    return DeviceInfo.ProductID.CI_Expander;

                case Constants.EDataType.N128:
                    return DeviceInfo.ProductID.N128;

                case Constants.EDataType.N64:
                    return DeviceInfo.ProductID.N64;

                case Constants.EDataType.OTHER:
                    return DeviceInfo.ProductID.OTHER;

                case Constants.EDataType.N128S:
                    return DeviceInfo.ProductID.N128S;

                default:
                    return DeviceInfo.ProductID.NONE;
            }
        }

    }
}
