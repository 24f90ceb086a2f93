/*
 * Declares a public parameterless constructor for the partial Constants class, with an empty body.
 */
namespace RmrProtocol_V10
{
    public partial class Constants
    {
        public Constants()
        {
        }
    }
}
