/*
 * Fills a beamforming parameter block from one fixed-layout text payload and checks candidate
 * values against per-field limits. SetEPACommandPayload moves a single cursor through the payload.
 * It reads numeric fields through C1Packet.ConvertStringToNumber, each with its own
 * MaxParameterSize, and cuts four fixed-width text fields directly with Substring, so the order of
 * its assignments is the payload layout. SetSendNotification only sets the _SendNotification flag
 * held by the class. The protected IsValid methods are pure checks that range-test byte fields and
 * length-test string fields, and none of them changes any state.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DaldaVan
{
	#region The MIC.BF/V8.8.70 <--> (Host) Command (75) block definition

	public partial class CTIMP014Bma360_MicBF : INotifyPropertyChanged
	{
		#region Methods

		/// <summary>
		/// Method used used to set TIMP014Bma360_MicBF Parameters from a EPA payload string.
		/// </summary>
		/// <param name="payload">string - EPA string used to set all parameter values</param>
		public virtual void SetEPACommandPayload(string payload)
		{

			// Single read cursor for the whole payload. It is passed by ref to each numeric read,
			// and the next field starts wherever the previous read left it. The order of the
			// assignments below must therefore match the sender's layout exactly, and moving one
			// line shifts every field after it.
			int iPos = 0;

			// Mode and the twelve zone values are parsed as numbers and narrowed with
			// Convert.ToByte, which throws OverflowException when a value is outside 0 to 255. If
			// it throws, the fields already assigned keep their new values and the rest are left
			// as they were.
			TIMP014Bma360_MicBF_BF_BF_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BF_MODE_MaxParameterSize));

			// Each zone is read with its own MaxParameterSize, so the zones do not need to share
			// one width in the payload.
			TIMP014Bma360_MicBF_BF_ZONE_1 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_1_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_2 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_2_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_3 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_3_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_4 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_4_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_5 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_5_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_6 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_6_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_7 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_7_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_8 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_8_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_9 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_9_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_10 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_10_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_11 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_11_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_12 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_12_MaxParameterSize));

			// Twelve per-zone mute values follow the last zone value and are read and narrowed to
			// bytes the same way.
			TIMP014Bma360_MicBF_BF_ZONE_1_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_1_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_2_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_2_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_3_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_3_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_4_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_4_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_5_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_5_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_6_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_6_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_7_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_7_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_8_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_8_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_9_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_9_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_10_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_10_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_11_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_11_MUTE_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_ZONE_12_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_ZONE_12_MUTE_MaxParameterSize));
			// Text fields are cut with Substring at fixed widths instead of going through the
			// helper. Trim('\0') removes NUL padding from both ends. Substring throws
			// ArgumentOutOfRangeException if fewer than 200 characters remain from the cursor.
			TIMP014Bma360_MicBF_BF_MUTE_ON = payload.Substring(iPos, 200).Trim('\0');
			// Substring does not move the cursor, so it is advanced by hand by the same width.
			// After the four text fields it has moved 200 + 200 + 13 + 13 = 426 characters.
			iPos+=200;
			// The second 200-character text field starts right after the first, at the position
			// reached after the step above.
			TIMP014Bma360_MicBF_BF_MUTE_OFF = payload.Substring(iPos, 200).Trim('\0');
			iPos+=200;
			// Serial and PCB fields are 13 characters wide, which matches the 13-character limit
			// in their validators. For example, 9 characters followed by 4 NULs is stored as the
			// 9-character string.
			TIMP014Bma360_MicBF_BF_SER_NUMBER = payload.Substring(iPos, 13).Trim('\0');
			iPos+=13;
			// The last text field; the cursor step after it hands numeric parsing back to the
			// helper at the correct offset.
			TIMP014Bma360_MicBF_BF_PCB_NUMBER = payload.Substring(iPos, 13).Trim('\0');
			iPos+=13;

			// Numeric parsing resumes right after the last text field: twelve beam widths come
			// first, then twelve talker heights, each narrowed to a byte as above.
			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_1 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_1_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_2 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_2_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_3 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_3_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_4 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_4_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_5 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_5_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_6 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_6_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_7 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_7_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_8 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_8_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_9 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_9_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_10 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_10_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_11 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_11_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_BEAM_WIDTH_12 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_BEAM_WIDTH_12_MaxParameterSize));

			// Talker heights use the same byte conversion, so a parsed value of 256 or more stops
			// the method here with an exception.
			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_1 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_1_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_2 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_2_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_3 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_3_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_4 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_4_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_5 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_5_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_6 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_6_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_7 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_7_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_8 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_8_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_9 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_9_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_10 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_10_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_11 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_11_MaxParameterSize));

			TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_12 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_TALKER_HEIGHT_12_MaxParameterSize));

			// X and Y coordinates are assigned straight from the helper without Convert.ToByte.
			// They keep the helper's result type and are not limited to a byte's range.
			TIMP014Bma360_MicBF_BF_X_1 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_1_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_2 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_2_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_3 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_3_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_4 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_4_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_5 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_5_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_6 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_6_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_7 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_7_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_8 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_8_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_9 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_9_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_10 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_10_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_11 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_11_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_X_12 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_X_12_MaxParameterSize);

			// The twelve Y values follow all twelve X values and are not interleaved with them, so
			// X_1 through X_12 must be read before Y_1.
			TIMP014Bma360_MicBF_BF_Y_1 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_1_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_2 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_2_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_3 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_3_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_4 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_4_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_5 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_5_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_6 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_6_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_7 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_7_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_8 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_8_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_9 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_9_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_10 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_10_MaxParameterSize);

			TIMP014Bma360_MicBF_BF_Y_11 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_11_MaxParameterSize);

			// Last field of the block. Nothing checks that the cursor reached the end of the
			// payload, so any characters after this field are ignored.
			TIMP014Bma360_MicBF_BF_Y_12 = C1Packet.ConvertStringToNumber(payload, ref iPos, TIMP014Bma360_MicBF_BF_Y_12_MaxParameterSize);
	    }

		/// <summary>
		/// Method used to disable or enable notification to Interrogator of TIMP014Bma360_MicBF updates.
		/// </summary>
		/// <param name="send">boolean flag - true enables notification, false disables notification</param>
		public virtual void SetSendNotification(bool send = true)
		{
			// Only stores the flag and sends nothing itself. Because of the default argument, a
			// bare call turns notification on.
			this._SendNotification = send;	
		}
        #endregion // METHODS

        #region Validation Methods

        /// <summary>
        /// Accepts a mode from 1 to 4. With a step of 1, (mode - 1) % 1 is 0 for every integer, so
        /// the second test never rejects and only the range decides. For example, 3 passes, while 0
        /// and 5 fail the range check.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_BF_MODE(byte timp014bma360_micbf_bf_bf_mode)
        {
			bool bResult = true;

			// bResult is tested first in each condition, so a later check runs only while the
			// value is still valid.
			if (bResult && 
			((timp014bma360_micbf_bf_bf_mode < 1) || (timp014bma360_micbf_bf_bf_mode > 4)))
				bResult = false;

			// The extra clause allowing 4 changes nothing, because the step test already holds for
			// 4.
			if (bResult && 
				(!((((timp014bma360_micbf_bf_bf_mode - 1) % 1) == 0) || (timp014bma360_micbf_bf_bf_mode == 4))))
				bResult = false;

            // True only when neither test cleared the flag.
            return (bResult);
        }

        /// <summary>
        /// Accepts 0, 1 or 2. The parameter is a byte, which cannot be negative, so the lower-bound
        /// test never fails and only values above 2 are rejected. The % 1 step test holds for every
        /// value.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_1(byte timp014bma360_micbf_bf_zone_1)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_1 < 0) || (timp014bma360_micbf_bf_zone_1 > 2)))
				bResult = false;

			// Because % 1 is always 0, this test cannot fail, and the == 2 clause is never needed.
			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_1 % 1) == 0) || (timp014bma360_micbf_bf_zone_1 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same rule as zone 1: 0 to 2 passes and 3 through 255 fail.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_2(byte timp014bma360_micbf_bf_zone_2)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_2 < 0) || (timp014bma360_micbf_bf_zone_2 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_2 % 1) == 0) || (timp014bma360_micbf_bf_zone_2 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 rule. For example, 2 passes and 3 fails the upper bound.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_3(byte timp014bma360_micbf_bf_zone_3)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_3 < 0) || (timp014bma360_micbf_bf_zone_3 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_3 % 1) == 0) || (timp014bma360_micbf_bf_zone_3 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule as the other zones.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_4(byte timp014bma360_micbf_bf_zone_4)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_4 < 0) || (timp014bma360_micbf_bf_zone_4 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_4 % 1) == 0) || (timp014bma360_micbf_bf_zone_4 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule. The lower bound can never reject a byte.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_5(byte timp014bma360_micbf_bf_zone_5)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_5 < 0) || (timp014bma360_micbf_bf_zone_5 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_5 % 1) == 0) || (timp014bma360_micbf_bf_zone_5 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule as the other zones.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_6(byte timp014bma360_micbf_bf_zone_6)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_6 < 0) || (timp014bma360_micbf_bf_zone_6 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_6 % 1) == 0) || (timp014bma360_micbf_bf_zone_6 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule. Only values above 2 fail.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_7(byte timp014bma360_micbf_bf_zone_7)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_7 < 0) || (timp014bma360_micbf_bf_zone_7 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_7 % 1) == 0) || (timp014bma360_micbf_bf_zone_7 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule as the other zones.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_8(byte timp014bma360_micbf_bf_zone_8)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_8 < 0) || (timp014bma360_micbf_bf_zone_8 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_8 % 1) == 0) || (timp014bma360_micbf_bf_zone_8 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule. The step test always holds.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_9(byte timp014bma360_micbf_bf_zone_9)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_9 < 0) || (timp014bma360_micbf_bf_zone_9 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_9 % 1) == 0) || (timp014bma360_micbf_bf_zone_9 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule as the other zones.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_10(byte timp014bma360_micbf_bf_zone_10)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_10 < 0) || (timp014bma360_micbf_bf_zone_10 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_10 % 1) == 0) || (timp014bma360_micbf_bf_zone_10 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule. 255 fails the upper bound.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_11(byte timp014bma360_micbf_bf_zone_11)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_11 < 0) || (timp014bma360_micbf_bf_zone_11 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_11 % 1) == 0) || (timp014bma360_micbf_bf_zone_11 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 byte rule, for the last of the twelve zones.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_12(byte timp014bma360_micbf_bf_zone_12)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_12 < 0) || (timp014bma360_micbf_bf_zone_12 > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_12 % 1) == 0) || (timp014bma360_micbf_bf_zone_12 == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Mute validators use the zone rule: a byte from 0 to 2 passes, so 1 is valid and 3 is
        /// not.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_1_MUTE(byte timp014bma360_micbf_bf_zone_1_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_1_mute < 0) || (timp014bma360_micbf_bf_zone_1_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_1_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_1_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 rule as zone 1 mute.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_2_MUTE(byte timp014bma360_micbf_bf_zone_2_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_2_mute < 0) || (timp014bma360_micbf_bf_zone_2_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_2_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_2_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule. Only values above 2 fail.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_3_MUTE(byte timp014bma360_micbf_bf_zone_3_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_3_mute < 0) || (timp014bma360_micbf_bf_zone_3_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_3_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_3_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule as the others.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_4_MUTE(byte timp014bma360_micbf_bf_zone_4_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_4_mute < 0) || (timp014bma360_micbf_bf_zone_4_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_4_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_4_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule. The negative test never fires for a byte.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_5_MUTE(byte timp014bma360_micbf_bf_zone_5_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_5_mute < 0) || (timp014bma360_micbf_bf_zone_5_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_5_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_5_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule as the others.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_6_MUTE(byte timp014bma360_micbf_bf_zone_6_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_6_mute < 0) || (timp014bma360_micbf_bf_zone_6_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_6_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_6_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule. The step test always holds.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_7_MUTE(byte timp014bma360_micbf_bf_zone_7_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_7_mute < 0) || (timp014bma360_micbf_bf_zone_7_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_7_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_7_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule as the others.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_8_MUTE(byte timp014bma360_micbf_bf_zone_8_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_8_mute < 0) || (timp014bma360_micbf_bf_zone_8_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_8_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_8_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule. For example, 4 fails the upper bound.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_9_MUTE(byte timp014bma360_micbf_bf_zone_9_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_9_mute < 0) || (timp014bma360_micbf_bf_zone_9_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_9_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_9_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule as the others.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_10_MUTE(byte timp014bma360_micbf_bf_zone_10_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_10_mute < 0) || (timp014bma360_micbf_bf_zone_10_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_10_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_10_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule. For example, 0 passes.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_11_MUTE(byte timp014bma360_micbf_bf_zone_11_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_11_mute < 0) || (timp014bma360_micbf_bf_zone_11_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_11_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_11_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// Same 0 to 2 mute rule, for the last of the twelve mute values.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_ZONE_12_MUTE(byte timp014bma360_micbf_bf_zone_12_mute)
        {
			bool bResult = true;

			if (bResult && 
			((timp014bma360_micbf_bf_zone_12_mute < 0) || (timp014bma360_micbf_bf_zone_12_mute > 2)))
				bResult = false;

			if (bResult && 
				(!(((timp014bma360_micbf_bf_zone_12_mute % 1) == 0) || (timp014bma360_micbf_bf_zone_12_mute == 2))))
				bResult = false;

            return (bResult);
        }

        /// <summary>
        /// A string field passes when it is non-null and no longer than the width read for it in
        /// SetEPACommandPayload, which is 200 characters here. Length is never negative, so an
        /// empty string passes and only null fails the first test.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_MUTE_ON(String timp014bma360_micbf_bf_mute_on)
        {
			bool bResult = true;

			// Null fails here. The null guard in the next test keeps it from reading Length on a
			// null value.
			if((timp014bma360_micbf_bf_mute_on == null) || (timp014bma360_micbf_bf_mute_on.Length < 0))
				bResult = false;

			// A 201-character string fails, while exactly 200 characters passes.
			if((timp014bma360_micbf_bf_mute_on != null) && (timp014bma360_micbf_bf_mute_on.Length > 200))
				bResult = false;

	        return (bResult);
        }

        /// <summary>
        /// Same checks as the mute-on text, with the same 200-character limit.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_MUTE_OFF(String timp014bma360_micbf_bf_mute_off)
        {
			bool bResult = true;

			if((timp014bma360_micbf_bf_mute_off == null) || (timp014bma360_micbf_bf_mute_off.Length < 0))
				bResult = false;

			// Matches the 200-character slice taken for this field when parsing.
			if((timp014bma360_micbf_bf_mute_off != null) && (timp014bma360_micbf_bf_mute_off.Length > 200))
				bResult = false;

	        return (bResult);
        }

        /// <summary>
        /// Serial number must be non-null and at most 13 characters, which matches its 13-character
        /// slice in SetEPACommandPayload. A 13-character value passes and a 14-character value
        /// fails.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_SER_NUMBER(String timp014bma360_micbf_bf_ser_number)
        {
			bool bResult = true;

			if((timp014bma360_micbf_bf_ser_number == null) || (timp014bma360_micbf_bf_ser_number.Length < 0))
				bResult = false;

			// Null already failed above, so this test only adds the length limit.
			if((timp014bma360_micbf_bf_ser_number != null) && (timp014bma360_micbf_bf_ser_number.Length > 13))
				bResult = false;

	        return (bResult);
        }

        /// <summary>
        /// PCB number uses the same null check and 13-character limit as the serial number.
        /// </summary>
        protected bool IsValidTIMP014Bma360_MicBF_BF_PCB_NUMBER(String timp014bma360_micbf_bf_pcb_number)
        {
			bool bResult = true;

			if((timp014bma360_micbf_bf_pcb_number == null) || (timp014bma360_micbf_bf_pcb_number.Length < 0))
				bResult = false;

			// A 14-character PCB number fails here, while an empty one passes both tests.
			if((timp014bma360_micbf_bf_pcb_number != null) && (timp014bma360_micbf_bf_pcb_number.Length > 13))
				bResult = false;

	        return (bResult);
        }
		#endregion
	}

	#endregion // CBase block definitions
}
