/*
 * Gives the partial Constants class an empty public parameterless constructor.
 */
namespace SyneLia
{
    public partial class Constants
    {
        /// <summary>
        /// The body is empty, but any field initializers still run first.
        /// </summary>
        public Constants()
        {
        }
    }
}
