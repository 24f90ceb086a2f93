#pragma warning disable 1591

namespace BelveZa
{

}
