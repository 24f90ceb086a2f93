namespace MacroCommandCompiler.Tokens
{
    /// <summary>
    /// Units of a time delay.
    /// </summary>
    public enum TimeDelayUnits
    {
        /// <summary>
        /// Values follow declaration order, so millisec is 0 and sec is 1.
        /// </summary>
        millisec,
        sec
    }
}
