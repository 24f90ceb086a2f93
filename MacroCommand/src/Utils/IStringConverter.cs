/*
 * Turns a string into a value of T; each call also passes a default value of T.
 */
namespace MacroCommand.Utils
{
    public interface IStringConverter<T>
    {
        T Convert(string data, T defValue);
    }
}
