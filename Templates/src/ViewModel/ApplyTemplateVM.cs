using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Common;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using ViewModelSupport;

namespace Templates.ViewModel
{
    /// <summary>
    /// Offers the templates of the selected channels' routable type from the template library and
    /// applies the chosen one to every channel; the dialog closes on apply or cancel.
    /// </summary>
    public class ApplyTemplateVM : ViewModelBase
    {
        private readonly List<IWPropertyChannel> _channels;
        private readonly TemplateManager _templateManager;
        private WChannelTemplate _selectedTemplate;
        private ICommand _applyCommand;
        private ICommand _cancelCommand;

        public event Action CloseDialogEvent;

        /// <summary>
        /// Opens the template library in the user's application data folder, where the template
        /// editor keeps it.
        /// </summary>
        public ApplyTemplateVM(List<IWPropertyChannel> channels, Model.Config config)
            : this(channels, config, OpenTemplateLibrary())
        {
        }

        public ApplyTemplateVM(List<IWPropertyChannel> channels, Model.Config config, TemplateManager templateManager)
        {
            _channels = channels;
            Config = config;
            _templateManager = templateManager;
            Templates = _channels.Count == 0
                ? new List<WChannelTemplate>()
                : _templateManager.GetTemplatesByType((ERoutableType)_channels[0].RoutableType).OrderBy(t => t.Name).ToList();
            SelectedTemplate = Templates.FirstOrDefault();
        }

        public static TemplateManager OpenTemplateLibrary()
        {
            var consoleData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorneDex\\ConsoleAI\\Data\\");
            if (!Directory.Exists(consoleData))
                Directory.CreateDirectory(consoleData);
            var templateManager = new TemplateManager(Path.Combine(consoleData, "TemplateLibrary"));
            templateManager.Initialize();
            return templateManager;
        }

        protected override void Dispose(bool disposing)
        {
            _templateManager.Dispose();
            base.Dispose(disposing);
        }

        public Model.Config Config { get; }

        public List<WChannelTemplate> Templates { get; }

        public WChannelTemplate SelectedTemplate
        {
            get { return _selectedTemplate; }
            set { _selectedTemplate = value; RaisePropertyChanged("SelectedTemplate"); }
        }

        public ICommand ApplyCommand
        {
            get
            {
                if (_applyCommand == null)
                    _applyCommand = new RelayCommand(param => ExecuteApplyCommand(), param => SelectedTemplate != null);
                return _applyCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(param => CloseDialogEvent?.Invoke());
                return _cancelCommand;
            }
        }

        /// <summary>
        /// Applies the chosen template to every channel, then closes the dialog.
        /// </summary>
        internal void ExecuteApplyCommand()
        {
            _templateManager.ApplyChannelTemplateMultiple(SelectedTemplate.Name, _channels);
            CloseDialogEvent?.Invoke();
        }
    }
}
