/*
 * Contract for requesting an external namespace for a connection string.
 */
namespace BrilaTor
{
    public interface IRequestExternalNamespace
    {
        void RequestDanteNameSpace(string connectionString);
    }
}
