using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace FileAudit.Util
{
    /// <summary>
    /// Auxiliary methods
    /// </summary>
    public static class AuditUtils
    {
        /// <summary>
        /// Never assigned, so it stays 0 and IsChannelAllocated treats 0 as no item.
        /// </summary>
        public static readonly int NO_ITEM_ID;

        #region ImageSource
        /// <summary>
        /// Returns an ImageSource of an error icon file.
        /// </summary>
        public static ImageSource ErrorIssueIcon
        {
            get
            {
                // A new bitmap is built on every read. Freezing makes it read-only, so it can be
                // used from threads other than the UI thread.
                var bitmapSource = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Error.Handle,
                                                            System.Windows.Int32Rect.Empty,
                                                            BitmapSizeOptions.FromEmptyOptions());
                bitmapSource.Freeze();

                return bitmapSource;
            }
        }


        /// <summary>
        /// Returns an ImageSource of a warning icon file.
        /// </summary>
        public static ImageSource WarningIssueIcon
        {
            get
            {
                var bitmapSource = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Warning.Handle,
                                                            System.Windows.Int32Rect.Empty,
                                                            BitmapSizeOptions.FromEmptyOptions());
                bitmapSource.Freeze();
                return bitmapSource;
            }
        }

        /// <summary>
        /// Returns an ImageSource of a question icon.
        /// </summary>
        public static ImageSource FullDescriptionIssueIcon
        {
            get
            {
                var bitmapSource = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Question.Handle,
                                                            System.Windows.Int32Rect.Empty,
                                                            BitmapSizeOptions.FromEmptyOptions());
                bitmapSource.Freeze();
                return bitmapSource;
            }
        }
        #endregion ImageSource

        /// <summary>
        /// Returns true if the microphone is assigned to a channel.
        /// </summary>
        public static bool IsChannelAllocated(uint physRoomID)
        {
            // The uint and the int are both widened to long before comparing, so any nonzero ID
            // returns true.
            return physRoomID != AuditUtils.NO_ITEM_ID;
        }
    }
}
