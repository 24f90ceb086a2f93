/*
 * Keeps one process-wide registry of connections keyed by address, with Manager as its single
 * instance. Create builds a SerialConnection for a port name and registers it. Remove closes a
 * connection before dropping it, and RemoveAll does this for every entry.
 */
using System.Collections.Generic;

namespace Dialog20Updater.Connection
{
    internal class Connection
    {
        #region Singleton

        public static readonly Connection Manager = new Connection();

        #endregion Singleton

        private Dictionary<string, IConnection> _repository = new Dictionary<string, IConnection>();

        public bool Add(IConnection connection)
        {
            // A duplicate address is refused rather than replacing the existing entry, and the
            // method returns false.
            if (_repository.ContainsKey(connection.GetAddress()))
            {
                return false;
            }

            _repository.Add(connection.GetAddress(), connection);
            return true;
        }

        public bool Remove(string connectionAddress)
        {
            IConnection connection;
            if (_repository.TryGetValue(connectionAddress, out connection))
            {
                if (connection  != null)
                {
                    connection.Close();
                }
                return _repository.Remove(connectionAddress);
            }

            return false;
        }

        public IConnection Get(string connectionAddress)
        {
            IConnection connection;
            _repository.TryGetValue(connectionAddress, out connection);
            return connection;
        }

        public IConnection Create(string address)
        {
            try
            {
                var connection = new SerialConnection(address);
                // If the address is already registered, Add returns false, yet the new
                // unregistered connection is still returned and the registry keeps the older one.
                Add(connection);
                return connection;
            }
            catch
            {
                // Any exception from the SerialPort constructor, such as a null or empty port
                // name, produces null.
                return null;
            }
        }
        
        public bool RemoveAll()
        {
            // The keys are copied first, because Remove changes the dictionary and enumerating it
            // while it changes would fail.
            var connections = new List<string>(_repository.Keys);
            foreach (var item in connections)
            {
                Remove(item);
            }

            return true;
        }
    }
}
