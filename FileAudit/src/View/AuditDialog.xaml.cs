using System.Windows;

namespace FileAudit
{
    /// <summary>
    /// The audit window: the issues found, grouped as AuditDialogVM groups them, with the counts,
    /// the progress and the audit and close commands. Its view model is its DataContext.
    /// </summary>
    public partial class AuditDialog : Window
    {
        public AuditDialog()
        {
            InitializeComponent();
        }
    }
}
