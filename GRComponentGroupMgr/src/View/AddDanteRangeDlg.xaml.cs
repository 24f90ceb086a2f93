using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common.ValidationRules;

namespace GRComponentGroupMgr.View
{
    /// <summary>
    /// Simple dialog window that allows user to type in a
    /// range of Dante channels for the device and, if present, the card.
    /// Errors are reported with a C1 MessageBox.
    /// </summary>
    public partial class AddDanteRangeDlg : Window
    {
        //************************************************************************
        /// <summary>
        /// Constructor
        /// </summary>
        public AddDanteRangeDlg(int maxDanteChannelNumber, int maxDanteCardChannel, bool hasDanteCard)
        {
            // The properties are set before InitializeComponent so the bindings read empty
            // strings, not null, when they first fill the text boxes.
            MaxDanteChannel = maxDanteChannelNumber;          
            MaxDanteCardChannel = maxDanteCardChannel;
            StartRange = string.Empty;
            EndRange = string.Empty;
            StartCardRange = string.Empty;
            EndCardRange = string.Empty;
            InitializeComponent();
            // This is set after the card fields may be collapsed below, so the window shrinks to
            // the visible columns.
            SizeToContent = SizeToContent.WidthAndHeight;
            if (!hasDanteCard)
            {
                // Without a card these boxes stay empty, so the card order check in OK is skipped
                // and StartCardRange and EndCardRange stay empty.
                BeginCardRangeValue.Visibility =
                    EndCardRangeValue.Visibility =
                    ExpRangeLbl.Visibility = Visibility.Collapsed;
            }

            // Handle common user scenario.  Dialog opens with text selected
            BeginRangeValue.SelectAll();

            // Handlers are attached after the bindings have set the initial text, so that setup
            // does not run the enable logic.
            BeginRangeValue.TextChanged += BeginRangeValue_TextChanged;
            EndRangeValue.TextChanged += EndRangeValue_TextChanged;
            BeginCardRangeValue.TextChanged += BeginCardRangeValue_TextChanged;
            EndCardRangeValue.TextChanged += EndCardRangeValue_TextChanged;
        }
 
