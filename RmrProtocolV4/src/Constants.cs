/*
 * Declares the partial class Constants with a parameterless constructor that does nothing.
 */
namespace RmrProtocol_V4
{
    public partial class Constants
    {
        public Constants()
        {
        }
    }
}
