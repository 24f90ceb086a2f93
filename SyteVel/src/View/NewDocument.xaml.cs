/*
 * Hosts a NewDocumentVM as its data context and closes when the view model raises RequestClose,
 * reporting success only when the view model holds a Kernel, which callers then read through
 * Result.
 */
using SyteVel.ViewModel;
using Model;
using System;
using System.Windows;

namespace SyteVel.View
{
    public partial class NewDocument : Window
    {
        private readonly NewDocumentVM _newDocumentViewModel;

        public NewDocument()
        {
            InitializeComponent();
            _newDocumentViewModel = new NewDocumentVM();
            _newDocumentViewModel.RequestClose += _newDocumentViewModel_RequestClose;
            DataContext = _newDocumentViewModel;
        }

        private void _newDocumentViewModel_RequestClose(object sender, EventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, returning true if a
            // Kernel was built and false otherwise.
            DialogResult = Result != null;
        }

        public Kernel Result
        {
            get { return _newDocumentViewModel.Kernel; }
        }
    }
}
