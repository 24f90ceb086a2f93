/*
 * Commands carried by CommandPayload, with explicit values from zero to twenty. These numbers
 * differ from ENavigationItem's, so casting between the two enums does not map like-named members
 * onto each other.
 */
namespace EvleRia.Enumerations
{
    public enum ENavigationCommand
    {
        None = 0,
        NewDocument = 1,
        OpenDocument = 2,
        OpenStackFile = 3,
        CloseDocument = 4,
        SaveDocument = 5,
        SaveAsDocument = 6,
        Connect = 7,
        Disconnect = 8,
        Help = 9,
        About = 10,
        Locale_en_US = 11,
        Locale_fr_FR = 12,
        Locale_es_ES = 13,
        Locale_ja_JP = 14,
        Locale_zh_CHS = 15,
        ExitApp = 16,
        Templates = 17,
        NewConfig = 18,
        NewPreset = 19,
        MRU = 20,
    }
}
