/*
 * Holds two byte settings, a numeric ID and a text label, and turns the two byte settings into
 * text for other code. Every property setter clamps numeric input to its range, validates it,
 * stores it in one private struct and raises PropertyChanged. Both constructors and SetValues go
 * through these setters. The EPA methods use sub-block 4, with parameter 1 for the mode and 2 for
 * the timeout, to build config lines, macro text and a fixed-width payload through C1Packet.
 * SetEPACommandPayload reads that payload back in the same order it was written.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    public class CTIMP017USB_ExpLOCATE : INotifyPropertyChanged
    {
        // Constructor to set default values
        public CTIMP017USB_ExpLOCATE()
        {
            // The label is written straight into the struct before SetDefaultValues runs, so it is
            // an empty string rather than null even if an override of SetDefaultValues leaves it
            // unset.
            _TIMP017USB_ExpLOCATE.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        public CTIMP017USB_ExpLOCATE(CTIMP017USB_ExpLOCATE timp017usb_explocate)
            :this()
        {
            // this() has already applied the defaults, and the copy then goes through the setters,
            // so copied values are clamped again; a null source throws NullReferenceException.
            SetValues(timp017usb_explocate);
        }

        ~CTIMP017USB_ExpLOCATE()
        {
        }

        // Custom structure include all properties
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP017USB_ExpLOCATE
        {
            public byte TIMP017USB_ExpLOCATE_LOCATE_MODE;
            public byte TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT;
            public uint ID;
            public string RmrLabel;
        };

        // Custom structure instance
        private STIMP017USB_ExpLOCATE _TIMP017USB_ExpLOCATE;

        // Unknown children to this class
        protected List<XElement> _UnknownNodes = new List<XElement>();

        // Unknown attributes to this class
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        // Sending notification
        private bool _SendNotification = true;

        // Properties

        public byte TIMP017USB_ExpLOCATE_LOCATE_MODE
        {
            get { return _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_MODE; }
            set 
            {
                // Out-of-range input is clamped, not rejected: setting 5 stores 1, so the validity
                // check that follows passes for every clamped value.
                byte newValue = value;
                // range is from 0 to 1
                if (newValue > 1)
                    newValue = 1;
                else if (newValue < 0)
                    newValue = 0;
                if (IsValidTIMP017USB_ExpLOCATE_LOCATE_MODE(newValue))
                {
                    _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_MODE = newValue;
                    OnPropertyChanged("TIMP017USB_ExpLOCATE_LOCATE_MODE");
                }
            }
        }

        public byte TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT; }
            set 
            {
                // Clamping maps 0 to 1 and 90 to 60, so any byte ends up stored within 1 to 60.
                byte newValue = value;
                // range is from 1 to 60, increment: 1
                if (newValue > 60)
                    newValue = 60;
                else if (newValue < 1)
                    newValue = 1;
                if (IsValidTIMP017USB_ExpLOCATE_LOCATE_TIMEOUT(newValue))
                {
                    _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT = newValue;
                    OnPropertyChanged("TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT");
                }
            }
        }

        public uint ID
        {
            get { return _TIMP017USB_ExpLOCATE.ID; }
            set 
            {
                // Values above 0xFFFFFF00 are stored as 0xFFFFFF00.
                uint newValue = value;
                // range is from 0 to 4294967040
                if (newValue > 0xFFFFFF00)
                    newValue = 0xFFFFFF00;
                else if (newValue < 0)
                    newValue = 0;
                if (IsValidID(newValue))
                {
                    _TIMP017USB_ExpLOCATE.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get { return _TIMP017USB_ExpLOCATE.RmrLabel; }
            set 
            {
                string newValue = value;
                // A null label or one longer than 255 characters is ignored without error: the old
                // value stays and no PropertyChanged event is raised.
                if (IsValidRmrLabel(newValue))
                {
                    _TIMP017USB_ExpLOCATE.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        /// <summary>
        /// The parameter number matches the one written by GetEPAConfigString and read by
        /// GetEPAMacroString, and the max size is the width the payload methods use for the mode.
        /// </summary>
        static public uint TIMP017USB_ExpLOCATE_LOCATE_MODE_ParameterNumber
        {
            get { return 1; }
        }

        static public uint TIMP017USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize
        {
            get { return 3; }
        }
        static public uint TIMP017USB_ExpLOCATE_LOCATE_MODE_PropertyID
        {
            get { return 2324; }
        }
        static public uint TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_ParameterNumber
        {
            get { return 2; }
        }

        static public uint TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize
        {
            get { return 5; }
        }
        static public uint TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_PropertyID
        {
            get { return 2325; }
        }
        /// <summary>
        /// ID and label have parameter number and size 0, so they add nothing to the payload length
        /// and are never written as parameters.
        /// </summary>
        static public uint ID_ParameterNumber
        {
            get { return 0; }
        }

        static public uint ID_MaxParameterSize
        {
            get { return 0; }
        }
        static public uint ID_PropertyID
        {
            get { return 3413; }
        }
        static public uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        static public uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        static public uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        public virtual void SetDefaultValues()
        {
            // The defaults go through the setters, so subscribers already attached get change
            // events; a fresh instance has none.
            TIMP017USB_ExpLOCATE_LOCATE_MODE = 0;
            TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT = 30;
            ID = 0;
            RmrLabel = @"";
        }

        public void SetValues(CTIMP017USB_ExpLOCATE timp017usb_explocate)
        {
            TIMP017USB_ExpLOCATE_LOCATE_MODE = timp017usb_explocate.TIMP017USB_ExpLOCATE_LOCATE_MODE;
            TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT = timp017usb_explocate.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT;
            ID = timp017usb_explocate.ID;
            RmrLabel = timp017usb_explocate.RmrLabel;
        }

        public override bool Equals(object other)
        {
            // Returns false for null or any other type; otherwise all four stored fields must
            // match, with the label compared by string value.
            bool result = other is CTIMP017USB_ExpLOCATE;
            if (other is CTIMP017USB_ExpLOCATE)
            {
                result = result && _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_MODE == ((CTIMP017USB_ExpLOCATE)other)._TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_MODE;
                result = result && _TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT == ((CTIMP017USB_ExpLOCATE)other)._TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT;
                result = result && _TIMP017USB_ExpLOCATE.ID == ((CTIMP017USB_ExpLOCATE)other)._TIMP017USB_ExpLOCATE.ID;
                result = result && _TIMP017USB_ExpLOCATE.RmrLabel == ((CTIMP017USB_ExpLOCATE)other)._TIMP017USB_ExpLOCATE.RmrLabel;
            }
            return result;
        }
        public override int GetHashCode()
        {
            // Only ID feeds the hash, which stays consistent with Equals, but changing ID on an
            // object held in a hash-based collection moves its hash.
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // The && chain stops at the first failed check; the checks read the struct fields
            // directly rather than the properties.
            bool result = IsValidTIMP017USB_ExpLOCATE_LOCATE_MODE(_TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_MODE);
            result = result && IsValidTIMP017USB_ExpLOCATE_LOCATE_TIMEOUT(_TIMP017USB_ExpLOCATE.TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT);
            result = result && IsValidID(_TIMP017USB_ExpLOCATE.ID);
            result = result && IsValidRmrLabel(_TIMP017USB_ExpLOCATE.RmrLabel);
            return result;
        }

        /// <summary>
        /// With ID 7, mode 1 and timeout 30, the prefix is "4,7," and the overload appends
        /// "4,7,4,1,1\r\n4,7,4,2,30\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // need to complete the config start, which is the subblock number and id
            string configBeginning = string.Format("{0},{1},"
                , (ushort)4 //CECPDP_SUB_BLOCK_NUMBER
                , ID
                );
            // The overload appends to configString rather than replacing it, so callers can build
            // one string across several objects.
            GetEPAConfigString(configBeginning, ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // add each parameter to the file.
            configString += string.Format("{0}{1},{2},{3}\r\n"
                , configBeginning
                , (ushort)4 //CECPDP_SUB_BLOCK_NUMBER
                , (ushort)1//CECPDP_PARAMETER_NUMBER
                , TIMP017USB_ExpLOCATE_LOCATE_MODE
                );
            configString += string.Format("{0}{1},{2},{3}\r\n"
                , configBeginning
                , (ushort)4 //CECPDP_SUB_BLOCK_NUMBER
                , (ushort)2//CECPDP_PARAMETER_NUMBER
                , TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT
                );
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this replaces configString; with ID 7 it becomes "4,7".
            configString = string.Format("{0},{1}", (ushort)4, ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;

            string msg = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Output is "prefix,value" only for sub-block 4 with parameter 1 or 2; with prefix "P"
            // and timeout 30, parameter 2 gives "P,30". Any other combination leaves macrostring
            // empty.
            switch (subBlockNumber)
            {
                case (int)4://CECPDP_SUB_BLOCK_NUMBER
                    switch (parameterNumber)
                    {
                        case (int)1: //CECPDP_PARAMETER_NUMBER
                            macrostring = string.Format("{0},{1}", prefix, TIMP017USB_ExpLOCATE_LOCATE_MODE);
                            break;
                        case (int)2: //CECPDP_PARAMETER_NUMBER
                            macrostring = string.Format("{0},{1}", prefix, TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT);
                            break;
                    }
                    break;
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // 3 for the mode plus 5 for the timeout plus 0 for the ID gives the string "8".
            uint length = TIMP017USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize + TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The mode is encoded before the timeout, each with its max size, and both are
            // appended to whatever payload already holds; SetEPACommandPayload depends on this
            // order.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017USB_ExpLOCATE_LOCATE_MODE, TIMP017USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize, TIMP017USB_ExpLOCATE_LOCATE_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT, TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize, TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT.ToString().Length);

        }
        public virtual void SetEPACommandPayload(string payload)
        {
            // position is passed by ref, so each read picks up where the previous one stopped; the
            // reads must follow the same order and sizes as GetEPACommandPayload.
            int position = 0;
            // If the decoded number exceeds 255, Convert.ToByte throws before the setter gets a
            // chance to clamp it; otherwise the setter clamps it as usual.
            TIMP017USB_ExpLOCATE_LOCATE_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017USB_ExpLOCATE_LOCATE_MODE_MaxParameterSize));
            TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017USB_ExpLOCATE_LOCATE_TIMEOUT_MaxParameterSize));

        }
        /// <summary>
        /// The validators repeat the ranges the setters clamp to and are used both by the setters
        /// and by IsValid.
        /// </summary>
        protected bool IsValidTIMP017USB_ExpLOCATE_LOCATE_MODE(byte timp017usb_explocate_locate_mode)
        {
            bool result = true;

            // range is from 0 to 1
            if (timp017usb_explocate_locate_mode < 0 || timp017usb_explocate_locate_mode > 1)
                result = false;

            else if ((timp017usb_explocate_locate_mode % 1 != 0 && timp017usb_explocate_locate_mode != 1))
                result = false;

            return result;
        }

        protected bool IsValidTIMP017USB_ExpLOCATE_LOCATE_TIMEOUT(byte timp017usb_explocate_locate_timeout)
        {
            bool result = true;

            // range is from 1 to 60
            if (timp017usb_explocate_locate_timeout < 1 || timp017usb_explocate_locate_timeout > 60)
                result = false;

            // increment is 1
            else if (((timp017usb_explocate_locate_timeout-1) % 1 != 0 && timp017usb_explocate_locate_timeout != 60))
                result = false;

            return result;
        }

        protected bool IsValidID(uint id)
        {
            bool result = true;

            // range is from 0 to 4294967040
            if (id < 0 || id > 0xFFFFFF00)
                result = false;

            else if ((id % 1 != 0 && id != 0xFFFFFF00))
                result = false;

            return result;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;

            // A label is accepted when it is non-null and at most 255 characters; an empty string
            // passes.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
                result = false;

            return result;
        }


        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // An event is raised only when there is at least one subscriber and _SendNotification
            // is true; the event carries the property name passed in.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
