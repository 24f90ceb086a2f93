using System.Windows;
using Common;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;

namespace UCApp
{
    /// <summary>
    /// The suite's main window. It names the products the suite allows and starts with, takes the
    /// document given on the command line, and hosts the current product workspace.
    /// </summary>
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// Every product that owns a workspace; all are allowed and all start active, so the
        /// selector offers each of them.
        /// </summary>
        private const EActiveProduct AllProducts = EActiveProduct.ConvergeMatrix | EActiveProduct.TimpNR
                                                 | EActiveProduct.Huddle | EActiveProduct.Dialog360;

        public MainWindow()
        {
            InitializeComponent();

            AllowedApps = AllProducts;
            ActiveApps = AllowedApps;
            AppLanguage = ELanguage.English;

            // The first argument that is no switch names a document to open at start.
            StartDocument = CommandLineHelper.CommandLineDocument();

            Title = Utahsystem.ConsoleName;
        }

        #region IMainWindow
        public EActiveProduct ActiveApps { get; private set; }

        public EActiveProduct AllowedApps { get; private set; }
        #endregion

        /// <summary>
        /// The language the workspaces start in.
        /// </summary>
        public ELanguage AppLanguage { get; private set; }

        /// <summary>
        /// The document named on the command line, or string.Empty.
        /// </summary>
        public string StartDocument { get; private set; }
    }
}
