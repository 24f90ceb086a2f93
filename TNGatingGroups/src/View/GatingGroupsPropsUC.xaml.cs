/*
 * Code-behind for a properties control that forwards a left mouse press to its view model's
 * add-mics handler, but only while that view model is in multi-mic select mode.
 */
namespace TNGatingGroups.View
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;
    using RoomRWrappers.Interfaces;
    using TNGatingGroups.ViewModel;

    /// <summary>
    /// Interaction logic for GatingGroupsPropsUC.xaml
    /// </summary>
    public partial class GatingGroupsPropsUC : UserControl, IDisposable
    {
        public GatingGroupsPropsUC()
        {
            this.InitializeComponent();
        }


        public void Dispose()
        {
        }

        private void GatingGroupMics_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The type check rejects a null or differently typed DataContext, so the cast below
            // cannot throw.
            if (this.DataContext is GatingGroupsPropsVM && e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                var view = (GatingGroupsPropsVM)this.DataContext;
                // Presses in any other edit mode are ignored.
                if (view.EditMode == EEditMode.MULTI_MIC_SELECT)
                {
                    view.AddMicsCommandHandler();
                }
            }
        }
    }
}
