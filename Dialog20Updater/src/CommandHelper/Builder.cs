/*
 * Turns Command objects into outgoing frames and parses incoming frames back into commands.
 * BuilderFactory tries its fixed-frame builders in the order GetID, FlashHub, Ping, and falls back
 * to GenericCommandBuilder, which writes start byte, device, slot, id, body length, body and end
 * byte. The extension methods tie this to AdapterFactory: Build serializes a command, ToModel
 * converts a parsed reply, and ToCommand fills Body from the adapter. Builder.Factory and
 * Adapter.Factory create a new factory on every access, so no builder state carries from one call
 * to the next.
 */
using Dialog20Updater.Command;
using System.Collections.Generic;
using System.Linq;

namespace Dialog20Updater.CommandHelper
{
    public class Builder
    {
        public static BuilderFactory Factory => new BuilderFactory();
    }

    public interface IBuilder
    {
        byte[] Build(Command.Command command);
        bool IsSupport(ICommandType txCommandType);
    }

    public class BuilderFactory
    {
        private readonly List<IBuilder> _txCommandBuilders = new List<IBuilder>();

        /// <summary>
        /// Expression-bodied, so every access creates a fresh generic builder.
        /// </summary>
        private IBuilder _genericCommandBuilder => new GenericCommandBuilder();

        public BuilderFactory()
        {
            _txCommandBuilders.Add(new GetIDBuilder());
            _txCommandBuilders.Add(new FlashHubBuilder());
            _txCommandBuilders.Add(new PingCommandBuilder());
        }

        public IBuilder GetTxCommandBuilder(ICommandType txCommandType)
        {
            // List.Find returns the first match in the order the builders were added, or null.
            // TxPingBack matches none of them, so it gets the generic builder.
            var builder = _txCommandBuilders.Find(candidate => candidate.IsSupport(txCommandType));
            if (builder != null)
            {
                return builder;
            }

            return _genericCommandBuilder;
        }
    }

    class PingCommandBuilder : IBuilder
    {
        /// <summary>
        /// Three bytes with no device, slot or length field. Build returns this same array every
        /// time, whatever the command holds, so a caller that modifies it changes every later
        /// result.
        /// </summary>
        private readonly byte[] _result = { Command.Command.StartByte, CommandType.TxPing.GetValue(), Command.Command.EndByte };

        public byte[] Build(Command.Command command)
        {
            return _result;
        }

        public bool IsSupport(Command.ICommandType command)
        {
            return (command.GetValue() == CommandType.TxPing.GetValue());
        }
    }

    public static class CommandExtensions
    {
        public static byte[] Build(this Command.Command command)
        {
            // Id must be set before calling, because the lookup calls Id.GetValue on it.
            return Builder.Factory.GetTxCommandBuilder(command.Id).Build(command);
        }

        public static Command.Command ToCommand(this Command.Command command)
        {
            // Throws for GetID, whose adapter does not support ToCommandData, and for any type
            // that is missing from the adapter table.
            command.Body = (byte[])Adapter.Factory.GetAdapter(command.Id).ToCommandData(command);
            return command;
        }

        public static object ToModel(this Command.Command command)
        {
            return Adapter.Factory.GetAdapter(command.Id).ToModel(command);
        }
    }

    class FlashHubBuilder : IBuilder
    {
        /// <summary>
        /// Four bytes, with a zero where the body would go. Build ignores the command and returns
        /// this shared array.
        /// </summary>
        private readonly byte[] _result =
        {
            Command.Command.StartByte,
            CommandType.FlashHub.GetValue(),
            0x00,
            Command.Command.EndByte
        };


        public byte[] Build(Command.Command command)
        {
            return _result;
        }

        public bool IsSupport(Command.ICommandType command)
        {
            return (command.GetValue() == CommandType.FlashHub.Value);
        }
    }

    public class GenericCommandBuilder : IBuilder
    {
        protected List<ICommandType> SupportCommands;

        public bool IsSupport(ICommandType type)
        {
            // Uses CommandType equality, so any CommandType with a listed byte counts as
            // supported.
            return SupportCommands.Contains(type);
        }

        public byte[] Build(Command.Command command)
        {
            // For a two-byte body the frame is FD, device, slot, id, 02, b0, b1, FE, eight bytes
            // in all, which matches Command.Length. Device, slot and length are each cast to a
            // byte, so only their low byte is kept.
            var commandBytes = new List<byte>
            {
                Command.Command.StartByte,
                (byte)command.Device,
                (byte)command.Slot,
                command.Id.GetValue(),
                (byte) command.Body.Length
            };

            if (command.Body != null)
            {
                commandBytes.AddRange(command.Body);
            }

            commandBytes.Add(Command.Command.EndByte);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// Needs at least six bytes; the length byte must fit within the array or null is returned,
        /// and bytes between body and end marker are ignored.
        /// </summary>
        public static Command.Command Parse(byte[] commandAsByte)
        {
            if (commandAsByte == null || (commandAsByte.Length < 6))
            {
                return null;
            }

            var cmd = new Command.Command();
            var startByte = commandAsByte[0];
            var device = commandAsByte[1];
            var slot = commandAsByte[2];
            var id = commandAsByte[3];
            var length = commandAsByte[4];
            // A length byte of 3, for example, needs an array of at least 8 bytes to pass this
            // check.
            if (5 + length > commandAsByte.Length)
            {
                return null;
            }
            var body = new byte[length];
            System.Array.Copy(commandAsByte, 5, body, 0, length);
            var endByte = commandAsByte[commandAsByte.Length - 1];

            // The markers are checked only after the body has been copied, so a frame whose length
            // fits but whose markers are wrong still returns null.
            if ((startByte != Command.Command.StartByte) ||
                (endByte != Command.Command.EndByte))
            {
                return null;
            }

            // Setting Body also sets Length to the body length plus six. The id is wrapped in a
            // new CommandType, which still equals the predefined instance with the same byte.
            cmd.Device = device;
            cmd.Slot = slot;
            cmd.Body = body;
            cmd.Id = new CommandType(id);

            return cmd;
        }
    }

    public class GetIDBuilder : IBuilder
    {
        /// <summary>
        /// Same four-byte shape as FlashHub, but carrying the GetID byte, and returned unchanged
        /// for every command.
        /// </summary>
        private readonly byte[] _result = { Command.Command.StartByte, CommandType.GetID.Value, 0x00, Command.Command.EndByte };

        public byte[] Build(Command.Command command)
        {
            return _result;
        }

        public bool IsSupport(Command.ICommandType command)
        {
            // Compares bytes, so any ICommandType carrying the GetID byte matches, not only
            // CommandType instances.
            return (command.GetValue() == CommandType.GetID.Value);
        }
    }
}
