namespace DaldaVan
{
using System;
using System.ComponentModel;
using System.Net.Sockets;
using RmrProtocol_V10;
public partial class CTIMP013Bma360_MicBF : INotifyPropertyChanged
{
#region Methods
    /// <summary>
    /// Method:    SetEPACommandPayload - Set state based upon passed in payload.
    /// </summary>
    /// <param name="payload">Payload</param>
    /// <returns>void</returns>
    public virtual void SetEPACommandPayload(string payload)
    {
        // Every field is read from the cursor i, and each read must leave i past its own field.
        // The order of the statements below is therefore the payload layout, so moving, adding or
        // removing one line shifts every later field.
        int i = 0;
        // Convert.ToByte throws OverflowException when the decoded number is negative or above
        // 255. A bad value then stops the whole method, and the fields already assigned keep their
        // new values.
        TIMP013Bma360_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_BF_MODE_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_1_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_2_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_3_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_4_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_5_MaxParameterSize));
        TIMP013Bma360_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, TIMP013Bma360_MicBF_BF_ZONE_6_MaxParameterSize));
        BF_ZONE_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_7_MaxParameterSize));
        BF_ZONE_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_8_MaxParameterSize));
        BF_ZONE_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_9_MaxParameterSize));
        BF_ZONE_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_10_MaxParameterSize));
        BF_ZONE_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_11_MaxParameterSize));
        BF_ZONE_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_12_MaxParameterSize));
        // The twelve zone mute bytes come right after the twelve zone bytes. Zone n's mute is the
        // 12th field after zone n's selection.
        BF_ZONE_1_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_1_MUTE_MaxParameterSize));
        BF_ZONE_2_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_2_MUTE_MaxParameterSize));
        BF_ZONE_3_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_3_MUTE_MaxParameterSize));
        BF_ZONE_4_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_4_MUTE_MaxParameterSize));
        BF_ZONE_5_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_5_MUTE_MaxParameterSize));
        BF_ZONE_6_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_6_MUTE_MaxParameterSize));
        BF_ZONE_7_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_7_MUTE_MaxParameterSize));
        BF_ZONE_8_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_8_MUTE_MaxParameterSize));
        BF_ZONE_9_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_9_MUTE_MaxParameterSize));
        BF_ZONE_10_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_10_MUTE_MaxParameterSize));
        BF_ZONE_11_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_11_MUTE_MaxParameterSize));
        BF_ZONE_12_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_ZONE_12_MUTE_MaxParameterSize));
        // The two GPIO strings are fixed 200-character slots, not sized by ConvertStringToNumber.
        // Substring throws ArgumentOutOfRangeException if fewer than 200 characters remain from i.
        // Trim((char)0) removes NUL padding from both ends only, so a NUL inside the text is kept.
        TIMP013Bma360_MicBF_BF_MUTE_ON = payload.Substring(i, 200).Trim((char)0);
        // The cursor moves the full slot width whatever the trimmed length is. A 5-character value
        // padded with 195 NULs still advances i by 200.
        i += 200;
        TIMP013Bma360_MicBF_BF_MUTE_OFF = payload.Substring(i, 200).Trim((char)0);
        i += 200;
        // The serial and board numbers are 13-character slots. Together the four text slots take
        // 200 + 200 + 13 + 13 = 426 characters between the mute bytes and the beam widths.
        TIMP013Bma360_MicBF_BF_SER_NUMBER = payload.Substring(i, 13).Trim((char)0);
        i += 13;
        // If the payload ends inside this slot, Substring throws and the numeric fields after it
        // are not updated.
        TIMP013Bma360_MicBF_BF_PCB_NUMBER = payload.Substring(i, 13).Trim((char)0);
        i += 13;
        // Numeric parsing resumes at i only after the text slots. The beam widths start 426
        // characters past the end of the last mute field.
        BF_BEAM_WIDTH_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_1_MaxParameterSize));
        BF_BEAM_WIDTH_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_2_MaxParameterSize));
        BF_BEAM_WIDTH_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_3_MaxParameterSize));
        BF_BEAM_WIDTH_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_4_MaxParameterSize));
        BF_BEAM_WIDTH_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_5_MaxParameterSize));
        BF_BEAM_WIDTH_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_6_MaxParameterSize));
        BF_BEAM_WIDTH_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_7_MaxParameterSize));
        BF_BEAM_WIDTH_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_8_MaxParameterSize));
        BF_BEAM_WIDTH_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_9_MaxParameterSize));
        BF_BEAM_WIDTH_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_10_MaxParameterSize));
        BF_BEAM_WIDTH_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_11_MaxParameterSize));
        BF_BEAM_WIDTH_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_BEAM_WIDTH_12_MaxParameterSize));
        // The talker heights use the same byte conversion as the beam widths, so a decoded value
        // above 255 throws here too.
        BF_TALKER_HEIGHT_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_1_MaxParameterSize));
        BF_TALKER_HEIGHT_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_2_MaxParameterSize));
        BF_TALKER_HEIGHT_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_3_MaxParameterSize));
        BF_TALKER_HEIGHT_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_4_MaxParameterSize));
        BF_TALKER_HEIGHT_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_5_MaxParameterSize));
        BF_TALKER_HEIGHT_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_6_MaxParameterSize));
        BF_TALKER_HEIGHT_7 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_7_MaxParameterSize));
        BF_TALKER_HEIGHT_8 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_8_MaxParameterSize));
        BF_TALKER_HEIGHT_9 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_9_MaxParameterSize));
        BF_TALKER_HEIGHT_10 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_10_MaxParameterSize));
        BF_TALKER_HEIGHT_11 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_11_MaxParameterSize));
        BF_TALKER_HEIGHT_12 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref i, BF_TALKER_HEIGHT_12_MaxParameterSize));
        // The X and Y positions are stored as returned by ConvertStringToNumber, without
        // Convert.ToByte. They are not limited to 0..255 here and do not throw for values outside
        // it.
        BF_X_1 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_1_MaxParameterSize);
        BF_X_2 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_2_MaxParameterSize);
        BF_X_3 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_3_MaxParameterSize);
        BF_X_4 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_4_MaxParameterSize);
        BF_X_5 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_5_MaxParameterSize);
        BF_X_6 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_6_MaxParameterSize);
        BF_X_7 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_7_MaxParameterSize);
        BF_X_8 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_8_MaxParameterSize);
        BF_X_9 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_9_MaxParameterSize);
        BF_X_10 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_10_MaxParameterSize);
        BF_X_11 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_11_MaxParameterSize);
        BF_X_12 = C1Packet.ConvertStringToNumber(payload, ref i, BF_X_12_MaxParameterSize);
        // All twelve Y positions follow all twelve X positions; they are not interleaved by zone.
        // This is the last field read, and any characters after it are ignored.
        BF_Y_1 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_1_MaxParameterSize);
        BF_Y_2 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_2_MaxParameterSize);
        BF_Y_3 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_3_MaxParameterSize);
        BF_Y_4 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_4_MaxParameterSize);
        BF_Y_5 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_5_MaxParameterSize);
        BF_Y_6 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_6_MaxParameterSize);
        BF_Y_7 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_7_MaxParameterSize);
        BF_Y_8 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_8_MaxParameterSize);
        BF_Y_9 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_9_MaxParameterSize);
        BF_Y_10 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_10_MaxParameterSize);
        BF_Y_11 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_11_MaxParameterSize);
        BF_Y_12 = C1Packet.ConvertStringToNumber(payload, ref i, BF_Y_12_MaxParameterSize);
    }

    /// <summary>
    /// Method:    SetSendNotification - Sets value of _SendNotification
    /// </summary>
    /// <param name="send">Specifies whether send notifications</param>
    /// <returns>void</returns>
    public virtual void SetSendNotification(bool send = true)
    {
        // With the default argument, calling SetSendNotification() with no value turns
        // notifications on. Passing false is the only way to turn them off.
        _SendNotification = send;
    }
