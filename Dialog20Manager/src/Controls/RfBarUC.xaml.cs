/*
 * Draws one channel's signal bar and animates drops in its level. Setting RFData picks Color
 * through the channel tables. Setting SignalA passes SignalACoerceValue first, where -1000 removes
 * every fading copy and zeroes both peaks. SignalAPropertyChanged then raises PeekA and, when the
 * level falls, clones animationGrid for StartAnimation. Each copy sits at the back of mainGrid and
 * in _storiesboard until its fade completes.
 */
using Dialog20Manager.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml;

namespace Dialog20Manager.Controls
{
    /// <summary>
    /// Interaction logic for RFBarUC.xaml
    /// </summary>
    public partial class RfBarUC : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty RFDataProperty =
        DependencyProperty.Register("RFData", typeof(RFDataModel), typeof(RfBarUC),
       new PropertyMetadata(RFDataChangedCallback));

        public RFDataModel RFData
        {
            get => (RFDataModel)GetValue(RFDataProperty);
            set => SetValue(RFDataProperty, value);
        }

        /// <summary>
        /// Expects a non-null RFDataModel; its ChannelNumber goes through FindColor and the brush
        /// is stored in Color, which raises PropertyChanged.
        /// </summary>
        private static void RFDataChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RfBarUC control = d as RfBarUC;
            RFDataModel data = e.NewValue as RFDataModel;
            control.Color = FindColor(data.ChannelNumber);
        }

        /// <summary>
        /// Defaults to 60. WPF runs the coerce callback before the change callback, so the reset
        /// cleanup is done before SignalAPropertyChanged returns early on -1000.
        /// </summary>
        public static readonly DependencyProperty SignalAProperty =
        DependencyProperty.Register("SignalA", typeof(Double), typeof(RfBarUC),
       new PropertyMetadata(60.0, SignalAPropertyChanged, SignalACoerceValue));

        public double SignalA
        {
            get => (double)GetValue(SignalAProperty);
            set => SetValue(SignalAProperty, value);
        }

        /// <summary>
        /// Tracks each live fading copy together with its fade; entries leave one by one when a
        /// fade completes, or all at once on reset.
        /// </summary>
        private Dictionary<Grid, AnimationTimeline> _storiesboard = new Dictionary<Grid, AnimationTimeline>();

        private static void SignalAPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RfBarUC control = d as RfBarUC;
            double val = (double)e.NewValue;
            if (val == -1000)
            {
                return;
            }

            // PeekA only rises here: starting from 0, the values 30, 45 and 20 leave it at 45.
            if (control.PeekA < val)
            {
                control.PeekA = val;
            }
            try
            {
                // Only a drop animates, so 45 to 20 starts a fading copy while 20 to 45 does not.
                // The first value after a reset never animates, because its old value is -1000.
                if ((double)e.NewValue < (double)e.OldValue)
                {
                    control.StartAnimation(CloneGrid(control.animationGrid));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// Runs two animations in turn on the copy. Its first child's background goes from red to
        /// blue in 0.6 seconds, then the copy fades to opacity 0 over FadeTimeout seconds and is
        /// removed from mainGrid and _storiesboard.
        /// </summary>
        private void StartAnimation(Grid grid)
        {
            if (grid == null) return;

            DoubleAnimation fade = new DoubleAnimation(0, TimeSpan.FromSeconds(FadeTimeout));
            
            fade.Completed += (s, e) =>
            {
                mainGrid.Children.Remove(grid);
                _storiesboard.Remove(grid);
                grid = null;
                UpdateLayout();
            };
            
            ColorAnimation  colorAnimation = new ColorAnimation();
            colorAnimation.From = Colors.Red;
            colorAnimation.To = Colors.Blue;
            colorAnimation.Duration = TimeSpan.FromSeconds(0.6);
            colorAnimation.Completed += (s, e) =>
            {
                grid.BeginAnimation(Grid.OpacityProperty, fade);
            };

            grid.Opacity = 1;
            _storiesboard.Add(grid, fade);
            // Index 0 draws the copy beneath the grid's other children. The copy's first child
            // must be a Grid with a SolidColorBrush background for the color animation.
            mainGrid.Children.Insert(0, grid);
            (grid.Children[0] as Grid).Background.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
        }

        /// <summary>
        /// Values pass through unchanged, so nothing is clamped; -1000 only triggers the cleanup.
        /// </summary>
        private static object SignalACoerceValue(DependencyObject d, object baseValue)
        {
            RfBarUC user = d as RfBarUC;
            double value = (double)baseValue;
            if (value == -1000)
            {
                try
                {
                    foreach (var item in user._storiesboard)
                    {
                        user.mainGrid.Children.Remove(item.Key);
                    }
                    user._storiesboard.Clear();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                user.PeekA = user.PeekB = 0;
                return value;
            }
            return baseValue;
        }

        public static readonly DependencyProperty MarkerProperty =
        DependencyProperty.Register("Marker", typeof(bool), typeof(RfBarUC),
       new PropertyMetadata(MarkerPropertyChanged));

        public bool Marker
        {
            get => (bool)GetValue(MarkerProperty);
            set => SetValue(MarkerProperty, value);
        }

        private static void MarkerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Console.WriteLine("marker changed: " + e.NewValue);
        }

        public static readonly DependencyProperty FadeTimeoutProperty =
        DependencyProperty.Register("FadeTimeout", typeof(int), typeof(RfBarUC),
       new PropertyMetadata(FadeTimeoutPropertyChanged));

        public int FadeTimeout
        {
            get => (int)GetValue(FadeTimeoutProperty);
            set => SetValue(FadeTimeoutProperty, value);
        }

        /// <summary>
        /// Removes all of mainGrid's children but the last, dropping fading copies that were
        /// inserted at index 0. On an empty grid the count of -1 makes RemoveRange throw, and the
        /// exception is only written to the console.
        /// </summary>
        private static void FadeTimeoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RfBarUC user = d as RfBarUC;
            int value = (int)e.NewValue;

            try
            {
                user.mainGrid.Children.RemoveRange(0, user.mainGrid.Children.Count - 1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }


        private Brush _color;
        public Brush Color
        {
            get => _color;
            set
            {
                _color = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Maps channel number to group through the active Table, then group to brush: channel 24
        /// gives group 8 in wide mode and group 5 in narrow mode. Unmapped channels get the shared
        /// transparent brush.
        /// </summary>
        private static Brush FindColor(int channelNumber)
        {
            if (!Dialog20Manager.Model.Dialog20ChannelPreferences.Table.ContainsKey(channelNumber))
                return _transparent;
            int channel = Dialog20Manager.Model.Dialog20ChannelPreferences.Table[channelNumber];
            return Dialog20Manager.Model.Dialog20ChannelPreferences.ChannelColors[channel] as Brush;
        }

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register("IsSelected", typeof(bool), typeof(RfBarUC));


        /// <summary>
        /// Starts at -1 and is set to 0 on reset; PeekB is never raised in this control, only
        /// zeroed.
        /// </summary>
        private double _peekA = -1;
        public double PeekA
        {
            get => _peekA;
            set
            {
                _peekA = value;
                OnPropertyChanged();
            }
        }

        private double _peekB = -1;
        public double PeekB
        {
            get => _peekB;
            set
            {
                _peekB = value;
                OnPropertyChanged();
            }
        }

        private string _toolTip;
        public string ToolTipString
        {
            get => _toolTip;
            set
            {
                _toolTip = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Static so that the static FindColor can return it; each constructor overwrites it from
        /// the "transparent" resource.
        /// </summary>
        private static Brush _transparent;

        public RfBarUC()
        {
            InitializeComponent();
            _transparent = this.FindResource("transparent") as Brush;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // this is done because you cannot
        // use UIElements in more than once
        private static Grid CloneGrid(Grid grid)
        {
            // Serializing the grid and loading the text back yields a new tree with no parent,
            // which can be inserted into mainGrid alongside the original.
            string gridXaml = XamlWriter.Save(grid);

            StringReader stringReader = new StringReader(gridXaml);
            XmlReader xmlReader = XmlReader.Create(stringReader);
            return (Grid)XamlReader.Load(xmlReader);
        }
    }
}
