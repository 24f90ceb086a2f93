/*
 * Returns true without reading or changing any state.
 */
namespace RenroNor
{
    public partial class RoomRConverter
    {
        private bool ParseDeviceResources()
        {
            return true;
        }
    }
}
