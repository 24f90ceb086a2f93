/*
 * Holds packets in five priority lists, each with its own lock, and hands them out highest
 * priority first. AddItem wraps a packet, or raw bytes parsed into one, in an item keyed by its
 * command type and routes it to one list. With FilterCommands on, an added item that equals queued
 * ones takes the first one's place and the others are dropped, each counted in RemoveCount.
 * GetNextItem removes the head of the highest non-empty list and returns it as bytes or as the
 * packet. ClearQueue empties lists and resets the count.
 */
using VelviRix;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;

namespace MidaNia
{

         public class EPASmartQueueV6 : IEPASmartQueue, IDisposable
    {
        /// <summary>
        /// Number of items replaced or dropped by filtering since the last ClearQueue; dequeuing
        /// leaves it unchanged.
        /// </summary>
        private ulong _RemoveCount;

        /// <summary>
        /// Each list is guarded by the lock object declared right after it; every add, clear and
        /// dequeue takes that lock.
        /// </summary>
        private readonly List<EPASmartQueueItemV6> _HighestQueue = new List<EPASmartQueueItemV6>();
        private readonly object _HighestQueueSync = new object();

        private readonly List<EPASmartQueueItemV6> _HighQueue = new List<EPASmartQueueItemV6>();
        private readonly object _HighQueueSync = new object();

        private readonly List<EPASmartQueueItemV6> _MediumQueue = new List<EPASmartQueueItemV6>();
        private readonly object _MediumQueueSync = new object();

        private readonly List<EPASmartQueueItemV6> _LowQueue = new List<EPASmartQueueItemV6>();
        private readonly object _LowQueueSync = new object();

        private readonly List<EPASmartQueueItemV6> _LowestQueue = new List<EPASmartQueueItemV6>();
        private readonly object _LowestQueueSync = new object();

        /// <summary>
        /// Highest (0) to Lowest (4) is the order GetNextDictionaryItem drains the lists; All makes
        /// AddToQueue queue nothing and return false.
        /// </summary>
        public enum EPriority : byte
        {
            Highest = 0,
            High = 1,
            Medium = 2,
            Low = 3,
            Lowest = 4,
            All = 5
        }

        public EPASmartQueueV6()
        {
            FilterCommands = true;
        }
		/// <summary>
		/// Empties all five lists and resets RemoveCount; the finalizer calls it as well.
		/// </summary>
		void IDisposable.Dispose()
        {
            ClearQueue(EPASmartQueue.EPriority.All);
        }
        ~EPASmartQueueV6()
        {
            ((IDisposable)this).Dispose();
        }

        public ulong RemoveCount
        {
            get { return _RemoveCount; }
        }

        /// <summary>
        /// Only AddToQueue reads this; when false, every add appends and RemoveCount is not
        /// touched.
        /// </summary>
        public bool FilterCommands { get; set; } //If true this Queue will remove item form the queue if a item with the same CommandID is added.

        /// <summary>
        /// The item is keyed by the packet's CommandType, so filtering only matches packets of the
        /// same command type. Any exception while building or queuing is logged and turned into
        /// false.
        /// </summary>
        public bool AddItem(CommPacketStructure obj, EPriority priority = EPriority.Medium)
        {
            try
            {
                EPASmartQueueItemV6 newItem = new EPASmartQueueItemV6(obj.CommandType, obj);
                return AddToQueue(newItem, priority);
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPASmartQueue][AddItem] Error {0} ", e.ToString());
                return false;
            }
        }

        
        /// <summary>
        /// Shared by all instances: the byte-array AddItem parses each packet into a structure
        /// built from it, and each item's parameterless constructor builds its placeholder packet
        /// from it.
        /// </summary>
        public static EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();
        /// <summary>
        /// The priority is converted by a numeric cast, so it maps by underlying value, not by
        /// name. Parsing runs outside the other overload's try, so a SetDataFromStream exception
        /// reaches the caller.
        /// </summary>
        public bool AddItem(byte[] packet, EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            //Create command
            CommPacketStructure cmd = new CommPacketStructure(_Common);
            cmd.SetDataFromStream(packet);
            return AddItem(cmd, (EPriority)priority);
        }

