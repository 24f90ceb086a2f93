using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013PLink_Out (endpoint type 19): its ID, label and blocks.
    /// Its config lines read "19,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013PLink_Out
    {
        public const ushort EndPointType = 19;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;



        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);

        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }
}
