// Stand-in for the WPF Toolkit's input controls (assembly System.Windows.Controls.Input.Toolkit),
// which no package registry serves. It holds only the members the suite's XAML and code use.
using System.Collections;

namespace System.Windows.Controls
{
    /// <summary>
    /// A text box that also carries the list of words it can suggest; the typed text is Text.
    /// </summary>
    public class AutoCompleteBox : TextBox
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The words offered while typing.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
    }
}
