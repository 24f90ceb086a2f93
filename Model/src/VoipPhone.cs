/*
 * Holds the UAEnable and DoNotDistrub flags and the display name of a VoIP phone as a
 * change-notifying model object with a fixed ID. It is built from plain values, XML attributes or
 * a CVoipPhone, and GetRmrObject produces a new CVoipPhone from the current fields. Each setter
 * stores the value and then calls OnPropertyChanged.
 */
using Common;
using RmrProtocol_V10;
using System;
using System.Xml.Linq;


namespace Model
{
    public class VoipPhone : ModelNotifyChanged
    {
        private bool _UAEnable;
        private bool _DoNotDistrub;
        private string _DisplayName;

        /// <summary>
        /// Initializes a new instance of the VoipPhone class.
        /// </summary>
        public VoipPhone(uint id, bool uAEnable, bool doNotDistrub, string displayName)
        {
            ID = id;
            _UAEnable = uAEnable;
            _DoNotDistrub = doNotDistrub;
            _DisplayName = displayName;
        }

        /// <summary>
        /// A missing ID, UAEnable or DoNotDistrub attribute makes the explicit conversion throw,
        /// while a missing DisplayName leaves the name null.
        /// </summary>
        public VoipPhone(XElement gatingGroupElement)
        {
            ID = (UInt32)gatingGroupElement.Attribute("ID");
            _UAEnable = (Boolean)gatingGroupElement.Attribute("UAEnable");
            _DoNotDistrub = (Boolean)gatingGroupElement.Attribute("DoNotDistrub");
            _DisplayName = (String)gatingGroupElement.Attribute("DisplayName");
        }

        public VoipPhone(CVoipPhone rmr)
        {
            ID = rmr.ID;
            _UAEnable = rmr.UAEnable;
            _DoNotDistrub = rmr.DoNotDistrub;
            _DisplayName = rmr.DisplayName;
        }
        public uint ID { get; }
        /// <summary>
        /// Gets or sets UAEnable
        /// </summary>
        public bool UAEnable { get { return _UAEnable; } set { _UAEnable = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets DoNotDistrub
        /// </summary>
        public bool DoNotDistrub { get { return _DoNotDistrub; } set { _DoNotDistrub = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gets or sets DisplayName
        /// </summary>
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; OnPropertyChanged(); } }
        /// <summary>
        /// Each call builds a new CVoipPhone from the current backing fields.
        /// </summary>
        internal CVoipPhone GetRmrObject()
        {
            return new CVoipPhone()
            {
                ID = ID,
                UAEnable = _UAEnable,
                DoNotDistrub = _DoNotDistrub,
                DisplayName = _DisplayName
            };
        }
    }
}
