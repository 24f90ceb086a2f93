using SLF.DataUpdateManager;
using SLF.Db;
using SLF.PublicInterface;

namespace EvveTor
{
    /// <summary>
    /// Defines no members, so it holds no shared values yet.
    /// </summary>
    public class Constants
    {
    }
}
