namespace ZenteZo
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    public class CTIMP014ProcessingFILTER_13 : INotifyPropertyChanged
    {
        
        public CTIMP014ProcessingFILTER_13()
        {
            
            _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY = string.Empty;
            _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN = string.Empty;
            _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE = string.Empty;
            _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT = string.Empty;
            _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW = string.Empty;
            _TIMP014ProcessingFILTER_13.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        
        public CTIMP014ProcessingFILTER_13(CTIMP014ProcessingFILTER_13 timp014processingfilter_13):
                    this()
        {
            SetValues(timp014processingfilter_13);
        }
        
        ~CTIMP014ProcessingFILTER_13()
        {
        }
        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014ProcessingFILTER_13
        {
            
            public byte TIMP014ProcessingFILTER_13_FILTER_13_TYPE;
            
            public string TIMP014ProcessingFILTER_13_FILTER_13_FCY;
            
            public string TIMP014ProcessingFILTER_13_FILTER_13_GAIN;
            
            public string TIMP014ProcessingFILTER_13_FILTER_13_SLOPE;
            
            public string TIMP014ProcessingFILTER_13_FILTER_13_SFT;
            
            public string TIMP014ProcessingFILTER_13_FILTER_13_BW;
            
            public byte TIMP014ProcessingFILTER_13_FILTER_13_ENABLE;
            
            public uint ID;
            
            public string RmrLabel;
        }
        
        private STIMP014ProcessingFILTER_13 _TIMP014ProcessingFILTER_13;
        
        #region Constants
        
        #endregion
        
        #region Private Members
        
        protected System.Collections.Generic.List<System.Xml.Linq.XElement> _UnknownNodes
            = new System.Collections.Generic.List<System.Xml.Linq.XElement>();
        
        protected System.Collections.Generic.List<System.Xml.Linq.XAttribute> _UnknownAttributes
            = new System.Collections.Generic.List<System.Xml.Linq.XAttribute>();
        
        private bool _SendNotification = true;
        #endregion
        
        #region Public Properties
        
        public byte TIMP014ProcessingFILTER_13_FILTER_13_TYPE
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE; }
            set {
                byte propertyValue = value;
                if ((propertyValue > 0xb))
                {
                    propertyValue = 0xb;
                }
                if ((propertyValue < 0))
                {
                    propertyValue = 0;
                }
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_TYPE(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_TYPE");
                }
            }
        }
        
        public string TIMP014ProcessingFILTER_13_FILTER_13_FCY
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY; }
            set {
                string propertyValue = value;
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_FCY(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_FCY");
                }
            }
        }
        
        public string TIMP014ProcessingFILTER_13_FILTER_13_GAIN
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN; }
            set {
                string propertyValue = value;
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_GAIN(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_GAIN");
                }
            }
        }
        
        public string TIMP014ProcessingFILTER_13_FILTER_13_SLOPE
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE; }
            set {
                string propertyValue = value;
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_SLOPE(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_SLOPE");
                }
            }
        }
        
        public string TIMP014ProcessingFILTER_13_FILTER_13_SFT
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT; }
            set {
                string propertyValue = value;
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_SFT(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_SFT");
                }
            }
        }
        
        public string TIMP014ProcessingFILTER_13_FILTER_13_BW
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW; }
            set {
                string propertyValue = value;
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_BW(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_BW");
                }
            }
        }
        
        public byte TIMP014ProcessingFILTER_13_FILTER_13_ENABLE
        {
            get { return this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE; }
            set {
                byte propertyValue = value;
                if ((propertyValue > 2))
                {
                    propertyValue = 2;
                }
                if ((propertyValue < 0))
                {
                    propertyValue = 0;
                }
                if (IsValidTIMP014ProcessingFILTER_13_FILTER_13_ENABLE(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE = propertyValue;
                    OnPropertyChanged("TIMP014ProcessingFILTER_13_FILTER_13_ENABLE");
                }
            }
        }
        
        public uint ID
        {
            get { return this._TIMP014ProcessingFILTER_13.ID; }
            set {
                uint propertyValue = value;
                if ((propertyValue > 0xffffff00))
                {
                    propertyValue = 0xffffff00;
                }
                if ((propertyValue < 0))
                {
                    propertyValue = 0;
                }
                if (IsValidID(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.ID = propertyValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get { return this._TIMP014ProcessingFILTER_13.RmrLabel; }
            set
            {
                string propertyValue = value;

                if (IsValidRmrLabel(propertyValue))
                {
                    _TIMP014ProcessingFILTER_13.RmrLabel = propertyValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        #endregion
        
        #region Public Static Properties
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_TYPE_ParameterNumber
        {
            get { return 1; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_TYPE_MaxParameterSize
        {
            get { return 3; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_TYPE_PropertyID
        {
            get { return 879; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_FCY_ParameterNumber
        {
            get { return 2; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_FCY_MaxParameterSize
        {
            get { return 10; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_FCY_PropertyID
        {
            get { return 880; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_GAIN_ParameterNumber
        {
            get { return 3; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_GAIN_MaxParameterSize
        {
            get { return 7; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_GAIN_PropertyID
        {
            get { return 881; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SLOPE_ParameterNumber
        {
            get { return 4; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SLOPE_PropertyID
        {
            get { return 882; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SFT_ParameterNumber
        {
            get { return 5; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SFT_MaxParameterSize
        {
            get { return 3; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_SFT_PropertyID
        {
            get { return 883; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_BW_ParameterNumber
        {
            get { return 6; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_BW_MaxParameterSize
        {
            get { return 7; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_BW_PropertyID
        {
            get { return 884; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_ParameterNumber
        {
            get { return 7; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }
        
        public static uint TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_PropertyID
        {
            get { return 885; }
        }
        
        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }
        
        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }
        
        public static uint ID_PropertyID
        {
            get { return 3413; }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }
        #endregion
        
        #region Public Methods
        
        public virtual void SetDefaultValues()
        {
            this.TIMP014ProcessingFILTER_13_FILTER_13_TYPE = 0;
            this.TIMP014ProcessingFILTER_13_FILTER_13_FCY = "";
            this.TIMP014ProcessingFILTER_13_FILTER_13_GAIN = "";
            this.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE = "";
            this.TIMP014ProcessingFILTER_13_FILTER_13_SFT = "";
            this.TIMP014ProcessingFILTER_13_FILTER_13_BW = "";
            this.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }
        
        public void SetValues(CTIMP014ProcessingFILTER_13 timp014processingfilter_13)
        {
            this.TIMP014ProcessingFILTER_13_FILTER_13_TYPE = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE;
            this.TIMP014ProcessingFILTER_13_FILTER_13_FCY = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY;
            this.TIMP014ProcessingFILTER_13_FILTER_13_GAIN = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN;
            this.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE;
            this.TIMP014ProcessingFILTER_13_FILTER_13_SFT = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT;
            this.TIMP014ProcessingFILTER_13_FILTER_13_BW = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_BW;
            this.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE = timp014processingfilter_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE;
            this.ID = timp014processingfilter_13.ID;
            this.RmrLabel = timp014processingfilter_13.RmrLabel;
        }
        
        public override bool Equals(object other)
        {
            return ((other is CTIMP014ProcessingFILTER_13) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW) 
                        && ((this._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE) 
                        && ((this._TIMP014ProcessingFILTER_13.ID == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.ID) 
                        && (this._TIMP014ProcessingFILTER_13.RmrLabel == ((CTIMP014ProcessingFILTER_13)other)._TIMP014ProcessingFILTER_13.RmrLabel))))))))));
        }
        
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        
        /// <summary>
        /// Used to determine if a packetData bag 
        /// is valid or not.
        /// </summary>
        /// <returns>True, This data is Valid
        /// <para>False, This data is Invalid</para>
        /// </returns>
        public virtual bool IsValid()
        {
            return (IsValidTIMP014ProcessingFILTER_13_FILTER_13_TYPE(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_TYPE) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_FCY(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_FCY) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_GAIN(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_GAIN) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_SLOPE(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SLOPE) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_SFT(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_SFT) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_BW(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_BW) 
                        && (IsValidTIMP014ProcessingFILTER_13_FILTER_13_ENABLE(_TIMP014ProcessingFILTER_13.TIMP014ProcessingFILTER_13_FILTER_13_ENABLE) 
                        && (IsValidID(_TIMP014ProcessingFILTER_13.ID) && IsValidRmrLabel(_TIMP014ProcessingFILTER_13.RmrLabel)))))))));
        }
        
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)16, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)1, TIMP014ProcessingFILTER_13_FILTER_13_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)2, TIMP014ProcessingFILTER_13_FILTER_13_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)3, TIMP014ProcessingFILTER_13_FILTER_13_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)4, TIMP014ProcessingFILTER_13_FILTER_13_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)5, TIMP014ProcessingFILTER_13_FILTER_13_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)6, TIMP014ProcessingFILTER_13_FILTER_13_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)16, (ushort)7, TIMP014ProcessingFILTER_13_FILTER_13_ENABLE);
        }
        
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)16, ID);
        }
        
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if ((subBlockNumber == 16))
            {
                switch (parameterNumber)
                {
                    case (1):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_TYPE.ToString());
                        break;
                    }
                    case (2):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_FCY.ToString());
                        break;
                    }
                    case (3):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_GAIN.ToString());
                        break;
                    }
                    case (4):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_SLOPE.ToString());
                        break;
                    }
                    case (5):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_SFT.ToString());
                        break;
                    }
                    case (6):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_BW.ToString());
                        break;
                    }
                    case (7):
                    {
                        macrostring = string.Format("{0},{1}", prefix, TIMP014ProcessingFILTER_13_FILTER_13_ENABLE.ToString());
                        break;
                    }
                }
            }
        }
        
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint totalPayloadLength = (TIMP014ProcessingFILTER_13_FILTER_13_TYPE_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_FCY_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_GAIN_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_SLOPE_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_SFT_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_BW_MaxParameterSize 
                        + (TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_MaxParameterSize + ID_MaxParameterSize)))))));
            payloadLength = string.Format("{0}", totalPayloadLength);
        }
        
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(((decimal)(TIMP014ProcessingFILTER_13_FILTER_13_TYPE)), TIMP014ProcessingFILTER_13_FILTER_13_TYPE_MaxParameterSize, TIMP014ProcessingFILTER_13_FILTER_13_TYPE.ToString().Length);
            payload += TIMP014ProcessingFILTER_13_FILTER_13_FCY.PadRight((int)TIMP014ProcessingFILTER_13_FILTER_13_FCY_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_13_FILTER_13_GAIN.PadRight((int)TIMP014ProcessingFILTER_13_FILTER_13_GAIN_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_13_FILTER_13_SLOPE.PadRight((int)TIMP014ProcessingFILTER_13_FILTER_13_SLOPE_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_13_FILTER_13_SFT.PadRight((int)TIMP014ProcessingFILTER_13_FILTER_13_SFT_MaxParameterSize, '\0');
            payload += TIMP014ProcessingFILTER_13_FILTER_13_BW.PadRight((int)TIMP014ProcessingFILTER_13_FILTER_13_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(((decimal)(TIMP014ProcessingFILTER_13_FILTER_13_ENABLE)), TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_MaxParameterSize, TIMP014ProcessingFILTER_13_FILTER_13_ENABLE.ToString().Length);
        }
        
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            TIMP014ProcessingFILTER_13_FILTER_13_TYPE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_13_FILTER_13_TYPE_MaxParameterSize));
            TIMP014ProcessingFILTER_13_FILTER_13_FCY = payload.Substring(index, ((int)(10))).Trim('\0');
            index = index + 10;
            TIMP014ProcessingFILTER_13_FILTER_13_GAIN = payload.Substring(index, ((int)(7))).Trim('\0');
            index = index + 7;
            TIMP014ProcessingFILTER_13_FILTER_13_SLOPE = payload.Substring(index, ((int)(7))).Trim('\0');
            index = index + 7;
            TIMP014ProcessingFILTER_13_FILTER_13_SFT = payload.Substring(index, ((int)(3))).Trim('\0');
            index = index + 3;
            TIMP014ProcessingFILTER_13_FILTER_13_BW = payload.Substring(index, ((int)(7))).Trim('\0');
            index = index + 7;
            TIMP014ProcessingFILTER_13_FILTER_13_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP014ProcessingFILTER_13_FILTER_13_ENABLE_MaxParameterSize));
        }
        #endregion
        
        #region Protected Methods
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_TYPE(byte timp014processingfilter_13_filter_13_type)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_type < 0) 
                        || (timp014processingfilter_13_filter_13_type > 0xb)))
            {
                isValid = false;
            }
            else
            {
                if (((timp014processingfilter_13_filter_13_type % 1) != 0) && (timp014processingfilter_13_filter_13_type != 0xb))
                {
                    isValid = false;
                }
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_FCY(string timp014processingfilter_13_filter_13_fcy)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_fcy == null) 
                        || ((timp014processingfilter_13_filter_13_fcy.Length < 0) 
                        || (timp014processingfilter_13_filter_13_fcy.Length > 10))))
            {
                isValid = false;
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_GAIN(string timp014processingfilter_13_filter_13_gain)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_gain == null) 
                        || ((timp014processingfilter_13_filter_13_gain.Length < 0) 
                        || (timp014processingfilter_13_filter_13_gain.Length > 7))))
            {
                isValid = false;
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_SLOPE(string timp014processingfilter_13_filter_13_slope)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_slope == null) 
                        || ((timp014processingfilter_13_filter_13_slope.Length < 0) 
                        || (timp014processingfilter_13_filter_13_slope.Length > 7))))
            {
                isValid = false;
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_SFT(string timp014processingfilter_13_filter_13_sft)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_sft == null) 
                        || ((timp014processingfilter_13_filter_13_sft.Length < 0) 
                        || (timp014processingfilter_13_filter_13_sft.Length > 3))))
            {
                isValid = false;
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_BW(string timp014processingfilter_13_filter_13_bw)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_bw == null) 
                        || ((timp014processingfilter_13_filter_13_bw.Length < 0) 
                        || (timp014processingfilter_13_filter_13_bw.Length > 7))))
            {
                isValid = false;
            }
            return isValid;
        }
        
        protected bool IsValidTIMP014ProcessingFILTER_13_FILTER_13_ENABLE(byte timp014processingfilter_13_filter_13_enable)
        {
            bool isValid = true;
            if (((timp014processingfilter_13_filter_13_enable < 0) 
                        || (timp014processingfilter_13_filter_13_enable > 2)))
            {
                isValid = false;
            }
            else
            {
                if (((timp014processingfilter_13_filter_13_enable % 1) != 0) && (timp014processingfilter_13_filter_13_enable != 2))
                {
                    isValid = false;
                }
            }
            return isValid;
        }
        
        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            if (((id < 0) 
                        || (id > 0xffffff00)))
            {
                isValid = false;
            }
            else
            {
                if (((id % 1) != 0) && (id != 0xffffff00))
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;
            if (((rmrlabel == null) 
                        || ((rmrlabel.Length < 0) 
                        || (rmrlabel.Length > 255))))
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion
        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Event Handlers
        protected virtual void OnPropertyChanged(string name)
        {
            if (((PropertyChanged != null) 
                        && (_SendNotification == true)))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
