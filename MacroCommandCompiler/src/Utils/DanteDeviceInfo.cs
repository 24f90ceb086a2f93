using Common.Devices;
using RmrProtocol_V10;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Class is used to check dante device products and connectors.
    /// </summary>
    internal static class DanteDeviceInfo
    {
        /// <summary>
        /// Returns the dante card type for specified product.
        /// </summary>
        /// <param name="deviceProductID">The product ID.</param>
        /// <returns>Returns the dante card type for specified product.</returns>
        internal static DeviceCardInfo.DeviceCardType GetDanteCardType(DeviceInfo.ProductID deviceProductID)
        {
            // Starts as not supported so any product without a Dante card falls through to that
            // value; the default case sets the same value again.
            DeviceCardInfo.DeviceCardType danteCardType = DeviceCardInfo.DeviceCardType.DeviceCS_NOTSUPPORTED;

            switch (deviceProductID)
            {
                // The channel count follows the product: this bridge carries a 4-channel card, the
                // five products below a 16-channel card, and the mixer bridge a 32-channel card.
                case DeviceInfo.ProductID.EduBridge:
                    danteCardType = DeviceCardInfo.DeviceCardType.DeviceCS_Dante_4Ch;
                    break;
                case DeviceInfo.ProductID.eBridge:
                case DeviceInfo.ProductID.VBridge:
                case DeviceInfo.ProductID.VBridge_gen2:
                case DeviceInfo.ProductID.CctBrdg:
                case DeviceInfo.ProductID.Dsp_2k_c2:
                    danteCardType = DeviceCardInfo.DeviceCardType.DeviceCS_Dante_16Ch;
                    break;
                case DeviceInfo.ProductID.MxrBridge:
                    danteCardType = DeviceCardInfo.DeviceCardType.DeviceCS_Dante_32Ch;
                    break;
                default:
                    danteCardType = DeviceCardInfo.DeviceCardType.DeviceCS_NOTSUPPORTED;
                    break;
            }

            return danteCardType;
        }
    }
}
