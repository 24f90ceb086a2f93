using HandlerUtils;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    public class RequestCountDownTests
    {
        [Fact]
        public void AKeyWithBracesIsListedAndTheCounterStaysUsable()
        {
            var counter = new RequestCountDown<string>();
            counter.AddOperationRequest("{project}", 2);

            Assert.Contains("Key: {project}\tCount: 2", counter.ToString());
            Assert.Equal(2, counter.ReportOn("{project}"));
        }

        [Fact]
        public void AReplyThatFailsReleasesTheCounterForTheNextCall()
        {
            var counter = new RequestCountDown<string>();
            counter.AddOperationRequest("config", 2);

            Assert.Equal(-1, counter.CountOperationReply(null));
            Assert.Equal(1, counter.CountOperationReply("config"));
        }
    }
}
