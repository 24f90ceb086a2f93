/*
 * Converts Command objects to and from model objects through adapters looked up by command type.
 * Only GetID is registered, and its adapter can turn a reply into TransmitterFirmware but cannot
 * do the reverse.
 */
using Dialog20Updater.Model;
using System.Collections.Generic;
using System.Globalization;

namespace Dialog20Updater.CommandHelper
{
    public interface IAdapter
    {
        object ToCommandData(object model);
        object ToModel(object commandData);
    }

    class GetIDAdapter : IAdapter
    {
        public object ToCommandData(object model)
        {
            throw new System.NotSupportedException();
        }

        public object ToModel(object commandData)
        {
            // The body needs at least 18 bytes. Byte 8 becomes Model as decimal text, and bytes 16
            // and 17 form the hub version, so 0x23 and 7 give "2.3.7".
            var raw = (commandData as Command.Command).Body;
            return new TransmitterFirmware()
            {
                HubFirmwareVersion = $"{Adapter.ByteToVersion(raw[16]).ToString("0.0", CultureInfo.InvariantCulture)}.{raw[17]}",
                Model = raw[8].ToString(),
            };
        }
    }

    public class Adapter
    {
        public static AdapterFactory Factory => new AdapterFactory();

        public static double ByteToVersion(byte data)
        {
            // The high nibble becomes the integer part and the low nibble the fraction digits, so
            // 0x23 gives 2.3.
            var Y1 = data >> 4;
            var Y2 = data & 15;
            // A low nibble above 9 gives two fraction digits: 0x1C gives 1.12, which the caller's
            // "0.0" format rounds to 1.1.
            return double.Parse(string.Format("{0}.{1}", Y1, Y2), CultureInfo.InvariantCulture);
        }
    }

    public class AdapterFactory
    {
        private static readonly Dictionary<Command.ICommandType, IAdapter> _adapters =
            new Dictionary<Command.ICommandType, IAdapter>
            {
                {Command.CommandType.GetID, new GetIDAdapter()},
            };

        public IAdapter GetAdapter(Command.ICommandType type)
        {
            // A type that is not in the table makes the Dictionary indexer throw
            // KeyNotFoundException.
            return _adapters[type];
        }
    }
}
