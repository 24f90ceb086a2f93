/*
 * Holds a route's crosspoint type, attenuation text and mute flag, and looks up an existing entry
 * in a collection by type and attenuation.
 */
using System.Collections.Generic;
using static Common.Utahsystem;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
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
        /// Ignores IsMuted, so values that differ only in mute state count as equal; attenuation is
        /// compared as an ordinal string.
        /// </summary>
        public bool IsEqual(RouteValues routeValue)
        {
            if (CrosspointType != routeValue.CrosspointType)
                return false;

            if (Attenuation != routeValue.Attenuation)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the first match, which keeps its own mute flag, or null when nothing matches or
        /// the input is empty.
        /// </summary>
        public static RouteValues GetRouteValue(IEnumerable<RouteValues> routeValues, CrosspointType crosspointType, string attenuation, bool isMuted)
        {
            RouteValues rv = new RouteValues(crosspointType, attenuation, isMuted);
            foreach (RouteValues r in routeValues)
            {
                if (r.IsEqual(rv))
                    return r;
            }
            return null;
        }
    }
}
