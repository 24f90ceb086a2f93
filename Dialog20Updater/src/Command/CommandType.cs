/*
 * Wraps a single command byte in an object and provides predefined instances for the known
 * commands. Equality and hashing use only that byte, so a CommandType built from a received byte
 * matches the predefined instance in dictionary lookups and Contains checks.
 */
namespace Dialog20Updater.Command
{
    public class CommandType : ICommandType
    {
        public static readonly CommandType GetID = new CommandType(0x05);
        public static readonly CommandType FlashHub = new CommandType(0x08);
        public static readonly CommandType TxPing = new CommandType(0x45);
        public static readonly CommandType TxPingBack = new CommandType(0x4B);

        private readonly byte _value;

        public CommandType(byte value)
        {
            _value = value;
        }

        public byte Value
        {
            get { return _value; }
        }

        public byte GetValue()
        {
            return Value;
        }

        public override string ToString()
        {
            // Prints the byte in decimal, so GetID gives "CommandType 5".
            return GetType().Name + " " + GetValue().ToString();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CommandType))
            {
                return false;
            }

            return GetValue() == ((CommandType)obj).GetValue();
        }

        public override int GetHashCode()
        {
            return GetValue();
        }
    }
}
