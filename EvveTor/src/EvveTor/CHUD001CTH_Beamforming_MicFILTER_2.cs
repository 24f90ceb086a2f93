using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
using System.Timers;

namespace EvveTor
{
    /// <summary>
    /// Implementation of HUD001CTH_Beamforming_MicFILTER_2
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_2 : INotifyPropertyChanged
    {
        /// <summary>
        /// Storage for every property value. All getters read, and all setters write, this single
        /// struct. Sequential layout with Pack=1 leaves no padding between fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SHUD001CTH_Beamforming_MicFILTER_2
        {        
            /// <summary>
            /// Property #4051 TYPE of FILTER_2
            /// <para> ParameterNumber: 1</para>
            /// <para> MaxParameterSize: 3</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE: from 0 to 11, Used values are .</para>
            /// </summary>
            public byte HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE;

            /// <summary>
            /// Property #4052 FCY of FILTER_2
            /// <para> ParameterNumber: 2</para>
            /// <para> MaxParameterSize: 10</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY: from 0 to 10</para>
            /// </summary>
            public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY;

            /// <summary>
            /// Property #4053 GAIN of FILTER_2
            /// <para> ParameterNumber: 3</para>
            /// <para> MaxParameterSize: 7</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN: from 0 to 7</para>
            /// </summary>
            public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN;

            /// <summary>
            /// Property #4054 SLOPE of FILTER_2
            /// <para> ParameterNumber: 4</para>
            /// <para> MaxParameterSize: 7</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE: from 0 to 7</para>
            /// </summary>
            public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE;

            /// <summary>
            /// Property #4055 SFT of FILTER_2
            /// <para> ParameterNumber: 5</para>
            /// <para> MaxParameterSize: 3</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT: from 0 to 3</para>
            /// </summary>
            public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT;

            /// <summary>
            /// Property #4056 BW of FILTER_2
            /// <para> ParameterNumber: 6</para>
            /// <para> MaxParameterSize: 7</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW: from 0 to 7</para>
            /// </summary>
            public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW;

            /// <summary>
            /// Property #4057 ENABLE of FILTER_2
            /// <para> ParameterNumber: 7</para>
            /// <para> MaxParameterSize: 6</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE: from 0 to 2, Used values are .</para>
            /// </summary>
            public byte HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE;

            /// <summary>
            /// Property #4969 ID
            /// <para> ParameterNumber: 0</para>
            /// <para> MaxParameterSize: 0</para>
            /// <para>  Value type: Tttt  </para>  
            /// <para>  Value range of ID: from 0 to 4.29496704E9</para>
            /// </summary>
            public uint ID;

            /// <summary>
            /// Property #65538 RmrLabel
            /// <para> ParameterNumber: 0</para>
            /// <para> MaxParameterSize: 0</para>
            /// <para>  Value type:  </para>  
            /// <para>  Value range of RmrLabel: from 0 to 256</para>
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// A value-type field, so it is copied only when the whole struct is assigned. Equals reads
        /// the other instance's copy directly.
        /// </summary>
        private SHUD001CTH_Beamforming_MicFILTER_2   _HUD001CTH_Beamforming_MicFILTER_2;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged. While false, setters still store values but raise no
        /// events. It starts true and is private, so only this class can change it.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Class constructor, also initializes all members to their default values as defined in the XML.
        /// </summary>
        public CHUD001CTH_Beamforming_MicFILTER_2()
        {
            // The struct's string fields start as null. Setting them to Empty first means the
            // getters never return null, even if an override of the virtual SetDefaultValues
            // leaves a field unassigned.
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = string.Empty;
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = string.Empty;
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = string.Empty;
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = string.Empty;
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = string.Empty;
            _HUD001CTH_Beamforming_MicFILTER_2.RmrLabel = string.Empty;

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body. The setters raise PropertyChanged, but no handler can be attached
            // yet, so nothing is delivered.
            SetDefaultValues();
        }

        /// <summary>
        /// Class copy constructor
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2"></param>
        public CHUD001CTH_Beamforming_MicFILTER_2(CHUD001CTH_Beamforming_MicFILTER_2  hud001cth_beamforming_micfilter_2)
        :
        this()
        {
            // this() has already applied the defaults. Each value is then copied through its
            // setter, so it is checked again and raises a notification. A null source throws
            // NullReferenceException.
            SetValues(hud001cth_beamforming_micfilter_2);
        }

       /// <summary>
        /// Class destructor.
        /// </summary>
        ~CHUD001CTH_Beamforming_MicFILTER_2()
        {

        }

        #region Attribute Properties

        /// <summary>
        /// Property #4051 TYPE of FILTER_2
        /// <para> ParameterNumber: 1</para>
        /// <para> MaxParameterSize: 3</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE: from 0 to 11, Used values are .</para>
        /// </summary>
        public byte HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE;
            }

            set
            {
                // The incoming value is clamped to 0–11 before validation, e.g. 200 is stored as
                // 11. After clamping the validator always passes, so every assignment is stored
                // and notified.
                byte oldValue  = value;

                // Limit rule
                if (oldValue > 11)
                    oldValue = 11;

                // Limit rule
                if (oldValue < 0)
                    oldValue = 0;

                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = oldValue;
                    // The notification is raised on every accepted assignment, including one that
                    // stores the same value again.
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        /// <summary>
        /// Property #4052 FCY of FILTER_2
        /// <para> ParameterNumber: 2</para>
        /// <para> MaxParameterSize: 10</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY: from 0 to 10</para>
        /// </summary>
        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY;
            }

            set
            {
                string oldValue  = value;

                // A value that fails validation is dropped silently: the old value stays, no
                // exception is thrown and no notification is raised. This applies to null or more
                // than 10 characters.
                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY");
                }
            }
        }

        /// <summary>
        /// Property #4053 GAIN of FILTER_2
        /// <para> ParameterNumber: 3</para>
        /// <para> MaxParameterSize: 7</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN: from 0 to 7</para>
        /// </summary>
        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN;
            }

            set
            {
                string oldValue  = value;

                // Null, or more than 7 characters, is dropped without notice and the previous
                // value stays.
                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        /// <summary>
        /// Property #4054 SLOPE of FILTER_2
        /// <para> ParameterNumber: 4</para>
        /// <para> MaxParameterSize: 7</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE: from 0 to 7</para>
        /// </summary>
        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE;
            }

            set
            {
                string oldValue  = value;

                // Null, or more than 7 characters, is dropped without notice and the previous
                // value stays.
                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        /// <summary>
        /// Property #4055 SFT of FILTER_2
        /// <para> ParameterNumber: 5</para>
        /// <para> MaxParameterSize: 3</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT: from 0 to 3</para>
        /// </summary>
        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT;
            }

            set
            {
                string oldValue  = value;

                // Null, or more than 3 characters, is dropped without notice and the previous
                // value stays.
                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT");
                }
            }
        }

        /// <summary>
        /// Property #4056 BW of FILTER_2
        /// <para> ParameterNumber: 6</para>
        /// <para> MaxParameterSize: 7</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW: from 0 to 7</para>
        /// </summary>
        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW;
            }

            set
            {
                string oldValue  = value;

                // Null, or more than 7 characters, is dropped without notice and the previous
                // value stays.
                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW");
                }
            }
        }

        /// <summary>
        /// Property #4057 ENABLE of FILTER_2
        /// <para> ParameterNumber: 7</para>
        /// <para> MaxParameterSize: 6</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE: from 0 to 2, Used values are .</para>
        /// </summary>
        public byte HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE;
            }

            set
            {
                // Clamped to 0–2 before validation, e.g. 5 is stored as 2. Every assignment is
                // therefore stored and notified.
                byte oldValue  = value;

                // Limit rule
                if (oldValue > 2)
                    oldValue = 2;

                // Limit rule
                if (oldValue < 0)
                    oldValue = 0;

                if (IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = oldValue;
                    OnPropertyChanged("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        /// <summary>
        /// Property #4969 ID
        /// <para> ParameterNumber: 0</para>
        /// <para> MaxParameterSize: 0</para>
        /// <para>  Value type: Tttt  </para>  
        /// <para>  Value range of ID: from 0 to 4.29496704E9</para>
        /// </summary>
        public uint ID
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.ID;
            }

            set
            {
                // Clamped to at most 4294967040 (0xFFFFFF00). Values from 4294967041 to
                // uint.MaxValue are stored as 4294967040.
                uint oldValue  = value;

                // Limit rule
                if (oldValue > 4294967040)
                    oldValue = 4294967040;

                // Limit rule
                if (oldValue < 0)
                    oldValue = 0;

                if (IsValidID(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.ID = oldValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Property #65538 RmrLabel
        /// <para> ParameterNumber: 0</para>
        /// <para> MaxParameterSize: 0</para>
        /// <para>  Value type:  </para>  
        /// <para>  Value range of RmrLabel: from 0 to 256</para>
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _HUD001CTH_Beamforming_MicFILTER_2.RmrLabel;
            }

            set
            {
                string oldValue  = value;

                // Null, or more than 255 characters, is dropped without notice and the previous
                // value stays.
                if (IsValidRmrLabel(oldValue))
                {
                    _HUD001CTH_Beamforming_MicFILTER_2.RmrLabel = oldValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Property Definitions

        /// <summary>
        /// Parameter Number of the attribute #4051 TYPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_ParameterNumber
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4051 TYPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4051 TYPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_PropertyID
        {
            get
            {
                return 4051;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4052 FCY of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_ParameterNumber
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4052 FCY of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4052 FCY of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_PropertyID
        {
            get
            {
                return 4052;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4053 GAIN of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4053 GAIN of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4053 GAIN of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_PropertyID
        {
            get
            {
                return 4053;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4054 SLOPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_ParameterNumber
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4054 SLOPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4054 SLOPE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_PropertyID
        {
            get
            {
                return 4054;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4055 SFT of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_ParameterNumber
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4055 SFT of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4055 SFT of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_PropertyID
        {
            get
            {
                return 4055;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4056 BW of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_ParameterNumber
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4056 BW of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4056 BW of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_PropertyID
        {
            get
            {
                return 4056;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4057 ENABLE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4057 ENABLE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4057 ENABLE of FILTER_2
        /// </summary>
        public static uint HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_PropertyID
        {
            get
            {
                return 4057;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #4969 ID
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #4969 ID
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Property ID of the attribute #4969 ID
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return 4969;
            }
        }

        /// <summary>
        /// Parameter Number of the attribute #65538 RmrLabel
        /// </summary>
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Maximum Parameter Size of the attribute #65538 RmrLabel
        /// </summary>
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Property ID of the attribute #65538 RmrLabel
        /// </summary>
        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the properties to their default values.  
        /// </summary>
        public virtual void SetDefaultValues()
        {

            // Each default goes through its setter, so each is validated and raises a
            // notification. Empty strings and zeros all pass their validators.
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = 0;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = "";
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = "";
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = "";
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = "";
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = "";
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = 0;
            // ID 0 and the empty RmrLabel are valid defaults, so these assignments are always
            // stored.
            ID = 0;
            RmrLabel = "";

        }

        /// <summary>
        /// Sets the properties to the given values
        /// </summary>
        public void SetValues(CHUD001CTH_Beamforming_MicFILTER_2 hud001cth_beamforming_micfilter_2)
        {
            // Every property is assigned through its setter, so each one raises PropertyChanged
            // even when the value is unchanged. A null argument throws NullReferenceException at
            // the first read.
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = hud001cth_beamforming_micfilter_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE;
            ID = hud001cth_beamforming_micfilter_2.ID;
            RmrLabel = hud001cth_beamforming_micfilter_2.RmrLabel;
        }

        /// <summary>
        /// Implements equal method to compare value based equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            // Compares the stored fields directly, not the property getters. String fields use ==,
            // an ordinal value comparison, so "1.0" and "1" differ. An object of another type, or
            // null, gives false.
            return other is CHUD001CTH_Beamforming_MicFILTER_2 &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW &&
            _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE &&
            _HUD001CTH_Beamforming_MicFILTER_2.ID == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.ID &&
            _HUD001CTH_Beamforming_MicFILTER_2.RmrLabel == ((CHUD001CTH_Beamforming_MicFILTER_2)other)._HUD001CTH_Beamforming_MicFILTER_2.RmrLabel;
        }

        /// <summary>
        /// Implements GetHashCode method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE.GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY ?? string.Empty).GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN ?? string.Empty).GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE ?? string.Empty).GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT ?? string.Empty).GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW ?? string.Empty).GetHashCode();
                hash = hash * 23 + _HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE.GetHashCode();
                hash = hash * 23 + _HUD001CTH_Beamforming_MicFILTER_2.ID.GetHashCode();
                hash = hash * 23 + (_HUD001CTH_Beamforming_MicFILTER_2.RmrLabel ?? string.Empty).GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Validates the object attributes.
        /// </summary>
        /// <returns>True if every attribute is valid, otherwise False.</returns>
        public virtual bool IsValid()
        {
            // Uses &&, so one passing field is enough for true. With the setters enforcing their
            // limits, stored values normally all pass.
            return
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW) &&
            IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE(_HUD001CTH_Beamforming_MicFILTER_2.HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE) &&
            IsValidID(_HUD001CTH_Beamforming_MicFILTER_2.ID) &&
            IsValidRmrLabel(_HUD001CTH_Beamforming_MicFILTER_2.RmrLabel);
        }

        /// <summary>
        /// Produces message sequence in form that is defined in the EPA protocol specification.
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is "<attribute>,<ID>,", e.g. ID 5 gives "<attribute>,5,". The overload
            // below writes seven lines with this prefix. ID appears only in the prefix, and
            // RmrLabel is never written.
            string configBeginning = string.Format("{0},{1},", (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Produces message sequence in form that is defined in the EPA protocol specification.
        /// </summary>
        /// <param name="configBeginning"></param>
        /// <param name="configString"></param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_TYPE, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE));
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_FCY, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY));
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_GAIN, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN));
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_SLOPE, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE));
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_SFT, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT));
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_BW, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW));
            // Seven lines in total, one per filter parameter, in ParameterNumber order 1–7.
            configString = string.Concat(configString, 
                string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, (ushort)CHPARAMETERENUM.FILTER_2_ENABLE, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE));
        }

        /// <summary>
        /// Produces message sequence in form that is defined in the EPA protocol specification for group command.
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString instead of appending to it.
            // The result is "<attribute>,<ID>" with no trailing comma or line break.
            configString = string.Format("{0},{1}", (ushort)CHATTRIBUTEENUM.Beamforming_MicFILTER_2, ID);
        }

        /// <summary>
        /// Produces message sequence in EPA format to access specific attribute
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="subBlockNumber"></param>
        /// <param name="parameterNumber"></param>
        /// <param name="macrostring"></param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a sub-block other than this attribute, or a parameter number
            // outside 1–7, yields an empty string.
            macrostring = string.Empty;

            string macroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // Only requests aimed at this attribute's sub-block number are answered. Any other
            // sub-block leaves macrostring empty.
            if (subBlockNumber == (uint)CHATTRIBUTEENUM.Beamforming_MicFILTER_2)
            {
                switch (parameterNumber)
                {
                    // Case labels must match the ParameterNumber properties (TYPE 1 through ENABLE
                    // 7). The result is "<prefix>,<value>", and sub-block and parameter numbers
                    // are not repeated in it.
                    case 1:  // CHPARAMETERENUM.FILTER_2_TYPE
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE);

                        break;

                    case 2:  // CHPARAMETERENUM.FILTER_2_FCY
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY);

                        break;

                    case 3:  // CHPARAMETERENUM.FILTER_2_GAIN
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN);

                        break;

                    case 4:  // CHPARAMETERENUM.FILTER_2_SLOPE
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE);

                        break;

                    case 5:  // CHPARAMETERENUM.FILTER_2_SFT
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT);

                        break;

                    case 6:  // CHPARAMETERENUM.FILTER_2_BW
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW);

                        break;

                    case 7:  // CHPARAMETERENUM.FILTER_2_ENABLE
                        macrostring = string.Format("{0},{1}", prefix, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE);

                        break;

                    // Unknown parameter numbers are silently ignored and leave macrostring empty.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Produces message sequence in EPA format to get specific attribute
        /// </summary>
        /// <param name="payloadLength"></param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Sums the fixed field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. ID contributes 0
            // and RmrLabel is not counted. Changing any MaxParameterSize changes this total and
            // the field offsets in SetEPACommandPayload.
            uint payloadLengthValue = (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize + 
                            (uint)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize + 
                            (uint)ID_MaxParameterSize;

            // Formatted as a plain decimal string, e.g. "43".
            payloadLength = string.Format("{0}", payloadLengthValue);
        }

        /// <summary>
        /// Produces message sequence in EPA format to get specific attribute
        /// </summary>
        /// <param name="payload"></param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // TYPE goes out as a number of width 3, its MaxParameterSize. The third argument is
            // its decimal digit count, e.g. TYPE 7 gives 1 and TYPE 11 gives 2.
            payload = payload + C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize , HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE.ToString().Length);
            // The string fields are appended in the same order that SetEPACommandPayload reads
            // them. Reordering either method alone breaks the round trip.
            payload = payload + HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY.PadRight((int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload = payload + HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN.PadRight((int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload = payload + HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE.PadRight((int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload = payload + HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT.PadRight((int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload = payload + HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW.PadRight((int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            // ENABLE is written last with width 6, its MaxParameterSize, matching the final read
            // in SetEPACommandPayload.
            payload = payload + C1Packet.ConvertNumberToString(HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize , HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Produces message sequence in EPA format to get specific attribute
        /// </summary>
        /// <param name="payload"></param>
        public virtual void SetEPACommandPayload(string payload)
        {
            int stringIndex = 0;


            // Fields are read in wire order: TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE. stringIndex
            // is passed by ref and nothing advances it by hand after this call, so the FCY read
            // below starts wherever the TYPE read leaves it. Convert.ToByte throws if the parsed
            // number is outside 0–255. Parsed values 12–255 are not rejected; the setter clamps
            // them to 11.
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIndex, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Each string field covers a fixed width equal to its MaxParameterSize. If the TYPE
            // read leaves the index at 3, FCY covers 3–12, GAIN 13–19, SLOPE 20–26, SFT 27–29, BW
            // 30–36, and ENABLE starts at 37. Substring throws ArgumentOutOfRangeException when
            // the payload is shorter than this. Trim('\0') strips NUL padding from both ends. Each
            // width equals its validator's limit, so every trimmed field passes its setter.
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY = payload.Substring(stringIndex, (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
            // The index advances by the full field width, not the trimmed length, so padding
            // inside a field never shifts the fields after it.
            stringIndex += (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY_MaxParameterSize;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN = payload.Substring(stringIndex, (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
            stringIndex += (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN_MaxParameterSize;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE = payload.Substring(stringIndex, (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
            stringIndex += (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT = payload.Substring(stringIndex, (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
            stringIndex += (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT_MaxParameterSize;
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW = payload.Substring(stringIndex, (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
            stringIndex += (int)HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW_MaxParameterSize;
            // ENABLE is read last, and the ref call advances stringIndex past it. Bytes after it
            // are ignored. Parsed values 3–255 are clamped to 2 by the setter.
            HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIndex, HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_type"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE(byte hud001cth_beamforming_micfilter_2_filter_2_type)
        {
            bool isValid = true;

            // Accepts 0–11 inclusive. The setter clamps before calling this, so it only rejects
            // values passed in directly.
            if (hud001cth_beamforming_micfilter_2_filter_2_type < 0 || hud001cth_beamforming_micfilter_2_filter_2_type > 11)
                isValid = false;
            else if (hud001cth_beamforming_micfilter_2_filter_2_type % 1 != 0 && hud001cth_beamforming_micfilter_2_filter_2_type != 11)
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_fcy"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY(string hud001cth_beamforming_micfilter_2_filter_2_fcy)
        {
            bool isValid = true;

            // The empty string passes; it is the default. Null fails, and the limit of 10 matches
            // the FCY field width read in SetEPACommandPayload.
            if ((null == hud001cth_beamforming_micfilter_2_filter_2_fcy) || (hud001cth_beamforming_micfilter_2_filter_2_fcy.Length < 0) || (hud001cth_beamforming_micfilter_2_filter_2_fcy.Length > 10))
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_gain"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN(string hud001cth_beamforming_micfilter_2_filter_2_gain)
        {
            bool isValid = true;

            // The empty string passes and null fails. Up to 7 characters is accepted, matching the
            // GAIN field width.
            if ((null == hud001cth_beamforming_micfilter_2_filter_2_gain) || (hud001cth_beamforming_micfilter_2_filter_2_gain.Length < 0) || (hud001cth_beamforming_micfilter_2_filter_2_gain.Length > 7))
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_slope"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE(string hud001cth_beamforming_micfilter_2_filter_2_slope)
        {
            bool isValid = true;

            // The empty string passes and null fails. Up to 7 characters is accepted, matching the
            // SLOPE field width.
            if ((null == hud001cth_beamforming_micfilter_2_filter_2_slope) || (hud001cth_beamforming_micfilter_2_filter_2_slope.Length < 0) || (hud001cth_beamforming_micfilter_2_filter_2_slope.Length > 7))
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_sft"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT(string hud001cth_beamforming_micfilter_2_filter_2_sft)
        {
            bool isValid = true;

            // The empty string passes and null fails. Up to 3 characters is accepted, matching the
            // SFT field width.
            if ((null == hud001cth_beamforming_micfilter_2_filter_2_sft) || (hud001cth_beamforming_micfilter_2_filter_2_sft.Length < 0) || (hud001cth_beamforming_micfilter_2_filter_2_sft.Length > 3))
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_bw"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW(string hud001cth_beamforming_micfilter_2_filter_2_bw)
        {
            bool isValid = true;

            // The empty string passes and null fails. Up to 7 characters is accepted, matching the
            // BW field width.
            if ((null == hud001cth_beamforming_micfilter_2_filter_2_bw) || (hud001cth_beamforming_micfilter_2_filter_2_bw.Length < 0) || (hud001cth_beamforming_micfilter_2_filter_2_bw.Length > 7))
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="hud001cth_beamforming_micfilter_2_filter_2_enable"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidHUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE(byte hud001cth_beamforming_micfilter_2_filter_2_enable)
        {
            bool isValid = true;

            // Accepts 0–2 inclusive.
            if (hud001cth_beamforming_micfilter_2_filter_2_enable < 0 || hud001cth_beamforming_micfilter_2_filter_2_enable > 2)
                isValid = false;
            else if (hud001cth_beamforming_micfilter_2_filter_2_enable % 1 != 0 && hud001cth_beamforming_micfilter_2_filter_2_enable != 2)
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="id"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;

            // Accepts 0 up to 4294967040 inclusive, the same bound the ID setter clamps to.
            if (id < 0 || id > 4294967040)
                isValid = false;
            else if (id % 1 != 0 && id != 4294967040)
                isValid = false;



            return isValid;
        }

        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="rmrlabel"></param>
        /// <returns>True if value is valid, otherwise False.</returns>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            // The empty string passes and null fails. Up to 255 characters is accepted.
            if ((null == rmrlabel) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
                isValid = false;



            return isValid;
        }
        #endregion

        #region OnPropertyChanged
        /// <summary>
        /// Virtual, so a derived class may override how handlers are added and removed.
        /// OnPropertyChanged reads this event directly.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raised only when a handler is attached and _SendNotification is true. Handlers run
            // synchronously on the thread that performs the assignment.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
     }
}
