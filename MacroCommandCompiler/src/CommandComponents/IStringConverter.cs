namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// An interface to manage converting a string into
    /// the parameter value TValue for its parent CommandProperty.
    /// </summary>
    public interface IStringConverter<T>
    {   
        /// <summary>
        /// The default value is passed in so the converter has a result when the string does not
        /// convert.
        /// </summary>
        T Convert( string data, T defValue );
    }
}
