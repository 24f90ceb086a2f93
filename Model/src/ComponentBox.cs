/*
 * Holds a component box's ID, name, subroom, colour, opacity and label position. It is built
 * either from plain values or from a protocol CComponentBox, and GetRmrObject turns it back into a
 * new CComponentBox. The conversions move opacity and label coordinates between the protocol's
 * decimals and WPF doubles. Every property has a public setter, and nothing here raises change
 * notification.
 */
using System.Windows;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// Labelled component box shown on the plan; the label position is stored as decimals in the
    /// protocol.
    /// </summary>
    public class ComponentBox : INameableObject
    {
        public ComponentBox(uint id, string name, uint subroomID, Point labelPosition, string backgroundColor, double opacity)
        {
            ID = id;
            Name = name;
            SubroomID = subroomID;
            BackgroundColor = backgroundColor;
            Opacity = opacity;
            LabelPosition = labelPosition;
        }

        public ComponentBox(CComponentBox cComponentBox)
        {
            ID = cComponentBox.ID;
            Name = cComponentBox.Name;
            SubroomID = cComponentBox.SubroomID;
            BackgroundColor = cComponentBox.Color;
            // Converting decimal to double can round very precise values.
            Opacity = (double)cComponentBox.Opacity;
            // The incoming label's PositionObjectID is not kept; GetRmrObject writes the box's own
            // ID in its place.
            LabelPosition = new Point((double)cComponentBox.LabelPosition.X, (double)cComponentBox.LabelPosition.Y);
        }

        public uint ID { get; set; }
        public string Name { get; set; }
        public uint SubroomID { get; set; }
        public string BackgroundColor { get; set; }
        public double Opacity { get; set; }
        public Point LabelPosition { get; set; }
        public uint NameableID => ID;
        public ENameableObjectType NameableObjectType => ENameableObjectType.ComponentBox;

        /// <summary>
        /// Both values are stored as given, with no range check on opacity.
        /// </summary>
        public void UpdateBoxColorAndOpacity(string newBackgroundColor, double newOpacity)
        {
            BackgroundColor = newBackgroundColor;
            Opacity = newOpacity;
        }

        /// <summary>
        /// The label position takes this box's ID as its PositionObjectID, tying the position to
        /// the box.
        /// </summary>
        internal CComponentBox GetRmrObject()
        {
            // Convert.ToDecimal and the decimal cast below throw OverflowException for a NaN or
            // infinite coordinate or opacity. They keep at most 15 significant digits, so a
            // decimal 0.1 that was read in as a double comes back out as 0.1.
            var subRoomPosition = new CFVPosition
                {
                    PositionObjectID = ID,
                    X = System.Convert.ToDecimal(LabelPosition.X),
                    Y = System.Convert.ToDecimal(LabelPosition.Y),
                };
            var cComponentBox = new CComponentBox
                {
                    ID = this.ID,
                    Name = this.Name,
                    Color = this.BackgroundColor,
                    Opacity = (decimal)this.Opacity,
                    LabelPosition = subRoomPosition,
                    SubroomID = this.SubroomID,
                };
            return cComponentBox;
        }
    }
}
