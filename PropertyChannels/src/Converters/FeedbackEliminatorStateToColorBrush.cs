/*
 * Maps an EFeedbackSetupState to one of three brushes, for off, running and complete. The
 * constructor fills in default colours, and the settable properties let a resource declaration
 * replace any of them before binding.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;

namespace PropertyChannels.Converters {
    public class FeedbackEliminatorStateToColorBrush : IValueConverter {
        public FeedbackEliminatorStateToColorBrush() {
            FeedbackSetupOffBrush = Brushes.LightSteelBlue;
            FeedbackSetupRunningBrush = Brushes.Yellow;
            FeedbackSetupCompleteBrush = Brushes.LimeGreen;
        }

        public Brush FeedbackSetupOffBrush {
            get; set;
        }
        public Brush FeedbackSetupRunningBrush {
            get; set;
        }
        public Brush FeedbackSetupCompleteBrush {
            get; set;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Non-enum input, including null, returns null rather than the off brush.
            if (!(value is EFeedbackSetupState)) {
                return null;
            }
            switch ((EFeedbackSetupState)value) {
                case EFeedbackSetupState.Off: return FeedbackSetupOffBrush;
                case EFeedbackSetupState.Running: return FeedbackSetupRunningBrush;
                case EFeedbackSetupState.Complete: return FeedbackSetupCompleteBrush;
            }
            // Any state value other than the three cases, such as an undefined number cast to the
            // enum, gets the off brush.
            return FeedbackSetupOffBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }

}