        //************************************************************************
        /// <summary>
        /// Property to hold the maximum device Dante channel
        /// </summary>
        public Int32 MaxDanteChannel { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to hold the maximum card Dante channel
        /// </summary>
        public Int32 MaxDanteCardChannel { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to hold start range value
        /// </summary>
        public String StartRange { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to hold end range value
        /// </summary>
        public String EndRange { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to hold card start range value
        /// </summary>
        public String StartCardRange { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to hold card end range value
        /// </summary>
        public String EndCardRange { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to track if the device range is selected
        /// </summary>
        public bool DeviceDanteChannelsSelected { get; set; }

        //************************************************************************
        /// <summary>
        /// Property to track if the card range is selected
        /// </summary>
        public bool CardDanteChannelsSelected { get; set; }

        //************************************************************************
        /// <summary>
        /// An simple protection that verifies field input is 100% which is also done
        /// by border type interactions that outline the fields in red
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                // Only a pair with both values is compared. A half-filled pair is kept out by the
                // TextChanged handlers, which disable OK.
                if (StartRange != string.Empty && EndRange != string.Empty)
                {
                    // Equal values pass, so start 5 and end 5 is a one-channel range.
                    if (Int32.Parse(EndRange) < Int32.Parse(StartRange))
                    {
                        Common.Dialogs.C1MessageBox.Show(
                            GRComponentGroupMgr.Properties.Resources.EndMustBeGreaterThanStart,
                            GRComponentGroupMgr.Properties.Resources.RangeErrorDlgTitle);

                        return;
                    }
                }

                if (StartCardRange != string.Empty && EndCardRange != string.Empty)
                {
                    if (Int32.Parse(EndCardRange) < Int32.Parse(StartCardRange))
                    {
                        Common.Dialogs.C1MessageBox.Show(
                            GRComponentGroupMgr.Properties.Resources.EndMustBeGreaterThanStart,
                            GRComponentGroupMgr.Properties.Resources.RangeErrorDlgTitle);

                        return;
                    }
                }

                // Callers of ShowDialog read the range properties only when this returns true.
                this.DialogResult = true;
                this.Close();
            }
        }

        //************************************************************************
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // No DialogResult is set, so ShowDialog returns false and the entered values should be
            // ignored.
            this.Close();
        }

        //************************************************************************
        /// <summary>
        /// Selects all text when initially getting focus
        /// </summary>
        private void TBGotFocus(object sender, RoutedEventArgs e)
        {
            // Shared GotFocus handler for all four range boxes, wired in XAML.
            TextBox tb = sender as TextBox;

            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        //************************************************************************
        /// <summary>
        /// Logic to catch and indicate errors in the range input area
        /// </summary>
        private bool HasError()
        {
            // Only TextBox children placed directly in AddRangeGrid are checked. Each one binds
            // Text, so GetBindingExpression has a value.
            foreach (TextBox tb in this.AddRangeGrid.Children.OfType<TextBox>())
            {
                var err = tb.GetBindingExpression(TextBox.TextProperty).HasValidationError;

                if (err)
                {
                    // An error disables OK here. With no error OK is left as it is, and the
                    // calling handler decides.
                    OKBtn.IsEnabled = !err;
                    return err;
                }
            }
            return false;
        }

        //************************************************************************
        private void BeginRangeValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!HasError())
            {
                // A little help in the editing department. This code block was needed 
                // because the validation label controlled top the btn's enabled state
                var beginVal = (sender as TextBox).Text;
                var endVal = EndRangeValue.Text;

                // OK follows this pair, and stays disabled while the card pair is half-filled.
                OKBtn.IsEnabled = IsBtnEnalbe(beginVal, endVal) &&
                    !IsPairHalfFilled(BeginCardRangeValue.Text, EndCardRangeValue.Text);
            }
        }

        //************************************************************************
        private void EndRangeValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!HasError())
            {
                // A little help in the editing department. This code block was needed 
                // because the validation label controlled top the btn's enabled state
                var beginVal = (sender as TextBox).Text;
                var endVal = BeginRangeValue.Text;

                // The arguments are passed as (start, end), for example start "1" and end "8".
                OKBtn.IsEnabled = IsBtnEnalbe(endVal, beginVal) &&
                    !IsPairHalfFilled(BeginCardRangeValue.Text, EndCardRangeValue.Text);
            }
        }

        //************************************************************************
        private void EndCardRangeValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!HasError())
            {
                // A little help in the editing department. This code block was needed 
                // because the validation label controlled top the btn's enabled state
                var beginVal = (sender as TextBox).Text;
                var endVal = BeginCardRangeValue.Text;

                OKBtn.IsEnabled = IsBtnEnalbe(endVal, beginVal) &&
                    !IsPairHalfFilled(BeginRangeValue.Text, EndRangeValue.Text);
            }
        }

        //************************************************************************
        private void BeginCardRangeValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!HasError())
            {
                // A little help in the editing department. This code block was needed 
                // because the validation label controlled top the btn's enabled state
                var beginVal = (sender as TextBox).Text;
                var endVal = EndCardRangeValue.Text;

                OKBtn.IsEnabled = IsBtnEnalbe(beginVal, endVal) &&
                    !IsPairHalfFilled(BeginRangeValue.Text, EndRangeValue.Text);
            }
        }

        //************************************************************************
        private static bool IsPairHalfFilled(string startRange, string endRange)
        {
            return (startRange == string.Empty) != (endRange == string.Empty);
        }

        //************************************************************************
        private bool IsBtnEnalbe(string startRange, string endRange)
        {
            int result = 0;
            // Empty or non-numeric text fails TryParse, so OK stays disabled until both boxes of
            // the pair hold integers. For example, "3" and "" disable it. Order is checked only in
            // OK.
            if (!Int32.TryParse(startRange, out result))
            {
                return false;
            }

            if (!Int32.TryParse(endRange, out result))
            {
                return false;
            }

            if (startRange != string.Empty)
            {
                if (endRange == string.Empty)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (endRange != string.Empty)
            {
                return false;
            }

            return true;
        }
    }
}
