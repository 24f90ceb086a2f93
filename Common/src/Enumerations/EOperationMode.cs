/*
 * Two room operation modes with localized descriptions. Values start at 1, so a
 * default-initialized field holds 0, which names neither mode.
 */
using CommonResources;
using Common.Attributes;
using Common.Properties;

namespace Common.Enumerations
{
    public enum EOperationMode
    {        [LocalizableDescriptionAttribute("OperationMode_SimpleRoom", typeof(Common.Properties.Resources))]        SimpleRoom = 1,
        [LocalizableDescriptionAttribute("OperationMode_AdvancedRoom", typeof(Common.Properties.Resources))]        AdvancedRoom = 2    }
}
