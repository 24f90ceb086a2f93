/*
 * Queues CommPacketStructure packets in five priority lists, one lock object per list. Packets
 * leave from the highest non-empty level, oldest first. A packet or a byte stream parsed into one
 * is wrapped as a GaltaFenItemV5 keyed by CommandType, and AddToQueue sends it to the list for its
 * priority. With FilterCommands on, a new packet equal to a queued one overwrites the first such
 * entry in place and removes the rest, and RemoveCount counts each overwrite and removal.
 * ClearQueue empties lists and resets that count. GetNextItem returns the next packet as bytes or
 * as an object.
 */
using CyviVia;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;

namespace MidaNia
{
    /// <summary>
    /// AddItem for packet objects uses the nested EPriority; ClearQueue, GetCount and the
    /// byte-array AddItem use EPASmartQueue.EPriority.
    /// </summary>
    public class EPASmartQueueV5 : IDisposable, IEPASmartQueue
    {
        /// <summary>
        /// Ordered Highest (0) through Lowest (4). All means every list when clearing or counting,
        /// but as an add target it is rejected with false.
        /// </summary>
        public enum EPriority : byte
        {
            Highest,
            High,
            Medium,
            Low,
            Lowest,
            All
        }

        /// <summary>
        /// Tallies overwritten and removed duplicates; any ClearQueue call sets it back to zero.
        /// </summary>
        private ulong _RemoveCount;
        /// <summary>
        /// Each list has its own lock object, taken by add, clear and take before the list is
        /// touched.
        /// </summary>
        private readonly List<GaltaFenItemV5> _HighestQueue = new List<GaltaFenItemV5>();
        private readonly Object _HighestQueueSync = new object();
        private readonly List<GaltaFenItemV5> _HighQueue = new List<GaltaFenItemV5>();
        private readonly Object _HighQueueSync = new object();
        private readonly List<GaltaFenItemV5> _MediumQueue = new List<GaltaFenItemV5>();
        private readonly Object _MediumQueueSync = new object();
        private readonly List<GaltaFenItemV5> _LowQueue = new List<GaltaFenItemV5>();
        private readonly Object _LowQueueSync = new object();
        private readonly List<GaltaFenItemV5> _LowestQueue = new List<GaltaFenItemV5>();
        private readonly Object _LowestQueueSync = new object();

        /// <summary>
        /// One static instance for all queues; used to build packets from byte streams and blank
        /// packets in the default GaltaFenItemV5 constructor.
        /// </summary>
        public static EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();

        public EPASmartQueueV5()
        {
            // Filtering is enabled unless a caller turns FilterCommands off, in which case adds
            // always append.
            FilterCommands = true;
        }

        /// <summary>
        /// The finalizer reuses Dispose to empty every list.
        /// </summary>
        ~EPASmartQueueV5()
        {
            ((IDisposable)this).Dispose();
        }

        void IDisposable.Dispose()
        {
            // Dispose just empties the lists and zeroes RemoveCount; the queue stays usable
            // afterwards.
            ClearQueue(EPASmartQueue.EPriority.All);
        }

        public ulong RemoveCount
        {
            get { return _RemoveCount; }
        }

        public bool FilterCommands { get; set; }

