//
//	TIMP017D20MicrophoneVERSION.cs
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Holds a microphone's application version string of up to 128 characters, with an ID and a
    /// label. Writes are validated before they are stored, and the version converts to and from a
    /// 128-character payload.
    /// </summary>
    public class CTIMP017D20MicrophoneVERSION : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage that the properties read and write in place; Equals and IsValid read it
        /// directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017D20MicrophoneVERSION
        {

            public string TIMP017D20MicrophoneVERSION_VERSION_APP_TX;//max size is 128, string
            public uint ID; //Entity Instance ID
            public string RmrLabel;
        }
        private STIMP017D20MicrophoneVERSION _TIMP017D20MicrophoneVERSION;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// The String.Empty assignments keep both strings non-null before the virtual
        /// SetDefaultValues runs its setters.
        /// </summary>
        public CTIMP017D20MicrophoneVERSION()
        {
            _TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX = String.Empty;
            _TIMP017D20MicrophoneVERSION.RmrLabel = String.Empty;
            SetDefaultValues();
        }        // CTIMP017D20MicrophoneVERSION

        /// <summary>
        /// Copies through the setters after defaulting, so a rejected source value leaves the
        /// default. A null source throws NullReferenceException.
        /// </summary>
        public CTIMP017D20MicrophoneVERSION(CTIMP017D20MicrophoneVERSION timp017d20microphoneversion) :
            this()
        {
            SetValues(timp017d20microphoneversion);

        }// CTIMP017D20MicrophoneVERSION


        ~CTIMP017D20MicrophoneVERSION()
        {
        }// !CTIMP017D20MicrophoneVERSION

        public string TIMP017D20MicrophoneVERSION_VERSION_APP_TX
        {
            get { return _TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX; }
            set
            {
                // A null value or one over 128 characters is ignored with no event. Any accepted
                // value, even an unchanged one, raises PropertyChanged.
                string timp017d20microphoneversion_version_app_tx = value;
                // 'Size range: 0..128'
                if (IsValidTIMP017D20MicrophoneVERSION_VERSION_APP_TX(timp017d20microphoneversion_version_app_tx))
                {
                    _TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX = timp017d20microphoneversion_version_app_tx;
                    OnPropertyChanged("TIMP017D20MicrophoneVERSION_VERSION_APP_TX");
                }
            }
        }
        public UInt32 ID
        {
            get { return _TIMP017D20MicrophoneVERSION.ID; }
            set
            {
                uint id = value;
                // Anything above 4294967040 is clamped to it, so IsValidID then always passes and
                // the write is stored.
                if (id > 4294967040) { id = 4294967040; }
                if (id < 0) { id = 0; }
                // 'TypeId: UnsignedInteger: 4 bytes'
                if (IsValidID(id))
                {
                    _TIMP017D20MicrophoneVERSION.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP017D20MicrophoneVERSION.RmrLabel; }
            set
            {
                // A null label or one longer than 255 characters is ignored.
                string rmrlabel = value;
                // 'Size range: 0..255'
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP017D20MicrophoneVERSION.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /* Parameters access */
        public static uint TIMP017D20MicrophoneVERSION_VERSION_APP_TX_ParameterNumber
        { get { return (uint)1; } }

        /// <summary>
        /// Width of the version slot. PadRight and GetEPAPayloadLength use it, while
        /// SetEPACommandPayload repeats 128 as a literal.
        /// </summary>
        public static uint TIMP017D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize
        { get { return (uint)128; } }//	name = VERSION_APP_TX,	max size = 128

        public static uint TIMP017D20MicrophoneVERSION_VERSION_APP_TX_PropertyID
        { get { return (uint)1962; } }
      


        /* Parameters access */
        public static uint ID_ParameterNumber
        { get { return (uint)0; } }
        /// <summary>
        /// Zero, so ID adds nothing to the payload length.
        /// </summary>
        public static uint ID_MaxParameterSize
        { get { return (uint)0; } }

        public static uint ID_PropertyID
        { get { return (uint)3413; } }
      


        /* Parameters access */
        public static uint RmrLabel_ParameterNumber
        { get { return (uint)0; } }
        public static uint RmrLabel_MaxParameterSize
        { get { return (uint)0; } }

        public static uint RmrLabel_PropertyID
        { get { return (uint)65538; } }



        /// <summary>
        /// Runs each default through its setter, raising PropertyChanged for any attached handler.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017D20MicrophoneVERSION_VERSION_APP_TX = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// One setter call per value, so a copy can raise up to three PropertyChanged events.
        /// </summary>
        public void SetValues(CTIMP017D20MicrophoneVERSION timp017d20microphoneversion)
        {
            TIMP017D20MicrophoneVERSION_VERSION_APP_TX = timp017d20microphoneversion.TIMP017D20MicrophoneVERSION_VERSION_APP_TX;
            ID = timp017d20microphoneversion.ID;
            RmrLabel = timp017d20microphoneversion.RmrLabel;
        }

        /// <summary>
        /// Matches this class or a subclass whose version, ID and label are all equal, with strings
        /// compared ordinally.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CTIMP017D20MicrophoneVERSION &&
                _TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX == ((CTIMP017D20MicrophoneVERSION)other)._TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX && 
                _TIMP017D20MicrophoneVERSION.ID == ((CTIMP017D20MicrophoneVERSION)other)._TIMP017D20MicrophoneVERSION.ID && 
                _TIMP017D20MicrophoneVERSION.RmrLabel == ((CTIMP017D20MicrophoneVERSION)other)._TIMP017D20MicrophoneVERSION.RmrLabel;
        }
        /// <summary>
        /// The hash uses ID only, which Equals also requires to match, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// True only when the stored version, ID and label all pass the setters' checks.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP017D20MicrophoneVERSION_VERSION_APP_TX(_TIMP017D20MicrophoneVERSION.TIMP017D20MicrophoneVERSION_VERSION_APP_TX) && 
                IsValidID(_TIMP017D20MicrophoneVERSION.ID) && 
                IsValidRmrLabel(_TIMP017D20MicrophoneVERSION.RmrLabel));
        }

        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix here is 5 and the ID: ID 7 gives "5,7,".
            string configBeginning = String.Format("{0},{1},", (ushort)5, this.ID); ;

            this.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Empty in this class, so configString comes back unchanged unless a subclass overrides
        /// this.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString with no trailing comma, for example "5,7" for ID 7.
            configString = String.Format("{0},{1}", (ushort)5, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared here and not written again, so this class returns an empty macro string.
            macrostring = String.Empty;

            String suffix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {

                case (uint)5:
                    switch (parameterNumber)
                    {
                        default:
                            break;
                    }
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 128 + 0 = 128, returned as "128", the same length GetEPACommandPayload appends.
            UInt32 length = (TIMP017D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize) + (ID_MaxParameterSize); ;

            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Appends the version padded with '\0' to 128 characters, and a null payload acts as
        /// empty.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // PadRight does not truncate, so the slot stays exactly 128 characters only because
            // the setter caps the version at 128.
            payload += TIMP017D20MicrophoneVERSION_VERSION_APP_TX.PadRight((int)TIMP017D20MicrophoneVERSION_VERSION_APP_TX_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads the first 128 characters and ignores anything after them. A shorter payload makes
        /// Substring throw ArgumentOutOfRangeException, and a null one throws
        /// NullReferenceException.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            Int32 index = 0;

            // Trimming '\0' from both ends undoes the padding, and the result is at most 128
            // characters, so the setter accepts it.
            TIMP017D20MicrophoneVERSION_VERSION_APP_TX = payload.Substring(index, (int)128).Trim(new char[] { '\0' });
            index += ((int)128);
        }


        protected bool IsValidTIMP017D20MicrophoneVERSION_VERSION_APP_TX(string timp017d20microphoneversion_version_app_tx)
        {
            bool result = true;
            // Null and lengths over 128 fail; an empty string passes.
            if ((null == timp017d20microphoneversion_version_app_tx) || timp017d20microphoneversion_version_app_tx.Length < 0 || timp017d20microphoneversion_version_app_tx.Length > 128)
            { result = false; }
            return result;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool result = true;
            // Only values above 4294967040 fail.
            if ((id < 0) || (id > 4294967040))
            { result = false; }
            else if ((id % (uint)1) != 0 && (id != 4294967040))
            { result = false; }
            return result;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            // A null label or one longer than 255 characters fails.
            if ((null == rmrlabel) || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            { result = false; }
            return result;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only when a subscriber is attached and _SendNotification is true. Handlers run on
        /// the calling thread before the setter returns.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        private bool _SendNotification = true;
    }
}
