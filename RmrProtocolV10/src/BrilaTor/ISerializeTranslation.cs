/*
 * Contract for writing a translation to the given file, returning success as a bool.
 */
namespace BrilaTor
{
   public interface ISerializeTranslation
    {
       bool SerializeTranslation(string pathFileName);
    }
}
