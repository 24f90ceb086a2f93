using System;

namespace ZenteZo
{
    /// <summary>
    /// The HUD001AEC_Reference endpoint (endpoint type 17) and its blocks.
    /// </summary>
    public class CHUD001AEC_Reference : CEndPoint
    {
        public CHUD001AEC_Reference() : base(17)
        {
        }

        public CHUD001AEC_Reference(CHUD001AEC_Reference other) : this()
        {
            SetValues(other);
        }
    }
}
