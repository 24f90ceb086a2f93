/*
 * Holds one set of route values, the crosspoint type, attenuation and mute flag, and finds an
 * existing entry that matches a requested type and attenuation, returning that stored instance.
 */
using static Common.Utahsystem;
using System.Collections.Generic;

namespace BelveZa.Manager
{
    /// <summary>
    /// Store three items: crosspoint type, attenuation and ismuted.
    /// </summary>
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
        /// Compares only the crosspoint type and the attenuation string, using ordinal string
        /// equality; IsMuted plays no part, so two values that differ only in mute count as equal.
        /// </summary>
        public bool IsEqual(RouteValues routeValue)
        {
            if (CrosspointType != routeValue.CrosspointType)
            {
                return false;
            }
            if (Attenuation != routeValue.Attenuation)
            {
                return false;
            }
            return true;
        }

        public static RouteValues GetRouteValue(IEnumerable<RouteValues> routeValues, CrosspointType crosspointType,
            string attenuation, bool isMuted)
        {
            // The temporary value only serves the comparison. The first stored item equal to it is
            // returned, or null when none is.
            RouteValues newRValue = new RouteValues(crosspointType, attenuation, isMuted);
            foreach (RouteValues item in routeValues)
            {
                if (item.IsEqual(newRValue))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