#endregion
#region Is Valid Methods
    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_BF_MODE field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_bf_mode">BF mode</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_BF_MODE(byte timp013bma360_micbf_bf_bf_mode)
    {
        var IsValid = true;
        // A byte is never below 0, so only the lower bound of 1 and the upper bound of 4 take
        // effect. For example, 0 and 5 fail, while 1, 2, 3 and 4 pass.
        if (timp013bma360_micbf_bf_bf_mode < 1 || timp013bma360_micbf_bf_bf_mode > 4)
        {
            IsValid = false;
        }
        else if ((timp013bma360_micbf_bf_bf_mode - 1)% 1 != 0 && timp013bma360_micbf_bf_bf_mode !=4)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_1 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_1">Get_MicBF zone 1 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_1(byte timp013bma360_micbf_bf_zone_1)
    {
        var IsValid = true;
        // byte cannot be negative, so the only effective test is the upper bound. For example, 3
        // fails and 0 through 2 pass.
        if (timp013bma360_micbf_bf_zone_1 < 0 || timp013bma360_micbf_bf_zone_1 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_1 % 1 != 0 && timp013bma360_micbf_bf_zone_1 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_2 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_2">Get_MicBF zone 2 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_2(byte timp013bma360_micbf_bf_zone_2)
    {
        var IsValid = true;
        if (timp013bma360_micbf_bf_zone_2 < 0 || timp013bma360_micbf_bf_zone_2 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_2 % 1 != 0 && timp013bma360_micbf_bf_zone_2 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_3 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_3">Get_MicBF zone 3 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_3(byte timp013bma360_micbf_bf_zone_3)
    {
        var IsValid = true;
        if (timp013bma360_micbf_bf_zone_3 < 0 || timp013bma360_micbf_bf_zone_3 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_3 % 1 != 0 && timp013bma360_micbf_bf_zone_3 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_4 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_4">Get_MicBF zone 4 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_4(byte timp013bma360_micbf_bf_zone_4)
    {
        var IsValid = true;
        if (timp013bma360_micbf_bf_zone_4 < 0 || timp013bma360_micbf_bf_zone_4 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_4 % 1 != 0 && timp013bma360_micbf_bf_zone_4 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_5 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_5">Get_MicBF zone 5 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_5(byte timp013bma360_micbf_bf_zone_5)
    {
        var IsValid = true;
        if (timp013bma360_micbf_bf_zone_5 < 0 || timp013bma360_micbf_bf_zone_5 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_5 % 1 != 0 && timp013bma360_micbf_bf_zone_5 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_ZONE_6 field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_zone_6">Get_MicBF zone 6 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_ZONE_6(byte timp013bma360_micbf_bf_zone_6)
    {
        var IsValid = true;
        if (timp013bma360_micbf_bf_zone_6 < 0 || timp013bma360_micbf_bf_zone_6 > 2)
        {
            IsValid = false;
        }
        else if (timp013bma360_micbf_bf_zone_6 % 1 != 0 && timp013bma360_micbf_bf_zone_6 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_7 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_7">Get_MicBF zone 7 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_7(byte bf_zone_7)
    {
        var IsValid = true;
        if (bf_zone_7 < 0 || bf_zone_7 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_7 % 1 != 0 && bf_zone_7 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_8 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_8">Get_MicBF zone 8 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_8(byte bf_zone_8)
    {
        var IsValid = true;
        if (bf_zone_8 < 0 || bf_zone_8 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_8 % 1 != 0 && bf_zone_8 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_9 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_9">Get_MicBF zone 9 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_9(byte bf_zone_9)
    {
        var IsValid = true;
        if (bf_zone_9 < 0 || bf_zone_9 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_9 % 1 != 0 && bf_zone_9 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_10 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_10">Get_MicBF zone 10 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_10(byte bf_zone_10)
    {
        var IsValid = true;
        if (bf_zone_10 < 0 || bf_zone_10 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_10 % 1 != 0 && bf_zone_10 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_11 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_11">Get_MicBF zone 11 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_11(byte bf_zone_11)
    {
        var IsValid = true;
        if (bf_zone_11 < 0 || bf_zone_11 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_11 % 1 != 0 && bf_zone_11 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_12 field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_12">Get_MicBF zone 12 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_12(byte bf_zone_12)
    {
        var IsValid = true;
        if (bf_zone_12 < 0 || bf_zone_12 > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_12 % 1 != 0 && bf_zone_12 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_1_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_1_mute">Get_MicBF zone 1 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_1_MUTE(byte bf_zone_1_mute)
    {
        var IsValid = true;
        if (bf_zone_1_mute < 0 || bf_zone_1_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_1_mute % 1 != 0 && bf_zone_1_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_2_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_2_mute">Get_MicBF zone 2 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_2_MUTE(byte bf_zone_2_mute)
    {
        var IsValid = true;
        if (bf_zone_2_mute < 0 || bf_zone_2_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_2_mute % 1 != 0 && bf_zone_2_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_3_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_3_mute">Get_MicBF zone 3 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_3_MUTE(byte bf_zone_3_mute)
    {
        var IsValid = true;
        if (bf_zone_3_mute < 0 || bf_zone_3_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_3_mute % 1 != 0 && bf_zone_3_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_4_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_4_mute">Get_MicBF zone 4 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_4_MUTE(byte bf_zone_4_mute)
    {
        var IsValid = true;
        if (bf_zone_4_mute < 0 || bf_zone_4_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_4_mute % 1 != 0 && bf_zone_4_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_5_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_5_mute">Get_MicBF zone 5 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_5_MUTE(byte bf_zone_5_mute)
    {
        var IsValid = true;
        if (bf_zone_5_mute < 0 || bf_zone_5_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_5_mute % 1 != 0 && bf_zone_5_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_6_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_6_mute">Get_MicBF zone 6 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_6_MUTE(byte bf_zone_6_mute)
    {
        var IsValid = true;
        if (bf_zone_6_mute < 0 || bf_zone_6_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_6_mute % 1 != 0 && bf_zone_6_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_7_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_7_mute">Get_MicBF zone 7 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_7_MUTE(byte bf_zone_7_mute)
    {
        var IsValid = true;
        if (bf_zone_7_mute < 0 || bf_zone_7_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_7_mute % 1 != 0 && bf_zone_7_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_8_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_8_mute">Get_MicBF zone 8 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_8_MUTE(byte bf_zone_8_mute)
    {
        var IsValid = true;
        if (bf_zone_8_mute < 0 || bf_zone_8_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_8_mute % 1 != 0 && bf_zone_8_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_9_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_9_mute">Get_MicBF zone 9 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_9_MUTE(byte bf_zone_9_mute)
    {
        var IsValid = true;
        if (bf_zone_9_mute < 0 || bf_zone_9_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_9_mute % 1 != 0 && bf_zone_9_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_10_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_10_mute">Get_MicBF zone 10 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_10_MUTE(byte bf_zone_10_mute)
    {
        var IsValid = true;
        if (bf_zone_10_mute < 0 || bf_zone_10_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_10_mute % 1 != 0 && bf_zone_10_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_11_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_11_mute">Get_MicBF zone 11 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_11_MUTE(byte bf_zone_11_mute)
    {
        var IsValid = true;
        if (bf_zone_11_mute < 0 || bf_zone_11_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_11_mute % 1 != 0 && bf_zone_11_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_ZONE_12_MUTE field to ensure valid state
    /// </summary>
    /// <param name="bf_zone_12_mute">Get_MicBF zone 12 mute switch status</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_ZONE_12_MUTE(byte bf_zone_12_mute)
    {
        var IsValid = true;
        if (bf_zone_12_mute < 0 || bf_zone_12_mute > 2)
        {
            IsValid = false;
        }
        else if (bf_zone_12_mute % 1 != 0 && bf_zone_12_mute != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_MUTE_ON field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_mute_on">Get_MicBF mute On GPIO</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_MUTE_ON(string timp013bma360_micbf_bf_mute_on)
    {
        var IsValid = true;
        // Length is never negative, so only null and length above 200 fail. An empty string is
        // valid. SetEPACommandPayload never produces a value longer than 200, because it takes at
        // most a 200-character slot and then trims it.
        if (timp013bma360_micbf_bf_mute_on == null || timp013bma360_micbf_bf_mute_on.Length < 0 || timp013bma360_micbf_bf_mute_on.Length > 200  )
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_MUTE_OFF field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_mute_off">Get_MicBF mute Off GPIO</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_MUTE_OFF(string timp013bma360_micbf_bf_mute_off)
    {
        var IsValid = true;
        // This follows the same rule as the mute-on string: null fails, empty passes, and the
        // limit of 200 matches the slot width read from the payload.
        if (timp013bma360_micbf_bf_mute_off == null || timp013bma360_micbf_bf_mute_off.Length < 0 || timp013bma360_micbf_bf_mute_off.Length > 200  )
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_SER_NUMBER field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_ser_number">Get_MicBF serial number</param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_SER_NUMBER(string timp013bma360_micbf_bf_ser_number)
    {
        var IsValid = true;
        // The limit of 13 matches the slot width read in SetEPACommandPayload. A trimmed slot
        // always passes, and an empty serial number is accepted.
        if (timp013bma360_micbf_bf_ser_number == null || timp013bma360_micbf_bf_ser_number.Length < 0 || timp013bma360_micbf_bf_ser_number.Length > 13  )
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the TIMP013Bma360_MicBF_BF_PCB_NUMBER field to ensure valid state
    /// </summary>
    /// <param name="timp013bma360_micbf_bf_pcb_number">Get_MicBF PCB number </param>
    /// <returns>bool</returns>
    protected bool IsValidTIMP013Bma360_MicBF_BF_PCB_NUMBER(string timp013bma360_micbf_bf_pcb_number)
    {
        var IsValid = true;
        // Null fails and lengths 0 through 13 pass. The limit of 13 equals the payload slot width,
        // so values read from a payload always pass.
        if (timp013bma360_micbf_bf_pcb_number == null || timp013bma360_micbf_bf_pcb_number.Length < 0 || timp013bma360_micbf_bf_pcb_number.Length > 13  )
        {
            IsValid = false;
        }
        return IsValid;
    }
    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_1 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_1">Get_MicBF beam width 1 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_1(byte bf_beam_width_1)
    {
        var IsValid = true;
        // As with the zone fields, the remainder branch never rejects a byte. The accepted beam
        // width values are 0, 1 and 2.
        if (bf_beam_width_1 < 0 || bf_beam_width_1 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_1 % 1 != 0 && bf_beam_width_1 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_2 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_2">Get_MicBF beam width 2 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_2(byte bf_beam_width_2)
    {
        var IsValid = true;
        if (bf_beam_width_2 < 0 || bf_beam_width_2 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_2 % 1 != 0 && bf_beam_width_2 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_3 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_3">Get_MicBF beam width 3 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_3(byte bf_beam_width_3)
    {
        var IsValid = true;
        if (bf_beam_width_3 < 0 || bf_beam_width_3 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_3 % 1 != 0 && bf_beam_width_3 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_4 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_4">Get_MicBF beam width 4 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_4(byte bf_beam_width_4)
    {
        var IsValid = true;
        if (bf_beam_width_4 < 0 || bf_beam_width_4 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_4 % 1 != 0 && bf_beam_width_4 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_5 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_5">Get_MicBF beam width 5 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_5(byte bf_beam_width_5)
    {
        var IsValid = true;
        if (bf_beam_width_5 < 0 || bf_beam_width_5 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_5 % 1 != 0 && bf_beam_width_5 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_6 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_6">Get_MicBF beam width 6 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_6(byte bf_beam_width_6)
    {
        var IsValid = true;
        if (bf_beam_width_6 < 0 || bf_beam_width_6 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_6 % 1 != 0 && bf_beam_width_6 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_7 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_7">Get_MicBF beam width 7 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_7(byte bf_beam_width_7)
    {
        var IsValid = true;
        if (bf_beam_width_7 < 0 || bf_beam_width_7 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_7 % 1 != 0 && bf_beam_width_7 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_8 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_8">Get_MicBF beam width 8 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_8(byte bf_beam_width_8)
    {
        var IsValid = true;
        if (bf_beam_width_8 < 0 || bf_beam_width_8 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_8 % 1 != 0 && bf_beam_width_8 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_9 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_9">Get_MicBF beam width 9 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_9(byte bf_beam_width_9)
    {
        var IsValid = true;
        if (bf_beam_width_9 < 0 || bf_beam_width_9 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_9 % 1 != 0 && bf_beam_width_9 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_10 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_10">Get_MicBF beam width 10 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_10(byte bf_beam_width_10)
    {
        var IsValid = true;
        if (bf_beam_width_10 < 0 || bf_beam_width_10 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_10 % 1 != 0 && bf_beam_width_10 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_11 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_11">Get_MicBF beam width 11 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_11(byte bf_beam_width_11)
    {
        var IsValid = true;
        if (bf_beam_width_11 < 0 || bf_beam_width_11 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_11 % 1 != 0 && bf_beam_width_11 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_BEAM_WIDTH_12 field to ensure valid state
    /// </summary>
    /// <param name="bf_beam_width_12">Get_MicBF beam width 12 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_BEAM_WIDTH_12(byte bf_beam_width_12)
    {
        var IsValid = true;
        if (bf_beam_width_12 < 0 || bf_beam_width_12 > 2)
        {
            IsValid = false;
        }
        else if (bf_beam_width_12 % 1 != 0 && bf_beam_width_12 != 2)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_1 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_1">Get_MicBF talker height 1 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_1(byte bf_talker_height_1)
    {
        var IsValid = true;
        // Talker heights use a wider range than the other byte fields. Values 0 through 10 pass
        // and 11 fails, and the remainder branch never rejects a whole number.
        if (bf_talker_height_1 < 0 || bf_talker_height_1 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_1 % 1 != 0 && bf_talker_height_1 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_2 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_2">Get_MicBF talker height 2 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_2(byte bf_talker_height_2)
    {
        var IsValid = true;
        if (bf_talker_height_2 < 0 || bf_talker_height_2 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_2 % 1 != 0 && bf_talker_height_2 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_3 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_3">Get_MicBF talker height 3 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_3(byte bf_talker_height_3)
    {
        var IsValid = true;
        if (bf_talker_height_3 < 0 || bf_talker_height_3 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_3 % 1 != 0 && bf_talker_height_3 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_4 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_4">Get_MicBF talker height 4 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_4(byte bf_talker_height_4)
    {
        var IsValid = true;
        if (bf_talker_height_4 < 0 || bf_talker_height_4 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_4 % 1 != 0 && bf_talker_height_4 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_5 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_5">Get_MicBF talker height 5 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_5(byte bf_talker_height_5)
    {
        var IsValid = true;
        if (bf_talker_height_5 < 0 || bf_talker_height_5 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_5 % 1 != 0 && bf_talker_height_5 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_6 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_6">Get_MicBF talker height 6 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_6(byte bf_talker_height_6)
    {
        var IsValid = true;
        if (bf_talker_height_6 < 0 || bf_talker_height_6 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_6 % 1 != 0 && bf_talker_height_6 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_7 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_7">Get_MicBF talker height 7 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_7(byte bf_talker_height_7)
    {
        var IsValid = true;
        if (bf_talker_height_7 < 0 || bf_talker_height_7 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_7 % 1 != 0 && bf_talker_height_7 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_8 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_8">Get_MicBF talker height 8 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_8(byte bf_talker_height_8)
    {
        var IsValid = true;
        if (bf_talker_height_8 < 0 || bf_talker_height_8 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_8 % 1 != 0 && bf_talker_height_8 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_9 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_9">Get_MicBF talker height 9 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_9(byte bf_talker_height_9)
    {
        var IsValid = true;
        if (bf_talker_height_9 < 0 || bf_talker_height_9 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_9 % 1 != 0 && bf_talker_height_9 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }

    /// <summary>
    /// Checks the value of the BF_TALKER_HEIGHT_10 field to ensure valid state
    /// </summary>
    /// <param name="bf_talker_height_10">Get_MicBF talker height 10 enum value</param>
    /// <returns>bool</returns>
    protected bool IsValidBF_TALKER_HEIGHT_10(byte bf_talker_height_10)
    {
        var IsValid = true;
        // Only talker heights 1 to 10 have a check in this class. Heights 11 and 12 are read by
        // SetEPACommandPayload but have no check here.
        if (bf_talker_height_10 < 0 || bf_talker_height_10 > 10)
        {
            IsValid = false;
        }
        else if (bf_talker_height_10 % 1 != 0 && bf_talker_height_10 != 10)
        {
            IsValid = false;
        }
        return IsValid;
    }
#endregion
}
}
