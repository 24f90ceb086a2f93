namespace BradeTia
{
    using System.Collections.Generic;

    /// <summary>
    /// The protocol constants.
    /// </summary>
    public partial class Constants
    {
        /// <summary>
        /// Gets a dictionary that maps a property identifier to its byte code.
        /// </summary>
        public static Dictionary<uint, byte> PropertyTypeMapping { get; private set; }
    }
}
