/*
 * Holds one crosspoint setting and finds the first entry in a collection whose crosspoint type and
 * attenuation match a requested setting.
 */
using Common.Selterel;
using System.Collections.Generic;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder
{
    public class RouteValues
    {
        public CrosspointType CrosspointType { get; set; }
        public string Attenuation { get; set; }
        public bool IsMuted { get; set; }

        public RouteValues(CrosspointType crosspointType, string attenuation, bool isMuted)
        {
            CrosspointType = crosspointType;
            Attenuation = attenuation;
            IsMuted = isMuted;
        }

        /// <summary>
        /// IsMuted is ignored here, so a muted and an unmuted value with the same type and
        /// attenuation count as equal; attenuation is compared as exact text.
        /// </summary>
        public bool IsEqual(RouteValues routeValue)
        {
            if (CrosspointType != routeValue.CrosspointType) return false;
            if (Attenuation != routeValue.Attenuation) return false;

            return true;
        }

        /// <summary>
        /// Returns the existing element rather than the temporary key built below, or null when
        /// nothing matches.
        /// </summary>
        public static RouteValues GetRouteValue(IEnumerable<RouteValues> routeValues, CrosspointType crosspointType, string attenuation, bool isMuted)
        {
            var origRouteValue = new RouteValues(crosspointType, attenuation, isMuted);
            foreach (var routeValue in routeValues)
                if (routeValue.IsEqual(origRouteValue)) return routeValue;

            return null;
        }
    }
}
