using System;

namespace RmrProtocol_V10
{
    // DeviceProps: the telephone interface's settings that its TelcoDeviceVM reads and sends,
    // declared under the property IDs it sends them with.

    public partial class CTelcoConfig
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("AutoAnswerEnable", 0x000000EA, 0);
            Property<decimal>("AudibleConnectLevel", 0x000101DB, 0m);
        }

        public Byte AutoAnswerEnable
        {
            get { return Get<Byte>("AutoAnswerEnable"); }
            set { Set("AutoAnswerEnable", value); }
        }

        public decimal AudibleConnectLevel
        {
            get { return Get<decimal>("AudibleConnectLevel"); }
            set { Set("AudibleConnectLevel", value); }
        }
    }
}
