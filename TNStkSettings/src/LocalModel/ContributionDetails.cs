/*
 * Plain data holder pairing a device ID with a name.
 */
using System;

namespace TNStkSettings.LocalModel
{
    public class ContributionDetails
    {
        public int IDofDevice { get; set; }
        public String Name { get; set; }
    }
}
