using System.Windows.Controls;

namespace HDLMatrix.View
{
    ///<summary>
    /// This component represents an example legend for the crosspoints IDs.
    ///</summary>
    public partial class LegendSmallUC : UserControl
    {
        /// <summary>
        /// The legend content is declared in XAML; this class adds no behaviour beyond loading it.
        /// </summary>
        public LegendSmallUC()
        {
            this.InitializeComponent();
        }
    }
}
