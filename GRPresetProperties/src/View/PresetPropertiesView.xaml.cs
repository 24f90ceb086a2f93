/*
 * A WPF user control that, when disposed, disposes its DataContext if that object implements
 * IDisposable and then detaches it.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.TextFormatting;

namespace GRPresetProperties.View
{
    public partial class PresetPropertiesView : UserControl, IDisposable
    {
        public PresetPropertiesView()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            var d = DataContext as IDisposable;
            if (d != null)
            {
                d.Dispose();
                // This runs only for a disposable DataContext, so any other DataContext stays
                // attached.
                DataContext = null;
            }
        }
    }
}
