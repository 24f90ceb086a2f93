using System.Windows.Controls;

namespace PropertyChannels.View
{
    /// <summary>
    /// The template editor's content over a TemplateEditorVM: the templates by channel kind, the
    /// chosen template's name, description and channel panel, and the editor's commands.
    /// </summary>
    public partial class TemplateEditorUC : UserControl
    {
        public TemplateEditorUC()
        {
            InitializeComponent();
        }
    }
}
