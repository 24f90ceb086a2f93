/*
 * Represents one checklist entry in a tree. Each item keeps a parent link and a child list, and
 * stores its state as a raw byte exposed through the ItemState enum. CheckList's XML reader builds
 * items top-down: it passes the parent into each child's constructor and then calls AddChild on
 * the parent, and both links are needed for the tree to hold together. Stage comes from the root,
 * and GetRmrObject converts the whole subtree into protocol objects.
 */
using System.Collections.Generic;
using RmrProtocol_V10;
using System.Linq;

namespace Model
{
    public class CheckListItem
    {
        private string name;
        private string itemId;
        private byte itemStateByte;
        private List<CheckListItem> children;
        private string description;
        private bool isToggleable;
        private int navId;
        private CheckListItem parent;
        private int stage;

        /// <summary>
        /// Sets defaults: ID "none", navId and stage of -1, no parent, and an empty child list. The
        /// other constructors chain here for that list before overwriting the remaining fields.
        /// </summary>
        public CheckListItem()
        {
            name = "";
            description = "";
            itemId = "none";
            children = new List<CheckListItem>();
            isToggleable = false;
            navId = -1;
            parent = null;
            stage = -1;
        }

        /// <summary>
        /// Byte overload used when reading template states. The value is stored unchanged.
        /// </summary>
        public CheckListItem(string name, string description, string itemId, byte itemState, bool isToggleable, int navId, CheckListItem parent, int stage)
            : this()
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
        /// Same as the byte overload, with the enum cast to its byte value.
        /// </summary>
        public CheckListItem(string name, string description, string itemId, ItemState itemState, bool isToggleable, int navId, CheckListItem parent, int stage)
            : this()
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

        public string Name { get { return name; } }
        public string ItemId { get { return itemId; } }
        public byte ItemStateByte { get { return itemStateByte; } }
        public List<CheckListItem> Children { get { return children; } }
        public string Description { get { return description; } }
        /// <summary>
        /// Both reading and writing go through the byte field, so ItemStateByte and GetRmrObject
        /// always see the latest state.
        /// </summary>
        public ItemState ItemState { get { return (ItemState)ItemStateByte; } set { itemStateByte = (byte)value; } }
        public bool IsToggleable { get { return isToggleable; } }
        public int NavId { get { return navId; } }
        public CheckListItem Parent { get { return parent; } }
        /// <summary>
        /// Only the root's stage counts, because any item with a parent returns its parent's Stage,
        /// walking up to a parentless item. Example: under a root with stage 2, a grandchild
        /// returns 2 whatever stage it was built with.
        /// </summary>
        public int Stage
        {
            get
            {
                if (parent == null)
                {
                    return this.stage;
                }
                else
                {
                    return this.parent.Stage;
                }
            }
        }

        /// <summary>
        /// Does not set the child's parent; that must already have been passed to the child's
        /// constructor.
        /// </summary>
        public void AddChild(CheckListItem checkListObject)
        {
            children.Add(checkListObject);
        }


        /// <summary>
        /// Appends each descendant on its own line, recursively and without indentation.
        /// </summary>
        public override string ToString()
        {
            string returnString = "Name = " + Name + " State = " + ItemState;
            foreach (CheckListItem item in Children)
            {
                returnString = returnString + "\n" + item.ToString();
            }
            return returnString;
        }

        /// <summary>
        /// Description, toggle flag, nav ID, stage and parent are left out. CheckList rebuilds them
        /// from the template when loading and takes only states from saved data.
        /// </summary>
        public CCheckListObject GetRmrObject()
        {
            return new CCheckListObject
            {
                Children = this.Children.Select(x => x.GetRmrObject()).ToArray(),
                ItemId = this.ItemId,
                ItemState = this.ItemStateByte,
                Name = this.Name,
            };
        }
    }
}
