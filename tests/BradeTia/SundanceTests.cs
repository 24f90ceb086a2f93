using BradeTia;
using Xunit;

namespace Tests.BradeTia
{
    public class SundanceTests
    {
        [Fact]
        public void SundanceObjectsAreLocatedUnderItsDevice()
        {
            var sundance = new CSundance { BasicMicrophoneCount = 2, OutputGRCount = 1 };
            sundance.GRDevice.ObjectID = 9;

            CBasicMicrophone microphone = sundance.GetBasicMicrophone(1);

            var device = new CIDNode { Type = (uint)Constants.EDataType.eCSundance, ObjectID = 9 };
            Assert.Equal(new[] { device, new CIDNode { Type = (uint)Constants.EDataType.eCBasicMicrophone, ObjectID = 1 } }, microphone.LocationID.IDNode);
            Assert.Equal(new[] { device, new CIDNode { Type = (uint)Constants.EDataType.eCOutputGR, ObjectID = 0 } }, sundance.GetOutputGR(0).LocationID.IDNode);
            Assert.Null(sundance.GetBasicMicrophone(2));
            Assert.Null(sundance.GetOutputGR(1));
        }
    }
}
