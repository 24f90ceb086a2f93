/*
 * Declares read-only property metadata: a numeric id, a type id and a description.
 */
namespace MacroCommandCompiler.Utils
{
    interface IRoomrPropertyMetadataBase
    {
        uint PropertyID { get; }
        ushort PropertyTypeID { get; }
        string Description { get; }
    }
}
