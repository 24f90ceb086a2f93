using System.Configuration;

namespace BelveZa.Settings
{
    /// <summary>
    /// The flowSettings section's route element: the name of the RouteAlgorithmType to draw
    /// routes with; an unset or unknown name leaves the flow's default.
    /// </summary>
    public class RouteSettingsElement : ConfigurationElement
    {
        [ConfigurationProperty("renderType")]
        public string RouteRenderType
        {
            get { return (string)this["renderType"]; }
        }
    }
}
