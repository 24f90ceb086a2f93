using System.Windows;

using Common;
using static Common.Utahsystem;

using DebugUtils;

using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// Summary description for Divider.
    /// </summary>
    ///
    public class Divider : ModelNotifyChanged
    {
        #region Private Members

        private string _name;

        #endregion //Private Members

        #region Constructor

        public Divider(uint id, string name, uint depDivTLID, uint depDivBRID2, Point topLeft, Point bottomRight,
            uint gpioPinID, bool dividerOpenOnHigh,
            bool fixedState, bool defaultClosed)
        {
            ID = id;
            _name = name;
            DividerOpenOnHigh = dividerOpenOnHigh;
            DependentDividerTopLeftID = depDivTLID;
            DependentDividerBottomRightID = depDivBRID2;
            TopLeft = topLeft;
            BottomRight = bottomRight;
            GPIOPinID = gpioPinID;
            FixedState = fixedState;
            DefaultClosed = defaultClosed;
        }

        #endregion Constructor

        #region public Properties

        /// <summary>
        /// Gets/Sets the divider's name.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                // Setting a name raises no change notification, unlike Device.Name.
                if (value != _name)
                    _name = value;
            }
        }

        /// <summary>
        /// The horizontal position of the top-left corner, used as the divider's offset.
        /// </summary>
        public double Offset => TopLeft.X;

        public uint DependentDividerTopLeftID { get; }

        public uint DependentDividerBottomRightID { get; }

        /// <summary>
        /// Gets the divider's ID.
        /// </summary>
        public uint ID { get; }

        /// <summary>
        /// Gets/Sets the divider's top left X,Y position.
        /// </summary>
        ///
        public Point TopLeft { get; set; }

        /// <summary>
        /// Gets/Sets the divider's bottom right X,Y position.
        /// </summary>
        ///
        public Point BottomRight { get; set; }

        /// <summary>
        /// The divider's position and extent, from its corners.
        /// </summary>
        public double X => TopLeft.X;

        public double Y => TopLeft.Y;

        public double Width => BottomRight.X - TopLeft.X;

        public double Height => BottomRight.Y - TopLeft.Y;

        public EDividerType DividerType
        {
            get
            {
                // Any nonzero GPIO pin ID makes the divider GPIO-controlled; zero means it is
                // switched manually.
                if (GPIOPinID != 0)
                    return EDividerType.EDT_GPIO;
                return EDividerType.EDT_Manual;
            }
        }

        public uint GPIOPinID { get; set; }

        /// <summary>
        /// If true, then the divider is open when its associated GPIO input pin goes high.  The divider is closed
        /// when the GPIO input pin goes low.  If false, the roles are reversed.
        /// </summary>
        public bool DividerOpenOnHigh { get; set; }

        /// <summary>
        /// Divider fixed state, if true the divider can't be opened or closed by the user
        /// </summary>
        public bool FixedState { get; set; }

        /// <summary>
        /// Defines the divider default position after room system is started
        /// </summary>
        public bool DefaultClosed { get; set; }

        #endregion public Properties

        #region Friend methods

        /// <summary>
        /// Points are converted from double to decimal; NaN or infinite coordinates make the cast
        /// throw.
        /// </summary>
        internal CDivider GetRmrObject()
        {
            // The dependent divider IDs are not written to the wire object, so they are not
            // carried by this conversion.
            return new CDivider
            {
                Name = _name,
                DividerOpenOnHigh = DividerOpenOnHigh,
                ID = ID,
                Top = (decimal) TopLeft.Y,
                Left = (decimal) TopLeft.X,
                Bottom = (decimal) BottomRight.Y,
                Right = (decimal) BottomRight.X,
                GPIOPinID = GPIOPinID,
                FixedState = FixedState,
                DefaultClosed = DefaultClosed
            };
        }

        #endregion friend methods
    }
}
