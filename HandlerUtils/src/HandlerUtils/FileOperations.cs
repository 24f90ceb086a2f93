/*
 * Retries file actions that fail on a sharing violation, and renders a GetValue reply as a log
 * line. WrapSharingViolations runs the action repeatedly and asks IsSharingViolation whether each
 * IOException is worth another attempt; IsSharingViolation in turn relies on GetHResult, which
 * reads the exception's HResult by reflection. DecodeGetValueCmd writes a header from the
 * command's IDs, then hands the raw value bytes to FormatValueArray, which reads them according to
 * the property's data type.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using Slf;
using System.Reflection;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace HandlerUtils
{
    public static class FileOperations
    {
        /// <summary>
        /// Called after each retryable sharing violation with the exception, the zero-based attempt
        /// index, the attempt limit and the wait in milliseconds. Returning false skips only the
        /// sleep, so the next attempt starts at once.
        /// </summary>
        public delegate bool WrapSharingViolationsExceptionsCallback(IOException ioe, int retry, int retryCount, int waitTime);
        public delegate void WrapSharingViolationsCallback();

        public static void WrapSharingViolations(WrapSharingViolationsCallback action)
        {
            // Defaults are 10 attempts with 500 ms between them. A file that stays locked
            // therefore costs nine waits, about 4.5 s of sleeping, before the final failure.
            WrapSharingViolations(action, null, 10, 500);
        }

        public static void WrapSharingViolations(WrapSharingViolationsCallback action, WrapSharingViolationsExceptionsCallback exceptionsCallback)
        {
            WrapSharingViolations(action, exceptionsCallback, 10, 500);
        }

        public static void WrapSharingViolations(WrapSharingViolationsCallback action, WrapSharingViolationsExceptionsCallback exceptionsCallback, int retryCount, int waitTime)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            TimeSpan ts = TimeSpan.FromMilliseconds(waitTime);
            // A retryCount of zero or less never runs the action and returns without error.
            for (int i = 0; i < retryCount; i++)
            {
                try
                {
                    action();
                }
                catch (IOException ex)
                {
                    // Only a sharing violation before the last attempt is retried. Any other
                    // IOException, or a violation on attempt retryCount - 1, ends the loop with an
                    // InvalidOperationException that does not carry the original exception.
                    // Exceptions that are not IOException pass straight out.
                    if (IsSharingViolation(ex) && i < (retryCount - 1))
                    {
                        var retry = true;
                        if (exceptionsCallback != null)
                        {
                            retry = exceptionsCallback(ex, i, retryCount, waitTime);
                        }

                        if (retry)
                        {
                            Thread.Sleep(ts);
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot access file");
                    }
                    continue;
                }
                break;
            }
        }

        public static bool IsSharingViolation(IOException exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            // GetHResult is given 0 as its fallback, so an exception whose HResult cannot be read
            // never counts as a sharing violation.
            return GetHResult(exception, 0) == -2147024864;
        }

        public static int GetHResult(IOException exception, int defaultValue)
        {
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            // Reflection looks for the non-public instance property first, then the public one.
            // Any failure in the lookup or the read is logged, and the caller's defaultValue is
            // returned instead of throwing.
            try
            {
                // Check for private property first.
                // (FileLoadException and FileNotFoundException 
                // which inherit from IOException)

                PropertyInfo p = exception.GetType().GetProperty("HResult",
                        BindingFlags.NonPublic | BindingFlags.Instance);

                // If failed, check for public property.
                // (SqlException, SocketException and others)

                if (p == null)
                    p = exception.GetType().GetProperty("HResult",
                         BindingFlags.Public | BindingFlags.Instance);

                // If successfull
                if (p != null) return (int)p.GetValue(exception, null);
            }
            catch(Exception e)
            {
                Slf.LoggerService.GetLogger().Error("[HandlerUtils][GetHResult] Error {0} ", e.ToString());
            }
             
            // If failed
            return defaultValue;
        }

        public static String DecodeGetValueCmd(CGetValue getValueCmd)
        {
            StringBuilder strb = new StringBuilder();
            // A non-zero GroupID selects the group wording; otherwise the LocationID is rendered
            // through LocationIdHelper.
            if (getValueCmd.GroupID != 0)
            {
                strb.AppendFormat("[HandlerUtils][DecodeGetValue] GetValue: Success {0} GroupID of {1} PropertyValueID of {2}",
                                        getValueCmd.SuccessStatus, getValueCmd.GroupID, getValueCmd.PropertyID);
            }
            else
            {
                strb.AppendFormat("[HandlerUtils][DecodeGetValue] GetValue: Success {0} LocationID of {1} PropertyValueID of {2}",
                                        getValueCmd.SuccessStatus, LocationIdHelper.LocationIDToString(getValueCmd.LocationID), getValueCmd.PropertyID);
            }
            // The type byte is cast straight to EDataType. A value that matches none of the cases
            // adds no value text.
            strb = FormatValueArray(strb, (EDataType)getValueCmd.PropertyTypeID, getValueCmd.ValueArray);            
            return strb.ToString();
        }

        private static StringBuilder FormatValueArray(StringBuilder strb, EDataType propertyTypeID, byte[] ValueArray)
        {
            switch (propertyTypeID)
            {
                case EDataType.String:
                    strb.AppendFormat(" String Value of {0}", System.Text.Encoding.UTF8.GetString(ValueArray));
                    break;
                case EDataType.Uint8:
                    // Only the first byte is read; an empty array throws IndexOutOfRangeException.
                    strb.AppendFormat(" UInt8 Value of {0}", ValueArray[0]);
                    break;
                case EDataType.Int16:
                    // BitConverter reads in the machine's byte order, so on a little-endian host
                    // the Int16 bytes {0x34, 0x12} print as 4660. An array shorter than the type
                    // needs makes it throw, and nothing here catches that.
                    strb.AppendFormat(" Int_16 Value of {0}", BitConverter.ToInt16(ValueArray, 0));
                    break;
                case EDataType.Int32:
                    strb.AppendFormat(" Int_32 Value of {0}", BitConverter.ToInt32(ValueArray, 0));
                    break;
                case EDataType.Dec:
                    // Dec is read as a 4-byte single-precision float from the start of the array.
                    strb.AppendFormat(" Decimal Value of {0}", BitConverter.ToSingle(ValueArray, 0));
                    break;
                case EDataType.Int64:
                    strb.AppendFormat(" Int_64 Value of {0}", BitConverter.ToInt64(ValueArray, 0));
                    break;
                case EDataType.UInt16:
                    strb.AppendFormat(" UInt_16 Value of {0}", BitConverter.ToUInt16(ValueArray, 0));
                    break;
                case EDataType.UInt32:
                    strb.AppendFormat(" UInt_32 Value of {0}", BitConverter.ToUInt32(ValueArray, 0));
                    break;
                case EDataType.UInt64:
                    strb.AppendFormat(" String Value of {0}", BitConverter.ToUInt64(ValueArray, 0));
                    break;
               case EDataType.Boolean:
                    strb.AppendFormat(" String Value of {0}", BitConverter.ToBoolean(ValueArray, 0));
                    break;
           }
            return strb;
        }
    }
}
