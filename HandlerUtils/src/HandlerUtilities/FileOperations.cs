/*
 * Runs a file action again when it fails with a sharing violation, sleeping between attempts, and
 * classifies IOExceptions by reading their HResult through reflection. WrapSharingViolations
 * passes each caught IOException to IsSharingViolation, which calls GetHResult. An optional
 * callback decides, after each failed attempt, whether to wait before the next one.
 */
using System;
using System.Linq;
using Slf;
using System.IO;
using System.Reflection;
using System.Threading;

namespace HandlerUtilities
{
    public static class FileOperations
    {

        public delegate void WrapSharingViolationsCallback();
        /// <summary>
        /// Return true to sleep for the wait time before the next attempt, or false to retry at
        /// once; retry is the zero-based number of the attempt that just failed.
        /// </summary>
        public delegate bool WrapSharingViolationsExceptionsCallback(IOException ioe, int retry, int retryCount, int waitTime);

        public static void WrapSharingViolations(WrapSharingViolationsCallback action)
        {
            // Defaults allow up to 10 attempts 500 ms apart, so at most 9 sleeps, about 4.5
            // seconds of waiting in total.
            WrapSharingViolations(action, null, 10, 500);
        }

        public static void WrapSharingViolations(WrapSharingViolationsCallback action,
                                                 WrapSharingViolationsExceptionsCallback exceptionsCallback,
                                                 Int32 retryCount,
                                                 Int32 waitTime)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // A negative wait time is clamped to zero. A retryCount of zero or less skips the
            // loop, so the action never runs and nothing is thrown.
            var timeSpan = TimeSpan.FromMilliseconds(Math.Max(0, waitTime));
            for (var retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    action();
                    break;
                }
                catch (IOException ioe)
                {
                    // Only a sharing violation before the last attempt is retried. Any other
                    // IOException, or a sharing violation on the final attempt, becomes an
                    // InvalidOperationException. Exceptions that are not IOException pass through
                    // unchanged.
                    if (IsSharingViolation(ioe) && retry < retryCount - 1)
                    {
                        var waitForResult = true;
                        if (exceptionsCallback != null)
                        {
                            waitForResult = exceptionsCallback(ioe, retry, retryCount, waitTime);
                        }
                        if (waitForResult)
                        {
                            Thread.Sleep(timeSpan);
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(@"Cannot access file");
                    }
                }
            }
        }

        public static bool IsSharingViolation(IOException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // An HResult that cannot be read falls back to 0, so it never counts as a sharing
            // violation.
            return GetHResult(exception, 0) == unchecked((Int32)0x80070020);
        }

        public static Int32 GetHResult(IOException exception, Int32 defaultValue)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            try
            {
                // Tries a non-public instance HResult property first, then a public one. A value
                // that is not an int, or any reflection failure, is logged and gives defaultValue.
                var property = exception.GetType().GetProperty("HResult", BindingFlags.NonPublic | BindingFlags.Instance);
                if (property == null)
                {
                    property = exception.GetType().GetProperty("HResult", BindingFlags.Public | BindingFlags.Instance);
                }
                if (property != null)
                {
                    return (int)property.GetValue(exception, null);
                }
            }
            catch (Exception ex)
            {
                 LoggerService.GetLogger().Error("[HandlerUtils][GetHResult] Error {0} ", ex.ToString());
            }
            return defaultValue;
        }
    }
}
