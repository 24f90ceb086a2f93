/*
 * Buffers outgoing command packets in five priority lists, each with its own lock object, and
 * releases them highest priority first. Every CommPacketStructure the class builds is tied to the
 * one static EPPT2RoomRCommon instance, _Common. AddItem wraps a packet in an EPASmartQueueItemV3
 * keyed by CommandType and files it under the chosen priority; with FilterCommands set, a queued
 * item that compares equal is overwritten in place instead of being duplicated. GetNextItem pops
 * the head of the first non-empty list. The byte[] AddItem, ClearQueue and GetCount take
 * EPASmartQueue.EPriority, while the structured AddItem takes this class's own EPriority.
 */
using EPATimp2RoomR_V3;
using Slf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MidaNia
{
    public class EPASmartQueueV3 : IDisposable, IEPASmartQueue
    {
        #region Destructor
        /// <summary>
        /// Destructor. calls Dispose()
        /// </summary>
        ~EPASmartQueueV3()
        {
            (this as IDisposable).Dispose();
        }
        #endregion Destructor

        #region Enums
        /// <summary>
        /// Member names match EPASmartQueue.EPriority one for one, which the byte[] AddItem relies
        /// on when it converts by name. Lower values are dequeued first, and All is refused by
        /// AddItem.
        /// </summary>
        public enum EPriority : byte
        {
            Highest = 0,
            High = 1,
            Medium = 2,
            Low = 3,
            Lowest = 4,
            All = 5
        };
        #endregion

        #region Constructor
        public EPASmartQueueV3()
        {
            // On by default: a second type-34 command whose payload characters 4 to 7 match a
            // queued one replaces it instead of being queued again.
            FilterCommands = true;
        }
        #endregion Constructor

        #region Fields
        /// <summary>
        /// Counts entries the filter overwrote or dropped. It is reset to zero by every ClearQueue
        /// call, whichever list was cleared.
        /// </summary>
        private ulong _RemoveCount = 0;

        /// <summary>
        /// Each list is touched only under its paired sync object, and no method holds two of these
        /// locks at the same time.
        /// </summary>
        private readonly List<EPASmartQueueItemV3> _HighestQueue = new List<EPASmartQueueItemV3>();
        private readonly object _HighestQueueSync = new object();

        /// <summary>
        /// Queue for commands that must be sent immediately
        /// </summary>
        private readonly List<EPASmartQueueItemV3> _HighQueue = new List<EPASmartQueueItemV3>();
        private readonly object _HighQueueSync = new object();

        /// <summary>
        /// Queue for commands that must be sent during the normal damper movement
        /// </summary>
        private readonly List<EPASmartQueueItemV3> _MediumQueue = new List<EPASmartQueueItemV3>();
        private readonly object _MediumQueueSync = new object();

        /// <summary>
        /// Queue for commands that can be sent as soon as there is bandwidth available
        /// </summary>
        private readonly List<EPASmartQueueItemV3> _LowQueue = new List<EPASmartQueueItemV3>();
        private readonly object _LowQueueSync = new object();

        private readonly List<EPASmartQueueItemV3> _LowestQueue = new List<EPASmartQueueItemV3>();
        private readonly object _LowestQueueSync = new object();
        #endregion Fields

        #region Properties
        /// <summary>
        /// One static instance is shared by every queue and handed to each CommPacketStructure the
        /// queue creates, including the placeholder built by EPASmartQueueItemV3's parameterless
        /// constructor.
        /// </summary>
        public static EPPT2RoomRCommon _Common = new EPPT2RoomRCommon();

        public ulong RemoveCount { get { return _RemoveCount; } }
        public bool FilterCommands { get; set; }
        #endregion Properties
        
        #region Methods
        /// <summary>
        /// IDisposable Interface.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Relies on ClearQueue's default of All, so every list is emptied and RemoveCount
            // reset; the finalizer also ends up here.
            ClearQueue();
        }

        #region Queue methods
        /// <summary>
        /// Add an item (command) to the queue
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="priority"></param>
        public bool AddItem(CommPacketStructure obj, EPriority priority = EPriority.Medium)
        {
            bool rv = true;
            try
            {
                // CommandID comes from CommandType, so only same-type items can match in the
                // filter. Any exception, for instance Substring throwing in Equals on a payload
                // shorter than 8 characters, is logged and reported as false.
                EPASmartQueueItemV3 item = new EPASmartQueueItemV3(obj.CommandType, obj);
                rv = AddToQueue(item, priority);
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[EPASmartQueue][AddItem] Error {0} ", ex.ToString());
                rv = false;
            }

            return rv;
        }

        public bool AddItem(byte[] packet, EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            // The packet is built against the shared _Common and then filled from the raw bytes by
            // SetDataFromStream before it is filtered and queued.
            CommPacketStructure cmd = new CommPacketStructure(_Common);
            cmd.SetDataFromStream(packet);
            // The priority is converted by name, not by number. EPASmartQueue.EPriority.Low
            // becomes the string "Low" and parses to EPriority.Low; All maps to All, which
            // AddToQueue refuses.
            return AddItem(cmd, (EPriority)Enum.Parse(typeof(EPriority), priority.ToString()));
        }

        /// <summary>
        /// Clears the queues based on the priority
        /// </summary>
        /// <param name="priority"></param>
        public void ClearQueue(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.All)
        {
            // Any value outside the named members clears nothing, yet the counter below is still
            // reset.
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
        /// returns the number of commands in the size
        /// </summary>
        /// <param name="priority"></param>
        /// <returns></returns>
        public int GetCount(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            int count = 0;
            // All sums the five list counts; a value with no matching case yields 0.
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

        public object GetNextItem(bool returnByteArray = true)
        {
            // Null when every list is empty. Otherwise the result is either the bytes from
            // GetDataStream or the CommPacketStructure itself, chosen by returnByteArray.
            CommPacketStructure comm = GetNextDictionaryItem();
            if (returnByteArray && comm != null)
                return comm.GetDataStream();
            else
                return comm;
        }
        #endregion Queue methods

        #region Utility methods
        /// <summary>
        /// Is command A equal to command B ?
        /// </summary>
        /// <param name="cmd1"></param>
        /// <param name="cmd2"></param>
        /// <returns></returns>
        public static bool AreCommandsEqual(CommPacketStructure cmd1, CommPacketStructure cmd2)
        {
            // Wraps both commands exactly as AddItem does, so it is true only when both have
            // CommandType 34 and the same payload characters 4 to 7, which is precisely when the
            // filter would replace one with the other.
            EPASmartQueueItemV3 other1 = new EPASmartQueueItemV3(cmd1.CommandType, cmd1);
            EPASmartQueueItemV3 other2 = new EPASmartQueueItemV3(cmd2.CommandType, cmd2);

            return other1.Equals(other2);
        }
        /// <summary>
        /// Adds the item to the queue based on it's priority
        /// </summary>
        /// <param name="item"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        private bool AddToQueue(EPASmartQueueItemV3 item, EPriority priority)
        {
            bool rv = true;
            switch (priority)
            {
                // No single list matches All, so the item is dropped and false returned.
                case EPriority.All:
                    // doesn't make sense
                    rv = false;
                    break;

                case EPriority.High:
                    // The lock spans the whole scan and insert, so the filter's search and
                    // replacement act as one step on this list.
                    lock (_HighQueueSync)
                        rv = AddToQueue(item, _HighQueue);
                    break;

                case EPriority.Highest:
                    lock (_HighestQueueSync)
                        rv = AddToQueue(item, _HighestQueue);
                    break;

                case EPriority.Low:
                    lock (_LowQueueSync)
                        rv = AddToQueue(item, _LowQueue);
                    break;

                case EPriority.Lowest:
                    lock (_LowestQueueSync)
                        rv = AddToQueue(item, _LowestQueue);
                    break;

                case EPriority.Medium:
                    lock (_MediumQueueSync)
                        rv = AddToQueue(item, _MediumQueue);
                    break;
            }

            return rv;
        }

        /// <summary>
        /// Adds the item to the queue with filter applied
        /// </summary>
        /// <param name="item"></param>
        /// <param name="queue"></param>
        /// <returns></returns>
        private bool AddToQueue(EPASmartQueueItemV3 item, List<EPASmartQueueItemV3> queue)
        {
            bool rv = true;

            // Captured once; in-place replacement keeps the count fixed, and extra matches are
            // removed only after the loop, so the bound stays valid.
            int len = queue.Count;
            bool foundInQueue = false;
            List<int> itemsFound = new List<int>();

            // When filtering is off, the loop is skipped and the item is simply appended.
            if (FilterCommands)
            {
                for (int i = 0; i < len; ++i)
                {
                    if (queue[i].Equals(item))
                    {
                        if (foundInQueue == false)
                        {
                            // The first match is overwritten at the same index, so the new command
                            // inherits the old one's place in line. Later matches go into
                            // itemsFound.
                            queue.RemoveAt(i);
                            queue.Insert(i, item);
                            foundInQueue = true;
                            _RemoveCount++;
                        }
                        else
                            itemsFound.Add(i);
                    }
                }
            }

            // the command didn't exist, add it
            if (!foundInQueue)
                queue.Add(item);
            else
            {
                // did we find multiple commands ?
                //(there shouldn't be as long as we are always keeping the queue clean)
                for (int i = itemsFound.Count; i > 0; --i)
                {
                    // Removal runs from the highest recorded index down, so earlier indices are
                    // not shifted. Example: [X1, A, X2, X3] plus an equal X4 gives [X4, A, X2, X3]
                    // after the scan; indices 3 and 2 are then removed, leaving [X4, A] and adding
                    // 3 to _RemoveCount.
                    queue.RemoveAt(itemsFound[i - 1]);
                    _RemoveCount++;
                }
            }

            return rv;
        }

        /// <summary>
        /// Clear high queue
        /// </summary>
        private void ClearHighQueue()
        {
            lock (_HighQueueSync)
                _HighQueue.Clear();
        }

        /// <summary>
        /// Clear highest queue
        /// </summary>
        private void ClearHighestQueue()
        {
            lock (_HighestQueueSync)
                _HighestQueue.Clear();
        }

        /// <summary>
        /// Clear low queue
        /// </summary>
        private void ClearLowQueue()
        {
            lock (_LowQueueSync)
                _LowQueue.Clear();
        }

        /// <summary>
        /// Clear lowest queue
        /// </summary>
        private void ClearLowestQueue()
        {
            lock (_LowestQueueSync)
                _LowestQueue.Clear();
        }

        /// <summary>
        /// Clear medium queue
        /// </summary>
        private void ClearMediumQueue()
        {
            lock (_MediumQueueSync)
                _MediumQueue.Clear();
        }

        /// <summary>
        ///  Returns the next command based on it's priority
        /// </summary>
        /// <returns></returns>
        private CommPacketStructure GetNextDictionaryItem()
        {
            // Lists are tried from Highest to Lowest, each under its own lock, released before the
            // next is taken, so the first non-empty list at the moment of checking supplies the
            // item.
            EPASmartQueueItemV3 item = null;

            lock (_HighestQueueSync)
            {
                if (_HighestQueue.Count > 0)
                {
                    // The copy carries the same Command reference, so the caller receives the
                    // exact object that was queued.
                    item = new EPASmartQueueItemV3(_HighestQueue[0]);
                    _HighestQueue.RemoveAt(0);
                }
            }

            if (item == null)
            {
                lock (_HighQueueSync)
                {
                    if (_HighQueue.Count > 0)
                    {
                        item = new EPASmartQueueItemV3(_HighQueue[0]);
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
                        item = new EPASmartQueueItemV3(_MediumQueue[0]);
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
                        item = new EPASmartQueueItemV3(_LowQueue[0]);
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
                        item = new EPASmartQueueItemV3(_LowestQueue[0]);
                        _LowestQueue.RemoveAt(0);
                    }
                }
            }

            return item != null ? item.Command : null;
        }
        #endregion // Utility methods
        #endregion Methods
    }

    /// <summary>
    /// Couples a queued packet with the ID used by the filter's equality test and by hashing.
    /// </summary>
    internal class EPASmartQueueItemV3
    {
        #region Properties
        public uint CommandID { get; set; }

        public CommPacketStructure Command { get; set; }
        #endregion Properties

        #region Constructor(s)
        public EPASmartQueueItemV3()
        {
            CommandID = 0;
            // This placeholder is tied to the shared _Common; the other constructors overwrite
            // Command straight after chaining here.
            Command = new CommPacketStructure(EPASmartQueueV3._Common);
        }

        public EPASmartQueueItemV3(uint id, CommPacketStructure command)
        : this()
        {
            CommandID = id;
            Command = command;
        }

        public EPASmartQueueItemV3(EPASmartQueueItemV3 other)
        : this()
        {
            SetValues(other);
        }

        /// <summary>
        /// Set's the value of this class from another one
        /// </summary>
        /// <param name="other"></param>
        public void SetValues(EPASmartQueueItemV3 other)
        {
            CommandID = other.CommandID;
            Command = other.Command;
        }
        #endregion Constructor(s)

        #region Object Methods
        /// <summary>
        /// Equal only when CommandIDs match and this item's command type is 34; then the four
        /// payload characters from index 4 must match. Items of any other type never compare equal,
        /// even to themselves, so they are always appended. A payload under 8 characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool rv = false;
            EPASmartQueueItemV3 other = obj as EPASmartQueueItemV3;
            if (other != null && CommandID == other.CommandID)
            {
                // check if this damper command
                if (Command.CommandType == 34u)
                {
                    string thisCmd = Command.PayloadData.Substring(4, 4);
                    string otherCmd = other.Command.PayloadData.Substring(4, 4);
                    if (thisCmd == otherCmd)
                        rv = true;
                }
                else
                    rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Hashing on CommandID agrees with Equals, because equal items always share it.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)CommandID;
        }
        #endregion Object Methods
    }
}
