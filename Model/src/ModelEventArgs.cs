using System;
using System.Collections.Generic;
using static Common.Utahsystem;

namespace Model
{
    /// <summary>
    /// A member added to, removed from or moved within a room's component group.
    /// </summary>
    public class GroupChangedEventArgs : EventArgs
    {
        public ECommonAction ActionType { get; set; }
        public ComponentGroup Group { get; set; }
        public uint MemberID { get; set; }
        public int OldIndex { get; set; }
        public int NewIndex { get; set; }
    }

    /// <summary>
    /// A nameable object renamed: its old and new name, ID and kind.
    /// </summary>
    public class ObjectNameChangedEventArg : EventArgs
    {
        public ObjectNameChangedEventArg(string oldName, string newName, uint objectID, ENameableObjectType objectType)
        {
            OldName = oldName;
            NewName = newName;
            ObjectID = objectID;
            ObjectType = objectType;
        }

        public string OldName { get; }
        public string NewName { get; }
        public uint ObjectID { get; }
        public ENameableObjectType ObjectType { get; }
    }

    /// <summary>
    /// Members added to, removed from or reordered on one side of a mixer block.
    /// </summary>
    public class MixerBlockMemberChangedEventArg : EventArgs
    {
        public ECommonAction ActionType { get; set; }
        public uint MixerBlockID { get; set; }
        public bool IsRightSide { get; set; }
        public List<uint> AffectingMemberIDs { get; set; }
        public bool NeedToDeleteRelatedCrosspoint { get; set; }
        public List<uint> OldOrder { get; set; }
        public List<uint> NewOrder { get; set; }
    }

    /// <summary>
    /// A microphone reference added to or removed from an output reference.
    /// </summary>
    public class OutputReferenceCrosspointChangedEventArg : EventArgs
    {
        public ECommonAction ActionType { get; set; }
        public uint OutputRefID { get; set; }
        public OutputRefType OutputRefType { get; set; }
        public uint MicRefID { get; set; }
        public RoutableType MicRefRoutableType { get; set; }
    }
}
