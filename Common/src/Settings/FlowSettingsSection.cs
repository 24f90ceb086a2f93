using System.Configuration;

namespace BelveZa.Settings
{
    /// <summary>
    /// The application configuration's "flowSettings" section, which BelveZa's and MibeVelManager's CompositeRoute
    /// read for the route algorithm to draw with (the element and attribute names are the project's
    /// own).
    /// </summary>
    public class FlowSettingsSection : ConfigurationSection
    {
        [ConfigurationProperty("route")]
        public RouteSettingsElement RouteRenderType
        {
            get { return (RouteSettingsElement)this["route"]; }
        }
    }
}
