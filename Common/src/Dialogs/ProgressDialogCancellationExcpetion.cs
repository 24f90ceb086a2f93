using System;
using System.Runtime.Serialization;

namespace Common.Dialogs
{
    /// <summary>
    /// Thrown by ProgressDialog.Report once the user has cancelled the dialog.
    /// </summary>
    [Serializable]
    public class ProgressDialogCancellationExcpetion : Exception
    {
        public ProgressDialogCancellationExcpetion()
        { }

        public ProgressDialogCancellationExcpetion(string message)
            : base(message)
        { }

        public ProgressDialogCancellationExcpetion(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// Required for a [Serializable] exception so the base fields are restored when an instance
        /// is deserialized.
        /// </summary>
        protected ProgressDialogCancellationExcpetion(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
