/*
 * Two routing styles, but only StraightLine has a localized description attribute. GutterRouting
 * has none.
 */
using CommonResources;
using Common.Attributes;
using Common.Properties;

namespace Common.Enumerations
{
    public enum ERoutingStyles
    {
        [LocalizableDescriptionAttribute("RoutingStyle_StraightLine", typeof(Common.Properties.Resources))]
        StraightLine = 0,
        GutterRouting = 1
    }
}