        /// <summary>
        /// Every call resets RemoveCount to zero, even one that clears a single list; a value
        /// matching no case clears nothing but still resets it.
        /// </summary>
        public void ClearQueue(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.All)
        {
            switch (priority)
            {
                case EPASmartQueue.EPriority.All:
                    ClearHighQueue();
                    ClearHighestQueue();
                    ClearLowQueue();
                    ClearLowestQueue();
                    ClearMediumQueue();
                    break;
                case EPASmartQueue.EPriority.High:
                    ClearHighQueue();
                    break;
                case EPASmartQueue.EPriority.Highest:
                    ClearHighestQueue();
                    break;
                case EPASmartQueue.EPriority.Low:
                    ClearLowQueue();
                    break;
                case EPASmartQueue.EPriority.Lowest:
                    ClearLowestQueue();
                    break;
                case EPASmartQueue.EPriority.Medium:
                    ClearMediumQueue();
                    break;
            }
            _RemoveCount = 0;
        }

        /// <summary>
        /// All sums the five list sizes; a value matching no case gives 0.
        /// </summary>
        public int GetCount(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            int count = 0;
            switch (priority)
            {
                case EPASmartQueue.EPriority.All:
                    count = _HighestQueue.Count + _HighQueue.Count + _LowestQueue.Count + _LowQueue.Count + _MediumQueue.Count;
                    break;
                case EPASmartQueue.EPriority.High:
                    count = _HighQueue.Count;
                    break;
                case EPASmartQueue.EPriority.Highest:
                    count = _HighestQueue.Count;
                    break;
                case EPASmartQueue.EPriority.Low:
                    count = _LowQueue.Count;
                    break;
                case EPASmartQueue.EPriority.Lowest:
                    count = _LowestQueue.Count;
                    break;
                case EPASmartQueue.EPriority.Medium:
                    count = _MediumQueue.Count;
                    break;
            }
            return count;
        }

        /// <summary>
        /// Null when every list is empty, whatever returnByteArray is; otherwise the dequeued
        /// packet's GetDataStream result or the packet itself.
        /// </summary>
        public object GetNextItem(bool returnByteArray = true)
        {
            CommPacketStructure Item = GetNextDictionaryItem();
            if (returnByteArray && Item != null)
                return Item.GetDataStream();
            else
                return Item;
        }

        /// <summary>
        /// Both packets are wrapped exactly as AddItem wraps them, so the answer follows the same
        /// item Equals rule that filtering uses, with cmd1's command type deciding whether a match
        /// is possible.
        /// </summary>
        public static bool AreCommandsEqual(CommPacketStructure cmd1, CommPacketStructure cmd2)
        {
            EPASmartQueueItemV6 q1 = new EPASmartQueueItemV6(cmd1.CommandType, cmd1);
            EPASmartQueueItemV6 q2 = new EPASmartQueueItemV6(cmd2.CommandType, cmd2);
            return q1.Equals(q2);
        }

