/*
 * Counts outstanding requests per key so that replies can be matched off against them. Every
 * method takes a one-slot Semaphore as a lock around the shared Dictionary and waits at most 60
 * seconds for it. When the wait times out, the operation is skipped and only logged, and the read
 * methods then return 0 or -1. AddOperationRequest raises a key's count, and CountOperationReply
 * lowers it and returns what remains. AggregateReceived, ReportOn and ToString read the counts
 * without changing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Slf;

namespace HandlerUtils
{
    public class RequestCountDown<T>
    {
        private Dictionary<T, int> _counter;
        private ILogger _logger;
        /// <summary>
        /// An initial and maximum count of 1 make it a mutual-exclusion lock. Unlike Monitor it is
        /// not tied to a thread, so any thread may release it.
        /// </summary>
        private Semaphore _counterSemaphore = new Semaphore(1, 1);
        private const int SEMAPHORE_TIMEOUT = 60000;

        public RequestCountDown()
        {
            _counter = new Dictionary<T, int>();
            _logger = LoggerService.GetLogger();
        }
        
        /// <summary>
        /// AddOperationRequest
        /// adds a message/request type to the counter
        /// </summary>
        /// <param name="requestType">The operation request.</param>
        public void AddOperationRequest(T requestType)
        {
            // On timeout the increment is dropped and the method still returns normally, so the
            // caller cannot tell that the request was not counted.
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                 if (_counter.ContainsKey(requestType))
                {
                    _counter[requestType] += 1;
                }
                else
                {
                    _counter.Add(requestType, 1);
                }
                _logger.Debug("[RequestCountDown][AddOperationRequest] {0} Aggregate counter sum is {1}", requestType, _counter.Sum(k => k.Value));
                _counterSemaphore.Release();
                return;
            }
            _logger.Debug("[RequestCountDown][AddOperationRequest] semaphoreSignalled == FALSE retry.");
        }
       
        /// <summary>
        /// AddOperationRequest
        /// adds a message/request type to the counter
        /// </summary>
        /// <param name="requestType">The operation request.</param>
        /// <param name="countToAdd">The count to add.</param>
        public void AddOperationRequest(T requestType, int countToAdd)
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                 if (_counter.ContainsKey(requestType))
                {
                    // countToAdd is added as given, so a negative value lowers the count and can
                    // take it below zero.
                    _counter[requestType] += countToAdd;
                }
                else
                {
                    _counter.Add(requestType, countToAdd);
                }
                _logger.Debug("[RequestCountDown][AddOperationRequest] Aggregate counter sum is {0}", _counter.Sum(k => k.Value));
                _counterSemaphore.Release();
                return;
            }
            _logger.Warn("[RequestCountDown][AddOperationRequest] semaphoreSignalled == FALSE retry, count at {0} ");
        }

        /// <summary>
        /// CountOperationReply
        /// takes a request type and decrements the counter
        /// This will alwasy return zero until false match on count
        /// </summary>
        /// <param name="requestType"></param>
        public int CountOperationReply(T requestType)
        {
            int returnCnt = 0;
            bool acquired = false;
            try
            {
                acquired = _counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT);
                if (acquired)
                {
                    // A key that was never added is not created, and the reply then returns 0, the
                    // same value as a count that has just reached zero. Counts also keep falling
                    // below zero: after two adds, three replies return 1, 0 and -1.
                    if (_counter.ContainsKey(requestType))
                    {
                        _logger.Debug(string.Format("[RequestCountDown][CountOperationReply] BEFORE count {0}", _counter[requestType]));
                        _counter[requestType] -= 1;
                        returnCnt = _counter[requestType];
                    }
                    _counterSemaphore.Release();
                    acquired = false;
                }                
                else
                {
                    _logger.Warn("[RequestCountDown][CountOperationReply] semaphoreSignalled == FALSE retry, count at {0} ", returnCnt);
                }
            }
            catch (Exception e)
            {
                // acquired is cleared right after the normal release, so the catch releases the
                // semaphore only when the exception came while it was still held.
                if (acquired)
                {
                    _counterSemaphore.Release();
                }
                LoggerService.GetLogger().Error("[RequestCountDown][CountOperationReply] Error {0} ", e.ToString());
                returnCnt = -1;
            }         
            _logger.Debug("[RequestCountDown][CountOperationReply] AFTER Count for {0} is {1} ",requestType, returnCnt);
            return returnCnt;
        }

        /// <summary>
        /// AggregateReceived - does what you think
        /// </summary>
        public int AggregateReceived()
        {           
            int returnCnt = 0;
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                returnCnt = _counter.Sum(k => k.Value);
                _counterSemaphore.Release();                
            }
            else
            {
                _logger.Warn("[RequestCountDown][AggregateReceived] semaphoreSignalled == FALSE retry, count at {0} ", returnCnt);
                // A timeout returns -1, which sets it apart from a real total of 0.
                return -1;
            }
            return returnCnt;
        }

         /// <summary>
        /// ReportOn
        /// Lets us ask for a count for a given operation type 
        /// </summary>
        /// <param name="reportType"></param>
        public int ReportOn(T reportType)
        {
            int returnCnt = 0;
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                if (_counter.ContainsKey(reportType))
                {
                    returnCnt = _counter[reportType];
                }
                _counterSemaphore.Release();
            }
            else
            {
                _logger.Debug("[RequestCountDown][ReportOn] semaphoreSignalled == FALSE retry, count at {0} ");
            }
            // Returns 0 for an unknown key and also after a timed-out wait, which is logged at
            // debug level only.
            return returnCnt;
        }
        /// <summary>
        /// ClearCounters
        /// </summary>
        public void ClearCounters()
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                _counter.Clear();
                _counterSemaphore.Release();
            }
        }
        /// <summary>
        /// ClearAndAddCounter
        /// </summary>
        /// <param name="counter"></param>
        /// <param name="count"></param>
        public void ClearAndAddCounter(T counter, int count = 0)
        {
            // Overwrites the key's count with count, 0 by default, instead of adding to it; other
            // keys keep their counts.
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {
                if (_counter.ContainsKey(counter))
                {
                    _counter[counter] = count;
                }
                else
                {
                    _counter.Add(counter, count);
                }
                _counterSemaphore.Release(); 
            }
        }
        /// <summary>
        /// ToString
        /// overridden to output counter dictionary
        /// </summary>
        public override string ToString()
        {
            // The string starts with a newline and lists one Key/Count line per entry, in
            // dictionary order. After a timed-out wait only the newline is returned.
            StringBuilder strb = new StringBuilder("\n");
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
            {                
                foreach (KeyValuePair<T, int> item in _counter)
                {
                    strb.AppendFormat("Key: {0}\tCount: {1}\n", item.Key, item.Value);
                }
                _counterSemaphore.Release();
            }
            return strb.ToString();
        }
    }
}
