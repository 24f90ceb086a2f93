namespace DaldaVan
{
using System;
/// <summary>
/// The BF block (7) of CTIMP013Bma360_Mic: the beamforming mode, the twelve zones with their
/// mutes, the mute GPIO strings, the serial and board numbers and the zones' beam widths, talker
/// heights and positions. The payload layout is the one SetEPACommandPayload reads.
/// </summary>
public partial class CTIMP013Bma360_MicBF : CEPABlock
{
    protected override UInt16 BlockNumber { get { return 7; } }

    public CTIMP013Bma360_MicBF()
    {
        Parameter<byte>("TIMP013Bma360_MicBF_BF_BF_MODE", 1, 1, (byte)1);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_1", 2, 1, (byte)0);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_2", 3, 1, (byte)0);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_3", 4, 1, (byte)0);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_4", 5, 1, (byte)0);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_5", 6, 1, (byte)0);
        Parameter<byte>("TIMP013Bma360_MicBF_BF_ZONE_6", 7, 1, (byte)0);
        Parameter<byte>("BF_ZONE_7", 8, 1, (byte)0);
        Parameter<byte>("BF_ZONE_8", 9, 1, (byte)0);
        Parameter<byte>("BF_ZONE_9", 10, 1, (byte)0);
        Parameter<byte>("BF_ZONE_10", 11, 1, (byte)0);
        Parameter<byte>("BF_ZONE_11", 12, 1, (byte)0);
        Parameter<byte>("BF_ZONE_12", 13, 1, (byte)0);
        Parameter<byte>("BF_ZONE_1_MUTE", 14, 1, (byte)0);
        Parameter<byte>("BF_ZONE_2_MUTE", 15, 1, (byte)0);
        Parameter<byte>("BF_ZONE_3_MUTE", 16, 1, (byte)0);
        Parameter<byte>("BF_ZONE_4_MUTE", 17, 1, (byte)0);
        Parameter<byte>("BF_ZONE_5_MUTE", 18, 1, (byte)0);
        Parameter<byte>("BF_ZONE_6_MUTE", 19, 1, (byte)0);
        Parameter<byte>("BF_ZONE_7_MUTE", 20, 1, (byte)0);
        Parameter<byte>("BF_ZONE_8_MUTE", 21, 1, (byte)0);
        Parameter<byte>("BF_ZONE_9_MUTE", 22, 1, (byte)0);
        Parameter<byte>("BF_ZONE_10_MUTE", 23, 1, (byte)0);
        Parameter<byte>("BF_ZONE_11_MUTE", 24, 1, (byte)0);
        Parameter<byte>("BF_ZONE_12_MUTE", 25, 1, (byte)0);
        Parameter<string>("TIMP013Bma360_MicBF_BF_MUTE_ON", 26, 200, "");
        Parameter<string>("TIMP013Bma360_MicBF_BF_MUTE_OFF", 27, 200, "");
        Parameter<string>("TIMP013Bma360_MicBF_BF_SER_NUMBER", 28, 13, "");
        Parameter<string>("TIMP013Bma360_MicBF_BF_PCB_NUMBER", 29, 13, "");
        Parameter<byte>("BF_BEAM_WIDTH_1", 30, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_2", 31, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_3", 32, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_4", 33, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_5", 34, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_6", 35, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_7", 36, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_8", 37, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_9", 38, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_10", 39, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_11", 40, 1, (byte)0);
        Parameter<byte>("BF_BEAM_WIDTH_12", 41, 1, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_1", 42, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_2", 43, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_3", 44, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_4", 45, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_5", 46, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_6", 47, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_7", 48, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_8", 49, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_9", 50, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_10", 51, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_11", 52, 2, (byte)0);
        Parameter<byte>("BF_TALKER_HEIGHT_12", 53, 2, (byte)0);
        Parameter<decimal>("BF_X_1", 54, 6, 0m);
        Parameter<decimal>("BF_X_2", 55, 6, 0m);
        Parameter<decimal>("BF_X_3", 56, 6, 0m);
        Parameter<decimal>("BF_X_4", 57, 6, 0m);
        Parameter<decimal>("BF_X_5", 58, 6, 0m);
        Parameter<decimal>("BF_X_6", 59, 6, 0m);
        Parameter<decimal>("BF_X_7", 60, 6, 0m);
        Parameter<decimal>("BF_X_8", 61, 6, 0m);
        Parameter<decimal>("BF_X_9", 62, 6, 0m);
        Parameter<decimal>("BF_X_10", 63, 6, 0m);
        Parameter<decimal>("BF_X_11", 64, 6, 0m);
        Parameter<decimal>("BF_X_12", 65, 6, 0m);
        Parameter<decimal>("BF_Y_1", 66, 6, 0m);
        Parameter<decimal>("BF_Y_2", 67, 6, 0m);
        Parameter<decimal>("BF_Y_3", 68, 6, 0m);
        Parameter<decimal>("BF_Y_4", 69, 6, 0m);
        Parameter<decimal>("BF_Y_5", 70, 6, 0m);
        Parameter<decimal>("BF_Y_6", 71, 6, 0m);
        Parameter<decimal>("BF_Y_7", 72, 6, 0m);
        Parameter<decimal>("BF_Y_8", 73, 6, 0m);
        Parameter<decimal>("BF_Y_9", 74, 6, 0m);
        Parameter<decimal>("BF_Y_10", 75, 6, 0m);
        Parameter<decimal>("BF_Y_11", 76, 6, 0m);
        Parameter<decimal>("BF_Y_12", 77, 6, 0m);
    }

    public CTIMP013Bma360_MicBF(CTIMP013Bma360_MicBF other) : this()
    {
        SetValues(other);
    }

    public byte TIMP013Bma360_MicBF_BF_BF_MODE
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_BF_MODE"); }
        set
        {
            // A value that fails its check is dropped and the old one stays.
            if (IsValidTIMP013Bma360_MicBF_BF_BF_MODE(value))
            {
                Set("TIMP013Bma360_MicBF_BF_BF_MODE", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_BF_MODE_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_1
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_1"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_1(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_1", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_1_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_2
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_2"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_2(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_2", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_2_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_3
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_3"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_3(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_3", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_3_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_4
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_4"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_4(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_4", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_4_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_5
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_5"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_5(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_5", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_5_MaxParameterSize { get { return 1; } }

    public byte TIMP013Bma360_MicBF_BF_ZONE_6
    {
        get { return Get<byte>("TIMP013Bma360_MicBF_BF_ZONE_6"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_ZONE_6(value))
            {
                Set("TIMP013Bma360_MicBF_BF_ZONE_6", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_ZONE_6_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_7
    {
        get { return Get<byte>("BF_ZONE_7"); }
        set
        {
            if (IsValidBF_ZONE_7(value))
            {
                Set("BF_ZONE_7", value);
            }
        }
    }

    public static UInt32 BF_ZONE_7_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_8
    {
        get { return Get<byte>("BF_ZONE_8"); }
        set
        {
            if (IsValidBF_ZONE_8(value))
            {
                Set("BF_ZONE_8", value);
            }
        }
    }

    public static UInt32 BF_ZONE_8_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_9
    {
        get { return Get<byte>("BF_ZONE_9"); }
        set
        {
            if (IsValidBF_ZONE_9(value))
            {
                Set("BF_ZONE_9", value);
            }
        }
    }

    public static UInt32 BF_ZONE_9_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_10
    {
        get { return Get<byte>("BF_ZONE_10"); }
        set
        {
            if (IsValidBF_ZONE_10(value))
            {
                Set("BF_ZONE_10", value);
            }
        }
    }

    public static UInt32 BF_ZONE_10_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_11
    {
        get { return Get<byte>("BF_ZONE_11"); }
        set
        {
            if (IsValidBF_ZONE_11(value))
            {
                Set("BF_ZONE_11", value);
            }
        }
    }

    public static UInt32 BF_ZONE_11_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_12
    {
        get { return Get<byte>("BF_ZONE_12"); }
        set
        {
            if (IsValidBF_ZONE_12(value))
            {
                Set("BF_ZONE_12", value);
            }
        }
    }

    public static UInt32 BF_ZONE_12_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_1_MUTE
    {
        get { return Get<byte>("BF_ZONE_1_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_1_MUTE(value))
            {
                Set("BF_ZONE_1_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_1_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_2_MUTE
    {
        get { return Get<byte>("BF_ZONE_2_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_2_MUTE(value))
            {
                Set("BF_ZONE_2_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_2_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_3_MUTE
    {
        get { return Get<byte>("BF_ZONE_3_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_3_MUTE(value))
            {
                Set("BF_ZONE_3_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_3_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_4_MUTE
    {
        get { return Get<byte>("BF_ZONE_4_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_4_MUTE(value))
            {
                Set("BF_ZONE_4_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_4_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_5_MUTE
    {
        get { return Get<byte>("BF_ZONE_5_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_5_MUTE(value))
            {
                Set("BF_ZONE_5_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_5_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_6_MUTE
    {
        get { return Get<byte>("BF_ZONE_6_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_6_MUTE(value))
            {
                Set("BF_ZONE_6_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_6_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_7_MUTE
    {
        get { return Get<byte>("BF_ZONE_7_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_7_MUTE(value))
            {
                Set("BF_ZONE_7_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_7_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_8_MUTE
    {
        get { return Get<byte>("BF_ZONE_8_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_8_MUTE(value))
            {
                Set("BF_ZONE_8_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_8_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_9_MUTE
    {
        get { return Get<byte>("BF_ZONE_9_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_9_MUTE(value))
            {
                Set("BF_ZONE_9_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_9_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_10_MUTE
    {
        get { return Get<byte>("BF_ZONE_10_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_10_MUTE(value))
            {
                Set("BF_ZONE_10_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_10_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_11_MUTE
    {
        get { return Get<byte>("BF_ZONE_11_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_11_MUTE(value))
            {
                Set("BF_ZONE_11_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_11_MUTE_MaxParameterSize { get { return 1; } }

    public byte BF_ZONE_12_MUTE
    {
        get { return Get<byte>("BF_ZONE_12_MUTE"); }
        set
        {
            if (IsValidBF_ZONE_12_MUTE(value))
            {
                Set("BF_ZONE_12_MUTE", value);
            }
        }
    }

    public static UInt32 BF_ZONE_12_MUTE_MaxParameterSize { get { return 1; } }

    public string TIMP013Bma360_MicBF_BF_MUTE_ON
    {
        get { return Get<string>("TIMP013Bma360_MicBF_BF_MUTE_ON"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_MUTE_ON(value))
            {
                Set("TIMP013Bma360_MicBF_BF_MUTE_ON", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_MUTE_ON_MaxParameterSize { get { return 200; } }

    public string TIMP013Bma360_MicBF_BF_MUTE_OFF
    {
        get { return Get<string>("TIMP013Bma360_MicBF_BF_MUTE_OFF"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_MUTE_OFF(value))
            {
                Set("TIMP013Bma360_MicBF_BF_MUTE_OFF", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_MUTE_OFF_MaxParameterSize { get { return 200; } }

    public string TIMP013Bma360_MicBF_BF_SER_NUMBER
    {
        get { return Get<string>("TIMP013Bma360_MicBF_BF_SER_NUMBER"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_SER_NUMBER(value))
            {
                Set("TIMP013Bma360_MicBF_BF_SER_NUMBER", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_SER_NUMBER_MaxParameterSize { get { return 13; } }

    public string TIMP013Bma360_MicBF_BF_PCB_NUMBER
    {
        get { return Get<string>("TIMP013Bma360_MicBF_BF_PCB_NUMBER"); }
        set
        {
            if (IsValidTIMP013Bma360_MicBF_BF_PCB_NUMBER(value))
            {
                Set("TIMP013Bma360_MicBF_BF_PCB_NUMBER", value);
            }
        }
    }

    public static UInt32 TIMP013Bma360_MicBF_BF_PCB_NUMBER_MaxParameterSize { get { return 13; } }

    public byte BF_BEAM_WIDTH_1
    {
        get { return Get<byte>("BF_BEAM_WIDTH_1"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_1(value))
            {
                Set("BF_BEAM_WIDTH_1", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_1_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_2
    {
        get { return Get<byte>("BF_BEAM_WIDTH_2"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_2(value))
            {
                Set("BF_BEAM_WIDTH_2", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_2_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_3
    {
        get { return Get<byte>("BF_BEAM_WIDTH_3"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_3(value))
            {
                Set("BF_BEAM_WIDTH_3", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_3_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_4
    {
        get { return Get<byte>("BF_BEAM_WIDTH_4"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_4(value))
            {
                Set("BF_BEAM_WIDTH_4", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_4_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_5
    {
        get { return Get<byte>("BF_BEAM_WIDTH_5"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_5(value))
            {
                Set("BF_BEAM_WIDTH_5", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_5_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_6
    {
        get { return Get<byte>("BF_BEAM_WIDTH_6"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_6(value))
            {
                Set("BF_BEAM_WIDTH_6", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_6_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_7
    {
        get { return Get<byte>("BF_BEAM_WIDTH_7"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_7(value))
            {
                Set("BF_BEAM_WIDTH_7", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_7_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_8
    {
        get { return Get<byte>("BF_BEAM_WIDTH_8"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_8(value))
            {
                Set("BF_BEAM_WIDTH_8", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_8_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_9
    {
        get { return Get<byte>("BF_BEAM_WIDTH_9"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_9(value))
            {
                Set("BF_BEAM_WIDTH_9", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_9_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_10
    {
        get { return Get<byte>("BF_BEAM_WIDTH_10"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_10(value))
            {
                Set("BF_BEAM_WIDTH_10", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_10_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_11
    {
        get { return Get<byte>("BF_BEAM_WIDTH_11"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_11(value))
            {
                Set("BF_BEAM_WIDTH_11", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_11_MaxParameterSize { get { return 1; } }

    public byte BF_BEAM_WIDTH_12
    {
        get { return Get<byte>("BF_BEAM_WIDTH_12"); }
        set
        {
            if (IsValidBF_BEAM_WIDTH_12(value))
            {
                Set("BF_BEAM_WIDTH_12", value);
            }
        }
    }

    public static UInt32 BF_BEAM_WIDTH_12_MaxParameterSize { get { return 1; } }

    public byte BF_TALKER_HEIGHT_1
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_1"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_1(value))
            {
                Set("BF_TALKER_HEIGHT_1", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_1_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_2
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_2"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_2(value))
            {
                Set("BF_TALKER_HEIGHT_2", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_2_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_3
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_3"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_3(value))
            {
                Set("BF_TALKER_HEIGHT_3", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_3_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_4
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_4"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_4(value))
            {
                Set("BF_TALKER_HEIGHT_4", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_4_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_5
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_5"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_5(value))
            {
                Set("BF_TALKER_HEIGHT_5", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_5_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_6
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_6"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_6(value))
            {
                Set("BF_TALKER_HEIGHT_6", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_6_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_7
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_7"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_7(value))
            {
                Set("BF_TALKER_HEIGHT_7", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_7_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_8
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_8"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_8(value))
            {
                Set("BF_TALKER_HEIGHT_8", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_8_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_9
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_9"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_9(value))
            {
                Set("BF_TALKER_HEIGHT_9", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_9_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_10
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_10"); }
        set
        {
            if (IsValidBF_TALKER_HEIGHT_10(value))
            {
                Set("BF_TALKER_HEIGHT_10", value);
            }
        }
    }

    public static UInt32 BF_TALKER_HEIGHT_10_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_11
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_11"); }
        set { Set("BF_TALKER_HEIGHT_11", value); }
    }

    public static UInt32 BF_TALKER_HEIGHT_11_MaxParameterSize { get { return 2; } }

    public byte BF_TALKER_HEIGHT_12
    {
        get { return Get<byte>("BF_TALKER_HEIGHT_12"); }
        set { Set("BF_TALKER_HEIGHT_12", value); }
    }

    public static UInt32 BF_TALKER_HEIGHT_12_MaxParameterSize { get { return 2; } }

    public decimal BF_X_1
    {
        get { return Get<decimal>("BF_X_1"); }
        set { Set("BF_X_1", value); }
    }

    public static UInt32 BF_X_1_MaxParameterSize { get { return 6; } }

    public decimal BF_X_2
    {
        get { return Get<decimal>("BF_X_2"); }
        set { Set("BF_X_2", value); }
    }

    public static UInt32 BF_X_2_MaxParameterSize { get { return 6; } }

    public decimal BF_X_3
    {
        get { return Get<decimal>("BF_X_3"); }
        set { Set("BF_X_3", value); }
    }

    public static UInt32 BF_X_3_MaxParameterSize { get { return 6; } }

    public decimal BF_X_4
    {
        get { return Get<decimal>("BF_X_4"); }
        set { Set("BF_X_4", value); }
    }

    public static UInt32 BF_X_4_MaxParameterSize { get { return 6; } }

    public decimal BF_X_5
    {
        get { return Get<decimal>("BF_X_5"); }
        set { Set("BF_X_5", value); }
    }

    public static UInt32 BF_X_5_MaxParameterSize { get { return 6; } }

    public decimal BF_X_6
    {
        get { return Get<decimal>("BF_X_6"); }
        set { Set("BF_X_6", value); }
    }

    public static UInt32 BF_X_6_MaxParameterSize { get { return 6; } }

    public decimal BF_X_7
    {
        get { return Get<decimal>("BF_X_7"); }
        set { Set("BF_X_7", value); }
    }

    public static UInt32 BF_X_7_MaxParameterSize { get { return 6; } }

    public decimal BF_X_8
    {
        get { return Get<decimal>("BF_X_8"); }
        set { Set("BF_X_8", value); }
    }

    public static UInt32 BF_X_8_MaxParameterSize { get { return 6; } }

    public decimal BF_X_9
    {
        get { return Get<decimal>("BF_X_9"); }
        set { Set("BF_X_9", value); }
    }

    public static UInt32 BF_X_9_MaxParameterSize { get { return 6; } }

    public decimal BF_X_10
    {
        get { return Get<decimal>("BF_X_10"); }
        set { Set("BF_X_10", value); }
    }

    public static UInt32 BF_X_10_MaxParameterSize { get { return 6; } }

    public decimal BF_X_11
    {
        get { return Get<decimal>("BF_X_11"); }
        set { Set("BF_X_11", value); }
    }

    public static UInt32 BF_X_11_MaxParameterSize { get { return 6; } }

    public decimal BF_X_12
    {
        get { return Get<decimal>("BF_X_12"); }
        set { Set("BF_X_12", value); }
    }

    public static UInt32 BF_X_12_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_1
    {
        get { return Get<decimal>("BF_Y_1"); }
        set { Set("BF_Y_1", value); }
    }

    public static UInt32 BF_Y_1_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_2
    {
        get { return Get<decimal>("BF_Y_2"); }
        set { Set("BF_Y_2", value); }
    }

    public static UInt32 BF_Y_2_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_3
    {
        get { return Get<decimal>("BF_Y_3"); }
        set { Set("BF_Y_3", value); }
    }

    public static UInt32 BF_Y_3_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_4
    {
        get { return Get<decimal>("BF_Y_4"); }
        set { Set("BF_Y_4", value); }
    }

    public static UInt32 BF_Y_4_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_5
    {
        get { return Get<decimal>("BF_Y_5"); }
        set { Set("BF_Y_5", value); }
    }

    public static UInt32 BF_Y_5_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_6
    {
        get { return Get<decimal>("BF_Y_6"); }
        set { Set("BF_Y_6", value); }
    }

    public static UInt32 BF_Y_6_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_7
    {
        get { return Get<decimal>("BF_Y_7"); }
        set { Set("BF_Y_7", value); }
    }

    public static UInt32 BF_Y_7_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_8
    {
        get { return Get<decimal>("BF_Y_8"); }
        set { Set("BF_Y_8", value); }
    }

    public static UInt32 BF_Y_8_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_9
    {
        get { return Get<decimal>("BF_Y_9"); }
        set { Set("BF_Y_9", value); }
    }

    public static UInt32 BF_Y_9_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_10
    {
        get { return Get<decimal>("BF_Y_10"); }
        set { Set("BF_Y_10", value); }
    }

    public static UInt32 BF_Y_10_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_11
    {
        get { return Get<decimal>("BF_Y_11"); }
        set { Set("BF_Y_11", value); }
    }

    public static UInt32 BF_Y_11_MaxParameterSize { get { return 6; } }

    public decimal BF_Y_12
    {
        get { return Get<decimal>("BF_Y_12"); }
        set { Set("BF_Y_12", value); }
    }

    public static UInt32 BF_Y_12_MaxParameterSize { get { return 6; } }
}
}
