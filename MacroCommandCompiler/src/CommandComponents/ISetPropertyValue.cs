using System;
namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// Objects which change the value of a CommandProperty
    /// implement this interface
    /// </summary>
    public interface ISetPropertyValue
    {
        /// <summary>
        /// This object will change the value of a CommandProperty and or something else
        /// </summary>
        /// <param name="newValue">The new value for the CommandProperty</param>
        void SetValue(object newValue);

        /// <summary>
        /// Return the underlying data type the implmentation will use for its set value.
        /// </summary>
        Type ValueType { get; }
    }
}
