using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;
using Common;
using Common.Dialogs;

namespace GRComponentGroupMgr.View
{
    /// <summary>
    /// MessageBox like window which allows user to enter input and output range as after adding a Dante card
    /// </summary>
    public partial class AddDanteChannelsDlg : Window
    {
        /// <summary>
        /// There is one flag per Dante connector, in order 1 to 8, and all eight are always passed.
        /// </summary>
        public delegate void AddDanteChannelsDelegate(bool Dante1Checked, bool Dante2Checked, bool Dante3Checked, bool Dante4Checked, bool Dante5Checked, bool Dante6Checked, bool Dante7Checked, bool Dante8Checked);
        public event AddDanteChannelsDelegate AddDanteChannelsReq;

        //************************************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        public AddDanteChannelsDlg(int numberDanteConnectors)
        {
            InitializeComponent();
        }

        //************************************************************************
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
        }

        //************************************************************************
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //************************************************************************
        /// <summary>
        /// Raises the add Dante channels request
        /// </summary>
        private void SendAddDanteChannelsReq(bool Dante1Checked, bool Dante2Checked, bool Dante3Checked, bool Dante4Checked, bool Dante5Checked, bool Dante6Checked, bool Dante7Checked, bool Dante8Checked)
        {
            // Allow all registered modules to receive and handle this event
            if (AddDanteChannelsReq != null)
            {
                // Every subscriber gets the same eight flags. With no subscribers the null check
                // above makes the request do nothing.
                AddDanteChannelsReq(Dante1Checked,Dante2Checked, Dante3Checked, Dante4Checked, Dante5Checked, Dante6Checked, Dante7Checked, Dante8Checked);
            }
        }
    }
}
