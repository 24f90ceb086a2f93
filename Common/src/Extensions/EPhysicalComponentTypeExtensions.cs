/*
 * Classifies a physical component type: exactly four enumeration values count as main Plink
 * components, and every other value gives false.
 */
using RmrProtocol_V10;

namespace Common.Extensions
{
    public static class EPhysicalComponentTypeExtensions
    {
        public static bool IsMainPlinkComponent(this EPhysicalComponentType physType)
        {
            return physType == EPhysicalComponentType.e3RUFibre ||
                   physType == EPhysicalComponentType.eFusion3RU ||
                   physType == EPhysicalComponentType.eC100Fusion4RU ||
                   physType == EPhysicalComponentType.eC200Fusion4RU;
        }
    }
}