        /// <summary>
        /// The chosen list's lock is held for the whole filter-and-insert step, so a dequeue of
        /// that list never sees a half-done replacement. A value matching no case leaves retVal
        /// true without queuing anything.
        /// </summary>
        private bool AddToQueue(EPASmartQueueItemV6 item, EPriority priority)
        {
            bool retVal = true;
            switch (priority)
            {
                case EPriority.All:
                    retVal = false;
                    break;
                case EPriority.High:
                    lock (_HighQueueSync)
                    {
                        retVal = AddToQueue(item, _HighQueue);
                    }
                    break;
                case EPriority.Highest:
                    lock (_HighestQueueSync)
                    {
                        retVal = AddToQueue(item, _HighestQueue);
                    }
                    break;
                case EPriority.Low:
                    lock (_LowQueueSync)
                    {
                        retVal = AddToQueue(item, _LowQueue);
                    }
                    break;
                case EPriority.Lowest:
                    lock (_LowestQueueSync)
                    {
                        retVal = AddToQueue(item, _LowestQueue);
                    }
                    break;
                case EPriority.Medium:
                    lock (_MediumQueueSync)
                    {
                        retVal = AddToQueue(item, _MediumQueue);
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Example with filtering on: queue [A1, B, A2, C] where A1 and A2 equal new item X. At i=0
        /// A1 is swapped for X in place, giving [X, B, A2, C]; at i=2 the index is recorded. X is
        /// not appended, index 2 is removed afterwards, leaving [X, B, C] with RemoveCount up by 2.
        /// A replacing item keeps the old item's position.
        /// </summary>
        private bool AddToQueue(EPASmartQueueItemV6 item, List<EPASmartQueueItemV6> queue)
        {
            bool retVal = true;
            // Reading the count once is enough: the in-place swap keeps the length, and removals
            // wait until after the loop.
            int cntDictionary = queue.Count;
            bool fIndexed = false;
            List<int> cmdsToRemove = new List<int>();
            if (FilterCommands)
            {
                for (int i = 0; i < cntDictionary; i++)
                {
                    if (queue[i].Equals(item))
                    {
                        if (!fIndexed)
                        {
                            queue.RemoveAt(i);
                            queue.Insert(i, item);
                            fIndexed = true;
                            _RemoveCount++;
                        }
                        else
                        {
                            //We have an item at a higher index thn the item we have just "inserted" thus remove it
                            cmdsToRemove.Add(i);
                        }
                    }
                }
            }

            if (!fIndexed) queue.Add(item);

            //Remove all indexed commands.
            for (int i = cmdsToRemove.Count; i > 0; i--)
            {
                // Recorded indices rise, so removing from the last one down keeps the smaller
                // indices pointing at the same items.
                queue.RemoveAt(cmdsToRemove[i - 1]);
                _RemoveCount++;
            }

            return retVal;
        }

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
        /// Tries the lists from highest to lowest, holding each lock only while looking at that
        /// list, and takes the item at index 0, so within one list order is first in, first out
        /// apart from in-place replacements. Returns null when all lists are empty.
        /// </summary>
        private CommPacketStructure GetNextDictionaryItem()
        {
            EPASmartQueueItemV6 Item = null;

            lock (_HighestQueueSync)
            {
                if (_HighestQueue.Count > 0)
                {
                    Item = new EPASmartQueueItemV6(_HighestQueue[0]);
                    _HighestQueue.RemoveAt(0);
                }
            }

            if (Item == null)
            {
                lock (_HighQueueSync)
                {
                    if (_HighQueue.Count > 0)
                    {
                        Item = new EPASmartQueueItemV6(_HighQueue[0]);
                        _HighQueue.RemoveAt(0);
                    }
                }
            }
            if (Item == null)
            {
                lock (_MediumQueueSync)
                {
                    if (_MediumQueue.Count > 0)
                    {
                        Item = new EPASmartQueueItemV6(_MediumQueue[0]);
                        _MediumQueue.RemoveAt(0);
                    }
                }
            }
            if (Item == null)
            {
                lock (_LowQueueSync)
                {
                    if (_LowQueue.Count > 0)
                    {
                        Item = new EPASmartQueueItemV6(_LowQueue[0]);
                        _LowQueue.RemoveAt(0);
                    }
                }
            }
            if (Item == null)
            {
                lock (_LowestQueueSync)
                {
                    if (_LowestQueue.Count > 0)
                    {
                        Item = new EPASmartQueueItemV6(_LowestQueue[0]);
                        _LowestQueue.RemoveAt(0);
                    }
                }
            }
            return Item != null ? Item.Command : null;
        }
    }
}