        /// <summary>
        /// The packet's CommandType becomes the item's id. Any exception, such as a null packet or
        /// a short type 0x22 payload met during the duplicate scan, is logged and yields false.
        /// </summary>
        public bool AddItem(CommPacketStructure obj, EPriority priority = EPriority.Medium)
        {
            bool retVal;

            try
            {
                GaltaFenItemV5 item = new GaltaFenItemV5(obj.CommandType, obj);
                retVal = AddToQueue(item, priority);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller only gets false back.
                Slf.LoggerService.GetLogger().Error("[GaltaFen][AddItem] Error {0} ", ex.ToString());

                retVal = false;
            }

            return retVal;
        }
        public bool AddItem(byte[] packet, EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            // A new packet on the shared _Common is filled from the raw stream.
            CommPacketStructure CommPacket = new CommPacketStructure(_Common, null);
            CommPacket.SetDataFromStream(packet);

            // The priority is converted by enum name, so the two enums must share member names.
            // This overload does not catch parse or Enum.Parse exceptions.
            return AddItem(CommPacket, (EPriority)Enum.Parse(typeof(EPriority), priority.ToString()));
        }
        /// <summary>
        /// Empties the chosen list, or every list for All, locking each one in turn. RemoveCount
        /// goes to zero for any argument, even an unmatched one.
        /// </summary>
        public void ClearQueue(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.All)
        {
            switch (priority)
            {
                case EPASmartQueue.EPriority.All:
                    {
                        ClearHighQueue();
                        ClearHighestQueue();
                        ClearLowQueue();
                        ClearLowestQueue();
                        ClearMediumQueue();

                        break;
                    }

                case EPASmartQueue.EPriority.High:
                    {
                        ClearHighQueue();

                        break;
                    }

                case EPASmartQueue.EPriority.Highest:
                    {
                        ClearHighestQueue();

                        break;
                    }

                case EPASmartQueue.EPriority.Low:
                    {
                        ClearLowQueue();

                        break;
                    }

                case EPASmartQueue.EPriority.Lowest:
                    {
                        ClearLowestQueue();

                        break;
                    }

                case EPASmartQueue.EPriority.Medium:
                    {
                        ClearMediumQueue();

                        break;
                    }
            }

            _RemoveCount = 0;
        }

        /// <summary>
        /// Gives one list's length, all five summed for All, or 0 when no case matches.
        /// </summary>
        public int GetCount(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            int retVal = 0;

            switch (priority)
            {
                case EPASmartQueue.EPriority.All:
                    {
                        retVal = (_HighestQueue.Count + _HighQueue.Count + _LowestQueue.Count + _LowQueue.Count + _MediumQueue.Count);

                        break;
                    }

                case EPASmartQueue.EPriority.High:
                    {
                        retVal = _HighQueue.Count;

                        break;
                    }

                case EPASmartQueue.EPriority.Highest:
                    {
                        retVal = _HighestQueue.Count;

                        break;
                    }

                case EPASmartQueue.EPriority.Low:
                    {
                        retVal = _LowQueue.Count;

                        break;
                    }

                case EPASmartQueue.EPriority.Lowest:
                    {
                        retVal = _LowestQueue.Count;

                        break;
                    }

                case EPASmartQueue.EPriority.Medium:
                    {
                        retVal = _MediumQueue.Count;

                        break;
                    }
            }

            return retVal;
        }
        /// <summary>
        /// Dequeues by priority and, unless returnByteArray is false, serialises the packet with
        /// GetDataStream. The result is null if nothing is queued.
        /// </summary>
        public object GetNextItem(bool returnByteArray = true)
        {
            CommPacketStructure cmd = GetNextDictionaryItem();
            if (returnByteArray && (cmd != null))
                return cmd.GetDataStream();

            return cmd;
        }

        /// <summary>
        /// Static helper that tests two packets with the same rule the filter uses, after keying
        /// each by CommandType.
        /// </summary>
        public static bool AreCommandsEqual(CommPacketStructure cmd1, CommPacketStructure cmd2)
        {
            GaltaFenItemV5 item1 = new GaltaFenItemV5(cmd1.CommandType, cmd1);
            GaltaFenItemV5 item2 = new GaltaFenItemV5(cmd2.CommandType, cmd2);

            return item1.Equals(item2);
        }

