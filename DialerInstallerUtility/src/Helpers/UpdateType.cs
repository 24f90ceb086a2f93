/*
 * Lists three update modes; STANDARD is zero, the enum's default value.
 */
namespace DialerInstallerUtility.Helpers
{
    public enum UpdateType
    {
        STANDARD,

        FACTORY_DEFAULT,

        WIPE_DATA
    }
}
