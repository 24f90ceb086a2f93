using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace BradeTia
{
    /// <summary>
    /// A movable wall of a room: its place, the GPIO pin that tells whether it is open, and the
    /// subrooms on each side of it. Its values are kept in SDivider, whose marshalled bytes are its
    /// payload ahead of its location.
    /// </summary>
    public partial class CDivider : CRoomRObj
    {
        /// <summary>
        /// SDivider holds room for this many subrooms on each side.
        /// </summary>
        public const int SubroomsPerSide = 32;

        private SDivider _Divider;

        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCDivider;
            }
        }

        public CDivider()
        {
            _Divider.Name = String.Empty;
            _Divider.SubroomsToLeft = new UInt32[SubroomsPerSide];
            _Divider.SubroomsToRight = new UInt32[SubroomsPerSide];
        }

        public String Name
        {
            get
            {
                return _Divider.Name;
            }
            set
            {
                _Divider.Name = value;
                OnPropertyChanged();
            }
        }

        public UInt32 ID
        {
            get
            {
                return _Divider.ID;
            }
            set
            {
                _Divider.ID = value;
                OnPropertyChanged();
            }
        }

        public Decimal Left
        {
            get
            {
                return _Divider.Left;
            }
            set
            {
                _Divider.Left = value;
                OnPropertyChanged();
            }
        }

        public Decimal Right
        {
            get
            {
                return _Divider.Right;
            }
            set
            {
                _Divider.Right = value;
                OnPropertyChanged();
            }
        }

        public Decimal Top
        {
            get
            {
                return _Divider.Top;
            }
            set
            {
                _Divider.Top = value;
                OnPropertyChanged();
            }
        }

        public Decimal Bottom
        {
            get
            {
                return _Divider.Bottom;
            }
            set
            {
                _Divider.Bottom = value;
                OnPropertyChanged();
            }
        }

        public UInt32 GPIOPinID
        {
            get
            {
                return _Divider.GPIOPinID;
            }
            set
            {
                _Divider.GPIOPinID = value;
                OnPropertyChanged();
            }
        }

        public Boolean DividerOpenOnHigh
        {
            get
            {
                return _Divider.DividerOpenOnHigh;
            }
            set
            {
                _Divider.DividerOpenOnHigh = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The IDs of the subrooms left of the divider; the structure holds SubroomsPerSide of them,
        /// so a shorter array is padded with zeros and a longer one cut.
        /// </summary>
        public UInt32[] SubroomsToLeft
        {
            get
            {
                return _Divider.SubroomsToLeft;
            }
            set
            {
                _Divider.SubroomsToLeft = Sized(value);
                OnPropertyChanged();
            }
        }

        public UInt32[] SubroomsToRight
        {
            get
            {
                return _Divider.SubroomsToRight;
            }
            set
            {
                _Divider.SubroomsToRight = Sized(value);
                OnPropertyChanged();
            }
        }

        private static UInt32[] Sized(UInt32[] subrooms)
        {
            UInt32[] sized = new UInt32[SubroomsPerSide];
            Array.Copy(subrooms, sized, Math.Min(subrooms.Length, SubroomsPerSide));
            return sized;
        }

        #region SDivider in the payload and the XML

        protected override UInt32 NodeID
        {
            get
            {
                return _Divider.ID;
            }
        }

        protected override void WriteFields(List<byte> data)
        {
            data.AddRange(C1Packet.StructureToBytes(_Divider));
        }

        protected override void ReadFields(byte[] data, ref uint index)
        {
            _Divider = C1Packet.BytesToStructure<SDivider>(data, ref index);
        }

        protected override bool FieldsEqual(CRoomRObj other)
        {
            SDivider o = ((CDivider)other)._Divider;
            return _Divider.Name == o.Name && _Divider.ID == o.ID &&
                _Divider.Left == o.Left && _Divider.Right == o.Right && _Divider.Top == o.Top && _Divider.Bottom == o.Bottom &&
                _Divider.GPIOPinID == o.GPIOPinID && _Divider.DividerOpenOnHigh == o.DividerOpenOnHigh &&
                ((IStructuralEquatable)_Divider.SubroomsToLeft).Equals(o.SubroomsToLeft, EqualityComparer<UInt32>.Default) &&
                ((IStructuralEquatable)_Divider.SubroomsToRight).Equals(o.SubroomsToRight, EqualityComparer<UInt32>.Default);
        }

        /// <summary>
        /// Each SDivider field is an attribute of its own name; a subroom list is written as
        /// SubroomsToLeft_0, SubroomsToLeft_1 ... with its count.
        /// </summary>
        protected override void WriteAttributes(XElement node)
        {
            foreach (FieldInfo field in typeof(SDivider).GetFields())
            {
                UInt32[] subrooms = field.GetValue(_Divider) as UInt32[];
                if (subrooms != null)
                {
                    node.SetAttributeValue("_" + field.Name + "Count", subrooms.Length);
                    for (int i = 0; i < subrooms.Length; i++)
                    {
                        node.SetAttributeValue(field.Name + "_" + i, subrooms[i]);
                    }
                }
                else
                {
                    node.SetAttributeValue(field.Name, Convert.ToString(field.GetValue(_Divider), CultureInfo.InvariantCulture));
                }
            }
        }

        protected override bool ReadAttribute(XAttribute attribute)
        {
            String name = attribute.Name.LocalName;
            int split = name.LastIndexOf('_');
            FieldInfo field = typeof(SDivider).GetField(split > 0 ? name.Substring(0, split) : name) ?? typeof(SDivider).GetField(name);
            if (field == null)
            {
                return false;
            }
            object divider = _Divider;
            if (field.FieldType == typeof(UInt32[]) && field.Name != name)
            {
                ((UInt32[])field.GetValue(divider))[Convert.ToInt32(name.Substring(split + 1))] = Convert.ToUInt32(attribute.Value);
            }
            else
            {
                field.SetValue(divider, Convert.ChangeType(attribute.Value, field.FieldType, CultureInfo.InvariantCulture));
            }
            _Divider = (SDivider)divider;
            return true;
        }

        #endregion
    }
}
