using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;

namespace ZenteZo
{
    /// <summary>
    /// One filter stage record. Every write goes through the clipping and validating setters, and
    /// each accepted write raises PropertyChanged.
    /// </summary>
    public class CTIMP014MicrophoneFILTER_1 : INotifyPropertyChanged
    {
        /// <summary>
        ///  Stores the UnknownElements.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        ///  Stores the UnknownAttributes.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Sequential, packed layout of the record fields. Equals compares the copies held in this
        /// struct directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014MicrophoneFILTER_1
        {    /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_TYPE"/> property.</summary>
            public byte TIMP014MicrophoneFILTER_1_FILTER_1_TYPE;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_FCY"/> property.</summary>
            public string TIMP014MicrophoneFILTER_1_FILTER_1_FCY;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_GAIN"/> property.</summary>
            public string TIMP014MicrophoneFILTER_1_FILTER_1_GAIN;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE"/> property.</summary>
            public string TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_SFT"/> property.</summary>
            public string TIMP014MicrophoneFILTER_1_FILTER_1_SFT;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_BW"/> property.</summary>
            public string TIMP014MicrophoneFILTER_1_FILTER_1_BW;

            /// <summary>Storage for the <see cref="TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE"/> property.</summary>
            public byte TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE;

            /// <summary>Storage for the <see cref="ID"/> property.</summary>
            public UInt32 ID;

            /// <summary>Storage for the <see cref="RmrLabel"/> property.</summary>
            public string RmrLabel;
        }
        /// <summary>
        /// The record definition of the class. 
        /// </summary>
        private STIMP014MicrophoneFILTER_1 _TIMP014MicrophoneFILTER_1;

        /// <summary>
        /// Gates every PropertyChanged raised by this class.
        /// </summary>
        bool _SendNotification = true;

        /// <summary>
        /// The string fields start as null in the struct, so they are set to empty here before
        /// SetDefaultValues runs through the setters.
        /// </summary>
        public CTIMP014MicrophoneFILTER_1()
        {
            _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY = string.Empty;
            _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = string.Empty;
            _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE = string.Empty;
            _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT = string.Empty;
            _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW = string.Empty;
            _TIMP014MicrophoneFILTER_1.RmrLabel = string.Empty;

            // SetDefaultValues is virtual. An override in a derived class runs here, before that
            // class's own constructor body.
            SetDefaultValues();
        }

		/// <summary>
		/// this() runs first, so every field has its default before the copy. A null argument
		/// throws NullReferenceException inside SetValues.
		/// </summary>
		public CTIMP014MicrophoneFILTER_1(CTIMP014MicrophoneFILTER_1 timp014microphonefilter_1):this()
		{
			// No handler can be attached yet, so copying here raises no events.
			SetValues(timp014microphonefilter_1);
		}


