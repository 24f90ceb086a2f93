/*
 * Keeps raw byte packets in one first-in, first-out queue behind a single lock, and accepts the
 * same calls as the priority queues while ignoring every priority argument. AddItem always
 * enqueues and returns true. ClearQueue and GetCount act on the one queue. GetNextItem hands back
 * the oldest packet, or null when the queue is empty.
 */
using EPATimp2RoomR_V1;
using Slf;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MidaNia
{
    public class EPASimpleQueue : IEPASmartQueue
    {
        private readonly Queue<byte[]> _epaQueue;

        private readonly object _lockObj = new object();

        public EPASimpleQueue()
        {
            _epaQueue = new Queue<byte[]>();
        }

        public bool AddItem(byte[] packet, EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            lock (_lockObj)
                _epaQueue.Enqueue(packet);

            return true;
        }

        public void ClearQueue(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            lock (_lockObj)
                _epaQueue.Clear();
        }

        public int GetCount(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium)
        {
            lock (_lockObj)
                return _epaQueue.Count();
        }

        public object GetNextItem(bool returnByteArray = true)
        {
            object obj = null;
            try
            {
                lock (_lockObj)
                {
                    // Count is checked under the same lock as Dequeue, so an empty queue returns
                    // null instead of throwing, and no other thread can empty it between the check
                    // and the dequeue.
                    if (_epaQueue.Count > 0)
                    {
                        obj = _epaQueue.Dequeue();
                    }
                }
            }
            catch (InvalidOperationException invopEx)
            {
                LoggerService.GetLogger().Error("[EPASimpleQueue][GetNextItem] Error {0} ", invopEx.ToString());
            }

            return obj;
        }
    }
}
