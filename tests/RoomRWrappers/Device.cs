using System;
using System.Collections.Generic;
using Common.Interfaces;
using MeterMgr;
using MeterMgr.Interfaces;
using RmrProtocol_V10;

namespace Tests.RoomRWrappers
{
    /// <summary>
    /// Plays the device end: keeps every packet the wrappers and the meter manager send, and hands
    /// the wrappers a meter manager that sends to it.
    /// </summary>
    public class Device : ICommandConsumer, IMeterManager
    {
        private readonly List<C1Packet.SPacket> _sent = new List<C1Packet.SPacket>();

        public Device()
        {
            MeterMgr = new MeterManager(this);
        }

        public MeterManager MeterMgr { get; private set; }

        public bool SendCommand(C1Packet.SPacket commandByteArray)
        {
            lock (_sent)
            {
                _sent.Add(commandByteArray);
            }
            return true;
        }

        public bool SendCommandToStack(C1Packet.SPacket commandByteArray)
        {
            return SendCommand(commandByteArray);
        }

        public IEnumerable<string> FirmwareVersions()
        {
            return new string[0];
        }

        /// <summary>
        /// The packets sent so far that read as a T.
        /// </summary>
        public List<T> Commands<T>(Func<T, C1Packet.SPacket, bool> load) where T : new()
        {
            var commands = new List<T>();
            lock (_sent)
            {
                foreach (C1Packet.SPacket packet in _sent)
                {
                    var command = new T();
                    if (load(command, packet))
                    {
                        commands.Add(command);
                    }
                }
            }
            return commands;
        }

        public List<CSetValue> SetValues()
        {
            return Commands<CSetValue>((c, p) => c.SetPacketData(p));
        }

        public static CLocationID Location(params uint[] ids)
        {
            var location = new CLocationID();
            location.IDNode = Array.ConvertAll(ids, id => new CIDNode { Type = 1061, ObjectID = id });
            location.Count = (ushort)ids.Length;
            return location;
        }
    }
}
