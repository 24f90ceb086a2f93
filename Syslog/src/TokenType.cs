namespace Syslog
{
    /// <summary>
    /// Tokenization of the RFC5424 protocol attributes for when the Syslog Text
    /// Protocol parses a message containing RFC5424 style structured data elements
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// Marks the beginning of an RFC5424 Structured Data Element
        /// </summary>
        START_STRUCTURED_DATA,
        /// <summary>
        /// Marks the end of an RFC5424 Structured Data Element
        /// </summary>
        END_STRUCUTRED_DATA
    }
}
