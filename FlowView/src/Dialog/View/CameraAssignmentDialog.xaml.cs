/*
 * Code-behind for a WPF window whose content is defined entirely in its XAML markup.
 */
using System.Windows;
using FlowView.Dialog.ViewModel;

namespace FlowView.Dialog.View {
   /// <summary>
   /// CameraAssignmentDialog.xaml の相互作用ロジック
   /// </summary>
   public partial class CameraAssignmentDialog : Window {
      public CameraAssignmentDialog() {
         InitializeComponent();
      }
   }
}
