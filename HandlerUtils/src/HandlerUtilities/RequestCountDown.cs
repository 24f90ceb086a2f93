/*
 * Keeps a count per key of outstanding requests, raised as requests go out and lowered as replies
 * come back. A one-slot Semaphore serializes all access to the dictionary. Each method waits up to
 * 60 seconds for that semaphore; on timeout it skips its work, and most methods log this and
 * return a fallback instead of throwing. No method calls another while holding the semaphore. This
 * matters because a Semaphore is not re-entrant, so a nested wait would block until the timeout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Slf;

namespace HandlerUtilities
{
    public class RequestCountDown<T>
    {
        readonly Dictionary<T, int> _counter;
        /// <summary>
        /// Initial and maximum count of one, so it works as a lock. Unlike Monitor, it can be
        /// released by a thread other than the one that waited.
        /// </summary>
        readonly Semaphore _counterSemaphore = new Semaphore(1, 1);
        const int SEMAPHORE_TIMEOUT = 60 * 1000;
        readonly ILogger _logger;

        public RequestCountDown()
        {
            _counter = new Dictionary<T, int>();
            _logger = LoggerService.GetLogger();
        }

        public void AddOperationRequest(T requestType)
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                // A first request for a key creates it at 1. The debug log shows the sum over all
                // keys, not just this one.
                if (_counter.ContainsKey(requestType))
                {
                    _counter[requestType]++;
                }
                else
                {
                    _counter.Add(requestType, 1);
                }
                    _logger.Debug("[RequestCountDown][AddOperationRequest] {0} Aggregate counter sum is {1}",
                                  requestType, _counter.Sum(k => k.Value));
                
                _counterSemaphore.Release();
            }
            else {
                _logger.Debug("[RequestCountDown][AddOperationRequest] semaphoreSignalled == FALSE retry.");
            }
        }

        /// <summary>
        /// countToAdd is added as given, so a new key starts at exactly that value.
        /// </summary>
        public void AddOperationRequest(T requestType, int countToAdd)
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                if (_counter.ContainsKey(requestType))
                {
                    _counter[requestType] += countToAdd;
                }
                else
                {
                    _counter.Add(requestType, countToAdd);
                }
                _logger.Debug("[RequestCountDown][AddOperationRequest] Aggregate counter sum is {0}",
                              _counter.Sum(k => k.Value));
                _counterSemaphore.Release();
            }
            else {
                _logger.Warn("[RequestCountDown][AddOperationRequest] semaphoreSignalled == FALSE retry, count at {0} ");
            }
        }

        /// <summary>
        /// Records one reply: lowers the key's count, never below zero, and returns what remains.
        /// For example, after two requests for A, replies return 1, then 0, then 0 again. An
        /// unknown key is not added and gives 0. A semaphore timeout also gives 0, and any
        /// exception gives -1.
        /// </summary>
        public int CountOperationReply(T requestType)
        {
            int count = 0;
            try {
                if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                    if (_counter.ContainsKey(requestType)) 
                    {
                        _logger.Debug(string.Format("[RequestCountDown][CountOperationReply] BEFORE count {0}", _counter[requestType]));
                        if (_counter[requestType] != 0) 
                        {
                            _counter[requestType]--;
                        }
                        count = _counter[requestType];
                    }
                    _counterSemaphore.Release();
                } else {
                    _logger.Warn("[RequestCountDown][CountOperationReply] semaphoreSignalled == FALSE retry, count at {0} ", count);
                }
            }
            catch (System.Exception ex) {
                _logger.Error("[RequestCountDown][CountOperationReply] Error {0} ", ex.ToString());
                count = -1;
            }

            _logger.Debug("[RequestCountDown][CountOperationReply] AFTER Count for {0} is {1} ", requestType, count);
            return count;
        }

        /// <summary>
        /// Returns the sum over all keys, or -1 when the semaphore is not obtained, so callers can
        /// tell a timeout from an empty counter, which returns 0.
        /// </summary>
        public int AggregateReceived()
        {
            int counter = 0;

            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                counter = _counter.Sum(k => k.Value);
                _counterSemaphore.Release();
            }
            else {
                _logger.Warn("[RequestCountDown][AggregateReceived] semaphoreSignalled == FALSE retry, count at {0} ",
                    counter);
                return -1;
            }
            return counter;
        }

        /// <summary>
        /// Reads a key's count without changing it. An unknown key and a timeout both give 0.
        /// </summary>
        public int ReportOn(T reportType)
        {
            int retval = 0;

            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                if (_counter.ContainsKey(reportType)) {
                    retval = _counter[reportType];
                }
                _counterSemaphore.Release();
            }
            else {
                _logger.Debug("[RequestCountDown][ReportOn] semaphoreSignalled == FALSE retry, count at {0} ");
            }

            return retval;
        }

        public void ClearCounters()
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                _counter.Clear();
                _counterSemaphore.Release();
            }
            else {
                _logger.Warn("[RequestCountDown][ClearCounters] semaphoreSignalled == FALSE retry.");
            }
        }

        /// <summary>
        /// Sets the key's count to count whatever it was before, adding the key if needed; the
        /// default of 0 resets it. A timeout leaves the counters unchanged and logs nothing.
        /// </summary>
        public void ClearAndAddCounter(T counter, int count = 0)
        {
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                if (_counter.ContainsKey(counter)) {
                    _counter[counter] = count;
                }
                else {
                    _counter.Add(counter, count);
                }
                _counterSemaphore.Release();
            }
        }

        public override string ToString()
        {
            // Starts with a newline and adds one tab-separated line per key. On timeout, only that
            // newline is returned.
            var sb = new StringBuilder("\n");
            if (_counterSemaphore.WaitOne(SEMAPHORE_TIMEOUT)) {
                foreach (KeyValuePair<T, int> instance in _counter) {
                    sb.AppendFormat(string.Format("Key: {0}\tCount: {1}\n", instance.Key, instance.Value));
                }
                _counterSemaphore.Release();
            }
            return sb.ToString();
        }
    }
}
