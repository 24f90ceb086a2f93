/*
 * Exception type for the progress dialog's skip case, with the standard constructor set.
 */
using System;
using System.Runtime.Serialization;

namespace Common.Dialogs
{
    [Serializable]
    public class ProgressDialogSkipExcpetion : Exception
    {
        public ProgressDialogSkipExcpetion()
        { }

        public ProgressDialogSkipExcpetion(string message)
            : base(message)
        { }

        public ProgressDialogSkipExcpetion(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Lets the exception be rebuilt from serialized data, matching the Serializable attribute.
        /// </summary>
        protected ProgressDialogSkipExcpetion(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
