/*
 * Code-behind for a WPF user control with no logic beyond loading its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using FlowView.Dialog.ViewModel;

namespace FlowView.Dialog.View
{
   /// <summary>
   /// CameraAssignmentUC.xaml の相互作用ロジック
   /// </summary>
   public partial class CameraAssignmentUC : UserControl
   {
      public CameraAssignmentUC()
      {
         // Builds the XAML-declared element tree; named elements stay null until this runs.
         InitializeComponent();
      }
   }
}
