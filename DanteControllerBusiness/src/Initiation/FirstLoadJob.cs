/*
 * Declares a public class whose only member is an empty constructor.
 */
using DanteController.Storage;

namespace DanteController.Business.Initiation
{
    public class FirstLoadJob
    {
        public FirstLoadJob()
        {
        }
    }
}
