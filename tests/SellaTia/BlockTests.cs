using System.Globalization;
using System.Threading;
using Xunit;
using ZalviVio;

namespace Tests.SellaTia
{
    public class BlockTests
    {
        [Fact]
        public void AGraphicEqualizerBlockIsReadBackFromItsPayload()
        {
            var block = new CTIMP017Output_LineGRAPHICEQ();
            block.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = 1;
            block.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = -3.5m;
            block.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 2.25m;
            block.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 6m;
            string payload = string.Empty;
            block.GetEPACommandPayload(ref payload);

            var back = new CTIMP017Output_LineGRAPHICEQ();
            back.SetEPACommandPayload(payload);

            Assert.Equal(block, back);
        }

        [Fact]
        public void ATelcoSettingsBlockWithShortNumbersIsReadBackFromItsPayload()
        {
            var block = new CTIMP017Telco_RxSETTINGS();
            block.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS = "5551234";
            block.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER = "5550000";
            string payload = string.Empty;
            block.GetEPACommandPayload(ref payload);

            var back = new CTIMP017Telco_RxSETTINGS();
            back.SetEPACommandPayload(payload);

            Assert.Equal("5551234", back.TIMP017Telco_RxSETTINGS_SETTINGS_LAST_DIALED_DIGITS);
            Assert.Equal("5550000", back.TIMP017Telco_RxSETTINGS_SETTINGS_LOCAL_NUMBER);
        }

        [Fact]
        public void AGraphicEqualizerGainKeepsItsPointUnderADecimalCommaCulture()
        {
            var block = new CTIMP017Output_LineGRAPHICEQ();
            block.TIMP017Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = -3.5m;
            string config = string.Empty;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                block.GetEPAConfigString("7,1,", ref config);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Contains("7,1,6,2,-3.5\r\n", config);
        }

        [Fact]
        public void AFilterBlockEqualToOneInASetIsFoundThere()
        {
            Assert.Contains(new CFILTER(), new System.Collections.Generic.HashSet<CFILTER> { new CFILTER() });
        }
    }
}
