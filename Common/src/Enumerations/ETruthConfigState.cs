/*
 * A three-way setting whose implicit numbering makes Ignore, at 0, the default.
 */
namespace Common.Enumerations
{
    public enum ETruthConfigState
    {
        Ignore,
        On,
        Off
    }
}