        /// <summary>
        /// The list-level add runs inside the chosen list's lock, so scanning for duplicates and
        /// inserting are not interleaved with other work on that list.
        /// </summary>
        private bool AddToQueue(GaltaFenItemV5 item, EPriority priority)
        {
            bool retVal = true;

            switch (priority)
            {
                case EPriority.All:
                    {
                        // All is not a storage level, so the add fails without queuing.
                        retVal = false;

                        break;
                    }

                case EPriority.High:
                    {
                        lock (_HighQueueSync)
                        {
                            retVal = AddToQueue(item, _HighQueue);
                        }

                        break;
                    }

                case EPriority.Highest:
                    {
                        lock (_HighestQueueSync)
                        {
                            retVal = AddToQueue(item, _HighestQueue);
                        }

                        break;
                    }

                case EPriority.Low:
                    {
                        lock (_LowQueueSync)
                        {
                            retVal = AddToQueue(item, _LowQueue);
                        }

                        break;
                    }

                case EPriority.Lowest:
                    {
                        lock (_LowestQueueSync)
                        {
                            retVal = AddToQueue(item, _LowestQueue);
                        }

                        break;
                    }

                case EPriority.Medium:
                    {
                        lock (_MediumQueueSync)
                        {
                            retVal = AddToQueue(item, _MediumQueue);
                        }


                        break;
                    }
            }

            return retVal;
        }
        /// <summary>
        /// Caller must hold the list's lock. When filtering, the first equal item is replaced at
        /// its index and further equal items are removed afterwards; otherwise the item goes to the
        /// end. Example: [X, Y, X2] with X and X2 equal to new item M becomes [M, Y], and
        /// RemoveCount increases by 2.
        /// </summary>
        private bool AddToQueue(GaltaFenItemV5 item, List<GaltaFenItemV5> queue)
        {
            bool retVal = true;

            // Captured before the scan; correct because replacement keeps the length and removals
            // happen only after the loop.
            int count = queue.Count;
            bool added = false;

            List<int> toRemove = new List<int>();

            if (FilterCommands)
            {
                for (int i = 0; i < count; i++)
                {
                    if (queue[i].Equals(item))
                    {
                        if (!added)
                        {
                            // replace the old command with the new one
                            queue.RemoveAt(i);
                            // Reinserting at index i lets the newer command keep the queue
                            // position of the one it replaces.
                            queue.Insert(i, item);
                            added = true;

                            _RemoveCount++;
                        }
                        else
                        {
                            // long-queue, so mark for removal
                            toRemove.Add(i);
                        }
                    }
                }
            }

            // Appends when no queued entry matched or filtering is disabled.
            if (!added)
            {
                // add to the end of the queue
                queue.Add(item);
            }

            // remove any old items that are no longer necessary
            for (int i = toRemove.Count; i > 0; i--)
            {
                // Walking toRemove backwards removes higher indices first, so earlier recorded
                // indices still refer to the intended items.
                queue.RemoveAt(toRemove[i - 1]);

                _RemoveCount++;
            }

            // Always true at this point; the only false results come from the All case or
            // AddItem's catch.
            return retVal;
        }

        /// <summary>
        /// The clear helpers each lock one list and empty it; resetting RemoveCount is ClearQueue's
        /// job.
        /// </summary>
        private void ClearHighQueue()
        {
            lock (_HighQueueSync)
            {
                _HighQueue.Clear();
            }
        }
        private void ClearHighestQueue()
        {
            lock (_HighestQueueSync)
            {
                _HighestQueue.Clear();
            }
        }
        private void ClearLowQueue()
        {
            lock (_LowQueueSync)
            {
                _LowQueue.Clear();
            }
        }
        private void ClearLowestQueue()
        {
            lock (_LowestQueueSync)
            {
                _LowestQueue.Clear();
            }
        }
        private void ClearMediumQueue()
        {
            lock (_MediumQueueSync)
            {
                _MediumQueue.Clear();
            }
        }

