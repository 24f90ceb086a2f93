/*
 * Code-behind for a WPF user control whose whole layout comes from its XAML; the constructor only
 * loads that markup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Model;

namespace PropertyChannels.View
{
    public partial class HuddleSpeakerOutput : UserControl, IDisposable
    {
        public HuddleSpeakerOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Has an empty body, so calling it repeatedly or never has no effect.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
