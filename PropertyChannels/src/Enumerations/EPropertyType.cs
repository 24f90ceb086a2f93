/*
 * Kinds of property target: none, single channel, group, ad hoc group, template.
 */
namespace PropertyChannels.Enumerations {
    public enum EPropertyType {
        None = 0,
        Single = 1,
        Group = 2,
        AdHoc = 3,
        Template = 4,
    }
}
