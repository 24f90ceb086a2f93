/*
 * Holds a checklist as a tree of CheckListItem, built from XML templates kept per version in a
 * file next to the executing assembly. Each constructor first loads that file into an XMLUtility.
 * The protocol-object constructor then swaps in the template for the saved version and copies
 * saved item states onto matching IDs, so structure comes from the template and only states come
 * from the saved data. Items are found by ID through a depth-first search. UpConvertFrom carries
 * states from a 1.0 save into a 1.1 template, and GetRmrObject converts the tree back for saving.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using RmrProtocol_V10;
using System.IO;
using System.Reflection;

namespace Model
{
    public class CheckList
    {
        private string version;
        private List<CheckListItem> checkListObjects;
        /// <summary>
        /// Version used by the parameterless constructor. UpConvertFrom only acts when this list is
        /// at 1.1.
        /// </summary>
        public static string LatestVersion { get; } = "1.1";

        private readonly XMLUtility xMLUtility;

        public CheckList()
        {
            // The settings path is resolved against the assembly's folder, and the whole file is
            // read and parsed on every construction. A missing file or invalid XML throws here.
            var stringRepresentation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            stringRepresentation = Path.Combine(stringRepresentation, Properties.Settings.Default.ConvergeProChecklistFilePath);
            xMLUtility = new XMLUtility(File.ReadAllText(stringRepresentation));
            version = LatestVersion;
            checkListObjects = new List<CheckListItem>();
        }

        /// <summary>
        /// Sets the version only, so the item list stays empty until LoadDeafultTemplates is
        /// called.
        /// </summary>
        public CheckList(string version)
            : this()
        {
            this.version = version;
        }

        /// <summary>
        /// The list is stored as passed, not copied, so AddItem later changes the caller's list
        /// too.
        /// </summary>
        public CheckList(string version, List<CheckListItem> checkListObjects)
            : this()
        {
            this.version = version;
            this.checkListObjects = checkListObjects;
        }

        public CheckList(CCheckList rmrCheckList)
            : this()
        {
            // A blank saved version keeps LatestVersion, so the 1.1 template is loaded.
            if (!string.IsNullOrWhiteSpace(rmrCheckList.Version))
            {
                version = rmrCheckList.Version;
            }
            // The template must be in place before restoring, because RestoreState only updates
            // items already in the tree.
            LoadDeafultTemplates();
            foreach (CCheckListObject cCheckList in rmrCheckList.CheckListObjects)
            {
                RestoreState(cCheckList);
            }

        }

        /// <summary>
        /// Searches depth-first in list order and the first match wins, so a duplicate ID hides
        /// later ones. Returns null when no item at any depth has the ID.
        /// </summary>
        public CheckListItem this[string itemID]
        {
            get
            {
                return GetItemBasedOnId(itemID, checkListObjects);
            }
        }

        public string Version { get { return version; } }

        public List<CheckListItem> CheckListObjects
        {
            get
            {
                return checkListObjects;
            }
        }

        /// <summary>
        /// A saved ID that the template no longer holds is skipped; its children are still
        /// restored.
        /// </summary>
        private void RestoreState(CCheckListObject item)
        {
            CheckListItem restored = this[item.ItemId];
            if (restored != null)
            {
                restored.ItemState = (ItemState)item.ItemState;
            }

            if (item.Children.Length == 0)
            {
                return;
            }
            foreach (CCheckListObject child in item.Children)
            {
                RestoreState(child);
            }
        }

        /// <summary>
        /// Tests each top-level item before descending into its children through the single-item
        /// overload.
        /// </summary>
        private CheckListItem GetItemBasedOnId(string itemID, List<CheckListItem> listObjects)
        {
            foreach (CheckListItem item in listObjects)
            {
                if (item.ItemId == itemID)
                {
                    return item;
                }
                foreach (CheckListItem child in item.Children)
                {
                    CheckListItem newItem = GetItemBasedOnId(itemID, child);
                    if (newItem != null)
                    {
                        return newItem;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Checks the node itself, then each child subtree in order. Returns null when the subtree
        /// holds no match.
        /// </summary>
        private CheckListItem GetItemBasedOnId(string itemID, CheckListItem getObject)
        {
            if (getObject.ItemId == itemID)
            {
                return getObject;
            }

            foreach (CheckListItem child in getObject.Children)
            {
                CheckListItem newItem = GetItemBasedOnId(itemID, child);
                if (newItem != null)
                {
                    return newItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the whole tree with a freshly parsed template for the current version, dropping
        /// any states set before. If the template has no entry for that version,
        /// GetDefaultCheckList returns null and the next line throws.
        /// </summary>
        public void LoadDeafultTemplates()
        {
            // The returned CheckList re-reads the template file through its own constructor; only
            // its items and version are kept.
            CheckList checkList = xMLUtility.GetDefaultCheckList(version);
            checkListObjects = checkList.CheckListObjects;
            version = checkList.version;
        }

        public bool UpConvertFrom(CCheckList rmrCheckList)
        {
            // Only a 1.0 save loaded into a 1.1 list converts. Any other pair returns false and
            // leaves the items untouched. The 1.1 template must already be loaded, since states
            // are restored only onto existing items.
            if (rmrCheckList.Version == "1.0" && this.Version == "1.1")
            {
                foreach (CCheckListObject cCheckList in rmrCheckList.CheckListObjects)
                {
                    RestoreState(cCheckList);
                }

                // These IDs must exist in the 1.1 template, or the indexer returns null and the
                // assignment throws. They are set after the restore, so they end as New whatever
                // the saved data held for them.
                this["2_8"].ItemState = ItemState.New;
                this["2_9"].ItemState = ItemState.New;
                this["2_10"].ItemState = ItemState.New;

                return true;
            }
            return false;
        }

        public void AddItem(CheckListItem checkListObject)
        {
            CheckListObjects.Add(checkListObject);
        }

        public override string ToString()
        {
            string returnString = "CheckList";
            foreach (CheckListItem item in checkListObjects)
            {
                returnString = returnString + "\n" + item.ToString();
            }
            return returnString;
        }

        /// <summary>
        /// Each top-level item converts its own subtree recursively.
        /// </summary>
        public CCheckList GetRmrObject()
        {
            return new CCheckList
            {
                 Version = this.Version,
                  CheckListObjects = CheckListObjects.Select(x => x.GetRmrObject()).ToArray(),
            };

                
        }

        /// <summary>
        /// Parses the template text once and builds item trees from it. GetDefaultCheckList reads
        /// each child of the document's first top-level node as one per-version entry.
        /// </summary>
        internal class XMLUtility
        {
            private readonly XmlDocument xmlDocument;
            private List<XmlNode> xmlNodes;
            private readonly string xmlTemplate;

            internal XMLUtility(string template)
            {
                xmlDocument = new XmlDocument();
                xmlTemplate = template;
                LoadTags();
            }

            private void LoadTags()
            {
                // LoadXml throws on malformed text. xmlNodes keeps the document's top-level nodes
                // for the lookups below.
                xmlDocument.LoadXml(this.xmlTemplate);
                xmlNodes = new List<XmlNode>();
                foreach (XmlNode item in xmlDocument.ChildNodes)
                {
                    xmlNodes.Add(item);
                }
            }

            /// <summary>
            /// Only the exact text "0" means not toggleable; any other text, such as "1" or "no",
            /// counts as toggleable.
            /// </summary>
            private bool IsToggleable(string toggle)
            {
                if (toggle == "0")
                {
                    return false;
                }
                return true;
            }

            internal CheckList GetDefaultCheckList(string version)
            {
                foreach (XmlNode item in xmlNodes[0].ChildNodes) //To remove dependancy on <checklist> tag
                {
                    // The version comparison ignores case. Every entry scanned needs a version
                    // attribute, or the indexer yields null and reading Value throws.
                    if (item.Attributes["version"].Value.ToUpperInvariant().Equals(version.ToUpperInvariant()))
                    {
                        List<CheckListItem> checkListObjects = new List<CheckListItem>();
                        foreach (XmlNode child in item.ChildNodes)
                        {
                            CheckListItem checkListObject = NodeToCheckListObject(child, null);
                            checkListObjects.Add(checkListObject);
                        }
                        // Building the result re-runs the parameterless constructor, which reads
                        // and parses the template file again.
                        return new CheckList(version, checkListObjects);
                    }
                }

                // Null means the template holds no entry for this version.
                return null;
            }

            private CheckListItem NodeToCheckListObject(XmlNode node, CheckListItem parent)
            {
                // Each item node needs name, descriptionid, state, toggleallowed, navtag and id
                // attributes, and a missing one throws. State must parse as a byte (0 to 255) and
                // navtag as an int.
                var name = node.Attributes["name"].Value;
                var description = node.Attributes["descriptionid"].Value;
                byte itemState = byte.Parse(node.Attributes["state"].Value);
                bool isToggleable = IsToggleable(node.Attributes["toggleallowed"].Value);
                int navTag = int.Parse(node.Attributes["navtag"].Value);
                // Stage is the only optional attribute and defaults to 0.
                int stage = int.Parse(node.Attributes["stage"] == null ? "0" : node.Attributes["stage"].Value);
                string itemId = node.Attributes["id"].Value;

                var checkListObject = new CheckListItem(name, description, itemId, itemState, isToggleable, navTag, parent, stage);
                // Each child node becomes a nested item with this item as its parent, so the
                // template's nesting becomes the item tree.
                foreach (XmlNode child in node.ChildNodes)
                {
                    CheckListItem checkListObjectChild = NodeToCheckListObject(child, checkListObject);
                    checkListObject.AddChild(checkListObjectChild);
                }
                return checkListObject;
            }

            private CheckListItem CreateItemFromNode(CCheckListObject cCheckListRmrObject, XmlNode node, CheckListItem parent)
            {
                var name = node.Attributes["name"].Value;
                var description = node.Attributes["descriptionid"].Value;
                byte itemState = cCheckListRmrObject.ItemState;
                bool isToggleable = IsToggleable(node.Attributes["toggleallowed"].Value);
                int navTag = int.Parse(node.Attributes["navtag"].Value);
                int stage = int.Parse(node.Attributes["stage"] == null ? "0" : node.Attributes["stage"].Value);

                var checkListObject = new CheckListItem(name, description, cCheckListRmrObject.ItemId, itemState, isToggleable, navTag, parent, stage);
                foreach (CCheckListObject child in cCheckListRmrObject.Children)
                {
                    XmlNode childNode = GetItemFromXML(child.ItemId);
                    if (childNode == null)
                    {
                        continue;
                    }
                    CheckListItem checkListObjectChild = CreateItemFromNode(child, childNode, checkListObject);
                    checkListObject.AddChild(checkListObjectChild);
                }
                return checkListObject;
            }

            private XmlNode GetItemFromXML(string itemId)
            {
                foreach (XmlNode xmlNode in xmlNodes)
                {
                    var newNode = GetXmlNode(xmlNode, itemId);
                    if (newNode != null)
                    {
                        return newNode;
                    }
                }

                return null;
            }

            private XmlNode GetXmlNode(XmlNode root, string itemId)
            {
                if (root == null)
                {
                    return null;
                }

                if (root.Attributes["id"] != null && root.Attributes["id"].Value == itemId)
                {
                    return root;
                }

                if (root.ChildNodes.Count <= 0)
                {
                    return null;
                }

                foreach (XmlNode childXmlNode in root.ChildNodes)
                {
                    var newNode = GetXmlNode(childXmlNode, itemId);
                    if (newNode != null)
                    {
                        return newNode;
                    }
                }

                return null;
            }
        }
    }
}
