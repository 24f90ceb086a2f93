using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DanteControllerFlow.PropertyUC.ViewModel;


namespace DanteControllerFlow.PropertyUC.View
{
    /// <summary>
    /// Interaction logic for FlowAnnotationIconUC.xaml
    /// </summary>
    public partial class FlowAnnotationIconUC : UserControl
    {
        /// <summary>
        /// Null when DataContext is unset or holds another type. The as-cast never throws.
        /// </summary>
        public FlowCanvasAnnotationVM ViewModel
        {
            get { return DataContext as FlowCanvasAnnotationVM; }
        }
        public FlowAnnotationIconUC()
        {
            InitializeComponent();
        }

        
        /// <summary>
        /// Each handler passes the Border as sender, with the original event args. DataContext must
        /// hold a FlowCanvasAnnotationVM by the first mouse event. Only the leave handler checks
        /// for null.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e); 
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e); 
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseMove(sender, e);
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.Channel_MouseLeave(sender, e);
            }
        }

    }
}
