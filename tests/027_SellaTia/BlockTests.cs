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
    }
}
