/*
 * Code-behind for the main dialer window: it creates a MainDialerVM as its DataContext and passes
 * window events to it. These are volume button presses and releases, window moves and resizes, and
 * a password check on entering the settings tab. It disposes the view model when the window
 * closes. ViewModel reads DataContext on each access, so once OnClosing clears it, every handler
 * that checks for null stops calling the view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using WindowsDialer.Screen.MainDialer.ViewModel;
using WindowsDialer.Utils;
using Application = System.Windows.Application;
using DragEventArgs = System.Windows.DragEventArgs;
using Image = System.Windows.Controls.Image;
using ListBox = System.Windows.Controls.ListBox;
using TabControl = System.Windows.Controls.TabControl;
using TextBox = System.Windows.Controls.TextBox;
using System.ComponentModel;

namespace WindowsDialer.Screen.MainDialer.View
{
    public partial class MainDialer
    {
        private MainDialerVM ViewModel
        {
            get { return DataContext as MainDialerVM; }
        }

        public MainDialer()
        {
            InitializeComponent();
            DataContext = new MainDialerVM();

            // IsPressed has no change event of its own, so a property descriptor watches it on
            // both volume buttons, and both report to one shared handler.
            var isPressedPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ButtonBase.IsPressedProperty, typeof(Button));
            isPressedPropertyDescriptor.AddValueChanged(btnVolumeDown, IsPressedChanged);
            isPressedPropertyDescriptor.AddValueChanged(btnVolumeUp, IsPressedChanged);
        }

        private void ViewModel_ActiveIdleModeEvt()
        {
        }

        private void IsPressedChanged(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (ViewModel != null)
            {
                // The button's Name is the only thing that tells the view model which button
                // changed, so renaming a button in XAML changes what the view model receives.
                if (button.IsPressed)
                    ViewModel.ButtonPressReleaseStateChangedEvt(button.Name, ButtonState.Press);
                else
                    ViewModel.ButtonPressReleaseStateChangedEvt(button.Name, ButtonState.Release);
            }
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws if the left mouse button is no longer down when it runs; the
                // catch only writes the message to the console.
                base.OnMouseLeftButtonDown(e);
                DragMove();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Running at ContextIdle lets the selection change finish first, so resetting
            // SelectedItem below happens outside this handler.
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                var viewModel = DataContext as MainDialerVM;
                // The first selection has no removed item, so it never triggers a password prompt.
                if (viewModel != null && e.AddedItems.Count > 0 && e.RemovedItems.Count > 0)
                {
                    var addedItem = e.AddedItems[0] as TabItem;
                    if (addedItem != null)
                    {
                        var removedItem = e.RemovedItems[0] as TabItem;
                        if (removedItem != null && addedItem.Name.Equals("SettingsTab"))
                        {
                            // Navigation by shortcut skips the password check.
                            if (viewModel.NavigatingToSettingByShortcut)
                                return;
                            
                            //password protection
                            var result = viewModel.SecurityPasswordProtectionValidation();
                            // Going back to the previous tab raises SelectionChanged again, but
                            // that tab is not SettingsTab, so no second prompt follows.
                            if (!result)
                                MainTabControl.SelectedItem = removedItem;
                        }
                    }
                }

            }, DispatcherPriority.ContextIdle);
        }

        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Resizes and moves both report through the same view model method.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.MainWindowLocationChanged();
            }
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.MainWindowLocationChanged();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (ViewModel != null)
            {
                // Clearing DataContext after Dispose makes later handlers find a null ViewModel
                // and do nothing.
                ViewModel.Dispose();
                DataContext = null;
            }
            base.OnClosing(e);
        }
    }
}
