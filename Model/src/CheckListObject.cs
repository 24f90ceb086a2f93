/*
 * Holds one node of a check list tree: its name, description, id, state, toggle flag, navigation
 * id and stage, plus links to a parent and child nodes. State is kept as a byte so it can be
 * copied straight into the protocol type, and the ItemState property converts it to and from the
 * enum. The parent is fixed when the node is built, while children are appended later through
 * AddChild, so callers must set both links themselves. ToString and GetRmrObject walk the tree
 * recursively from a node down through all its descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;

namespace Model 
{
    /// <summary>
    /// Class representing a check list object.
    /// </summary>
    public class CheckListObject 
    {
        private string name;
        private string itemId;
        /// <summary>
        /// Backing store read by both ItemState and ItemStateByte; the default constructor leaves
        /// it at zero.
        /// </summary>
        private byte itemStateByte;
        private List<CheckListObject> children;
        private string description;
        private ItemState itemState;
        private bool isToggleable;
        private int navId;
        private CheckListObject parent;
        /// <summary>
        /// Only read on a root node; see Stage.
        /// </summary>
        private int stage;


        public CheckListObject() 
        {
            name = "";
            description = "";
            itemId = "none";
            itemState = ItemState.New;
            children = new List<CheckListObject>();
            itemState = ItemState.New;
            isToggleable = false;
            navId = -1;
            parent = null;
            stage = -1;
        }

        /// <summary>
        /// Chains to the default constructor first so children is a fresh empty list; without it
        /// AddChild would fail on a null list.
        /// </summary>
        public CheckListObject(string name, string description, string itemId, byte itemState, bool isToggleable,
            int navId, CheckListObject parent, int stage) : this()
        {
            this.name = name;
            this.description = description;
            this.itemId = itemId;
            this.itemStateByte = itemState;
            this.isToggleable = isToggleable;
            this.navId = navId;
            this.parent = parent;
            this.stage = stage;
        }

        /// <summary>
        /// Same as the byte overload, but stores the enum as its byte value.
        /// </summary>
        public CheckListObject(string name, string description, string itemId, ItemState itemState, bool isToggleable,
            int navId, CheckListObject parent, int stage) : this()
        {
            this.name = name;
            this.description = description;
            this.itemId = itemId;
            this.itemStateByte = (byte)itemState;
            this.isToggleable = isToggleable;
            this.navId = navId;
            this.parent = parent;
            this.stage = stage;
        }

        public String Name
        {
            get
            {
                return name;
            }
        }

        public String ItemId
        {
            get
            {
                return itemId;
            }
        }

        public byte ItemStateByte
        {
            get
            {
                return itemStateByte;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made by callers alter this node's children.
        /// </summary>
        public List<CheckListObject> Children
        {
            get
            {
                return children;
            }
        }

        public String Description
        {
            get
            {
                return description;
            }
        }

        public ItemState ItemState
        {
            get
            {
                return (ItemState)ItemStateByte;
            }
            set
            {
                this.itemStateByte = (byte)(value);
            }
        }

        public bool IsToggleable
        {
            get
            {
                return isToggleable;
            }
        }

        public int NavId
        {
            get
            {
                return navId;
            }
        }

        public CheckListObject Parent
        {
            get
            {
                return parent;
            }
        }

        public int Stage
        {
            get
            {
                // Stage always comes from the root: a child built with stage 7 under a root with
                // stage 3 reports 3.
                if (parent == null)
                {
                    return stage;
                }
                else
                {
                    return parent.Stage;
                }
            }
        }

        /// <summary>
        /// Does not set the child's parent; that must be passed when the child is constructed, or
        /// the child's Stage will not follow this node.
        /// </summary>
        public void AddChild(CheckListObject checkListObject)
        {
            children.Add(checkListObject);
        }

        public override string ToString()
        {
            // Each descendant follows on its own line in depth-first order, with no indentation to
            // show depth.
            string value = "Name = " + this.Name +
                " State = " + this.ItemState.ToString();
            foreach (CheckListObject obj in this.Children)
            {
                value += "\n" + obj.ToString();
            }
            return value;
        }

        /// <summary>
        /// Converts this node and, recursively, all its descendants into the protocol type;
        /// description, toggle flag, navigation id, parent and stage are not carried over.
        /// </summary>
        public CCheckListObject GetRmrObject()
        {
            return new CCheckListObject
            {
                Children = Children.Select(x => x.GetRmrObject()).ToArray(),
                ItemId = ItemId,
                ItemState = ItemStateByte,
                Name = Name
            };
        }
    }
}
