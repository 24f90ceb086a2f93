/*
 * Modal window that collects an annotation title and content; both properties read the text boxes
 * directly, and Save or Cancel sets DialogResult, which closes the modally shown window.
 */
using System.Windows;

namespace BelveZa.Dialog.View
{
    /// <summary>
    /// Interaction logic for AnnotationDlg.xaml
    /// </summary>
    public partial class AnnotationDlg : Window
    {
        public AnnotationDlg()
        {
            InitializeComponent();
        }

        public string AnnotationTitle { get { return this.txtTitle.Text; } }

        public string AnnotationContent { get { return this.txtContent.Text; } }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

        }
    }
}
