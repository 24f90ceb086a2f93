namespace Common
{
    /// <summary>
    /// The pattern a name the user gives an object must match, and the message shown when it does
    /// not: letters, digits, spaces, hyphens and underscores.
    /// </summary>
    public class UtahsystemRegex
    {
        public string GENERIC_NAME_REGEX { get { return @"^[A-Za-z0-9 _\-]+$"; } }

        public string GENERIC_NAME_REGEX_ERROR_MSG { get { return "A name may hold only letters, digits, spaces, hyphens and underscores."; } }
    }
}
