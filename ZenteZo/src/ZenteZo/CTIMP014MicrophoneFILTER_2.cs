/*
 * Keeps one filter block's settings in a private struct: seven protocol parameters plus an ID and
 * a label. Each is exposed through a property whose setter clamps numbers to an upper bound,
 * silently drops values that fail its check and raises PropertyChanged only for accepted writes.
 * Both constructors fill the struct through SetDefaultValues, and the copy constructor then
 * overwrites it through SetValues. The seven parameters leave the object as text lines tagged with
 * subblock 8 and parameter numbers 1 to 7, or as a fixed-width payload. GetEPACommandPayload and
 * SetEPACommandPayload share that payload's field order, and GetEPAPayloadLength sums its width
 * from the MaxParameterSize values.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ZenteZo
{
    public class CTIMP014MicrophoneFILTER_2 : INotifyPropertyChanged
    {
        public CTIMP014MicrophoneFILTER_2()
        {
            // The struct starts with null strings, so these direct writes give every getter a
            // non-null value before any setter runs; they skip validation and raise no event.
            _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY = string.Empty;
            _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN = string.Empty;
            _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE = string.Empty;
            _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT = string.Empty;
            _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW = string.Empty;
            _TIMP014MicrophoneFILTER_2.RmrLabel = string.Empty;
            // Every default goes through the public setters. No handler can be attached yet during
            // construction, so no PropertyChanged event fires. Because SetDefaultValues is
            // virtual, a derived override runs here, before the derived constructor's body.
            SetDefaultValues();
        }

        /// <summary>
        /// this() runs first, so the new instance already holds defaults when SetValues copies the
        /// source over them. A null argument throws NullReferenceException on SetValues' first
        /// read.
        /// </summary>
        public CTIMP014MicrophoneFILTER_2(CTIMP014MicrophoneFILTER_2 timp014microphonefilter_2) : this()
        {
            SetValues(timp014microphonefilter_2);
        }

        ~CTIMP014MicrophoneFILTER_2()
        {
        }

        //
        //See also the set accessors that check validity.
        //
        public byte TIMP014MicrophoneFILTER_2_FILTER_2_TYPE { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE; } set { byte value_to_set = value; if (value_to_set > 11) { value_to_set = 11; } if (value_to_set < 0) { value_to_set = 0;  } if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_TYPE(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_TYPE"); } } }
        /// <summary>
        /// Strings are not clamped. A null value or one longer than 10 characters is dropped with
        /// no event and the old value stays; "12345678901" (11 characters) is ignored. Accepted
        /// writes raise PropertyChanged even when the new value equals the old one.
        /// </summary>
        public string TIMP014MicrophoneFILTER_2_FILTER_2_FCY { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY; } set { string value_to_set = value; if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_FCY(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_FCY"); } } }
        /// <summary>
        /// Accepts null-free strings of 0 to 7 characters; longer input is dropped silently, as for
        /// FCY.
        /// </summary>
        public string TIMP014MicrophoneFILTER_2_FILTER_2_GAIN { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN; } set { string value_to_set = value; if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_GAIN(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_GAIN"); } } }
        public string TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE; } set { string value_to_set = value; if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SLOPE(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE"); } } }
        /// <summary>
        /// SFT has the tightest string bound, 3 characters, matching its payload width.
        /// </summary>
        public string TIMP014MicrophoneFILTER_2_FILTER_2_SFT { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT; } set { string value_to_set = value; if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SFT(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_SFT"); } } }
        public string TIMP014MicrophoneFILTER_2_FILTER_2_BW { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW; } set { string value_to_set = value; if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_BW(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_BW"); } } }
        /// <summary>
        /// Like TYPE, which clamps to 11, ENABLE clamps before validating: 5 becomes 2 and is then
        /// stored and announced. Because of the clamp, no byte written here is ever rejected.
        /// </summary>
        public byte TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE { get { return _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE; } set { byte value_to_set = value; if (value_to_set > 2) { value_to_set = 2; } if (value_to_set < 0) { value_to_set = 0;  } if (IsValidTIMP014MicrophoneFILTER_2_FILTER_2_ENABLE(value_to_set)) { _TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE = value_to_set; OnPropertyChanged("TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE"); } } }
        /// <summary>
        /// uint.MaxValue, 4294967295, is clamped to 4294967040, which the check accepts, so every
        /// ID write is stored.
        /// </summary>
        public uint ID { get { return _TIMP014MicrophoneFILTER_2.ID; } set { uint value_to_set = value; if (value_to_set > 4294967040) { value_to_set = 4294967040; } if (value_to_set < 0) { value_to_set = 0;  } if (IsValidID(value_to_set)) { _TIMP014MicrophoneFILTER_2.ID = value_to_set; OnPropertyChanged("ID"); } } }
        /// <summary>
        /// The label accepts up to 255 characters. It appears in no config, macro or payload
        /// output, so this bound is its only rule.
        /// </summary>
        public string RmrLabel { get { return _TIMP014MicrophoneFILTER_2.RmrLabel; } set { string value_to_set = value; if (IsValidRmrLabel(value_to_set)) { _TIMP014MicrophoneFILTER_2.RmrLabel = value_to_set; OnPropertyChanged("RmrLabel"); } } }

        /// <summary>
        /// Each parameter has a triple. ParameterNumber matches the number written by
        /// GetEPAConfigString and matched by GetEPAMacroString. MaxParameterSize is the field's
        /// fixed width in the payload and matches the setter's length or clamp check for the string
        /// fields.
        /// </summary>
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_ParameterNumber { get { return 1; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_PropertyID { get { return 101; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_FCY_ParameterNumber { get { return 2; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize { get { return 10; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_FCY_PropertyID { get { return 102; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_ParameterNumber { get { return 3; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize { get { return 7; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_PropertyID { get { return 103; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_ParameterNumber { get { return 4; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize { get { return 7; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_PropertyID { get { return 104; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SFT_ParameterNumber { get { return 5; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize { get { return 3; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_SFT_PropertyID { get { return 105; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_BW_ParameterNumber { get { return 6; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize { get { return 7; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_BW_PropertyID { get { return 106; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_ParameterNumber { get { return 7; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize { get { return 6; } }
        public static uint TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_PropertyID { get { return 107; } }
        /// <summary>
        /// ID and RmrLabel have ParameterNumber 0 and width 0. They add nothing to the payload
        /// length, and no macro case matches them.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }

        //
        //Set the properties to their default values.
        //
        public virtual void SetDefaultValues()
        {
            // Nine setter calls, each validated. Once a handler is attached, a later call to this
            // method raises nine PropertyChanged events, one per property, in this order.
            TIMP014MicrophoneFILTER_2_FILTER_2_TYPE = 0;
            TIMP014MicrophoneFILTER_2_FILTER_2_FCY = "";
            TIMP014MicrophoneFILTER_2_FILTER_2_GAIN = "";
            TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE = "";
            TIMP014MicrophoneFILTER_2_FILTER_2_SFT = "";
            TIMP014MicrophoneFILTER_2_FILTER_2_BW = "";
            TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        //
        //Copy the values of the properties of the specified instance.
        //
        public void SetValues(CTIMP014MicrophoneFILTER_2 timp014microphonefilter_2)
        {
            // Values are read through the source's getters and written through this instance's
            // setters. They are checked again, and each raises its own notification. If a later
            // line threw, the earlier properties would already hold the copied values.
            TIMP014MicrophoneFILTER_2_FILTER_2_TYPE = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE;
            TIMP014MicrophoneFILTER_2_FILTER_2_FCY = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY;
            TIMP014MicrophoneFILTER_2_FILTER_2_GAIN = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN;
            TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE;
            TIMP014MicrophoneFILTER_2_FILTER_2_SFT = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT;
            TIMP014MicrophoneFILTER_2_FILTER_2_BW = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW;
            TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE = timp014microphonefilter_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE;
            ID = timp014microphonefilter_2.ID;
            RmrLabel = timp014microphonefilter_2.RmrLabel;
        }

        //
        //The equals operator deems two instances are equal when the values of their properties are equal.
        //
        public override bool Equals(object other)
        {
            // Compares the raw struct fields; strings use value equality, so two empty strings
            // match. A null or foreign object fails the is test, while an instance of a derived
            // class passes it.
            return 
            other is CTIMP014MicrophoneFILTER_2 && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW && 
            this._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE && 
            this._TIMP014MicrophoneFILTER_2.ID == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.ID && 
            this._TIMP014MicrophoneFILTER_2.RmrLabel == ((CTIMP014MicrophoneFILTER_2)other)._TIMP014MicrophoneFILTER_2.RmrLabel;
        }

        public override int GetHashCode()
        {
            // Instances that Equals deems equal share an ID, so they always hash alike. Instances
            // that differ only in other fields share a hash code.
            return ID.GetHashCode();
        }

        //
        //Check the values of the decoded packet.
        //
        public virtual bool IsValid()
        {
            // Runs every field check on the stored values and stops at the first failure through
            // && short-circuiting; unlike the setters, it clamps nothing first.
            return IsValidTIMP014MicrophoneFILTER_2_FILTER_2_TYPE(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_TYPE) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_FCY(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_FCY) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_GAIN(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_GAIN) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SLOPE(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SFT(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_SFT) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_BW(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_BW) && IsValidTIMP014MicrophoneFILTER_2_FILTER_2_ENABLE(_TIMP014MicrophoneFILTER_2.TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE) && IsValidID(_TIMP014MicrophoneFILTER_2.ID) && IsValidRmrLabel(_TIMP014MicrophoneFILTER_2.RmrLabel);
        }

        //
        //Get the class's configuration string according to the EPA TIMP communication protocol.
        //
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The line prefix is the subblock and the ID. With ID 5 it is "8,5,", and
            // GetEPAConfigString then writes TYPE 3 as "8,5,8,1,3\r\n".
            string cfgBeginning = string.Format("{0},{1},", 8, ID);
            GetEPAConfigString(cfgBeginning, ref configString);
        }

        //
        //Get the class's configuration string according to the EPA TIMP communication protocol.
        //The beginning of each line is prepended by the specified prefix string.
        //
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends without clearing configString, so a caller that reuses a string must reset
            // it first. Seven lines come out, parameters 1 to 7 under subblock 8. An empty string
            // field still produces a line ending in a comma, such as "8,5,8,2,\r\n".
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 1, TIMP014MicrophoneFILTER_2_FILTER_2_TYPE
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 2, TIMP014MicrophoneFILTER_2_FILTER_2_FCY
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 3, TIMP014MicrophoneFILTER_2_FILTER_2_GAIN
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 4, TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 5, TIMP014MicrophoneFILTER_2_FILTER_2_SFT
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 6, TIMP014MicrophoneFILTER_2_FILTER_2_BW
            );
            configString += string.Format
            (
                "{0}{1},{2},{3}" + "\r\n",
                configBeginning, 8, 7, TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE
            );
        }

        //
        //Get the class's beginning of the group configuration string according to the EPA TIMP communication protocol.
        //
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString instead of appending, and has no trailing comma: ID 5 gives
            // "8,5".
            configString = string.Format("{0},{1}", 8, ID);
        }

        //
        //Get the class's macro string according to the EPA TIMP communication protocol.
        //The subblock number and the parameter number identify the parameter that has its macro got out. 
        //Each line is prepended by the specified prefix string.
        //
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so any unmatched subblock or parameter number returns an empty string
            // and not the caller's old text.
            macrostring = string.Empty;

            // Only subblock 8 belongs to this class; any other number leaves macrostring empty.
            if (subBlockNumber == 8)
            {
                // The cases follow the ParameterNumber values. With prefix "P" and parameter 2
                // holding FCY "1000", the result is "P,1000": prefix, comma, value, with no line
                // break.
                switch (parameterNumber)
                {
                    case 1:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_TYPE);
                            break;
                        }
                    case 2:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_FCY);
                            break;
                        }
                    case 3:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_GAIN);
                            break;
                        }
                    case 4:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE);
                            break;
                        }
                    case 5:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_SFT);
                            break;
                        }
                    case 6:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_BW);
                            break;
                        }
                    case 7:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE);
                            break;
                        }
                    // Numbers outside 1 to 7, including the 0 that ID and RmrLabel carry, leave
                    // the string empty.
                    default:
                        {
                            break;
                        }
                }
            }
        }

        //
        //Get the payload length of the TIMP command.
        //
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum is a constant built from widths, not current values: 3 + 10 + 7 + 7 + 3 + 7
            // + 6 + 0 = 43, so payloadLength is always "43".
            uint length = 0;

            length += TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize;
            length += TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize;
            length += ID_MaxParameterSize;

            // Overwrites payloadLength with the decimal text of the sum.
            payloadLength = string.Format("{0}", length);
        }

        //
        //Get the payload of a command in accordance with the EPA TIMP communication protocol
        //that is used to configure TIMP.
        //
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // This appends to payload without clearing it. The field order here must match the
            // read order in SetEPACommandPayload. TYPE and ENABLE go through C1Packet with their
            // maximum sizes, while the string fields are padded with '\0' to theirs.
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_2_FILTER_2_TYPE, TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize, TIMP014MicrophoneFILTER_2_FILTER_2_TYPE.ToString().Length);
            // The FCY setter refuses strings over 10 characters, and PadRight never truncates, so
            // this field is always exactly 10 characters. "1000" becomes "1000" followed by six
            // '\0'.
            payload += TIMP014MicrophoneFILTER_2_FILTER_2_FCY.PadRight((int)TIMP014MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            // The same fixed-width rule applies to GAIN (7), SLOPE (7), SFT (3) and BW (7). Each
            // width comes from the property's MaxParameterSize, which the setter's length limit
            // matches.
            payload += TIMP014MicrophoneFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_2_FILTER_2_SFT.PadRight((int)TIMP014MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_2_FILTER_2_BW.PadRight((int)TIMP014MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            // The third argument is the length of the value's decimal text: ENABLE 2 passes 1, and
            // TYPE 11 passes 2.
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE, TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize, TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        //
        //Set the payload of a command that was sent by TIMP to configure EPA.
        //It is assummed that the payload has the format specified 
        //by the EPA TIMP communication protocol.
        //
        public virtual void SetEPACommandPayload(string payload)
        {
            // index is the read cursor. The string fields advance it themselves by their widths.
            // The numeric reads pass it by ref to C1Packet.ConvertStringToNumber, and the next
            // Substring starts wherever that call leaves it.
            int index = 0;

            // System.Convert.ToByte throws if the decoded number does not fit a byte. A value from
            // 12 to 255 fits and is then clamped to 11 by the TYPE setter.
            TIMP014MicrophoneFILTER_2_FILTER_2_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException when the payload is shorter than index
            // + 10. Trim('\0') strips padding from both ends, so "1000" plus six '\0' becomes
            // "1000", and the result is never longer than 10 characters. The setter therefore
            // always accepts it.
            TIMP014MicrophoneFILTER_2_FILTER_2_FCY = payload.Substring(index, (int) TIMP014MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
            index += (int) TIMP014MicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize;
            TIMP014MicrophoneFILTER_2_FILTER_2_GAIN = payload.Substring(index, (int) TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
            index += (int) TIMP014MicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize;
            TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE = payload.Substring(index, (int) TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
            index += (int) TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
            TIMP014MicrophoneFILTER_2_FILTER_2_SFT = payload.Substring(index, (int) TIMP014MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
            index += (int) TIMP014MicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize;
            TIMP014MicrophoneFILTER_2_FILTER_2_BW = payload.Substring(index, (int) TIMP014MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
            index += (int) TIMP014MicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize;
            // Reads the last field. A decoded 3 to 255 is clamped to 2 by the setter. Every field
            // here was assigned through a setter, so a throw partway leaves the earlier fields
            // already updated and announced.
            TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }

        //
        //These methods validate the values of the properties before setting them.
        //
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_TYPE(byte timp014microphonefilter_2_filter_2_type)
        {
            // Accepts 0 through 11 inclusive; 12 fails. The TYPE setter clamps first, so only
            // direct callers such as IsValid can see a false result.
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_type < 0 ||
                timp014microphonefilter_2_filter_2_type > 11)
            {
                isValid = false;
            }
            else if (timp014microphonefilter_2_filter_2_type % 1 != 0 && timp014microphonefilter_2_filter_2_type != 11)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Rejects only null or a length over 10. The empty string passes, which is what
        /// SetDefaultValues and the constructor store.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_FCY(string timp014microphonefilter_2_filter_2_fcy)
        {
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_fcy == null ||
                timp014microphonefilter_2_filter_2_fcy.Length < 0 ||
                timp014microphonefilter_2_filter_2_fcy.Length > 10)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same rule as FCY with a limit of 7 characters, matching GAIN_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_GAIN(string timp014microphonefilter_2_filter_2_gain)
        {
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_gain == null ||
                timp014microphonefilter_2_filter_2_gain.Length < 0 ||
                timp014microphonefilter_2_filter_2_gain.Length > 7)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Limit of 7 characters, matching SLOPE_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SLOPE(string timp014microphonefilter_2_filter_2_slope)
        {
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_slope == null ||
                timp014microphonefilter_2_filter_2_slope.Length < 0 ||
                timp014microphonefilter_2_filter_2_slope.Length > 7)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Limit of 3 characters, matching SFT_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_SFT(string timp014microphonefilter_2_filter_2_sft)
        {
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_sft == null ||
                timp014microphonefilter_2_filter_2_sft.Length < 0 ||
                timp014microphonefilter_2_filter_2_sft.Length > 3)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Limit of 7 characters, matching BW_MaxParameterSize.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_BW(string timp014microphonefilter_2_filter_2_bw)
        {
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_bw == null ||
                timp014microphonefilter_2_filter_2_bw.Length < 0 ||
                timp014microphonefilter_2_filter_2_bw.Length > 7)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP014MicrophoneFILTER_2_FILTER_2_ENABLE(byte timp014microphonefilter_2_filter_2_enable)
        {
            // Accepts 0, 1 or 2; 3 fails. The ENABLE setter clamps to 2 before calling this.
            bool isValid = true;

            if (timp014microphonefilter_2_filter_2_enable < 0 ||
                timp014microphonefilter_2_filter_2_enable > 2)
            {
                isValid = false;
            }
            else if (timp014microphonefilter_2_filter_2_enable % 1 != 0 && timp014microphonefilter_2_filter_2_enable != 2)
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidID(uint id)
        {
            // Accepts 0 up to 4294967040. A value above that fails here, but the ID setter clamps
            // it to the bound first.
            bool isValid = true;

            if (id < 0 ||
                id > 4294967040)
            {
                isValid = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Null fails and 0 to 255 characters pass. The constructor stores the empty label before
        /// SetDefaultValues assigns "" through this check.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            if (rmrlabel == null ||
                rmrlabel.Length < 0 ||
                rmrlabel.Length > 255)
            {
                isValid = false;
            }

            return isValid;
        }

        //
        //Fire a notification that the specified property changed. 
        //
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached and _SendNotification is true. That
            // flag starts true and nothing in this class changes it.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// StructLayout governs interop marshaling only. Within this class the struct is the
        /// backing store that the properties read and write and that Equals compares.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014MicrophoneFILTER_2
        {
            public byte TIMP014MicrophoneFILTER_2_FILTER_2_TYPE;
            public string TIMP014MicrophoneFILTER_2_FILTER_2_FCY;
            public string TIMP014MicrophoneFILTER_2_FILTER_2_GAIN;
            public string TIMP014MicrophoneFILTER_2_FILTER_2_SLOPE;
            public string TIMP014MicrophoneFILTER_2_FILTER_2_SFT;
            public string TIMP014MicrophoneFILTER_2_FILTER_2_BW;
            public byte TIMP014MicrophoneFILTER_2_FILTER_2_ENABLE;
            public uint ID;
            public string RmrLabel;
        }

        /// <summary>
        /// Held inline as a value, so a new instance starts with null strings and zero numbers
        /// until the constructor fills them.
        /// </summary>
        private STIMP014MicrophoneFILTER_2 _TIMP014MicrophoneFILTER_2;
        /// <summary>
        /// Both lists start empty with each instance and are protected so derived classes can reach
        /// them. Equals, GetHashCode and SetValues ignore them, so copies do not carry them over.
        /// </summary>
        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged; while false, accepted writes still store their values but no
        /// event fires.
        /// </summary>
        private bool _SendNotification = true;
    }
}
