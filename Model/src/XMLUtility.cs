/*
 * Builds checklist trees from an XML template. The constructor parses the template and caches the
 * document's top-level nodes. GetDefaultCheckList turns every child of the first top-level node
 * into a CheckListItem subtree, using the template's own ids and states. It tags the list with the
 * first node's version attribute. CreateItemFromNode builds a tree shaped by a CCheckListObject
 * hierarchy instead, finding each object's template node by id through a depth-first search.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RmrProtocol_V10;
namespace Model
{
    internal class XMLUtility
    {
        private readonly XmlDocument xmlDocument;
        private List<XmlNode> xmlNodes;
        private readonly string xmlTemplate;

        internal XMLUtility(string template)
        {
            xmlDocument = new XmlDocument();
            // With the resolver cleared, LoadXml does not fetch external DTDs or entities that the
            // template refers to.
            xmlDocument.XmlResolver = null;
            xmlTemplate = template; 
            // This must follow the assignment, because LoadTags parses the xmlTemplate field.
            LoadTags();
        }

        private void LoadTags()
        {
            xmlDocument.LoadXml(xmlTemplate);
            xmlNodes = new List<XmlNode>();
            foreach (XmlNode node in xmlDocument.ChildNodes)
            {
                xmlNodes.Add(node);
            }
        }

        private string GetCurrentVersion()
        {
            return xmlDocument.ChildNodes[0].Attributes["version"].Value;
        }

        /// <summary>
        /// Only the exact string "0" disables toggling; "false", "1" or an empty string all return
        /// true.
        /// </summary>
        private bool IsToggleable(string toggle)
        {
            if (toggle.Equals("0"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        internal CheckList GetDefaultCheckList()
        {
            List<CheckListItem> items = new List<CheckListItem>();
            foreach (XmlNode node in xmlNodes[0].ChildNodes)
            {
                CheckListItem child = NodeToCheckListObject(node, null);
                items.Add(child);
            }
            return new CheckList(GetCurrentVersion(), items);
        }

        private CheckListItem NodeToCheckListObject(XmlNode node, CheckListItem parent)
        {
            // Every attribute read here except stage must exist, or .Value throws on the null
            // lookup.
            string name = node.Attributes["name"].Value;
            string descriptionId = node.Attributes["descriptionid"].Value;
            // byte.Parse throws for non-numeric text or values outside 0 to 255.
            byte state = byte.Parse(node.Attributes["state"].Value);
            bool isToggleAllowed = IsToggleable(node.Attributes["toggleallowed"].Value);
            int navTag = int.Parse(node.Attributes["navtag"].Value);
            // A missing stage attribute defaults to 0.
            int stage = int.Parse(node.Attributes["stage"] == null ? "0" : node.Attributes["stage"].Value);
            string id = node.Attributes["id"].Value;
            CheckListItem item = new CheckListItem(name, descriptionId, id, state, isToggleAllowed, navTag, parent, stage);
            // Each XML child becomes a child item with this item as its parent, so the item tree
            // mirrors the XML nesting.
            foreach (XmlNode childNode in node.ChildNodes)
            {
                CheckListItem child = NodeToCheckListObject(childNode, item);
                item.AddChild(child);
            }
            return item;
        }

        private CheckListItem CreateItemFromNode(CCheckListObject cCheckListRmrObject, XmlNode node, CheckListItem parent)
        {
            string name = node.Attributes["name"].Value;
            string descriptionId = node.Attributes["descriptionid"].Value;
            // The id and state come from the protocol object. The template supplies only the name,
            // description, toggle flag, navtag and stage.
            byte state = cCheckListRmrObject.ItemState;
            bool isToggleAllowed = IsToggleable(node.Attributes["toggleallowed"].Value);
            int navTag = int.Parse(node.Attributes["navtag"].Value);
            int stage = int.Parse(node.Attributes["stage"] == null ? "0" : node.Attributes["stage"].Value);
            CheckListItem item = new CheckListItem(name, descriptionId, cCheckListRmrObject.ItemId, state, isToggleAllowed, navTag, parent, stage);
            foreach (CCheckListObject child in cCheckListRmrObject.Children)
            {
                // A child whose id has no template node is skipped together with its whole
                // subtree.
                XmlNode childNode = GetItemFromXML(child.ItemId);
                if (childNode == null)
                {
                    continue;
                }
                CheckListItem childItem = CreateItemFromNode(child, childNode, item);
                item.AddChild(childItem);
            }
            return item;
        }

        private XmlNode GetItemFromXML(string itemId)
        {
            foreach (var xmlNode in xmlNodes)
            {
                XmlNode node = GetXmlNode(xmlNode, itemId);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches depth-first in pre-order and returns the first match; for example, searching
        /// "b" under &lt;a id="a"&gt;&lt;b id="b"/&gt;&lt;/a&gt; checks a, then returns b. Nodes
        /// without an id are still descended into.
        /// </summary>
        private XmlNode GetXmlNode(XmlNode root, string itemId)
        {
            if (root != null)
            {
                if (root.Attributes["id"] != null && root.Attributes["id"].Value.Equals(itemId))
                {
                    return root;
                }

                if (root.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        XmlNode node1 = GetXmlNode(node, itemId);
                        if (node1 != null)
                        {
                            return node1;
                        }
                    }
                }
            }
            return null;

        }

    }
}
