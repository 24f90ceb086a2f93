using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block SFBSettings, endpoint type 98.
    /// </summary>
    public class CSFBSettings : CEPABlock
    {
        public CSFBSettings() : base(98)
        {
        }
    }
}
