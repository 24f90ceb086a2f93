using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The collections of the newer CFVData layout that its other pieces read and write.
    /// </summary>
    public partial class CFVData : IRRoomRObj, INotifyPropertyChanged
    {
        private CFVPosition[] _ComponentBoxPositions = new CFVPosition[0];
        private UInt32 _ComponentBoxPositionsCount;

        public CFVPosition[] ComponentBoxPositions
        {
            get { return _ComponentBoxPositions; }
            set { _ComponentBoxPositions = value; _ComponentBoxPositionsCount = (UInt32)value.Length; OnPropertyChanged("ComponentBoxPositions"); }
        }

        private CFVSize[] _ComponentBoxSizes = new CFVSize[0];
        private UInt32 _ComponentBoxSizesCount;

        public CFVSize[] ComponentBoxSizes
        {
            get { return _ComponentBoxSizes; }
            set { _ComponentBoxSizes = value; _ComponentBoxSizesCount = (UInt32)value.Length; OnPropertyChanged("ComponentBoxSizes"); }
        }

        private CFVHideRoute[] _FVHideRoutes = new CFVHideRoute[0];
        private UInt32 _FVHideRoutesCount;

        public CFVHideRoute[] FVHideRoutes
        {
            get { return _FVHideRoutes; }
            set { _FVHideRoutes = value; _FVHideRoutesCount = (UInt32)value.Length; OnPropertyChanged("FVHideRoutes"); }
        }

        private CFVHideRoute[] _FVHideSubmixRoutes = new CFVHideRoute[0];
        private UInt32 _FVHideSubmixRoutesCount;

        public CFVHideRoute[] FVHideSubmixRoutes
        {
            get { return _FVHideSubmixRoutes; }
            set { _FVHideSubmixRoutes = value; _FVHideSubmixRoutesCount = (UInt32)value.Length; OnPropertyChanged("FVHideSubmixRoutes"); }
        }

        private CFVExpansionState[] _FVGatingGroupExpansionState = new CFVExpansionState[0];
        private UInt32 _FVGatingGroupExpansionStateCount;

        public CFVExpansionState[] FVGatingGroupExpansionState
        {
            get { return _FVGatingGroupExpansionState; }
            set { _FVGatingGroupExpansionState = value; _FVGatingGroupExpansionStateCount = (UInt32)value.Length; OnPropertyChanged("FVGatingGroupExpansionState"); }
        }

        private CFVExpansionState[] _FVGroupExpansionState = new CFVExpansionState[0];
        private UInt32 _FVGroupExpansionStateCount;

        public CFVExpansionState[] FVGroupExpansionState
        {
            get { return _FVGroupExpansionState; }
            set { _FVGroupExpansionState = value; _FVGroupExpansionStateCount = (UInt32)value.Length; OnPropertyChanged("FVGroupExpansionState"); }
        }

        #region Newer sections

        /// <summary>
        /// The collections of the newer layout by the names their XML sections and counts carry,
        /// in the order SetPayloadData reads them after CustomLines.
        /// </summary>
        private Array[] NewerSections()
        {
            return new Array[] { _ComponentBoxPositions, _ComponentBoxSizes, _FVHideRoutes, _FVHideSubmixRoutes, _FVGatingGroupExpansionState, _FVGroupExpansionState };
        }

        private static readonly string[] NewerSectionNames = { "ComponentBoxPositions", "ComponentBoxSizes", "FVHideRoutes", "FVHideSubmixRoutes", "FVGatingGroupExpansionState", "FVGroupExpansionState" };

        private void SetNewerSection(int section, Array items)
        {
            switch (section)
            {
                case 0: ComponentBoxPositions = (CFVPosition[])items; break;
                case 1: ComponentBoxSizes = (CFVSize[])items; break;
                case 2: FVHideRoutes = (CFVHideRoute[])items; break;
                case 3: FVHideSubmixRoutes = (CFVHideRoute[])items; break;
                case 4: FVGatingGroupExpansionState = (CFVExpansionState[])items; break;
                case 5: FVGroupExpansionState = (CFVExpansionState[])items; break;
            }
        }

        /// <summary>
        /// Appends each newer section (count, then its items' payloads) to the older sections'
        /// payload bytes.
        /// </summary>
        private byte[] AppendNewerPayload(byte[] data)
        {
            List<byte> bytes = new List<byte>(data);
            foreach (Array section in NewerSections())
            {
                bytes.AddRange(BitConverter.GetBytes((UInt32)section.Length));
                foreach (CRoomRObj item in section)
                {
                    C1Packet.SPayload itemPayload;
                    if (!item.GetPayloadData(out itemPayload)) throw new InvalidOperationException();
                    bytes.AddRange(C1Packet.PayloadToByteArray(itemPayload));
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Takes the newer sections that ToXml writes out of the nodes and attributes FromXml kept
        /// as unknown.
        /// </summary>
        private bool ReadNewerXml()
        {
            bool ret = true;
            Array[] sections = NewerSections();
            for (int s = 0; s < NewerSectionNames.Length; s++)
            {
                string name = NewerSectionNames[s];
                _UnknownAttributes.RemoveAll(a => a.Name.LocalName == "_" + name + "Count");
                XElement element = _UnknownNodes.FirstOrDefault(n => n.Name.LocalName == name);
                if (element == null)
                {
                    continue;
                }
                _UnknownNodes.Remove(element);
                List<XElement> items = element.Elements().ToList();
                Array array = Array.CreateInstance(sections[s].GetType().GetElementType(), items.Count);
                foreach (XElement item in items)
                {
                    CRoomRObj obj = (CRoomRObj)Activator.CreateInstance(array.GetType().GetElementType());
                    ret &= obj.FromXml(item);
                    array.SetValue(obj, Convert.ToInt32(item.Attribute("XmlArrayIndex").Value));
                }
                SetNewerSection(s, array);
            }
            return ret;
        }

        private void SetNewerValues(CFVData fvdata)
        {
            Array[] sections = fvdata.NewerSections();
            for (int s = 0; s < sections.Length; s++)
            {
                Array array = Array.CreateInstance(sections[s].GetType().GetElementType(), sections[s].Length);
                for (int i = 0; i < array.Length; i++)
                {
                    CRoomRObj copy = (CRoomRObj)Activator.CreateInstance(array.GetType().GetElementType());
                    copy.SetValues((CRoomRObj)sections[s].GetValue(i));
                    array.SetValue(copy, i);
                }
                SetNewerSection(s, array);
            }
        }

        private bool NewerEquals(CFVData other)
        {
            return ComponentBoxPositionsEquals(other._ComponentBoxPositions)
                && ComponentBoxSizesEquals(other._ComponentBoxSizes)
                && FVHideRoutesEquals(other._FVHideRoutes)
                && FVHideSubmixRoutesEquals(other._FVHideSubmixRoutes)
                && FVGatingGroupExpansionStateEquals(other._FVGatingGroupExpansionState)
                && FVGroupExpansionStateEquals(other._FVGroupExpansionState);
        }

        public Boolean FVGroupExpansionStateEquals(CFVExpansionState[] other)
        {
            if (_FVGroupExpansionState.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                if (!_FVGroupExpansionState[i].Equals(other[i]))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
