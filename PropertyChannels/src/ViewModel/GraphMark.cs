using System;

namespace PropertyChannels.ViewModel
{
    using Controls = System.Windows.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    using Common;
    using PropertyChannels.Helpers;
    using RmrProtocol_V10;
    using PropertyChannels.Interfaces;
    using PropertyChannels.Enumerations;
    using static System.FormattableString;
    using System.Windows.Media.Animation;
    using System.Xml.Serialization;

    #region    GraphMark

    /// <summary>
    /// a viscose class that store and publicly provides the
    /// marks text and position parameter to the builded
    /// graph for the view to display.
    /// </summary>
    public class GraphMark : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// The gain amount represented by this notch mark
        /// </summary>
        public int mark;
        /// <summary>
        /// the parameter to provide to the view the grid lines distance.
        /// this parameter use as position for gridlines and position/margin
        /// of mark texts.
        /// </summary>
        private double offset;

        /// <summary>
        /// get the vertical strings left marign
        /// </summary>
        public Thickness HertzMargin
        {
            get
            {
                // The same offset serves both axes: here it is the left margin of a frequency
                // label, while Deg_GainMargin uses it as the top margin of a gain label.
                return new Thickness(this.offset, 0, 0, 0);
            }
        }
        /// <summary>
        /// get the horizontal left margin
        /// </summary>
        public Thickness Deg_GainMargin
        {
            get
            {
                return new Thickness(0, this.offset, 0, 0);
            }
        }
        /// <summary>
        /// get the working notch text, with *10 value exchanger
        /// </summary>
        public String Degree
        {
            get
            {
                // A mark of 3 shows as "30"; a mark large enough to overflow int when multiplied
                // by ten would wrap, since this runs unchecked by default.
                return (this.mark * 10).ToString();
            }
        }
        /// <summary>
        /// get the notch text
        /// </summary>
        public String GainMark
        {
            get
            {
                return this.mark.ToString();
            }
        }
        /// <summary>
        /// returns the marks as hertz
        /// </summary>
        public String Hertz
        {
            get
            {
                // Integer division truncates toward zero, so 1500 shows as "1 K" and 2500 as "2
                // K"; values below 1000 are shown unscaled.
                if (this.mark >= 1000)
                {
                    return (this.mark / 1000).ToString() + " K";
                }
                else
                {
                    return this.mark.ToString();
                }
            }
        }
        /// <summary>
        /// graphml parametar constructor
        /// </summary>
        /// <param name="i">gain amoun in DB</param>
        public GraphMark(int i)
        {
            this.mark = i;
        }
        /// <summary>
        /// Acces method to distribute the calculated
        /// distance offset between each notch
        /// </summary>
        /// <param name="offset">the calculated distance between the notches</param>
        internal void SetMargin(double offset)
        {
            // The offset is stored before the notifications so that bindings reading the margins
            // on PropertyChanged get the new value.
            this.offset = offset;
            this.RaisePropertyChanged("Deg_GainMargin");
            this.RaisePropertyChanged("HertzMargin");
        }
    }
    #endregion
}
