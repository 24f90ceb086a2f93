using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001Input_Line (endpoint type 2): its ID, label and blocks.
    /// Its config lines read "2,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001Input_Line
    {
        public const ushort EndPointType = 2;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001Input_LineLEVEL HUD001Input_LineLEVEL { get; set; } = new CHUD001Input_LineLEVEL();
        public CHUD001Input_LineSIG_GEN HUD001Input_LineSIG_GEN { get; set; } = new CHUD001Input_LineSIG_GEN();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001Input_LineLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001Input_LineSIG_GEN.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001Input_Line.
    /// </summary>
    public class CHUD001Input_LineLEVEL : CEPABlock
    {
        public CHUD001Input_LineLEVEL()
            : base(1,
                new CEPAParameter("LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001Input_LineLEVEL(CHUD001Input_LineLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001Input_LineLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block SIG_GEN (number 2) of the version 7 endpoint HUD001Input_Line.
    /// </summary>
    public class CHUD001Input_LineSIG_GEN : CEPABlock
    {
        public CHUD001Input_LineSIG_GEN()
            : base(2,
                new CEPAParameter("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineSIG_GEN_SIG_GEN_FCY", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE", 8, 10, typeof(decimal)))
        {
        }

        public CHUD001Input_LineSIG_GEN(CHUD001Input_LineSIG_GEN other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_FCY
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_TYPE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }
}
