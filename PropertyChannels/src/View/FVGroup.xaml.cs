/*
 * WPF code-behind that turns clicks, focus changes and F2 into selection, focus and name-edit
 * flags on its FVGroupVM data context. GotFocus and LostFocus keep HasFocus in step, so a click on
 * an already focused control enters name editing. Every handler leaves the view model alone when
 * DataContext is not an FVGroupVM.
 */
using PropertyChannels.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PropertyChannels.View;

/// <summary>
/// Interaction logic for FVGroup.xaml
/// </summary>
public partial class FVGroup : UserControl
{
	public FVGroup()
	{
		InitializeComponent();
	}

	/// <summary>
	/// 點擊時選取元件
	/// </summary>
	private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
	{
		if (ViewModel == null) return;

		ViewModel.IsSelected = true;

		// 若已經被選取了再次點擊 則啟用編輯
		if (ViewModel.HasFocus)
		{
			ViewModel.IsNameInEditMode = true;
		}

		Focus();
	}

	private FVGroupVM? ViewModel => DataContext as FVGroupVM;

	private void UserControl_GotFocus(object sender, RoutedEventArgs e)
	{
		if (ViewModel == null) return;

		ViewModel.HasFocus = true;
	}

	private void UserControl_LostFocus(object sender, RoutedEventArgs e)
	{
		if (ViewModel == null) return;

		ViewModel.HasFocus = false;
	}

	private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (ViewModel == null) return;

		if (e.Key == Key.F2)
		{
			ViewModel.IsNameInEditMode = true;
			// PreviewKeyDown tunnels, so handling it keeps F2 from reaching child controls.
			e.Handled = true;
		}
	}

	/// <summary>
	/// 點到空白區域時選取元件
	/// </summary>
	private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
	{
		if (ViewModel != null)
		{
			ViewModel.IsSelected = true;
		}

		Focus();
		// Handled stops this mouse-down from bubbling to ancestor handlers.
		e.Handled = true;
	}

	/// <summary>
	/// 點擊名稱時選取元件
	/// </summary>
	private void ChannelLabel_MouseDown(object sender, MouseButtonEventArgs e)
	{
		if (ViewModel != null)
		{
			ViewModel.IsSelected = true;
		}

		// Left unhandled, so the event keeps bubbling.
		Focus();
	}
}