        /// <summary>
        /// Serves Highest, then High, Medium, Low and Lowest, taking the first item of the first
        /// list that has one. Lower levels wait while any higher list has entries. Only one lock is
        /// held at a time, each released before the next check.
        /// </summary>
        private CommPacketStructure GetNextDictionaryItem()
        {
            GaltaFenItemV5 item = null;

            lock (_HighestQueueSync)
            {
                if (_HighestQueue.Count > 0)
                {
                    // The copied item holds the same packet reference as the queued one.
                    item = new GaltaFenItemV5(_HighestQueue[0]);
                    _HighestQueue.RemoveAt(0);
                }
            }

            if (item == null)
            {
                lock (_HighQueueSync)
                {
                    if (_HighQueue.Count > 0)
                    {
                        item = new GaltaFenItemV5(_HighQueue[0]);
                        _HighQueue.RemoveAt(0);
                    }
                }
            }

            if (item == null)
            {
                lock (_MediumQueueSync)
                {
                    if (_MediumQueue.Count > 0)
                    {
                        item = new GaltaFenItemV5(_MediumQueue[0]);
                        _MediumQueue.RemoveAt(0);
                    }
                }
            }

            if (item == null)
            {
                lock (_LowQueueSync)
                {
                    if (_LowQueue.Count > 0)
                    {
                        item = new GaltaFenItemV5(_LowQueue[0]);
                        _LowQueue.RemoveAt(0);
                    }
                }
            }

            if (item == null)
            {
                lock (_LowestQueueSync)
                {
                    if (_LowestQueue.Count > 0)
                    {
                        item = new GaltaFenItemV5(_LowestQueue[0]);
                        _LowestQueue.RemoveAt(0);
                    }
                }
            }

            // Null means every list was empty.
            return item?.Command;
        }
    }

    /// <summary>
    /// Entry type for the queues: an id plus its packet, with equality that drives duplicate
    /// filtering.
    /// </summary>
    internal class GaltaFenItemV5
    {
        /// <summary>
        /// Filled from the packet's CommandType when items are made by AddItem or AreCommandsEqual;
        /// also returned as the hash.
        /// </summary>
        public uint CommandID { get; set; }
        public CommPacketStructure Command { get; set; }

        /// <summary>
        /// Default state is id 0 and a blank packet on the shared _Common; chained constructors
        /// then replace both.
        /// </summary>
        public GaltaFenItemV5()
        {
            CommandID = 0;
            Command = new CommPacketStructure(EPASmartQueueV5._Common, null);
        }

        public GaltaFenItemV5(uint id, CommPacketStructure command) : this()
        {
            CommandID = id;
            Command = command;
        }

        /// <summary>
        /// Chains to the default constructor, then takes the other item's id and packet via
        /// SetValues.
        /// </summary>
        public GaltaFenItemV5(GaltaFenItemV5 other) : this()
        {
            SetValues(other);
        }

        /// <summary>
        /// Reference copy: afterwards both items share one packet instance.
        /// </summary>
        public void SetValues(GaltaFenItemV5 other)
        {
            CommandID = other.CommandID;
            Command = other.Command;

        }

        /// <summary>
        /// Equal only with matching ids, this item's packet type 0x22 and identical characters 4 to
        /// 7 in both payloads. Other packet types always compare unequal, so only type 0x22 packets
        /// are filtered; null or other object types give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;

            GaltaFenItemV5 item = obj as GaltaFenItemV5;
            if (item != null)
            {
                if (CommandID == item.CommandID)
                {
                    if (Command.CommandType == 0x22)
                    {
                        // need to extract out command code
                        string cmdCode = Command.PayloadData.Substring(4, 4);
                        // Substring(4, 4) throws for payloads shorter than eight characters.
                        string itemCmdCode = item.Command.PayloadData.Substring(4, 4);

                        if (cmdCode == itemCmdCode)
                            equal = true;
                    }
                    else
                    {
                        equal = false;
                    }
                }
            }

            return equal;
        }

        /// <summary>
        /// Hash from the id alone; consistent with Equals, which requires equal ids before anything
        /// else.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)CommandID;
        }
    }
}
