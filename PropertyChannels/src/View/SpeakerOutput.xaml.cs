/*
 * Code-behind for a WPF user control that only loads its XAML-defined layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;

namespace PropertyChannels.View
{
    public partial class SpeakerOutput : UserControl, IDisposable
    {
        public SpeakerOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Has an empty body; disposal releases nothing and may repeat.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