		/// <summary>Finalizes an instance of the <see cref="CTIMP014MicrophoneFILTER_1"/> class.</summary>
        ~CTIMP014MicrophoneFILTER_1()
        {
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_TYPE which is an Enum.</summary>
        public byte TIMP014MicrophoneFILTER_1_FILTER_1_TYPE
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE;
            }
            set
            {
                //  Clip the values before doing the property comparison, otherwise an error will be raised from the checkvalidity method.
                byte newValue = value;
                // Values above 11 are clipped to 11 instead of rejected, so setting 200 stores 11.
                // A byte can't go below 0, so only the upper bound has any effect.
                if (newValue > 11) newValue = 11;
                if (newValue < 0) newValue = 0;

                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_TYPE(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE = newValue;
                    // The event is raised whenever the value passes validation, even if it equals
                    // the current value.
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_TYPE");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_FCY which is a Fixed Length String.</summary>
        public string TIMP014MicrophoneFILTER_1_FILTER_1_FCY
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY;
            }
            set
            {
                // Null or a string longer than 10 characters fails validation and is silently
                // dropped. No exception is thrown, no event is raised, and the old value stays.
                // The same pattern holds for the other string setters with their own limits.
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_FCY(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_FCY");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_GAIN which is a Fixed Length String.</summary>
        public string TIMP014MicrophoneFILTER_1_FILTER_1_GAIN
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN;
            }
            set
            {
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_GAIN(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_GAIN");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE which is a Fixed Length String.</summary>
        public string TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE;
            }
            set
            {
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SLOPE(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_SFT which is a Fixed Length String.</summary>
        public string TIMP014MicrophoneFILTER_1_FILTER_1_SFT
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT;
            }
            set
            {
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SFT(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_SFT");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_BW which is a Fixed Length String.</summary>
        public string TIMP014MicrophoneFILTER_1_FILTER_1_BW
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW;
            }
            set
            {
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_BW(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_BW");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE which is an Enum.</summary>
        public byte TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE;
            }
            set
            {
                //  Clip the values before doing the property comparison, otherwise an error will be raised from the checkvalidity method.
                byte newValue = value;
                // Values above 2 are clipped to 2, so setting 9 stores 2.
                if (newValue > 2) newValue = 2;
                if (newValue < 0) newValue = 0;

                //  Check for changes.
                if (IsValidTIMP014MicrophoneFILTER_1_FILTER_1_ENABLE(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE = newValue;
                    OnPropertyChanged("TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter ID which is a UInt32.</summary>
        public UInt32 ID
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.ID;
            }
            set
            {
                //  Clip the values before doing the property comparison, otherwise an error will be raised from the checkvalidity method.
                UInt32 newValue = value;
                // Clipped to 4294967040, so setting UInt32.MaxValue (4294967295) stores
                // 4294967040.
                if (newValue > 4294967040) newValue = 4294967040;
                if (newValue < 0) newValue = 0;

                //  Check for changes.
                if (IsValidID(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>Gets or sets the value of parameter RmrLabel which is a String.</summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP014MicrophoneFILTER_1.RmrLabel;
            }
            set
            {
                string newValue = value; // Store the value in a local variable.
                //  Check for changes.
                if (IsValidRmrLabel(newValue) == true)
                {
                    //  Set the new value.
                    _TIMP014MicrophoneFILTER_1.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_TYPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 7 must match the second number in each config line and the
            // cases in the macro switch.
            get { return 1; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_TYPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_TYPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_PropertyID
        {
            get { return 94; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_FCY.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_FCY_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_FCY.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_FCY.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_FCY_PropertyID
        {
            get { return 95; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_GAIN.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_GAIN.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_GAIN.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_GAIN_PropertyID
        {
            get { return 96; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE_PropertyID
        {
            get { return 97; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SFT.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SFT_ParameterNumber
        {
            get { return 5; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SFT.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_SFT.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_SFT_PropertyID
        {
            get { return 98; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_BW.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_BW_ParameterNumber
        {
            get { return 6; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_BW.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize
        {
            get { return 7; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_BW.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_BW_PropertyID
        {
            get { return 99; }
        }

        /// <summary>Parameter ParameterNumber for parameter TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        /// <summary>Parameter MaxParameterSize for parameter TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        /// <summary>Parameter PropertyID for parameter TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE.</summary>
        public static UInt32 TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_PropertyID
        {
            get { return 100; }
        }

        /// <summary>Parameter ParameterNumber for parameter ID.</summary>
        public static UInt32 ID_ParameterNumber
        {
            // ID and RmrLabel have parameter number 0 and max size 0 because they never appear as
            // device parameters or in the payload.
            get { return 0; }
        }

        /// <summary>Parameter MaxParameterSize for parameter ID.</summary>
        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }

        /// <summary>Parameter PropertyID for parameter ID.</summary>
        public static UInt32 ID_PropertyID
        {
            get { return 3413; }
        }

        /// <summary>Parameter ParameterNumber for parameter RmrLabel.</summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        /// <summary>Parameter MaxParameterSize for parameter RmrLabel.</summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        /// <summary>Parameter PropertyID for parameter RmrLabel.</summary>
        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>Sets the default values into the record.</summary>
        public virtual void SetDefaultValues()
        {
            // Every field is assigned through its setter, so subscribers get one event per field.
            // The empty strings and zeros all pass validation.
            TIMP014MicrophoneFILTER_1_FILTER_1_TYPE = 0;
            TIMP014MicrophoneFILTER_1_FILTER_1_FCY = "";
            TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = "";
            TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE = "";
            TIMP014MicrophoneFILTER_1_FILTER_1_SFT = "";
            TIMP014MicrophoneFILTER_1_FILTER_1_BW = "";
            TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE = 0;
            ID = 0;
            RmrLabel = "";

        }

        /// <summary>Sets the values of the record based on the parameter passed in.</summary>
        /// <param name="timp014microphonefilter_1">The class to pull the data from.</param>
        public void SetValues(CTIMP014MicrophoneFILTER_1 timp014microphonefilter_1)
        {
            // Values are copied through the setters. They are clipped and validated again, and
            // each one raises PropertyChanged. Strings are copied by reference, and because they
            // are immutable the two records can't affect each other.
            TIMP014MicrophoneFILTER_1_FILTER_1_TYPE = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE;
            TIMP014MicrophoneFILTER_1_FILTER_1_FCY = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY;
            TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN;
            TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE;
            TIMP014MicrophoneFILTER_1_FILTER_1_SFT = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT;
            TIMP014MicrophoneFILTER_1_FILTER_1_BW = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW;
            TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE = timp014microphonefilter_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE;
            ID = timp014microphonefilter_1.ID;
            RmrLabel = timp014microphonefilter_1.RmrLabel;

        }

        /// <summary>
        /// Determines whether a specified instance of <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="CTIMP014MicrophoneFILTER_1" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            bool retValue = false;
            // All nine fields are compared, including ID and RmrLabel. Strings use value equality.
            // A null argument or any other type gives false.
            if (other is CTIMP014MicrophoneFILTER_1 && ((_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW)
                && (_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE)
                && (_TIMP014MicrophoneFILTER_1.ID == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.ID)
                && (_TIMP014MicrophoneFILTER_1.RmrLabel == ((CTIMP014MicrophoneFILTER_1)other)._TIMP014MicrophoneFILTER_1.RmrLabel)
                ))
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>Serves asthe default hash function. </summary>
        /// <returns>A hash code for the current <see cref="CTIMP014MicrophoneFILTER_1" />.</returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs through the values in the parameters, and checks for values that are out of bounds.
        /// </summary>
        /// <returns><c>true</c> If the parameters are in bounds; otherwise, <c>false</c>.</returns>
        public virtual bool IsValid()
        {
            bool retValue = true;
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_TYPE(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_TYPE);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_FCY(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_FCY);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_GAIN(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SLOPE(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SFT(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_SFT);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_BW(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_BW);
            retValue &= IsValidTIMP014MicrophoneFILTER_1_FILTER_1_ENABLE(_TIMP014MicrophoneFILTER_1.TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE);
            retValue &= IsValidID(_TIMP014MicrophoneFILTER_1.ID);
            retValue &= IsValidRmrLabel(_TIMP014MicrophoneFILTER_1.RmrLabel);
            return retValue;
        }

        /// <summary>Gets the configuration string for this device.</summary>
        /// <param name="configString">The returned configuration string.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix "7,<ID>," is the block number and instance, and every parameter line
            // below starts with it.
            string ConfigBeginning = string.Format("{0},{1},", 7, ID);
            GetEPAConfigString(ConfigBeginning, ref configString);
        }

        /// <summary>Gets the configuration string asssociated with this device using the configBeginning as the start of each parameter line.</summary>
        /// <param name="configBeginning">The device and instance number for the strings.</param>
        /// <param name="configString">The returned configuration string.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 1, TIMP014MicrophoneFILTER_1_FILTER_1_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 2, TIMP014MicrophoneFILTER_1_FILTER_1_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 3, TIMP014MicrophoneFILTER_1_FILTER_1_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 4, TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 5, TIMP014MicrophoneFILTER_1_FILTER_1_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 6, TIMP014MicrophoneFILTER_1_FILTER_1_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 7, 7, TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE);
        }

        /// <summary>Gets the Group configuration string for this device.</summary>
        /// <param name="configString">The returned configuration string.</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike the config string, this overwrites the caller's string instead of appending.
            // For example, ID 5 gives "7,5".
            configString = string.Format("{0},{1}", 7, ID);
        }

        /// <summary>Gets the macro string for this device.</summary>
        /// <param name="prefix">The macro string begins with.</param>
        /// <param name="subBlockNumber">The subblock number to pull the data from.</param>
        /// <param name="parameterNumber">The parameter number to pull the data from.</param>
        /// <param name="macrostring">The macro string of the device specified in the input.</param>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // Cleared first, so an unknown sub-block or parameter number returns an empty string
            // and never a stale value.
            macrostring = string.Empty;
            string beginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only sub-block 7 is handled. Any other number leaves macrostring empty.
            switch (subBlockNumber)
            {
                case 7: //Filters
                    switch (parameterNumber)
                    {
                        // Only the prefix and the value are written, so the sub-block and
                        // parameter numbers are not in the result. For example, prefix "M" with
                        // FCY "1000" gives "M,1000". Parameter numbers outside 1 to 7 leave the
                        // string empty.
                        case 1:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_TYPE);
                            break;
                        case 2:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_FCY);
                            break;
                        case 3:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_GAIN);
                            break;
                        case 4:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE);
                            break;
                        case 5:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_SFT);
                            break;
                        case 6:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_BW);
                            break;
                        case 7:
                            macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE);
                            break;
                    }
                    break;
            }

        }

        /// <summary>Returns the payload length based on the sum of the parameter's max length.</summary>
        /// <param name="payloadLength">The the string returned.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum is 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, giving "43". ID adds 0 and RmrLabel
            // is not counted, because neither is part of the command payload.
            UInt32 length = TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize + TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = string.Format("{0}", length);
        }


        /// <summary>Gets the class record packet payload. Used to assemble messages.</summary>
        /// <param name="payload">The string holding the payload.</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The two byte fields go through the packet helper with their max sizes, 3 and 6, and
            // their decimal digit count. For example, TYPE 5 is passed as (5, 3, 1).
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_1_FILTER_1_TYPE, TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP014MicrophoneFILTER_1_FILTER_1_TYPE.ToString().Length);
            // The string fields are padded with '\0' to their MaxParameterSize, the fixed-width
            // slots the reader above takes.
            payload += TIMP014MicrophoneFILTER_1_FILTER_1_FCY.PadRight((int)TIMP014MicrophoneFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP014MicrophoneFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_1_FILTER_1_SFT.PadRight((int)TIMP014MicrophoneFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
            payload += TIMP014MicrophoneFILTER_1_FILTER_1_BW.PadRight((int)TIMP014MicrophoneFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE, TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE.ToString().Length);
        }

        /// <summary>Parses and sets the class record packet payload. Used to assemble messages.</summary>
        /// <param name="payload">The string holding the payload.</param>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Fields are read at fixed offsets from the start of the payload: TYPE through the
            // packet helper, then FCY 10, GAIN 7, SLOPE 7, SFT 3 and BW 7 characters, then ENABLE.
            // n is passed by reference, so each fixed-width read starts wherever the TYPE read
            // left it.
            int n = 0;
            // Convert.ToByte throws OverflowException for a parsed number outside 0 to 255. A
            // value from 12 to 255 is accepted and then clipped to 11 by the TYPE setter.
            TIMP014MicrophoneFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref n, TIMP014MicrophoneFILTER_1_FILTER_1_TYPE_MaxParameterSize));
            // Each width here must equal the matching MaxParameterSize (10, 7, 7, 3, 7). If one
            // changes without the other, every later field is read from the wrong offset. A
            // payload too short for a read makes Substring throw ArgumentOutOfRangeException, and
            // fields already assigned keep their new values.
            TIMP014MicrophoneFILTER_1_FILTER_1_FCY = payload.Substring(n, 10).Trim(new char[] {(char)0x00});
            n += 10;
            // Trim removes only leading and trailing NUL characters, so spaces inside the slot
            // stay in the stored value. A slice longer than 7 after trimming fails the GAIN check
            // and is dropped, keeping the old value.
            TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = payload.Substring(n, 7).Trim(new char[] {(char)0x00});
            n += 7;
            TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE = payload.Substring(n, 7).Trim(new char[] {(char)0x00});
            n += 7;
            TIMP014MicrophoneFILTER_1_FILTER_1_SFT = payload.Substring(n, 3).Trim(new char[] {(char)0x00});
            n += 3;
            TIMP014MicrophoneFILTER_1_FILTER_1_BW = payload.Substring(n, 7).Trim(new char[] {(char)0x00});
            n += 7;
            // A parsed ENABLE value from 3 to 255 is clipped to 2 by its setter.
            TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref n, TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
            return;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_TYPE.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_type">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_TYPE(byte timp014microphonefilter_1_filter_1_type)
        {
            bool retValue = true;
            // After clipping in the setter, every value from 0 to 11 passes this check.
            if (timp014microphonefilter_1_filter_1_type < 0 || timp014microphonefilter_1_filter_1_type > 11) { retValue = false; }
            else if (timp014microphonefilter_1_filter_1_type % 1 != 0 && timp014microphonefilter_1_filter_1_type != 11) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_FCY.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_fcy">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_FCY(string timp014microphonefilter_1_filter_1_fcy)
        {
            bool retValue = true;
            // The 10-character limit matches FCY_MaxParameterSize and the 10-character slot the
            // payload parser reads. An empty string is valid.
            if (timp014microphonefilter_1_filter_1_fcy == null || timp014microphonefilter_1_filter_1_fcy.Length < 0 || timp014microphonefilter_1_filter_1_fcy.Length > 10) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_GAIN.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_gain">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_GAIN(string timp014microphonefilter_1_filter_1_gain)
        {
            bool retValue = true;
            if (timp014microphonefilter_1_filter_1_gain == null || timp014microphonefilter_1_filter_1_gain.Length < 0 || timp014microphonefilter_1_filter_1_gain.Length > 7) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_SLOPE.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_slope">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SLOPE(string timp014microphonefilter_1_filter_1_slope)
        {
            bool retValue = true;
            if (timp014microphonefilter_1_filter_1_slope == null || timp014microphonefilter_1_filter_1_slope.Length < 0 || timp014microphonefilter_1_filter_1_slope.Length > 7) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_SFT.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_sft">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_SFT(string timp014microphonefilter_1_filter_1_sft)
        {
            bool retValue = true;
            if (timp014microphonefilter_1_filter_1_sft == null || timp014microphonefilter_1_filter_1_sft.Length < 0 || timp014microphonefilter_1_filter_1_sft.Length > 3) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_BW.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_bw">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_BW(string timp014microphonefilter_1_filter_1_bw)
        {
            bool retValue = true;
            if (timp014microphonefilter_1_filter_1_bw == null || timp014microphonefilter_1_filter_1_bw.Length < 0 || timp014microphonefilter_1_filter_1_bw.Length > 7) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter TIMP014MicrophoneFILTER_1_FILTER_1_ENABLE.</summary>
        /// <param name="timp014microphonefilter_1_filter_1_enable">The value to compare against.</param> 
        protected bool IsValidTIMP014MicrophoneFILTER_1_FILTER_1_ENABLE(byte timp014microphonefilter_1_filter_1_enable)
        {
            bool retValue = true;
            if (timp014microphonefilter_1_filter_1_enable < 0 || timp014microphonefilter_1_filter_1_enable > 2) { retValue = false; }
            else if (timp014microphonefilter_1_filter_1_enable % 1 != 0 && timp014microphonefilter_1_filter_1_enable != 2) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter ID.</summary>
        /// <param name="id">The value to compare against.</param> 
        protected bool IsValidID(UInt32 id)
        {
            bool retValue = true;
            if (id < 0 || id > 4294967040) { retValue = false; }
            else if (id % 1 != 0 && id != 4294967040) { retValue = false; }
            return retValue;
        }


        /// <summary>Determines whether the specified value is valid for the parameter RmrLabel.</summary>
        /// <param name="rmrlabel">The value to compare against.</param> 
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool retValue = true;
            // RmrLabel allows up to 255 characters. It is not written to the config string or the
            // payload.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255) { retValue = false; }
            return retValue;
        }


        /// <summary>Event raised when a property has changed.</summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raise property change event.</summary>
        /// <param name="name">Name of the publishing property.</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Events go out only when a handler is attached and _SendNotification is true.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }

}
