/*
 * Turns one positional payload string into the mode, zone, zone-mute, mute-on/off text, serial,
 * PCB, beam-width, talker-height, X and Y properties of this partial class, and provides
 * predicates that check candidate values against fixed ranges. SetIXDEZOCommandPayload walks a
 * single cursor from the start of the payload. Numeric fields are read through
 * C1Packet.ConvertStringToNumber with each field's MaxParameterSize. The four text fields are cut
 * at fixed widths and stripped of NUL padding. The order of the assignments is the payload layout,
 * so moving one line shifts every field after it. The IsValid methods only compute a bool and
 * change no state.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;



namespace DaldaVan
{
    public partial class CTIMP017Bma360_MicBF : INotifyPropertyChanged
    {
        #region properties

        #endregion

        #region methods
        /// <summary>
        /// This method parses the payload into the appropriate properties
        /// </summary>
        /// <param name="payload"></param>
        public virtual void SetIXDEZOCommandPayload(string payload)
        {
            // Shared read cursor for the whole payload. Numeric reads receive it by ref, so each
            // field starts wherever the previous read left it, while the text fields advance it by
            // hand. The first field is read from index 0, so nothing may precede the mode field in
            // the payload.
            var position = 0;

            // Mode is the first field. Each Convert.ToByte here throws if the parsed number does
            // not fit in 0 to 255. Because properties are assigned one by one, a throw part way
            // through leaves the earlier properties already updated and the later ones unchanged.
            TIMP017Bma360_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BF_MODE_MaxParameterSize));

            // Zones 1 to 12 follow the mode in ascending order, each sized by its own
            // MaxParameterSize constant. A zone's offset therefore depends on the sizes of every
            // field read before it.
            TIMP017Bma360_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_1_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_2_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_3_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_4_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_5_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_6_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_7_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_8_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_9_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_10_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_11_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_12_MaxParameterSize));

            // The twelve zone mute values come directly after zone 12, again in ascending zone
            // order and with the same byte conversion.
            TIMP017Bma360_MicBF_BF_ZONE_1_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_1_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_2_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_2_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_3_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_3_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_4_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_4_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_5_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_5_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_6_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_6_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_7_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_7_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_8_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_8_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_9_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_9_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_10_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_10_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_11_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_11_MUTE_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_ZONE_12_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_ZONE_12_MUTE_MaxParameterSize));

            // First fixed-width text field: exactly 200 characters are taken from the cursor,
            // wherever the zone 12 mute read left it. Substring throws ArgumentOutOfRangeException
            // if fewer than 200 characters remain. Trim('\0') strips NUL padding from both ends
            // only, so "abc" followed by 197 NULs becomes "abc", while NULs between other
            // characters stay.
            TIMP017Bma360_MicBF_BF_MUTE_ON = payload.Substring(position, 200).Trim('\0');
            // Substring does not move the cursor, so the width is added by hand. This step must
            // equal the width taken above, or every later field is read from the wrong offset.
            position = position + 200;

            // Second 200-character text field, handled the same way. It starts 200 characters
            // after MUTE_ON even when MUTE_ON trimmed down to an empty string, because the cursor
            // moves by the fixed width, not by the trimmed length.
            TIMP017Bma360_MicBF_BF_MUTE_OFF = payload.Substring(position, 200).Trim('\0');
            position = position + 200;

            // 13-character field read the same way. If MUTE_ON began at offset p, this field spans
            // p+400 to p+412 and PCB_NUMBER spans p+413 to p+425.
            TIMP017Bma360_MicBF_BF_SER_NUMBER = payload.Substring(position, 13).Trim('\0');
            position = position + 13;

            // Last text field. After the step below, the cursor sits at p+426, where numeric
            // parsing resumes.
            TIMP017Bma360_MicBF_BF_PCB_NUMBER = payload.Substring(position, 13).Trim('\0');
            position = position + 13;

            // Beam widths 1 to 12 switch back to ConvertStringToNumber with byte conversion. A
            // width mismatch in the text fields above would show up here as a misaligned read.
            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_1_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_2_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_3_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_4_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_5_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_6_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_7_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_8_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_9_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_10_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_11_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_BEAM_WIDTH_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_BEAM_WIDTH_12_MaxParameterSize));

            // Talker heights 1 to 12 follow the beam widths, with the same byte conversion and the
            // same partial-update behaviour when a value overflows.
            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_1_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_2_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_3_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_4_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_5_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_6_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_7_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_8_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_9_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_10_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_11_MaxParameterSize));

            TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_TALKER_HEIGHT_12_MaxParameterSize));

            // X values 1 to 12 take the ConvertStringToNumber result directly, without
            // Convert.ToByte. They are not narrowed to a byte, and no 0 to 255 limit applies at
            // this step.
            TIMP017Bma360_MicBF_BF_X_1 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_1_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_2 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_2_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_3 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_3_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_4 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_4_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_5 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_5_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_6 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_6_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_7 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_7_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_8 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_8_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_9 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_9_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_10 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_10_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_11 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_11_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_X_12 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_X_12_MaxParameterSize);

            // Y values 1 to 12 close the payload, also without byte conversion. Nothing after Y_12
            // checks how much of the payload remains, so this method ignores any characters beyond
            // the last field.
            TIMP017Bma360_MicBF_BF_Y_1 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_1_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_2 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_2_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_3 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_3_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_4 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_4_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_5 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_5_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_6 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_6_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_7 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_7_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_8 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_8_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_9 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_9_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_10 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_10_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_11 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_11_MaxParameterSize);

            TIMP017Bma360_MicBF_BF_Y_12 = C1Packet.ConvertStringToNumber(payload, ref position, TIMP017Bma360_MicBF_BF_Y_12_MaxParameterSize);
        }

        /// <summary>
        /// Stores the flag in _SendNotification. The parameter defaults to true, so
        /// SetSendNotification() turns it on and SetSendNotification(false) turns it off. The
        /// method is virtual, so a subclass may override this.
        /// </summary>
        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }

        /// <summary>
        /// Returns whether a mode byte is acceptable. It starts from true and clears the result
        /// when a check fails.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_BF_MODE(Byte timp017bma360_micbf_bf_bf_mode)
        {
            bool retVal = true;


            // Accepted range is 1 to 4 inclusive; 0 and 5 to 255 fail here.
            if ((timp017bma360_micbf_bf_bf_mode < 1) || (timp017bma360_micbf_bf_bf_mode > 4))
            {
                retVal = false;
            }
            else if (((timp017bma360_micbf_bf_bf_mode - 1) % 1 != 0) && (timp017bma360_micbf_bf_bf_mode != 4))
            {
                // This branch uses a step of 1 counted from 1, and (value - 1) % 1 is 0 for every
                // integer, so it is never taken. For example, 3 gives (3 - 1) % 1 = 0, and the
                // method returns true.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 1 check: 0, 1 and 2 are valid. A Byte is never below 0, so rejection comes only
        /// from values 3 to 255.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_1(Byte timp017bma360_micbf_bf_zone_1)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_1 < 0) || (timp017bma360_micbf_bf_zone_1 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_1 % 1 != 0) && (timp017bma360_micbf_bf_zone_1 != 2))
            {
                // Reached only when value % 1 is not 0, which no integer satisfies. So 0, 1 and 2
                // all return true from the range test alone.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 2 uses the same rule as zone 1: 0 to 2 pass and 3 or more fails.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_2(Byte timp017bma360_micbf_bf_zone_2)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_2 < 0) || (timp017bma360_micbf_bf_zone_2 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_2 % 1 != 0) && (timp017bma360_micbf_bf_zone_2 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 3 check: for example, 2 returns true and 5 returns false.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_3(Byte timp017bma360_micbf_bf_zone_3)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_3 < 0) || (timp017bma360_micbf_bf_zone_3 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_3 % 1 != 0) && (timp017bma360_micbf_bf_zone_3 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 4 check with the same 0 to 2 range; any byte from 3 upward is rejected.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_4(Byte timp017bma360_micbf_bf_zone_4)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_4 < 0) || (timp017bma360_micbf_bf_zone_4 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_4 % 1 != 0) && (timp017bma360_micbf_bf_zone_4 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 5 check: true for 0, 1 or 2, false otherwise.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_5(Byte timp017bma360_micbf_bf_zone_5)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_5 < 0) || (timp017bma360_micbf_bf_zone_5 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_5 % 1 != 0) && (timp017bma360_micbf_bf_zone_5 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 6 check with the 0 to 2 range; 255 fails the upper bound.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_6(Byte timp017bma360_micbf_bf_zone_6)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_6 < 0) || (timp017bma360_micbf_bf_zone_6 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_6 % 1 != 0) && (timp017bma360_micbf_bf_zone_6 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 7 check: only the upper bound of 2 can reject a byte.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_7(Byte timp017bma360_micbf_bf_zone_7)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_7 < 0) || (timp017bma360_micbf_bf_zone_7 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_7 % 1 != 0) && (timp017bma360_micbf_bf_zone_7 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 8 check: 1 returns true and 3 returns false.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_8(Byte timp017bma360_micbf_bf_zone_8)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_8 < 0) || (timp017bma360_micbf_bf_zone_8 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_8 % 1 != 0) && (timp017bma360_micbf_bf_zone_8 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 9 check with the same 0 to 2 range as the other zones.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_9(Byte timp017bma360_micbf_bf_zone_9)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_9 < 0) || (timp017bma360_micbf_bf_zone_9 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_9 % 1 != 0) && (timp017bma360_micbf_bf_zone_9 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 10 check: values 0 to 2 pass; the step test never rejects an integer.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_10(Byte timp017bma360_micbf_bf_zone_10)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_10 < 0) || (timp017bma360_micbf_bf_zone_10 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_10 % 1 != 0) && (timp017bma360_micbf_bf_zone_10 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 11 check: true for 0 to 2, false from 3 upward.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_11(Byte timp017bma360_micbf_bf_zone_11)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_11 < 0) || (timp017bma360_micbf_bf_zone_11 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_11 % 1 != 0) && (timp017bma360_micbf_bf_zone_11 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 12 check, the last of the zone validators, with the same 0 to 2 range.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_12(Byte timp017bma360_micbf_bf_zone_12)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_12 < 0) || (timp017bma360_micbf_bf_zone_12 > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_12 % 1 != 0) && (timp017bma360_micbf_bf_zone_12 != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 1 mute uses the same 0 to 2 range as the zone values, so 2 is valid here as well as
        /// 0 and 1, while 3 fails the range test.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_1_MUTE(Byte timp017bma360_micbf_bf_zone_1_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_1_mute < 0) || (timp017bma360_micbf_bf_zone_1_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_1_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_1_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 2 mute: 0 to 2 pass and 3 or more fails.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_2_MUTE(Byte timp017bma360_micbf_bf_zone_2_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_2_mute < 0) || (timp017bma360_micbf_bf_zone_2_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_2_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_2_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 3 mute: for example, 0 returns true and 4 returns false.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_3_MUTE(Byte timp017bma360_micbf_bf_zone_3_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_3_mute < 0) || (timp017bma360_micbf_bf_zone_3_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_3_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_3_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 4 mute, with the same 0 to 2 range.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_4_MUTE(Byte timp017bma360_micbf_bf_zone_4_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_4_mute < 0) || (timp017bma360_micbf_bf_zone_4_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_4_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_4_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 5 mute: only bytes above 2 are rejected.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_5_MUTE(Byte timp017bma360_micbf_bf_zone_5_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_5_mute < 0) || (timp017bma360_micbf_bf_zone_5_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_5_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_5_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 6 mute: true for 0, 1 or 2.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_6_MUTE(Byte timp017bma360_micbf_bf_zone_6_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_6_mute < 0) || (timp017bma360_micbf_bf_zone_6_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_6_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_6_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 7 mute, with the 0 to 2 range; 200 fails the upper bound.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_7_MUTE(Byte timp017bma360_micbf_bf_zone_7_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_7_mute < 0) || (timp017bma360_micbf_bf_zone_7_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_7_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_7_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 8 mute: 2 returns true and 3 returns false.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_8_MUTE(Byte timp017bma360_micbf_bf_zone_8_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_8_mute < 0) || (timp017bma360_micbf_bf_zone_8_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_8_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_8_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 9 mute, with the same 0 to 2 range as the other mutes.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_9_MUTE(Byte timp017bma360_micbf_bf_zone_9_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_9_mute < 0) || (timp017bma360_micbf_bf_zone_9_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_9_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_9_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 10 mute: values 0 to 2 pass; the step test never rejects an integer.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_10_MUTE(Byte timp017bma360_micbf_bf_zone_10_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_10_mute < 0) || (timp017bma360_micbf_bf_zone_10_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_10_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_10_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 11 mute: true for 0 to 2, false from 3 upward.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_11_MUTE(Byte timp017bma360_micbf_bf_zone_11_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_11_mute < 0) || (timp017bma360_micbf_bf_zone_11_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_11_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_11_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Zone 12 mute, the last byte validator, with the same 0 to 2 range.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_ZONE_12_MUTE(Byte timp017bma360_micbf_bf_zone_12_mute)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_zone_12_mute < 0) || (timp017bma360_micbf_bf_zone_12_mute > 2))
            {
                retVal = false;
            }
            else if ((timp017bma360_micbf_bf_zone_12_mute % 1 != 0) && (timp017bma360_micbf_bf_zone_12_mute != 2))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts any non-null text up to 200 characters, including the empty string. Length is
        /// never negative, so only null and lengths of 201 or more fail. A value parsed by
        /// SetIXDEZOCommandPayload comes from a 200-character Substring that trimming only
        /// shortens, so it always passes.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_MUTE_ON(string timp017bma360_micbf_bf_mute_on)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_mute_on == null) || (timp017bma360_micbf_bf_mute_on.Length < 0) || (timp017bma360_micbf_bf_mute_on.Length > 200))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same rule for MUTE_OFF: null or more than 200 characters is rejected, and text read from
        /// the payload's 200-character field can never exceed that.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_MUTE_OFF(string timp017bma360_micbf_bf_mute_off)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_mute_off == null) || (timp017bma360_micbf_bf_mute_off.Length < 0) || (timp017bma360_micbf_bf_mute_off.Length > 200))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Serial number text may be 0 to 13 characters; null or 14 or more returns false. The
        /// bound equals the 13-character width read in SetIXDEZOCommandPayload.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_SER_NUMBER(string timp017bma360_micbf_bf_ser_number)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_ser_number == null) || (timp017bma360_micbf_bf_ser_number.Length < 0) || (timp017bma360_micbf_bf_ser_number.Length > 13))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// PCB number follows the same 0 to 13 character rule as the serial number, matching its
        /// 13-character payload field.
        /// </summary>
        protected bool IsValidTIMP017Bma360_MicBF_BF_PCB_NUMBER(string timp017bma360_micbf_bf_pcb_number)
        {
            bool retVal = true;


            if ((timp017bma360_micbf_bf_pcb_number == null) || (timp017bma360_micbf_bf_pcb_number.Length < 0) || (timp017bma360_micbf_bf_pcb_number.Length > 13))
            {
                retVal = false;
            }

            return retVal;
        }

        #endregion
        #region Attributes

        #endregion
    }
}
