using System.IO.Ports;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ZenteZo
{
    public partial class Constants
    {
        /// <summary>
        /// Takes no arguments and runs no setup of its own beyond default construction.
        /// </summary>
        public Constants()
        {
        }


    }
}
