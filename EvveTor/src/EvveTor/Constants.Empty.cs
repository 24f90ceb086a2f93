
namespace EvveTor
{
    /// <summary>
    /// Defines no members, so it holds no shared values yet.
    /// </summary>
    public partial class Constants
    {
    }
}
