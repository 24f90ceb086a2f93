using System.Windows;
using System.Windows.Controls;
using C1_WPFControlsLibrary.ControlsCommon;

namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A button that shows a processing block's state and opens the block.
    /// </summary>
    public class StatusButton : Button
    {
        /// <summary>
        /// The block's state the button shows (FilterStatus, GateStatus ...); the button's Command opens the block.
        /// </summary>
        public static readonly DependencyProperty ActiveStateProperty = DependencyProperty.Register(
            "ActiveState", typeof(EActiveState), typeof(StatusButton),
            new FrameworkPropertyMetadata(EActiveState.Off));

        public EActiveState ActiveState
        {
            get { return (EActiveState)GetValue(ActiveStateProperty); }
            set { SetValue(ActiveStateProperty, value); }
        }
    }
}
