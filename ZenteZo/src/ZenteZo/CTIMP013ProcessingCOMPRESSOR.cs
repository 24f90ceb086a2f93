/*
 * Holds the nine settings of one compressor block, plus an ID and a label, in a private struct
 * that only the property setters change once construction is done. Each setter clamps its input to
 * a fixed range and then runs a matching IsValid check. Integer values are therefore always
 * stored, while decimal values off the 0.5 step are dropped without error. The constructor fills
 * defaults through those same setters, and the copy constructor repeats that path through
 * SetValues. Stored values leave as comma-separated config lines prefixed with sub-block 3 and the
 * ID, as single macro values, or as a fixed-width payload that SetEPACommandPayload must read back
 * in the same order and widths. Accepted assignments raise PropertyChanged.
 */
#pragma warning disable 0436
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// Settings of one compressor block, sent as sub-block 3 with nine parameters numbered 1 to 9.
    /// ID and RmrLabel belong to the object but are left out of the config lines and the payload.
    /// </summary>
    public class CTIMP013ProcessingCOMPRESSOR : INotifyPropertyChanged
    {
        /// <summary>
        /// This struct only holds the backing values. Outside the constructor every write goes
        /// through the property setters, while Equals reads these fields directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1,CharSet = CharSet.Auto)]
        private struct STIMP013ProcessingCOMPRESSOR
        {
            /// <summary>
            /// Parameter 1, clamped to 0 to 2, written with a payload width of 3.
            /// </summary>
            public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
            /// <summary>
            /// Parameter 2, clamped to 0 to 4, with a payload width of 5.
            /// </summary>
            public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
            /// <summary>
            /// Parameter 3, range 0 to 20 in steps of 0.5, with a payload width of 6. The stored
            /// decimal keeps the scale it was given, and that scale shows up in every text output.
            /// </summary>
            public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
            /// <summary>
            /// Parameter 4, and the only field whose range goes below zero: -60 to 20 in steps of
            /// 0.5, with a payload width of 7.
            /// </summary>
            public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
            /// <summary>
            /// Parameter 5, range 0 to 100 in steps of 0.5, with a payload width of 7.
            /// </summary>
            public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
            /// <summary>
            /// Parameter 6, clamped to 1 to 20, with a payload width of 6.
            /// </summary>
            public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
            /// <summary>
            /// Parameter 7, the only ushort, clamped to 100 to 2000, with a payload width of 8.
            /// </summary>
            public ushort TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
            /// <summary>
            /// Parameter 8, clamped to 0 to 2, with a payload width of 3.
            /// </summary>
            public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            /// <summary>
            /// Parameter 9, range 0 to 250 in steps of 0.5, with a payload width of 8.
            /// </summary>
            public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
            /// <summary>
            /// The ID is not a numbered parameter, but it appears in the prefix of every config
            /// line and in the group config string.
            /// </summary>
            public uint ID;
            /// <summary>
            /// The label takes part only in Equals, IsValid and SetValues. No text output of this
            /// class writes it.
            /// </summary>
            public string RmrLabel;
        }
        /// <summary>
        /// Held by value inside the object. Each property reads and writes its own member of this
        /// single struct instance.
        /// </summary>
        private STIMP013ProcessingCOMPRESSOR _TIMP013ProcessingCOMPRESSOR;
        /// <summary>
        /// These lists start empty. SetValues and the copy constructor do not copy them, so a copy
        /// always begins with empty lists.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// OnPropertyChanged checks this flag together with the presence of a handler before
        /// raising the event.
        /// </summary>
        private bool _SendNotification = true; 

        /// <summary>
        /// SetDefaultValues is virtual and called from here, so a derived override runs before the
        /// derived constructor's own body. That override must not depend on state the derived
        /// constructor sets up later.
        /// </summary>
        public CTIMP013ProcessingCOMPRESSOR()
        {
            // The struct's string field starts as null. Setting it here keeps the label non-null
            // even if an override of the virtual SetDefaultValues does not assign it.
            this._TIMP013ProcessingCOMPRESSOR.RmrLabel = string.Empty;

            // Each default passes through its setter and raises OnPropertyChanged. No outside
            // handler can be attached before the constructor returns, so outside listeners see
            // none of these.
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults run first through this(), then every value is copied through the setters. The
        /// copy is therefore clamped and validated the same way as a direct assignment. Passing
        /// null throws NullReferenceException inside SetValues.
        /// </summary>
        public CTIMP013ProcessingCOMPRESSOR(CTIMP013ProcessingCOMPRESSOR timp013processingcompressor)
            : this()
        {
            // The target already holds defaults at this point. Any value the source holds that a
            // setter would reject leaves the default in place instead.
            SetValues(timp013processingcompressor);
        }

        ~CTIMP013ProcessingCOMPRESSOR()
        {
        }

        /// <summary>
        /// Same clamp-then-validate pattern as every other property. The stored value is always 0,
        /// 1 or 2, so 5 is stored as 2.
        /// </summary>
        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
            }
            // Setters clamp to the allowed range first and then validate. PropertyChanged is
            // raised on every accepted assignment, even when the value is unchanged.
            set
            {
                byte newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = value;

                // The upper clamp runs before validation, so no byte input is refused: 200 becomes
                // 2 and is then accepted.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE > 2)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = 2;
                }

                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE < (byte)0)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = (byte)0;
                }
                // After clamping, an integer field is always in range and has no step, so this
                // check passes for every byte, ushort and uint input. Only decimal fields can be
                // rejected here. When rejected, the old value stays and no notification is raised.
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
                    // The event is raised after the field has been written, so a handler that
                    // reads the property sees the new value.
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE");
                }              
            }
        }

        /// <summary>
        /// Values above 4 are clamped, so 9 is stored as 4. Every byte is accepted after clamping.
        /// </summary>
        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
            }
            set
            {
                byte newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = value;

                // An input of 4 passes untouched, and 5 through 255 all become 4.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP > 4)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = 4;
                }

                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP < (byte)0)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = (byte)0;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP");
                }              
            }
        }

        /// <summary>
        /// Range 0 to 20. The value is clamped to that range and then must lie on the 0.5 step to
        /// be stored.
        /// </summary>
        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
            }
            set
            {
                // Out-of-range input is clamped, so 25 becomes 20.000. An in-range value off the
                // 0.5 step, such as 7.3, is rejected and the previous gain stays.
                decimal newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = value;

                // Clamping runs before the step test. That lets 20.3, which is off the step,
                // become 20.000 and be accepted, while 19.3 stays off the step and is rejected.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN > 20.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = 20.000M;
                }

                // Negative input such as -3 becomes 0.000. That value lies on the step and is
                // stored.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN < 0.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = 0.000M;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN");
                }              
            }
        }

        /// <summary>
        /// Range -60 to 20 in steps of 0.5. For example, -75 is clamped to -60.000 and then
        /// accepted.
        /// </summary>
        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
            }
            set
            {
                decimal newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = value;

                // The upper clamp gives 20.000, which is the value the validator also accepts
                // explicitly.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD > 20.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = 20.000M;
                }

                // The lower clamp gives -60.000, which is a multiple of 0.5, so a clamped low
                // input is always stored.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD < -60.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = -60.000M;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD");
                }              
            }
        }

        /// <summary>
        /// Range 0 to 100 in steps of 0.5. An input of 150 becomes 100.000 and is stored, while
        /// 10.25 is rejected and the old attack stays.
        /// </summary>
        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
            }
            set
            {
                decimal newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = value;

                // Clamped values land on 100.000, which the validator accepts as the maximum.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK > 100.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = 100.000M;
                }

                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK < 0.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = 0.000M;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK");
                }              
            }
        }

        /// <summary>
        /// Range 1 to 20. Inputs of 21 to 255 become 20, and 0 becomes 1, so every byte is
        /// accepted.
        /// </summary>
        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
            }
            set
            {
                byte newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = value;

                // Applied before the lower clamp. The order does not matter here because the two
                // bounds cannot both apply to one value.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO > 20)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = 20;
                }

                // Ratio starts at 1, so 0 is raised to 1 rather than rejected.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO < (byte)1)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = (byte)1;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO");
                }              
            }
        }

        /// <summary>
        /// Range 100 to 2000. With both clamps in place, every ushort input ends up stored.
        /// </summary>
        public ushort TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
            }
            set
            {
                ushort newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = value;

                // For example, 65535 becomes 2000.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE > 2000)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = 2000;
                }

                // Release input below 100, including 0, is raised to 100, and anything above 2000
                // is lowered to 2000.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE < (ushort)100)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = (ushort)100;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE");
                }              
            }
        }

        /// <summary>
        /// Same range and checks as the first enable field: 0 to 2, so 3 is stored as 2.
        /// </summary>
        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            }
            set
            {
                byte newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = value;

                // Values from 3 upward collapse to 2.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE > 2)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 2;
                }

                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE < (byte)0)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = (byte)0;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
                }              
            }
        }

        /// <summary>
        /// Range 0 to 250 in steps of 0.5. An input of 300 becomes 250.000 and is stored, while
        /// 12.75 is rejected.
        /// </summary>
        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
            }
            set
            {
                decimal newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = value;

                // The clamped maximum 250.000 is also the value the validator names as its
                // explicit exception.
                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY > 250.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = 250.000M;
                }

                if (newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY < 0.000M)
                {
                    newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = 0.000M;
                }
                if (IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY(newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY))
                {
                    _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = newTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
                    OnPropertyChanged("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY");
                }              
            }
        }

        /// <summary>
        /// The ID is validated like an integer parameter, so after clamping every uint input is
        /// stored.
        /// </summary>
        public uint ID
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.ID;
            }
            set
            {
                uint newID = value;

                // Values above 4294967040 are clamped down to it, so the top 255 uint values are
                // never stored.
                if (newID > 4294967040)
                {
                    newID = 4294967040;
                }

                if (newID < (uint)0)
                {
                    newID = (uint)0;
                }
                if (IsValidID(newID))
                {
                    _TIMP013ProcessingCOMPRESSOR.ID = newID;
                    OnPropertyChanged("ID");
                }              
            }
        }

        /// <summary>
        /// Unlike the numeric properties, the label has no clamp step, so a rejected label leaves
        /// no trace and raises no notification.
        /// </summary>
        public string RmrLabel
        {
            get
            {
                return _TIMP013ProcessingCOMPRESSOR.RmrLabel;
            }
            set
            {
                string newRmrLabel = value;

                // The label is neither clamped nor trimmed. Null or a string longer than 255
                // characters is rejected and the old label stays. An empty string is accepted.
                if (IsValidRmrLabel(newRmrLabel))
                {
                    _TIMP013ProcessingCOMPRESSOR.RmrLabel = newRmrLabel;
                    OnPropertyChanged("RmrLabel");
                }              
            }
        }

        /// <summary>
        /// ParameterNumber is the index used in the config lines and in the macro cases.
        /// MaxParameterSize is the field's width in the command payload. ID and RmrLabel have 0 for
        /// both, which keeps them out of the payload and its length.
        /// </summary>
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber
        {
            // Parameter numbers run from 1 to 9 in the same order as the struct fields, the config
            // lines, the macro cases and the payload.
            get
            {
                return 1;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize
        {
            get
            {
               // Widths are character counts in the payload. Together with the other widths they
               // give the total of 53 that GetEPAPayloadLength reports.
               return 3;
            }
        }
        /// <summary>
        /// The property IDs of the nine parameters run consecutively from 609 to 617 in
        /// parameter-number order.
        /// </summary>
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID
        {
            get
            {
               return 609;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber
        {
            get
            {
                return 2;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize
        {
            get
            {
               return 5;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_PropertyID
        {
            get
            {
               return 610;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber
        {
            get
            {
                return 3;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize
        {
            get
            {
               // A width of 6 fits the longest clamped post gain text, "20.000".
               return 6;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID
        {
            get
            {
               return 611;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber
        {
            get
            {
                return 4;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize
        {
            get
            {
               // A width of 7 fits "-60.000", the lowest clamped threshold including its sign.
               return 7;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID
        {
            get
            {
               return 612;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber
        {
            get
            {
                return 5;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize
        {
            get
            {
               // A width of 7 fits "100.000", the highest clamped attack.
               return 7;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID
        {
            get
            {
               return 613;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber
        {
            get
            {
                return 6;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize
        {
            get
            {
               return 6;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_PropertyID
        {
            get
            {
               return 614;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber
        {
            get
            {
                return 7;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize
        {
            get
            {
               // A width of 8 leaves room above "2000", the largest release.
               return 8;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID
        {
            get
            {
               return 615;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber
        {
            get
            {
                return 8;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize
        {
            get
            {
               return 3;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID
        {
            get
            {
               return 616;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber
        {
            get
            {
                return 9;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize
        {
            get
            {
               // A width of 8 fits "250.000", the highest clamped delay, with one character to
               // spare.
               return 8;
            }
        }
        public static uint TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_PropertyID
        {
            get
            {
               return 617;
            }
        }
        public static uint ID_ParameterNumber
        {
            get
            {
                // No macro case handles parameter number 0, so asking GetEPAMacroString for it
                // yields an empty string.
                return 0;
            }
        }
        public static uint ID_MaxParameterSize
        {
            get
            {
               return 0;
            }
        }
        public static uint ID_PropertyID
        {
            get
            {
               // The ID and the label have property IDs outside the 609 to 617 run used by the
               // parameters.
               return 3413;
            }
        }
        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0;
            }
        }
        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
               return 0;
            }
        }
        public static uint RmrLabel_PropertyID
        {
            get
            {
               return 65538;
            }
        }

        /// <summary>
        /// Defaults go through the setters, so each one must sit inside its range and on its step,
        /// or it would be silently dropped. Ratio 1 and release 500 are within 1 to 20 and 100 to
        /// 2000, and attack 10.0 is a multiple of 0.5. Decimal defaults keep their scale, so attack
        /// prints as "10.0" in the config lines.
        /// </summary>
        public virtual void SetDefaultValues()
        {
                // Each line calls the property setter and is clamped and validated like any other
                // assignment.
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = 0;
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = 0;
                // The scale of 0.0M is 1, so the config line prints "0.0" rather than "0".
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = 0.0M;
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = 0.0M;
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = 10.0M;
                // Ratio has no 0, so 1 is the lowest value that passes unchanged.
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = 1;
                // 500 lies inside 100 to 2000, so it is stored as written.
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = 500;
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0;
                TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = 0.0M;
                // With ID 0, the config line prefix becomes "3,0,".
                ID = 0;
                // The empty label passes IsValidRmrLabel, because only null or a length above 255
                // fails.
                RmrLabel = string.Empty;
        }

        /// <summary>
        /// Each setter checks only its own field, so the order of these assignments does not affect
        /// the result.
        /// </summary>
        public void SetValues(CTIMP013ProcessingCOMPRESSOR timp013processingcompressor)
        {
            // Source values are read through the getters. They already passed the source's
            // setters, so they normally store unchanged here as well.
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = timp013processingcompressor.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
            // Any uint passes the ID setter after clamping, so the ID is always copied.
            ID = timp013processingcompressor.ID;
            // The string reference is shared between both objects. Strings are immutable, so
            // neither object can change the other's label.
            RmrLabel = timp013processingcompressor.RmrLabel;
        }

        /// <summary>
        /// This compares the backing fields directly, including ID and RmrLabel. The label
        /// comparison with == is ordinal and case-sensitive. The unknown node and attribute lists
        /// are not compared.
        /// </summary>
        public override bool Equals(object other)
        {
            // A null argument fails the is test and returns false. An instance of a derived type
            // passes and is compared on these fields only.
            if (!(other is CTIMP013ProcessingCOMPRESSOR))
                return false;

            // Decimal == compares values, not scale, so an attack of 10.0 equals one of 10.000
            // here, even though the two print differently in the config lines.
            return (
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE &&
                _TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY &&
                _TIMP013ProcessingCOMPRESSOR.ID == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.ID &&
                _TIMP013ProcessingCOMPRESSOR.RmrLabel == ((CTIMP013ProcessingCOMPRESSOR)other)._TIMP013ProcessingCOMPRESSOR.RmrLabel);
        }

        /// <summary>
        /// The hash uses only the ID. Objects that Equals calls equal always share an ID, so their
        /// hash codes match.
        /// </summary>
        public override int GetHashCode()
        {
            // Changing the ID changes the hash code. An object whose ID changes while it is stored
            // in a hashed collection can no longer be found under its new hash.
            return ID.GetHashCode();
        }

        /// <summary>
        /// Rechecks the stored fields with the same validators the setters use. The raw struct
        /// starts at zero, where ratio 0 and release 0 are out of range, so the result depends on
        /// SetDefaultValues having assigned them.
        /// </summary>
        public virtual bool IsValid()
        {
            // The && chain stops at the first field that fails, so later validators do not run.
            return (
                IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE)
                && IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY(_TIMP013ProcessingCOMPRESSOR.TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY)
                && IsValidID(_TIMP013ProcessingCOMPRESSOR.ID)
                && IsValidRmrLabel(_TIMP013ProcessingCOMPRESSOR.RmrLabel)
                );
        }

        /// <summary>
        /// Builds the prefix from this object's ID and delegates to the two-argument overload. The
        /// result is appended to configString, not written in its place.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The line prefix is "3," followed by the ID and a comma, for example "3,12," when ID
            // is 12.
            string firstPartOfConfigString = string.Format("{0},{1},", (ushort)3, ID);
            GetEPAConfigString(firstPartOfConfigString, ref configString);
        }

        /// <summary>
        /// Callers can pass their own prefix. The one-parameter overload passes "3,{ID},", so with
        /// ID 12 and release 500 the seventh line reads "3,12,3,7,500\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            {
               // Each line is the prefix, sub-block 3, the parameter number, the value and CRLF.
               // With ID 12 and enable 1, the first line reads "3,12,3,1,1\r\n". The parameter
               // numbers match the *_ParameterNumber properties and the cases in
               // GetEPAMacroString. Lines are appended to configString, which is not cleared
               // first.
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)1, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);
               // Integer lines are formatted without a culture argument. Byte and ushort values in
               // their default format contain only digits.
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)2, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP);
               // The decimal lines use InvariantCulture so the separator is always a dot. Under a
               // culture with a decimal comma, 2.5 would otherwise print as "2,5" and add a field
               // to the comma-separated line.
               configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)3, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);
               configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)4, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);
               configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)5, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);
               // Ratio is stored as 1 to 20, so this line ends in one or two digits before CRLF.
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)6, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO);
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)7, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);
               configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)8, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
               // The last line also ends in CRLF, so the appended block is nine complete lines.
               configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)9, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY);
            }
        }

        /// <summary>
        /// Used for the group form, where only the sub-block and ID are given, with no trailing
        /// comma and no parameter lines.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // This replaces configString rather than appending to it, as GetEPAConfigString does.
            // With ID 12 it becomes "3,12".
            configString = string.Format("{0},{1}", (ushort)3, ID);
        }

        /// <summary>
        /// The prefix is written as given. subBlockNumber is tested for 3 and parameterNumber picks
        /// the field, using the same numbering as the config lines.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Only subBlockNumber 3 with parameterNumber 1 to 9 yields text; any other pair leaves
            // macrostring empty. A match gives the prefix, a comma and the value, for example
            // "p,500" for release 500 with prefix "p".
            macrostring = string.Empty;
            string commandString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            // For any subBlockNumber other than 3, the switch is skipped and macrostring stays
            // empty.
            if (subBlockNumber == 3)
            {
                // No default case exists, so parameter numbers 0 and 10 or higher fall through and
                // macrostring stays empty.
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);
                        break;

                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP);
                        break;

                    case 3:
                        // The decimal cases use InvariantCulture for the same reason the config
                        // lines do, so post gain 2.5 with prefix "p" gives "p,2.5".
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);
                        break;

                    case 4:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);
                        break;

                    case 5:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);
                        break;

                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO);
                        break;

                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);
                        break;

                    case 8:
                        macrostring = string.Format("{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
                        break;

                    // Parameter 9 is the last case. A delay of 12.5 with prefix "p" gives
                    // "p,12.5".
                    case 9:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY);
                        break;

				}
			}
		}

		
		/// <summary>
		/// The total comes only from the static widths, so it is the same for every instance and
		/// every stored value.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// The widths sum to 3 + 5 + 6 + 7 + 7 + 6 + 8 + 3 + 8 + 0 = 53, so payloadLength
			// becomes "53". ID adds 0 because it is not in the payload. Changing any
			// MaxParameterSize changes this total and the payload layout together.
			uint payloadLen = TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize+TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize+ID_MaxParameterSize;
			// The length is written as plain decimal digits, with no padding.
			payloadLength = string.Format("{0}", payloadLen);			
		}
		
		/// <summary>
		/// The values are read through the getters, so the payload always reflects the clamped,
		/// stored state.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
            // Fields are written in parameter-number order 1 to 9, each given its MaxParameterSize
            // as width, and SetEPACommandPayload reads them back in this order with the same
            // sizes. ID and RmrLabel are not part of the payload. The text is appended to payload,
            // which is not cleared first.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
            // The third argument is the length of the value's text. For group 4 it is 1, inside
            // the width of 5.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
            // For decimals the text length includes the separator and the scale digits. Post gain
            // 2.5 gives 3, and the clamped 20.000 gives 6, exactly the width.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
            // The clamped threshold -60.000 gives text of length 7, which fills the width of 7
            // exactly, sign included.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
            // Release 500 gives a text length of 3 inside a width of 8.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
            // The delay comes last. Its width of 8 ends the 53-character total that
            // GetEPAPayloadLength reports.
            payload += C1Packet.ConvertNumberToString(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
		}

		/// <summary>
		/// Each assignment goes through its property setter, so parsed values are clamped and
		/// validated and each one raises PropertyChanged.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Reading starts at the first character of payload, matching where
			// GetEPACommandPayload's output begins when appended to an empty string.
			int index = 0;
			// index is passed by ref and shared across all nine reads. The reads must therefore
			// stay in the same order, with the same MaxParameterSize values, as the writes in
			// GetEPACommandPayload. Convert.ToByte and Convert.ToUInt16 round the decimal and
			// throw OverflowException when it lies outside the target type, before the setter's
			// clamp can run. Fields read before the throw stay changed.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
			// After rounding, an out-of-range group such as 7 passes Convert.ToByte and is then
			// clamped to 4 by the setter.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
			// Decimal fields are assigned through the setters, so a value off the 0.5 step is
			// dropped and the previous value stays, without any error.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
			// A threshold read as -75 is clamped to -60.000, while -12.3 is dropped and the
			// previous threshold stays.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
			// A ratio read as 0 converts to byte 0, and the setter then raises it to 1.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize));
			// Convert.ToUInt16 rounds to the nearest integer with ties to even, so 500.5 becomes
			// 500 before the setter sees it.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
			// The last read. The index is left past the ninth field, and nothing checks for
			// characters remaining after it.
			TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref index, TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
		}

		/// <summary>
		/// Accepts 0 to 2. The setter calls this after clamping, and IsValid calls it on the stored
		/// value.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(byte timp013processingcompressor_compressor_enable)
		{
			bool bIsValid = true;

			// Both comparisons promote the byte to int, so the range test is ordinary integer
			// arithmetic.
			if ((timp013processingcompressor_compressor_enable < 0)
				|| (timp013processingcompressor_compressor_enable > 2))
			{
				bIsValid = false;
			}
			else
			{
                // For an integer, x % 1 is always 0, so this branch never rejects a value. Only
                // the range test above decides for the byte, ushort and uint fields.
                if (timp013processingcompressor_compressor_enable % 1 != 0 && timp013processingcompressor_compressor_enable != 2)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 0 to 4, with the same structure as the enable validator.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP(byte timp013processingcompressor_compressor_group)
		{
			bool bIsValid = true;

			// A group of 5 fails here. The setter never passes 5, because it clamps to 4 first.
			if ((timp013processingcompressor_compressor_group < 0)
				|| (timp013processingcompressor_compressor_group > 4))
			{
				bIsValid = false;
			}
			else
			{
                if (timp013processingcompressor_compressor_group % 1 != 0 && timp013processingcompressor_compressor_group != 4)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 0 to 20 in steps of 0.5, with 20 also named explicitly as an exception to the
		/// step test.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp013processingcompressor_compressor_post_gain)
		{
			bool bIsValid = true;

			// Decimal fields are checked in integer thousandths. The value times 1000 is rounded
			// by Convert.ToInt64, and each new decimal(n, 0, 0, sign, 3) bound equals n / 1000. So
			// 20000000 with scale 3 casts to 20000, which is 20.000 in thousandths. The setters
			// clamp before calling this, so the conversion stays within Int64.
			if (((Convert.ToInt64(timp013processingcompressor_compressor_post_gain* 1000)) < ((Int64)new decimal(0, 0, 0, false, 3)) )
				|| ((Convert.ToInt64(timp013processingcompressor_compressor_post_gain* 1000)) > ((Int64)new decimal(20000000, 0, 0, false, 3))))
			{
				bIsValid = false;
			}
			else
			{
                // The step is new decimal(500000, 0, 0, false, 3), which is 500 thousandths, so
                // only multiples of 0.5 pass. For example, 2.5 gives 2500 % 500 = 0 and is valid,
                // while 2.3 gives 2300 % 500 = 300 and is rejected. The test uses the rounded
                // thousandths, so 2.5004 rounds to 2500, passes, and is stored as given.
                if ((Convert.ToInt64(timp013processingcompressor_compressor_post_gain * 1000)) % ((Int64)new decimal(500000, 0, 0, false, 3))!=0
					&& timp013processingcompressor_compressor_post_gain != new decimal(20000, 0, 0, false, 3))
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts -60 to 20 in steps of 0.5, compared in thousandths from -60000 to 20000.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp013processingcompressor_compressor_threshold)
		{
			bool bIsValid = true;

			// The lower bound here is negative, -60000 thousandths for -60.000. The step test
			// below only compares the remainder with zero, so negative values follow the same
			// rule: -2.3 gives -2300 % 500 = -300 and fails, while -2.5 gives 0 and passes.
			if (((Convert.ToInt64(timp013processingcompressor_compressor_threshold * 1000)) < ((Int64)new decimal(60000000, 0, 0, true, 3)) )
				|| ((Convert.ToInt64(timp013processingcompressor_compressor_threshold * 1000)) > ((Int64)new decimal(20000000, 0, 0, false, 3))))
			{
				bIsValid = false;
			}
			else
			{
                // The exception named here is 20.000, the upper bound. The lower bound -60.000
                // passes the step test on its own because -60000 % 500 is 0.
                if ((Convert.ToInt64(timp013processingcompressor_compressor_threshold * 1000)) % ((Int64)new decimal(500000, 0, 0, false, 3)) != 0
					&& timp013processingcompressor_compressor_threshold != new decimal(20000, 0, 0, false, 3))
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 0 to 100 in steps of 0.5, compared in thousandths from 0 to 100000.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp013processingcompressor_compressor_attack)
		{
			bool bIsValid = true;

			// Convert.ToInt64 rounds ties to even, so an attack of 0.0005 gives 0.5 thousandths,
			// rounds to 0 and passes.
			if (((Convert.ToInt64(timp013processingcompressor_compressor_attack * 1000)) < ((Int64)new decimal(0, 0, 0, false, 3)) )
				|| ((Convert.ToInt64(timp013processingcompressor_compressor_attack * 1000)) > ((Int64)new decimal(100000000, 0, 0, false, 3))))
			{
				bIsValid = false;
			}
			else
			{
                // The step is again 500 thousandths. An attack of 10.0 gives 10000 % 500 = 0 and
                // passes, while 10.25 gives 250 and fails.
                if ((Convert.ToInt64(timp013processingcompressor_compressor_attack * 1000)) % ((Int64)new decimal(500000, 0, 0, false, 3)) != 0
					&& timp013processingcompressor_compressor_attack != new decimal(100000, 0, 0, false, 3))
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 1 to 20. The step test is written relative to the lower bound 1.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO(byte timp013processingcompressor_compressor_ratio)
		{
			bool bIsValid = true;

			// Zero is the only byte below the range. The setter never passes it, because it raises
			// 0 to 1 first.
			if ((timp013processingcompressor_compressor_ratio < 1)
				|| (timp013processingcompressor_compressor_ratio > 20))
			{
				bIsValid = false;
			}
			else
			{
                // The step test subtracts the lower bound 1 before taking % 1. The result is 0 for
                // every integer, so this branch rejects nothing.
                if ((timp013processingcompressor_compressor_ratio - 1) % 1 != 0 && timp013processingcompressor_compressor_ratio != 20)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 100 to 2000, with the step offset from 100.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(ushort timp013processingcompressor_compressor_release)
		{
			bool bIsValid = true;

			// The ushort is promoted to int for these comparisons, so 99 fails and 2000 passes.
			if ((timp013processingcompressor_compressor_release < 100)
				|| (timp013processingcompressor_compressor_release > 2000))
			{
				bIsValid = false;
			}
			else
			{
                // Subtracting 100 from a value of at least 100 gives a non-negative int, and % 1
                // of that is always 0.
                if ((timp013processingcompressor_compressor_release - 100) % 1 != 0 && timp013processingcompressor_compressor_release != 2000)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 0 to 2, with the same structure as the other enable validator.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp013processingcompressor_compressor_delay_enable)
		{
			bool bIsValid = true;

			if ((timp013processingcompressor_compressor_delay_enable < 0)
				|| (timp013processingcompressor_compressor_delay_enable > 2))
			{
				bIsValid = false;
			}
			else
			{
                if (timp013processingcompressor_compressor_delay_enable % 1 != 0 && timp013processingcompressor_compressor_delay_enable != 2)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts 0 to 250 in steps of 0.5, compared in thousandths from 0 to 250000.
		/// </summary>
		protected bool IsValidTIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY(decimal timp013processingcompressor_compressor_delay)
		{
			bool bIsValid = true;

			// The upper bound new decimal(250000000, 0, 0, false, 3) casts to 250000 thousandths.
			// An input of 250.4 gives 250400 and fails here, but the setter clamps it to 250.000
			// before this runs.
			if (((Convert.ToInt64(timp013processingcompressor_compressor_delay * 1000)) < ((Int64)new decimal(0, 0, 0, false, 3)) )
				|| ((Convert.ToInt64(timp013processingcompressor_compressor_delay * 1000)) > ((Int64)new decimal(250000000, 0, 0, false, 3))))
			{
				bIsValid = false;
			}
			else
			{
                // A delay of 12.5 gives 12500 % 500 = 0 and passes, while 12.75 gives 12750 % 500
                // = 250 and fails unless it equals 250.000.
                if ((Convert.ToInt64(timp013processingcompressor_compressor_delay * 1000)) % ((Int64)new decimal(500000, 0, 0, false, 3)) != 0
					&& timp013processingcompressor_compressor_delay != new decimal(250000, 0, 0, false, 3))
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Accepts any uint up to 4294967040. The setter clamps larger values down to that bound
		/// first.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool bIsValid = true;

			// Only the upper bound can fail for a uint, so 4294967041 returns false when passed
			// directly.
			if ((id < 0)
				|| (id > 4294967040))
			{
				bIsValid = false;
			}
			else
			{
                // For a uint, % 1 is always 0, so this test never rejects.
                if (id % 1 != 0 && id != 4294967040)
				{
					bIsValid = false;
				}
			}
			
			return bIsValid;
		}

		/// <summary>
		/// Unlike the numeric validators, this one has no clamp in front of it in the setter, so
		/// its result alone decides whether the label is stored.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool bIsValid = true;

			// Only null and lengths above 255 fail; there is no character check.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				bIsValid = false;
			}
			
			return bIsValid;
		}
        /// <summary>
        /// The event is virtual, so a derived class can supply its own add and remove logic.
        /// OnPropertyChanged reads this class's event field.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Setters call this only after they store a value, and they pass the property's exact
        /// name, such as "ID" or "RmrLabel".
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // A notification is sent only when a handler is attached and _SendNotification is
            // true.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

	}

}
