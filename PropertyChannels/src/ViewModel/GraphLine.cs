using System;

namespace PropertyChannels.ViewModel
{
    using Controls = System.Windows.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    using Common;
    using PropertyChannels.Helpers;
    using System.Linq;
    using RmrProtocol_V10;
    using PropertyChannels.Interfaces;
    using PropertyChannels.Enumerations;
    using static System.FormattableString;
    using System.Windows.Media.Animation;
    using System.Xml.Serialization;


    /// <summary>
    /// VISCOSE
    /// stores the grid line properties and keep them updated
    /// for the view.
    /// </summary>
    public class GraphLine : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// grid line left-right parameter.
        /// it is a point wich is connecting to X2 parameter and defines for each grid
        /// line position
        /// </summary>
        public double X1 { get; private set; }
        /// <summary>
        /// gridline second point of the left-right grid line.
        /// it is a point parameter wich is connecting to x1 parameter.
        /// defines the length of the grid line
        /// </summary>
        public double X2 { get; private set; }
        /// <summary>
        /// gridline up-down first point.
        /// it is a point parameter wich is connecting to Y2 parameter and defines for each grid
        /// line position
        /// </summary>
        public double Y1 { get; private set; }
        /// <summary>
        /// gridline second point of the up-down grid line.
        /// it is a point parameter wich is connecting to Y1 parameter.
        /// defines the length of the grid line
        /// </summary>
        public double Y2 { get; private set; }
        /// <summary>
        /// gridline frequency parameter at the notch point
        /// </summary>
        public int Frequency { get; set; }
        /// <summary>
        /// gridline gain amount parameter at the notch point.
        /// retrieves the data from the model
        /// </summary>
        public int Decibels { get; set; }
        /// <summary>
        /// stroke thickness parametar to emphasize some of the grid
        /// </summary>
        public double StrokeThickness { get; set; }
        /// <summary>
        /// access method to the parameters of the grid line. each time the the accesss method
        /// is executed the all parameters become updated and the grid lines are drawn by the displayer.
        /// udates X1, X2, Y1, Y2
        /// </summary>
        /// <param name="x1">gridline left-right first point</param>
        /// <param name="x2">gridline left-right second point</param>
        /// <param name="y1">gridline up-down first point</param>
        /// <param name="y2">gridline up-down second point</param>
        internal void SetPoints(double x1, double x2, double y1, double y2)
        {
            // All four points are assigned before any notification, so a binding that reacts to X1
            // already sees the matching X2, Y1 and Y2.
            this.X1 = x1;
            this.X2 = x2;
            this.Y1 = y1;
            this.Y2 = y2;
            this.RaisePropertyChanged("X1");
            this.RaisePropertyChanged("X2");
            this.RaisePropertyChanged("Y1");
            this.RaisePropertyChanged("Y2");
        }
    }
}
