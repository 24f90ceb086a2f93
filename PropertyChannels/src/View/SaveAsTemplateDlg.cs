using System.Linq;
using System.Windows;
using Templates;
using Templates.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// Saves one channel's settings as a template of its kind in the template library: the name is
    /// typed or picked from the kind's templates (a template of that name is replaced), the
    /// description is the note.
    /// </summary>
    public class SaveAsTemplateDlg : Window
    {
        private readonly IWPropertyChannel _channel;
        private readonly TemplateManager _templateManager;
        private readonly SaveAsTemplateUC _content = new SaveAsTemplateUC();

        public SaveAsTemplateDlg(IWPropertyChannel channel, TemplateManager templateManager)
        {
            _channel = channel;
            _templateManager = templateManager;
            Title = "Save As Template";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            _content.TemplateName.IsEditable = true;
            _content.TemplateName.ItemsSource = _templateManager.GetTemplatesByType((RmrProtocol_V10.ERoutableType)channel.RoutableType).Select(t => t.Name).ToList();
            _content.OkButton.Content = "OK";
            _content.CancelButton.Content = "Cancel";
            _content.OkButton.Click += (sender, e) => Save();
            _content.CancelButton.Click += (sender, e) => Close();
            Content = _content;
        }

        private void Save()
        {
            string name = _content.TemplateName.Text;
            if (string.IsNullOrWhiteSpace(name))
                return;
            _templateManager.AddTemplate(_channel, name, _content.NewProjectNoteTB.Text);
            _templateManager.Save();
            Close();
        }

        public static void ShowSaveAsDialog(IWPropertyChannel channel)
        {
            TemplateManager templateManager = ApplyTemplateVM.OpenTemplateLibrary();
            try
            {
                new SaveAsTemplateDlg(channel, templateManager) { Owner = Application.Current.MainWindow }.ShowDialog();
            }
            finally
            {
                templateManager.Dispose();
            }
        }
    }
}
