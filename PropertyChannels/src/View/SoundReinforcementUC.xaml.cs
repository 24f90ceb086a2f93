/*
 * Code-behind for a WPF user control; all of its content is declared in the paired XAML file.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;

namespace PropertyChannels.View
{
    public partial class SoundReinforcementUC : UserControl, IDisposable
    {
        public SoundReinforcementUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing, so disposing the control twice is harmless.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
