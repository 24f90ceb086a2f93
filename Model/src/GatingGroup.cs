/*
 * Holds a gating group's model data and converts it to and from the CGatingGroup wire object. One
 * constructor takes separate values and the other copies a received CGatingGroup. GetRmrObject
 * builds a wire object for sending. ID and Index are fixed once the object is built, while name,
 * subroom and pool ID can change later. ID also serves as the nameable ID.
 */
using Common;
using Common.Interfaces;
using static Common.Utahsystem;

using DebugUtils;

using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// Summary description for GatingGroup.
    /// </summary>
    ///
    public class GatingGroup : ModelNotifyChanged, INameableObject
    {
        #region Constructor

        public GatingGroup(uint ID, uint index, uint devResPoolID, uint subroomID, string name)
        {
            this.ID = ID;
            Index = index;
            // The pool ID parameter is kept as ResourceID, which GetRmrObject writes back as
            // DevResPoolID.
            ResourceID = devResPoolID;
            SubroomID = subroomID;
            Name = name;
        }

        public GatingGroup(CGatingGroup cGatingGrp)
        {
            ID = cGatingGrp.ID;
            // Index and subroom come straight from the wire object, so a round trip keeps them
            // unchanged.
            Index = cGatingGrp.Index;
            ResourceID = cGatingGrp.DevResPoolID;
            SubroomID = cGatingGrp.SubroomID;
            Name = cGatingGrp.Name;
        }

        #endregion Constructor

        #region public Properties

        public uint ID { get; }

        public uint Index { get; }

        public string Name { get; set; }

        public uint SubroomID { get; set; }

        public uint ResourceID { get; set; }

        #endregion public Properties

        #region INameableObject Members

        public uint NameableID => ID;

        public ENameableObjectType NameableObjectType => ENameableObjectType.ModelGatingGroup;

        #endregion

        #region Friend methods

        /// <summary>
        /// Each call builds a new wire object. Index is narrowed to byte there, so only 0 to 255 is
        /// kept.
        /// </summary>
        internal CGatingGroup GetRmrObject()
        {
            return new CGatingGroup
            {
                ID = ID,
                Index = (byte) Index,
                DevResPoolID = ResourceID,
                Name = Name,
                SubroomID = SubroomID
            };
        }

        #endregion friend methods

        #region public methods

        public override string ToString()
        {
            // Throws if Name is null; an empty Name falls back to the type name.
            return Name.Length > 0 ? Name : base.ToString();
        }

        #endregion public methods
    }
}
