/*
 * Colors the connector's SpeedText from the bound network interface. When NetworkInterface
 * changes, the static callback picks light green for an interface that is up at link speed "1000",
 * yellow for one that is up at any other speed, and gray when the interface is null or not up. It
 * then makes the text bold.
 */
using DanteController.Common.ModelUC;
using DanteController.Common.Utilities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DanteController.Common.Controls.RJ45Connector
{
    /// <summary>
    /// Logique d'interaction pour RJ45Connector.xaml
    /// </summary>
    public partial class RJ45Connector : UserControl
    {
        public static readonly DependencyProperty NetworkInterfaceProperty =
            DependencyProperty.Register("NetworkInterface", typeof(NetworkInterfaceMUC), typeof(RJ45Connector), new FrameworkPropertyMetadata(NetworkInterfaceChanged));
        public NetworkInterfaceMUC NetworkInterface
        {
            get { return (NetworkInterfaceMUC)GetValue(NetworkInterfaceProperty); }
            set { SetValue(NetworkInterfaceProperty, value); }
        }

        public RJ45Connector()
        {
            InitializeComponent();
        }

        private static readonly string _linkSpeed1000 = "1000";
        private static void NetworkInterfaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var rj45 = d as RJ45Connector;
            var newInterface = e.NewValue as NetworkInterfaceMUC;

            // Gray is the fallback, so both a null interface and one whose IsUp is not true end up
            // gray.
            SolidColorBrush fgColor = ColorUtil.Gray;

            if (newInterface != null)
            {
                if (newInterface.IsUp == true)
                {
                    // Calling Equals on the constant means a null LinkSpeed compares false and
                    // gives yellow instead of throwing.
                    if (_linkSpeed1000.Equals(newInterface.LinkSpeed))
                    {
                        fgColor = ColorUtil.LightGreen;
                    }
                    else
                    {
                        fgColor = ColorUtil.Yellow;
                    }
                }
            }

            
            // The foreground is reassigned on every change, so clearing the property sets the text
            // back to gray.
            rj45.SpeedText.Foreground = fgColor;
            rj45.SpeedText.FontWeight = FontWeights.Bold;
        }
    }
}
