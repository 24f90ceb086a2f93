/*
 * Keeps the raw bytes it was built from, next to a Name that callers set.
 */
namespace CalsaFen
{
    internal class NetStreamDeviceInfo
    {
        private readonly byte[] data;

        public NetStreamDeviceInfo(byte[] data)
        {
            this.data = data;
        }

        public string Name { get; set; }
    }
}
