/*
 * Keeps one filter's settings (a type code, five text parameters, an enable code, an ID and a
 * label) in a private struct behind properties that notify on change. It converts them to and from
 * comma-separated config lines, short macro strings and a fixed-width payload. Apart from the
 * empty strings the constructor writes directly, every write goes through a property setter,
 * including defaults, copies and payload parsing. Numeric setters clamp into range, and text
 * setters ignore null or over-long text before raising PropertyChanged. Static ParameterNumber and
 * MaxParameterSize values fix each field's position and width, and the payload writer and reader
 * both depend on that shared order.
 */
using System.Runtime.InteropServices;

using Common;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that listeners hear about each accepted value. Every
    /// property reads and writes the private struct rather than a separate backing field.
    /// </summary>
    public class CTIMP017ProcessingFILTER_3 : INotifyPropertyChanged
    {

        /// <summary>
        /// Once construction is done, TYPE, ENABLE and ID are 0 and every text field is empty.
        /// </summary>
        public CTIMP017ProcessingFILTER_3()
        {
            // These write the struct directly and skip the setters, so the text fields are
            // non-null before SetDefaultValues runs; until then the struct's strings are null.
            _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY = string.Empty;
            _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN = string.Empty;
            _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE = string.Empty;
            _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT = string.Empty;
            _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW = string.Empty;
            _TIMP017ProcessingFILTER_3.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here during base
            // construction.
            SetDefaultValues();
        }
        /// <summary>
        /// this() sets up defaults first, and then SetValues copies the source through the setters,
        /// so each copied value is checked again. A null source throws NullReferenceException when
        /// its first property is read.
        /// </summary>
        public CTIMP017ProcessingFILTER_3(CTIMP017ProcessingFILTER_3 timp017processingfilter_3) : this()
        {
            SetValues(timp017processingfilter_3);
        }

        ~CTIMP017ProcessingFILTER_3()
        {
        }

        /// <summary>
        /// Sequential layout with 1-byte packing fixes the field order for interop marshalling.
        /// Inside this class the struct is the storage that the properties, Equals and IsValid
        /// read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct STIMP017ProcessingFILTER_3
        {
            
            /// <summary>
            /// The TYPE setter keeps this in the range 0 through 11.
            /// </summary>
            public byte TIMP017ProcessingFILTER_3_FILTER_3_TYPE;
            
            /// <summary>
            /// FCY, GAIN, SLOPE, SFT and BW each hold at most 10, 7, 7, 3 and 7 characters, the
            /// same as their MaxParameterSize values.
            /// </summary>
            public string TIMP017ProcessingFILTER_3_FILTER_3_FCY;
            
            public string TIMP017ProcessingFILTER_3_FILTER_3_GAIN;
            
            public string TIMP017ProcessingFILTER_3_FILTER_3_SLOPE;
            
            public string TIMP017ProcessingFILTER_3_FILTER_3_SFT;
            
            public string TIMP017ProcessingFILTER_3_FILTER_3_BW;
            
            /// <summary>
            /// The ENABLE setter keeps this in the range 0 through 2.
            /// </summary>
            public byte TIMP017ProcessingFILTER_3_FILTER_3_ENABLE;
            
            /// <summary>
            /// Used for equality, the hash code and the start of every config line, but not as a
            /// numbered payload field.
            /// </summary>
            public uint ID;
            
            /// <summary>
            /// Up to 255 characters; it is not written to any config, macro or payload string.
            /// </summary>
            public string RmrLabel;
        };

        /// <summary>
        /// The setter clamps before it validates. For example, 200 becomes 11, so every byte passes
        /// the validity check that follows and the value is always stored and announced.
        /// </summary>
        public Byte TIMP017ProcessingFILTER_3_FILTER_3_TYPE{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE;}set{Byte tmptimp017processingfilter_3_filter_3_type=(Byte)value;if (tmptimp017processingfilter_3_filter_3_type>(Byte)11)
                {
                    tmptimp017processingfilter_3_filter_3_type=(Byte)11;}
                if (tmptimp017processingfilter_3_filter_3_type<(Byte)0)
                {
                    tmptimp017processingfilter_3_filter_3_type=(Byte)0;}
                // The text setters have no clamp. FCY, GAIN, SLOPE, SFT and BW accept a value only
                // if it is non-null and no longer than 10, 7, 7, 3 or 7 characters. A rejected
                // value leaves the old one in place and raises no event, so assigning an
                // 11-character FCY keeps the previous FCY.
                if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_TYPE(tmptimp017processingfilter_3_filter_3_type)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE=tmptimp017processingfilter_3_filter_3_type;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_TYPE");}}}public String TIMP017ProcessingFILTER_3_FILTER_3_FCY{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY;}set{String tmptimp017processingfilter_3_filter_3_fcy=(String)value;if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_FCY(tmptimp017processingfilter_3_filter_3_fcy)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY=tmptimp017processingfilter_3_filter_3_fcy;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_FCY");}}}public String TIMP017ProcessingFILTER_3_FILTER_3_GAIN{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN;}set{String tmptimp017processingfilter_3_filter_3_gain=(String)value;if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_GAIN(tmptimp017processingfilter_3_filter_3_gain)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN=tmptimp017processingfilter_3_filter_3_gain;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_GAIN");}}}public String TIMP017ProcessingFILTER_3_FILTER_3_SLOPE{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE;}set{String tmptimp017processingfilter_3_filter_3_slope=(String)value;if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_SLOPE(tmptimp017processingfilter_3_filter_3_slope)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE=tmptimp017processingfilter_3_filter_3_slope;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_SLOPE");}}}public String TIMP017ProcessingFILTER_3_FILTER_3_SFT{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT;}set{String tmptimp017processingfilter_3_filter_3_sft=(String)value;if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_SFT(tmptimp017processingfilter_3_filter_3_sft)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT=tmptimp017processingfilter_3_filter_3_sft;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_SFT");}}}public String TIMP017ProcessingFILTER_3_FILTER_3_BW{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW;}set{String tmptimp017processingfilter_3_filter_3_bw=(String)value;if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_BW(tmptimp017processingfilter_3_filter_3_bw)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW=tmptimp017processingfilter_3_filter_3_bw;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_BW");}}}public Byte TIMP017ProcessingFILTER_3_FILTER_3_ENABLE{get{return _TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE;}set{Byte tmptimp017processingfilter_3_filter_3_enable=(Byte)value;if (tmptimp017processingfilter_3_filter_3_enable>(Byte)2)
                {
                    // ENABLE's ceiling: 5 is stored as 2, so like TYPE it is never rejected once
                    // clamped.
                    tmptimp017processingfilter_3_filter_3_enable=(Byte)2;}
                if (tmptimp017processingfilter_3_filter_3_enable<(Byte)0)
                {
                    tmptimp017processingfilter_3_filter_3_enable=(Byte)0;}
                // The ID setter clamps anything above 4294967040 down to 4294967040 and then
                // always stores it.
                if (IsValidTIMP017ProcessingFILTER_3_FILTER_3_ENABLE(tmptimp017processingfilter_3_filter_3_enable)){_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE=tmptimp017processingfilter_3_filter_3_enable;OnPropertyChanged("TIMP017ProcessingFILTER_3_FILTER_3_ENABLE");}}}public UInt32 ID{get{return _TIMP017ProcessingFILTER_3.ID;}set{UInt32 tmpid=(UInt32)value;if (tmpid>(UInt32)4294967040)
                {
                    tmpid=(UInt32)4294967040;}
                if (tmpid<(UInt32)0)
                {
                    tmpid=(UInt32)0;}
                // RmrLabel accepts any non-null string of up to 255 characters. Like ID it has
                // ParameterNumber 0, so it is never emitted as a numbered parameter.
                // SetDefaultValues and SetValues assign through the setters, so each value is
                // rechecked and fires its own PropertyChanged. Equals compares every struct field,
                // strings by value. GetHashCode uses ID alone, which agrees with Equals because
                // equal objects share an ID. GetEPAConfigString appends one line per parameter: ID
                // 42 and FCY "1000" give "6,42,6,2,1000\r\n". GetEPAGroupConfigString replaces
                // configString with "6,42".
                if (IsValidID(tmpid)){_TIMP017ProcessingFILTER_3.ID=tmpid;OnPropertyChanged("ID");}}}public String RmrLabel{get{return _TIMP017ProcessingFILTER_3.RmrLabel;}set{String tmprmrlabel=(String)value;if (IsValidRmrLabel(tmprmrlabel)){_TIMP017ProcessingFILTER_3.RmrLabel=tmprmrlabel;OnPropertyChanged("RmrLabel");}}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_TYPE_ParameterNumber{get{return 1;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize{get{return 3;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_TYPE_PropertyID{get{return 986;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_FCY_ParameterNumber{get{return 2;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize{get{return 10;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_FCY_PropertyID{get{return 987;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_GAIN_ParameterNumber{get{return 3;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize{get{return 7;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_GAIN_PropertyID{get{return 988;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_ParameterNumber{get{return 4;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize{get{return 7;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_PropertyID{get{return 989;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SFT_ParameterNumber{get{return 5;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize{get{return 3;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_SFT_PropertyID{get{return 990;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_BW_ParameterNumber{get{return 6;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize{get{return 7;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_BW_PropertyID{get{return 991;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_ParameterNumber{get{return 7;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize{get{return 6;}}public static UInt32 TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_PropertyID{get{return 992;}}public static UInt32 ID_ParameterNumber{get{return 0;}}public static UInt32 ID_MaxParameterSize{get{return 0;}}public static UInt32 ID_PropertyID{get{return 3413;}}public static UInt32 RmrLabel_ParameterNumber{get{return 0;}}public static UInt32 RmrLabel_MaxParameterSize{get{return 0;}}public static UInt32 RmrLabel_PropertyID{get{return 65538;}}public virtual void SetDefaultValues(){TIMP017ProcessingFILTER_3_FILTER_3_TYPE=(Byte)(0);TIMP017ProcessingFILTER_3_FILTER_3_FCY=((String)"");TIMP017ProcessingFILTER_3_FILTER_3_GAIN=((String)"");TIMP017ProcessingFILTER_3_FILTER_3_SLOPE=((String)"");TIMP017ProcessingFILTER_3_FILTER_3_SFT=((String)"");TIMP017ProcessingFILTER_3_FILTER_3_BW=((String)"");TIMP017ProcessingFILTER_3_FILTER_3_ENABLE=(Byte)(0);ID=(UInt32)(0);RmrLabel=((String)"");}public void SetValues(CTIMP017ProcessingFILTER_3 timp017processingfilter_3){TIMP017ProcessingFILTER_3_FILTER_3_TYPE=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE;TIMP017ProcessingFILTER_3_FILTER_3_FCY=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY;TIMP017ProcessingFILTER_3_FILTER_3_GAIN=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN;TIMP017ProcessingFILTER_3_FILTER_3_SLOPE=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE;TIMP017ProcessingFILTER_3_FILTER_3_SFT=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT;TIMP017ProcessingFILTER_3_FILTER_3_BW=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_BW;TIMP017ProcessingFILTER_3_FILTER_3_ENABLE=timp017processingfilter_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE;ID=timp017processingfilter_3.ID;RmrLabel=timp017processingfilter_3.RmrLabel;}public override bool Equals(object other){return other is CTIMP017ProcessingFILTER_3&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW&&_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE&&_TIMP017ProcessingFILTER_3.ID==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.ID&&_TIMP017ProcessingFILTER_3.RmrLabel==((CTIMP017ProcessingFILTER_3)other)._TIMP017ProcessingFILTER_3.RmrLabel;}public override int GetHashCode(){return ID.GetHashCode();}public virtual bool IsValid(){return IsValidTIMP017ProcessingFILTER_3_FILTER_3_TYPE(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_TYPE)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_FCY(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_FCY)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_GAIN(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_GAIN)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_SLOPE(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SLOPE)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_SFT(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_SFT)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_BW(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_BW)&&IsValidTIMP017ProcessingFILTER_3_FILTER_3_ENABLE(_TIMP017ProcessingFILTER_3.TIMP017ProcessingFILTER_3_FILTER_3_ENABLE)&&IsValidID(_TIMP017ProcessingFILTER_3.ID)&&IsValidRmrLabel(_TIMP017ProcessingFILTER_3.RmrLabel);}public virtual void GetEPAConfigString(ref string configString){string configBeginning=string.Format("{0},{1},",(ushort)6,ID);GetEPAConfigString(configBeginning,ref configString);}public virtual void GetEPAConfigString(string configBeginning,ref string configString){configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)1,TIMP017ProcessingFILTER_3_FILTER_3_TYPE);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)2,TIMP017ProcessingFILTER_3_FILTER_3_FCY);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)3,TIMP017ProcessingFILTER_3_FILTER_3_GAIN);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)4,TIMP017ProcessingFILTER_3_FILTER_3_SLOPE);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)5,TIMP017ProcessingFILTER_3_FILTER_3_SFT);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)6,TIMP017ProcessingFILTER_3_FILTER_3_BW);configString+=string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)6,(ushort)7,TIMP017ProcessingFILTER_3_FILTER_3_ENABLE);}public virtual void GetEPAGroupConfigString(ref string configString){configString=string.Format("{0},{1}",(ushort)6,ID);}public virtual void GetEPAMacroString(string prefix,uint subBlockNumber,uint parameterNumber,ref string macrostring){macrostring=string.Empty;string tmpPrefix=string.Format("{0},{1},{2},",prefix,subBlockNumber,parameterNumber);if (subBlockNumber==6)
            {
                // Only sub-block 6 produces output. Because macrostring was emptied first, any
                // other sub-block or parameter number returns an empty string.
                switch(parameterNumber)
                {
                    // Case numbers match the static ParameterNumber values. The result is the
                    // prefix and the value joined by a comma, so prefix "M" with FCY "1000" gives
                    // "M,1000".
                    case 1:
                        // The byte code is formatted in decimal, so TYPE 11 gives "M,11".
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_TYPE);
                        break;
                    case 2:
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_FCY);
                        break;
                    case 3:
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_GAIN);
                        break;
                    case 4:
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_SLOPE);
                        break;
                    case 5:
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_SFT);
                        break;
                    case 6:
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_BW);
                        break;
                    case 7:
                        // ENABLE is parameter 7, the last one this switch covers.
                        macrostring=string.Format("{0},{1}",prefix,TIMP017ProcessingFILTER_3_FILTER_3_ENABLE);
                        // The payload length is the fixed sum of the field widths,
                        // 3+10+7+7+3+7+6+0 = 43, so it is always "43" whatever the fields hold.
                        // GetEPACommandPayload appends to the given string in parameter order.
                        // TYPE and ENABLE go through C1Packet with widths 3 and 6, while the text
                        // fields are padded with '\0' to their widths. SetEPACommandPayload reads
                        // back in the same order with those fixed widths.
                        // When reading, payload_index is passed by ref to
                        // C1Packet.ConvertStringToNumber, and each text field then moves it on by
                        // its own width, so the steps must keep this order. A payload shorter than
                        // the layout makes Substring throw ArgumentOutOfRangeException. Trim(new
                        // char[1]) removes only NUL characters from both ends. Values read back
                        // pass through the setters, so a TYPE above 11 is stored as 11.
                        break;
                }}}public virtual void GetEPAPayloadLength(ref string payloadLength){UInt32 tmpTotalSize=TIMP017ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize+TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize+ID_MaxParameterSize;payloadLength=string.Format("{0}",tmpTotalSize);}public virtual void GetEPACommandPayload(ref string payload){payload+=C1Packet.ConvertNumberToString(TIMP017ProcessingFILTER_3_FILTER_3_TYPE,TIMP017ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize,TIMP017ProcessingFILTER_3_FILTER_3_TYPE.ToString().Length);payload+=TIMP017ProcessingFILTER_3_FILTER_3_FCY.PadRight((int)TIMP017ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize,'\0');payload+=TIMP017ProcessingFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP017ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize,'\0');payload+=TIMP017ProcessingFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize,'\0');payload+=TIMP017ProcessingFILTER_3_FILTER_3_SFT.PadRight((int)TIMP017ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize,'\0');payload+=TIMP017ProcessingFILTER_3_FILTER_3_BW.PadRight((int)TIMP017ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize,'\0');payload+=C1Packet.ConvertNumberToString(TIMP017ProcessingFILTER_3_FILTER_3_ENABLE,TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize,TIMP017ProcessingFILTER_3_FILTER_3_ENABLE.ToString().Length);}public virtual void SetEPACommandPayload(string payload){int payload_index=(int)(0);TIMP017ProcessingFILTER_3_FILTER_3_TYPE=(byte)System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref payload_index,TIMP017ProcessingFILTER_3_FILTER_3_TYPE_MaxParameterSize));TIMP017ProcessingFILTER_3_FILTER_3_FCY=(string)payload.Substring(payload_index,(int)TIMP017ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim(new char[1]);payload_index+=(int)TIMP017ProcessingFILTER_3_FILTER_3_FCY_MaxParameterSize;TIMP017ProcessingFILTER_3_FILTER_3_GAIN=(string)payload.Substring(payload_index,(int)TIMP017ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim(new char[1]);payload_index+=(int)TIMP017ProcessingFILTER_3_FILTER_3_GAIN_MaxParameterSize;TIMP017ProcessingFILTER_3_FILTER_3_SLOPE=(string)payload.Substring(payload_index,(int)TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim(new char[1]);payload_index+=(int)TIMP017ProcessingFILTER_3_FILTER_3_SLOPE_MaxParameterSize;TIMP017ProcessingFILTER_3_FILTER_3_SFT=(string)payload.Substring(payload_index,(int)TIMP017ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim(new char[1]);payload_index+=(int)TIMP017ProcessingFILTER_3_FILTER_3_SFT_MaxParameterSize;TIMP017ProcessingFILTER_3_FILTER_3_BW=(string)payload.Substring(payload_index,(int)TIMP017ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize).Trim(new char[1]);payload_index+=(int)TIMP017ProcessingFILTER_3_FILTER_3_BW_MaxParameterSize;TIMP017ProcessingFILTER_3_FILTER_3_ENABLE=(byte)System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref payload_index,TIMP017ProcessingFILTER_3_FILTER_3_ENABLE_MaxParameterSize));}
        /// <summary>
        /// Returns true exactly for 0 through 11. Since the setter clamps first, a stored TYPE
        /// always passes, and IsValid repeats this check on the stored value.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_TYPE(Byte timp017processingfilter_3_filter_3_type)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_type<(Byte)0||timp017processingfilter_3_filter_3_type>(Byte)11)
            {
                valid=false;
            }
            else
            {
                if ( (timp017processingfilter_3_filter_3_type%(Byte)1!=(Byte)0) && (timp017processingfilter_3_filter_3_type!=(Byte)11))
                {
                    valid=false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Null is rejected and the empty default passes. The limit of 10 equals
        /// FCY_MaxParameterSize, so a stored FCY always fits its payload slot and PadRight yields
        /// exactly 10 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_FCY(String timp017processingfilter_3_filter_3_fcy)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_fcy==null||timp017processingfilter_3_filter_3_fcy.Length<0||timp017processingfilter_3_filter_3_fcy.Length>10)
            {
                valid=false;
            }
            return valid;
        }
        /// <summary>
        /// A GAIN of at most 7 characters fits its 7-character payload slot without being cut.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_GAIN(String timp017processingfilter_3_filter_3_gain)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_gain==null||timp017processingfilter_3_filter_3_gain.Length<0||timp017processingfilter_3_filter_3_gain.Length>7)
            {
                valid=false;
            }
            return valid;
        }
        /// <summary>
        /// The limit of 7 matches SLOPE_MaxParameterSize, the width that SetEPACommandPayload reads
        /// back.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_SLOPE(String timp017processingfilter_3_filter_3_slope)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_slope==null||timp017processingfilter_3_filter_3_slope.Length<0||timp017processingfilter_3_filter_3_slope.Length>7)
            {
                valid=false;
            }
            return valid;
        }
        /// <summary>
        /// SFT has the narrowest text slot: a 4-character value such as "12.5" is ignored by the
        /// setter.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_SFT(String timp017processingfilter_3_filter_3_sft)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_sft==null||timp017processingfilter_3_filter_3_sft.Length<0||timp017processingfilter_3_filter_3_sft.Length>3)
            {
                valid=false;
            }
            return valid;
        }
        /// <summary>
        /// The limit of 7 matches BW_MaxParameterSize, so BW cannot spill into the ENABLE field
        /// that follows it in the payload.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_BW(String timp017processingfilter_3_filter_3_bw)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_bw==null||timp017processingfilter_3_filter_3_bw.Length<0||timp017processingfilter_3_filter_3_bw.Length>7)
            {
                valid=false;
            }
            return valid;
        }
        /// <summary>
        /// Returns true exactly for 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_3_FILTER_3_ENABLE(Byte timp017processingfilter_3_filter_3_enable)
        {
            bool valid=true;if (timp017processingfilter_3_filter_3_enable<(Byte)0||timp017processingfilter_3_filter_3_enable>(Byte)2)
            {
                valid=false;
            }
            else
            {
                if ( (timp017processingfilter_3_filter_3_enable%(Byte)1!=(Byte)0) && (timp017processingfilter_3_filter_3_enable!=(Byte)2))
                {
                    valid=false;
                }
            }
            return valid;
        }
        /// <summary>
        /// Returns true for 0 through 4294967040. The setter clamps larger IDs down to that limit
        /// rather than rejecting them.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid=true;if (id<(UInt32)0||id>(UInt32)4294967040)
            {
                valid=false;
            }
            else
            {
                if ( (id%(UInt32)1!=(UInt32)0) && (id!=(UInt32)4294967040))
                {
                    valid=false;
                }
            }
            return valid;
        }
        /// <summary>
        /// RmrLabel_MaxParameterSize is 0, so this 255-character limit stands on its own and is not
        /// tied to any payload width.
        /// </summary>
        protected bool IsValidRmrLabel(String rmrlabel)
        {
            bool valid=true;if (rmrlabel==null||rmrlabel.Length<0||rmrlabel.Length>255)
            {
                valid=false;
            }
            return valid;
        }
        
        /// <summary>
        /// Handlers receive the property name exactly as each setter passes it, for example
        /// "TIMP017ProcessingFILTER_3_FILTER_3_FCY".
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // This needs both a subscriber and _SendNotification set to true. If either is missing
            // the setter has still stored the value, and only the notice is skipped.
            if (PropertyChanged!=null&&_SendNotification)
            {
                this.PropertyChanged(this,new PropertyChangedEventArgs(name));
            }
        }


        /// <summary>
        /// Starts as zeros and nulls before the constructor body runs. Equals reads this field
        /// directly on both instances instead of going through the properties.
        /// </summary>
        private STIMP017ProcessingFILTER_3 _TIMP017ProcessingFILTER_3;
        /// <summary>
        /// Starts as an empty list in each instance and is reachable from derived classes.
        /// </summary>
        protected List<XElement> _UnknownNodes=new List<XElement> ();
        protected List<XAttribute> _UnknownAttributes=new List<XAttribute> ();
        /// <summary>
        /// Starts true. While it is false, OnPropertyChanged raises nothing, though the setters
        /// still store values.
        /// </summary>
        private bool _SendNotification=true;
        
    }
}
