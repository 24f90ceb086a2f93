
/*
 * Gives the partial Constants class an explicit public parameterless constructor.
 */
namespace ZalviVio
{
    public partial class Constants
    {
        #region constructor
        /// <summary>
        /// The body is empty, so this constructor adds no setup of its own.
        /// </summary>
        public Constants() { }
        #endregion
    }

}
