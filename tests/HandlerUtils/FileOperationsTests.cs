using System.Diagnostics;
using System.IO;
using HandlerUtils;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    public class FileOperationsTests
    {
        [Fact]
        public void ASharingViolationIsRetriedAfterTheWaitTimeInMilliseconds()
        {
            int attempts = 0;
            var watch = Stopwatch.StartNew();

            FileOperations.WrapSharingViolations(() =>
            {
                if (++attempts < 3)
                {
                    throw new IOException("in use", -2147024864);
                }
            }, null, 5, 200);

            Assert.Equal(3, attempts);
            Assert.True(watch.ElapsedMilliseconds >= 380, watch.ElapsedMilliseconds + " ms");
        }
    }
}
