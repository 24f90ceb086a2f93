/*
 * Holds six byte-sized LED settings, an identifier and a label for one control block. The values
 * live in a packed struct, and each is exposed through a property that clamps it, validates it,
 * stores it and raises PropertyChanged. Both constructors fill the object through those setters,
 * so every stored value passes the same clamp and check. Values leave the object as text:
 * comma-separated config lines, a group header, single-value macro strings, a payload length and a
 * concatenated command payload built with C1Packet. SetEPACommandPayload reads the six settings
 * back in the same order they were written. Static accessors give each setting's parameter number,
 * maximum size and property ID, and the payload methods use the sizes as field widths.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EvveTor
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views see every accepted change. Equality covers
    /// all stored fields, while hashing uses only ID.
    /// </summary>
    public class CTIMP017Moab_MicLED_CONTROL : INotifyPropertyChanged
    {
        #region Private Structure

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding
        /// between the byte members, so the field order here must not be rearranged casually.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017Moab_MicLED_CONTROL
        {
            /// <summary>
            /// Valid range 1 through 8, enforced by the property setter and
            /// IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR.
            /// </summary>
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR;
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR;
            /// <summary>
            /// Valid range 0 through 3; the unmute brightness below uses the same range.
            /// </summary>
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS;
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS;
            /// <summary>
            /// Valid range 0 through 1; the unmute blink below uses the same range.
            /// </summary>
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK;
            public byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK;
            /// <summary>
            /// Capped at 4294967040 by the ID setter; it also appears in the config and group
            /// strings.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Must be non-null and at most 255 characters; the setter rejects anything else and
            /// keeps the previous value.
            /// </summary>
            public String RmrLabel;
        }

        #endregion

        #region Private Data

        /// <summary>
        /// Held as a struct field, not a local copy, so the setters write into its members in place
        /// and the getters read the stored values directly.
        /// </summary>
        private STIMP017Moab_MicLED_CONTROL _TIMP017Moab_MicLED_CONTROL;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. While it is false, the setters still store values but raise no
        /// event.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Construction

        /// <summary>
        /// The label is set to String.Empty before SetDefaultValues runs, so the struct's string is
        /// never null. During construction nothing can have subscribed yet, so the default
        /// assignments raise no events. SetDefaultValues is virtual, so an override in a derived
        /// class runs here, before the derived constructor body.
        /// </summary>
        public CTIMP017Moab_MicLED_CONTROL()
        {
            _TIMP017Moab_MicLED_CONTROL.RmrLabel = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// this() first applies the defaults, then SetValues overwrites them through the setters. A
        /// null argument throws a NullReferenceException inside SetValues. The _UnknownNodes and
        /// _UnknownAttributes lists are not copied; the new instance keeps its own empty lists.
        /// </summary>
        public CTIMP017Moab_MicLED_CONTROL(CTIMP017Moab_MicLED_CONTROL timp017moab_micled_control)
            : this()
        {
            SetValues(timp017moab_micled_control);
        }

        ~CTIMP017Moab_MicLED_CONTROL() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter clamps the incoming byte into 1–8, validates it, stores it and raises
        /// PropertyChanged, even when the new value equals the old one. For example, assigning 12
        /// stores 8 and assigning 0 stores 1.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_mute_color = value;

                // Clamping comes before validation, so any byte that reaches the check is already
                // in range and the assignment never silently fails.
                if (adjusted_timp017moab_micled_control_led_control_mute_color > (Byte)8)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_color = (Byte)8;
                }
                if (adjusted_timp017moab_micled_control_led_control_mute_color < (Byte)1)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_color = (Byte)1;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(adjusted_timp017moab_micled_control_led_control_mute_color))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = adjusted_timp017moab_micled_control_led_control_mute_color;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR");
                }
            }
        }

        /// <summary>
        /// Same 1–8 clamp as the mute color. For example, 200 is stored as 8.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_unmute_color = value;

                if (adjusted_timp017moab_micled_control_led_control_unmute_color > (Byte)8)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_color = (Byte)8;
                }
                if (adjusted_timp017moab_micled_control_led_control_unmute_color < (Byte)1)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_color = (Byte)1;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(adjusted_timp017moab_micled_control_led_control_unmute_color))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = adjusted_timp017moab_micled_control_led_control_unmute_color;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR");
                }
            }
        }

        /// <summary>
        /// Clamped to 0–3 before validation. For example, assigning 9 stores 3, and 2 is stored
        /// unchanged.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_mute_brightness = value;

                if (adjusted_timp017moab_micled_control_led_control_mute_brightness > (Byte)3)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_brightness = (Byte)3;
                }
                if (adjusted_timp017moab_micled_control_led_control_mute_brightness < (Byte)0)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_brightness = (Byte)0;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(adjusted_timp017moab_micled_control_led_control_mute_brightness))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = adjusted_timp017moab_micled_control_led_control_mute_brightness;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS");
                }
            }
        }

        /// <summary>
        /// Same 0–3 clamp as the mute brightness. For example, 255 becomes 3.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_unmute_brightness = value;

                if (adjusted_timp017moab_micled_control_led_control_unmute_brightness > (Byte)3)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_brightness = (Byte)3;
                }
                if (adjusted_timp017moab_micled_control_led_control_unmute_brightness < (Byte)0)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_brightness = (Byte)0;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(adjusted_timp017moab_micled_control_led_control_unmute_brightness))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = adjusted_timp017moab_micled_control_led_control_unmute_brightness;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS");
                }
            }
        }

        /// <summary>
        /// Clamped to 0–1. For example, assigning 2 stores 1, so any non-zero input ends up as 1.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_mute_blink = value;

                if (adjusted_timp017moab_micled_control_led_control_mute_blink > (Byte)1)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_blink = (Byte)1;
                }
                if (adjusted_timp017moab_micled_control_led_control_mute_blink < (Byte)0)
                {
                    adjusted_timp017moab_micled_control_led_control_mute_blink = (Byte)0;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(adjusted_timp017moab_micled_control_led_control_mute_blink))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = adjusted_timp017moab_micled_control_led_control_mute_blink;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK");
                }
            }
        }

        /// <summary>
        /// Same 0–1 clamp as the mute blink. For example, 7 is stored as 1.
        /// </summary>
        public Byte TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
        {
            get { return _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK; }

            set
            {
                Byte adjusted_timp017moab_micled_control_led_control_unmute_blink = value;

                if (adjusted_timp017moab_micled_control_led_control_unmute_blink > (Byte)1)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_blink = (Byte)1;
                }
                if (adjusted_timp017moab_micled_control_led_control_unmute_blink < (Byte)0)
                {
                    adjusted_timp017moab_micled_control_led_control_unmute_blink = (Byte)0;
                }
                if (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(adjusted_timp017moab_micled_control_led_control_unmute_blink))
                {
                    _TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = adjusted_timp017moab_micled_control_led_control_unmute_blink;
                    OnPropertyChanged("TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK");
                }
            }
        }

        /// <summary>
        /// Values above 4294967040 are lowered to that cap before validation. For example,
        /// UInt32.MaxValue is stored as 4294967040.
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP017Moab_MicLED_CONTROL.ID; }

            set
            {
                UInt32 adjusted_id = value;

                if (adjusted_id > (UInt32)4294967040)
                {
                    adjusted_id = (UInt32)4294967040;
                }
                if (adjusted_id < (UInt32)0)
                {
                    adjusted_id = (UInt32)0;
                }
                if (IsValidID(adjusted_id))
                {
                    _TIMP017Moab_MicLED_CONTROL.ID = adjusted_id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// There is no clamping for the label. A null value or one longer than 255 characters fails
        /// IsValidRmrLabel, so the old label stays and no event fires. For example, a 300-character
        /// string leaves the label unchanged.
        /// </summary>
        public String RmrLabel
        {
            get { return _TIMP017Moab_MicLED_CONTROL.RmrLabel; }

            set
            {
                String adjusted_rmrlabel = value;

                if (IsValidRmrLabel(adjusted_rmrlabel))
                {
                    _TIMP017Moab_MicLED_CONTROL.RmrLabel = adjusted_rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Parameter numbers 1 through 6 match the parameter indices that GetEPAConfigString writes
        /// and GetEPAMacroString switches on, in the same order.
        /// </summary>
        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// This size of 3 is passed as the field width to C1Packet in both payload methods and is
        /// counted in GetEPAPayloadLength. The five other settings use the same size.
        /// </summary>
        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_PropertyID
        {
            get { return 3708; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_ParameterNumber
        {
            get { return 2; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_PropertyID
        {
            get { return 3709; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_ParameterNumber
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_PropertyID
        {
            get { return 3710; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_ParameterNumber
        {
            get { return 4; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_PropertyID
        {
            get { return 3711; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_ParameterNumber
        {
            get { return 5; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_PropertyID
        {
            get { return 3712; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_ParameterNumber
        {
            get { return 6; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_PropertyID
        {
            get { return 3713; }
        }

        /// <summary>
        /// ID has parameter number 0 and size 0, so it adds nothing to the GetEPAPayloadLength sum
        /// and is never written into the command payload.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }

        public static UInt32 ID_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 4969; }
        }

        /// <summary>
        /// The label also reports 0 for number and size. It is left out of the payload-length sum
        /// and out of every payload and config string.
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Each default goes through its property setter, so it is clamped, validated and announced
        /// like any other assignment. The defaults are: mute color 1, unmute color 5, both
        /// brightnesses 1, both blinks 0, ID 0 and an empty label. Derived classes may override
        /// this, and it also runs from the constructor.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = 1;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = 5;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = 1;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = 1;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = 0;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = 0;
            ID = (UInt32)0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies field by field through the public getters and setters, so the source values are
        /// re-clamped and each assignment raises its own PropertyChanged, up to eight events when
        /// anyone has subscribed. A null source throws on its first property access.
        /// </summary>
        public void SetValues(CTIMP017Moab_MicLED_CONTROL timp017moab_micled_control)
        {
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = timp017moab_micled_control.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK;
            ID = timp017moab_micled_control.ID;
            RmrLabel = timp017moab_micled_control.RmrLabel;
        }

        /// <summary>
        /// The is-test comes first and &amp;&amp; short-circuits, so the casts only run for a
        /// matching type; a null or foreign object returns false. The label uses string ==, which
        /// compares the text, not the reference. The unknown-node and unknown-attribute lists take
        /// no part in the comparison.
        /// </summary>
        public override bool Equals(object other)
        {
            return (

                ((other is CTIMP017Moab_MicLED_CONTROL) == true) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK) &&
                (this._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK) &&
                (this._TIMP017Moab_MicLED_CONTROL.ID == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.ID) &&
                (this._TIMP017Moab_MicLED_CONTROL.RmrLabel == ((CTIMP017Moab_MicLED_CONTROL)other)._TIMP017Moab_MicLED_CONTROL.RmrLabel)
                );
        }

        /// <summary>
        /// Only ID feeds the hash. Objects that are equal under Equals share an ID and so share a
        /// hash, while objects that differ only in their LED settings or label collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every field check on the stored struct values rather than relying on the
        /// setters. The &amp;&amp; chain stops at the first field that fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR) &&
                IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR) &&
                IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS) &&
                IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS) &&
                IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK) &&
                IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(_TIMP017Moab_MicLED_CONTROL.TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK) &&
                IsValidID(_TIMP017Moab_MicLED_CONTROL.ID) &&
                IsValidRmrLabel(_TIMP017Moab_MicLED_CONTROL.RmrLabel));
        }

        /// <summary>
        /// Builds the prefix "8,&lt;ID&gt;," and delegates. For example, with ID 12 and default
        /// settings, the first appended line is "8,12,8,1,1\r\n": the prefix, sub-block 8,
        /// parameter 1, then the mute color.
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", (UInt16)8, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends six CRLF-terminated lines, one per setting in parameter order 1 to 6, each as
        /// prefix, sub-block 8, parameter number, value. It appends rather than assigns, so the
        /// caller's existing text is kept; a null configString is treated as empty by string
        /// concatenation. ID and label are not emitted as lines.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)1, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)2, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)3, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)4, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)5, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)8, (UInt16)6, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK);
        }

        /// <summary>
        /// Unlike the config methods, this assigns rather than appends, replacing whatever
        /// configString held. For example, ID 12 gives "8,12", with no trailing comma.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", (UInt16)8, ID);
        }

        /// <summary>
        /// The output starts empty, so any sub-block other than 8 or any parameter outside 1–6
        /// returns "". For a match, the result is just prefix and value. For example, prefix "M"
        /// with parameter 2 and an unmute color of 5 gives "M,5".
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;
            String macroBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 8)
            {
                
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK);
                        break;
                    
                }
            }
        }

        /// <summary>
        /// Sums the six setting sizes of 3 plus ID's 0, giving 18, and writes it as the decimal
        /// string "18". The payload length therefore changes only if a MaxParameterSize accessor
        /// changes.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 payloadLengthValue = TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize + TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize + TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize + TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize + TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize + TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", payloadLengthValue);
        }

        /// <summary>
        /// Appends the six settings in parameter order 1 to 6. Each call passes the current value,
        /// its maximum size of 3 and the number of decimal digits in the value. For example, a mute
        /// color of 5 is passed as (5, 3, 1). The order must match SetEPACommandPayload, which
        /// reads the fields back in sequence.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK.ToString().Length);
        }

        /// <summary>
        /// Reads the six settings from the start of the payload in the same order
        /// GetEPACommandPayload writes them. payloadIndex is passed by ref and shared by every
        /// call, so each read can move it on for the next field. Convert.ToByte throws if a number
        /// falls outside 0–255. In-range values still pass through the setters, so a read of 9 for
        /// the mute color is stored as 8. ID and label are not read.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            Int32 payloadIndex = 0;
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize));
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize));
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize));
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize));
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize));
            TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize));
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Accepts 1 through 8 inclusive. For example, 0 and 9 fail, while 1 and 8 pass. The setter
        /// clamps before calling this, so a value coming through the setter always passes.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(Byte timp017moab_micled_control_led_control_mute_color)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_mute_color < (Byte)1) || (timp017moab_micled_control_led_control_mute_color > (Byte)8))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_mute_color - 1) % 1 != 0) && (timp017moab_micled_control_led_control_mute_color != 8)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same 1–8 rule as the mute color check.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(Byte timp017moab_micled_control_led_control_unmute_color)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_unmute_color < (Byte)1) || (timp017moab_micled_control_led_control_unmute_color > (Byte)8))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_unmute_color - 1) % 1 != 0) && (timp017moab_micled_control_led_control_unmute_color != 8)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts 0 through 3 inclusive. For example, 3 passes and 4 fails.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(Byte timp017moab_micled_control_led_control_mute_brightness)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_mute_brightness < (Byte)0) || (timp017moab_micled_control_led_control_mute_brightness > (Byte)3))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_mute_brightness - 0) % 1 != 0) && (timp017moab_micled_control_led_control_mute_brightness != 3)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same 0–3 rule as the mute brightness check.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(Byte timp017moab_micled_control_led_control_unmute_brightness)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_unmute_brightness < (Byte)0) || (timp017moab_micled_control_led_control_unmute_brightness > (Byte)3))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_unmute_brightness - 0) % 1 != 0) && (timp017moab_micled_control_led_control_unmute_brightness != 3)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts only 0 and 1, so any larger byte, such as 2, fails.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(Byte timp017moab_micled_control_led_control_mute_blink)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_mute_blink < (Byte)0) || (timp017moab_micled_control_led_control_mute_blink > (Byte)1))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_mute_blink - 0) % 1 != 0) && (timp017moab_micled_control_led_control_mute_blink != 1)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Same 0–1 rule as the mute blink check.
        /// </summary>
        protected Boolean IsValidTIMP017Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(Byte timp017moab_micled_control_led_control_unmute_blink)
        {
            Boolean valid = true;
            if ((timp017moab_micled_control_led_control_unmute_blink < (Byte)0) || (timp017moab_micled_control_led_control_unmute_blink > (Byte)1))
            {
				valid = false;
			}
			else if ((((timp017moab_micled_control_led_control_unmute_blink - 0) % 1 != 0) && (timp017moab_micled_control_led_control_unmute_blink != 1)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts every value up to 4294967040 inclusive. For example, 4294967041 fails.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean valid = true;
            if ((id < (UInt32)0) || (id > (UInt32)4294967040))
            {
				valid = false;
			}
			else if ((((id - 0) % 1 != 0) && (id != 4294967040)))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null fails first, and the || short-circuits, so Length is never read on null. Strings of
        /// up to 255 characters pass, including the empty default; a 256-character string fails.
        /// </summary>
        protected Boolean IsValidRmrLabel(String rmrlabel)
        {
            Boolean valid = true;
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Events

        /// <summary>
        /// Declared virtual so derived classes can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached and _SendNotification is
        /// true. The name passed must match the property's name exactly, or bound views will not
        /// pick up the change.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
