/*
 * Defines a dialog for requesting Dante channels. It exposes an event whose handlers receive eight
 * booleans, one per Dante connector checkbox, in order 1 to 8. A private helper raises that event,
 * and Cancel closes the window without setting a result.
 */
using System.Windows;
using System.Windows.Controls;

using Common.ValidationRules;
using TNComponentGroupMgr.Properties;
using Common.Dialogs;

namespace TNComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for AddDanteChannelsDlg.xaml
    /// </summary>
    public partial class AddDanteChannelsDlg : Window
    {
        /// <summary>
        /// Subscribers get the eight checked states in connector order 1 through 8.
        /// </summary>
        public event AddDanteChannelsDelegate AddDanteChannelsReq;

        public AddDanteChannelsDlg(int numberDanteConnectors)
        {
            InitializeComponent();
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Raises AddDanteChannelsReq only when at least one handler is attached, so a dialog with
        /// no subscribers does nothing here.
        /// </summary>
        private void SendAddDanteChannelsReq(bool Dante1Checked, bool Dante2Checked, bool Dante3Checked,
                                             bool Dante4Checked, bool Dante5Checked, bool Dante6Checked,
                                             bool Dante7Checked, bool Dante8Checked)
        {
            if (AddDanteChannelsReq != null)
                AddDanteChannelsReq(Dante1Checked, Dante2Checked, Dante3Checked, Dante4Checked,
                                    Dante5Checked, Dante6Checked, Dante7Checked, Dante8Checked);
        }

        /// <summary>
        /// One boolean per connector, in the same order as the helper passes them.
        /// </summary>
        public delegate void AddDanteChannelsDelegate(bool Dante1Checked, bool Dante2Checked, bool Dante3Checked,
                                                      bool Dante4Checked, bool Dante5Checked, bool Dante6Checked,
                                                      bool Dante7Checked, bool Dante8Checked);
    }
}
