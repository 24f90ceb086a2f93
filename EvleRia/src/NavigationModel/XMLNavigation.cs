/*
 * Builds the navigation tree as an XmlDocument. One of three embedded navigation files, chosen by
 * application state, is loaded together with an embedded file of view selector templates, and the
 * navigation document is then rewritten in place. RecursiveExpandNode walks the tree from the root
 * and turns LabelResource and TooltipResource keys into display text from the assembly's string
 * resources. It also swaps each ViewSelectorRef for a copy of the template with the matching
 * ViewID, and replaces each Rooms template with one Expander per physical room read from the
 * kernel, filling ArgRoomTemplate placeholders with that room's ID. The Create and Add methods
 * build navigation elements directly from code, such as a configuration selector with its view
 * model arguments and context menu.
 */
using System;
using System.Xml;
using Slf;
using Model.Interfaces;
using System.Windows;
using EvleRia.Enumerations;
using Model;
using System.Reflection;
using EvleRia.Properties;
using ViewModelSupport;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// Holds no state besides its name constants; every method works on the XmlNode trees passed
    /// in. Element and attribute names are compared with string == against XmlNode.Name, which is
    /// ordinal, so the XML must use exactly these spellings and this case.
    /// </summary>
    public static class XMLNavigation
    {
        // Element Names
        public const string NAVIGATION_ELMT = "Navigation";
        public const string NAV_PANELS_ELMT = "Panels";
        public const string NAV_PANEL_ELMT = "Panel";
        public const string NAV_TITLEHEADER_ELMT = "TitleHeader";
        public const string NAV_VIEWSELECTOR_ELMT = "ViewSelector";
        public const string NAV_EXPANDER_ELMT = "Expander";
        public const string NAV_PRODUCTHEADER_ELMT = "ProductHeader";
        public const string NAV_CONTENTHEADER_ELMT = "ContentHeader";
        public const string NAV_FOOTERCONTENTHEADR_ELMT = "FooterContentHeader";
        public const string NAV_VIEW_ELMT = "View";
        public const string NAV_VIEWMODEL_ELMT = "ViewModel";
        public const string NAV_ARG_ELMT = "Arg";
        public const string NAV_EXTENDEDITEM_ELMT = "ExtendedItem";
        public const string NAV_SUBROOMGRAPHIC_ELMT = "SubroomGraphic";
        public const string NAV_BUTTON_ELMT = "Button";
        public const string NAV_IMAGE_ELMT = "Image";
        public const string NAV_PANELSELECTOR_ELMT = "PanelSelector";
        public const string NAV_PANELSELECTORHEADER_ELMT = "PanelSelectorHeader";
        public const string NAV_PANELSELECTORITEM_ELMT = "PanelSelectorItem";
        public const string NAV_PANELSELECTORSEPARATOR_ELMT = "PanelSelectorSeparator";
        public const string NAV_STATUSCONTROL_ELMT = "StatusControl";
        public const string NAV_ARGROOMTEMPLATE_ELMT = "ArgRoomTemplate";
        public const string NAV_ARGSUBROOMTEMPLATE_ELMT = "ArgSubroomTemplate";
        public const string NAV_ROOMS_ELMT = "Rooms";
        public const string NAV_VIEWTEMPLATES_ELMT = "ViewTemplates";
        public const string NAV_VIEWITEMTEMPLATE_ELMT = "ViewItemTemplate";
        public const string NAV_VIEWSELECTORREF_ELMT = "ViewSelectorRef";
        public const string NAV_CONTEXTMENU_ELMT = "ContextMenu";
        public const string NAV_MENUITEM_ELMT = "MenuItem";
        public const string NAV_MENUSEPARATOR_ELMT = "MenuSeparator";
        public const string NAV_AUDIOCONFIGDEFAULT_ELMT = "AudioConfigDefault";
        public const string NAV_BOLDLINE_ELMT = "BoldLine";
        public const string NAV_DOUBLELINE_ELMT = "DoubleLine";

        // Attribute Symbols
        public const string NAV_TYPE_ATRB = "Type";
        public const string NAV_LABEL_ATRB = "Label";
        public const string NAV_ARGNUM_ATRB = "ArgNum";
        public const string NAV_ARGTYPE_ATRB = "ArgType";
        public const string NAV_ARGVALUE_ATRB = "ArgValue";
        public const string NAV_ROOMID_ATRB = "RoomID";
        public const string NAV_SUBROOMID_ATRB = "SubroomID";
        public const string NAV_CONFIGID_ATRB = "ConfigID";
        public const string NAV_COMMAND_ATRB = "Command";
        public const string NAV_CMDPARAMETER_ATRB = "CommandParameter";
        public const string NAV_SOURCE_ATRB = "Source";
        public const string NAV_ARGCOUNT_ATRB = "ArgCount";
        public const string NAV_ISLIVE_ATRB = "IsLive";
        public const string NAV_URL_ATRB = "Url";
        public const string NAV_VIEWID_ATRB = "ViewID";
        public const string NAV_USECONTEXTSELECTOR_ATRB = "UseContextSelector";
        /// <summary>
        /// These attributes hold resource keys rather than text; the Normalize methods replace
        /// LabelResource and TooltipResource with Label and Tooltip holding the looked-up string.
        /// </summary>
        public const string NAV_LABELRESOURCE_ATRB = "LabelResource";
        public const string NAV_LABELCONSTANT_ATRB = "LabelConstant";
        public const string NAV_TOOLTIPRESOURCE_ATRB = "TooltipResource";
        public const string NAV_TOOLTIP_ATRB = "Tooltip";
        public const string NAV_IMAGEURI_ATRB = "ImageUri";
        public const string NAV_LABELPOSITION_ATRB = "LabelPosition";
        public const string NAV_HINTRESOURCE_ATRB = "HintResource";
        public const string NAV_VIEWREQUIREDSTATE_ATRB = "ViewRequiredState";

        /// <summary>
        /// Returns the navigation document for the given state after expansion has run over it.
        /// Templates come from a separate document so they can be looked up by ViewID while the
        /// navigation tree is being changed; they are brought in with ImportNode, which copies them
        /// into navDoc.
        /// </summary>
        public static XmlDocument LoadNavigation(IKernelManager kernelMgr, ENavAppState appState)
        {
            XmlDocument navDoc = new XmlDocument();
            XmlDocument viewsDoc = new XmlDocument();
            Assembly asm = Assembly.GetExecutingAssembly();
            string resource = string.Empty;
            
            // Each state has its own embedded file, addressed by its manifest resource name. Any
            // other enum value leaves resource empty.
            switch (appState)
            {
                case ENavAppState.Start:
                    resource = "EvleRia.NavPanels.AppStart.xml";
                    break;
                case ENavAppState.Offline:
                    resource = "EvleRia.NavPanels.AppOffline.xml";
                    break;
                case ENavAppState.Online:
                    resource = "EvleRia.NavPanels.AppOnline.xml";
                    break;
                default: break;
            }

            navDoc.Load(asm.GetManifestResourceStream(resource));
            // The views document is loaded again on each call, and RenameNode changes it during
            // expansion, so nothing carries over between calls.
            viewsDoc.Load(asm.GetManifestResourceStream("EvleRia.NavPanels.Views.xml"));
            // Expansion starts at the root element and edits navDoc in place, so the node returned
            // by the walk is not needed here.
            RecursiveExpandNode(navDoc.DocumentElement, kernelMgr, viewsDoc);
            
            return navDoc;
        }

        /// <summary>
        /// Dispatches on the element name and returns the node it was given, even when that node
        /// has been replaced in its parent. Only Navigation, ProductHeader, PanelSelector and the
        /// header, expander and bold-line elements have their children visited; any other name,
        /// including Panels and Panel, is left as it is along with everything beneath it. Children
        /// are walked by index because ViewSelectorRef and Rooms children are swapped in their
        /// parent during the loop; ReplaceChild keeps the count and position, so i still points to
        /// the next child.
        /// </summary>
        public static XmlNode RecursiveExpandNode(XmlNode node, IKernelManager kernelMgr, XmlDocument viewsDoc)
        {
            // The parent is captured first because the ViewSelectorRef and Rooms cases take node
            // out of it.
            XmlNode parent = node.ParentNode;
            string nodeName = node.Name;
            
            switch (node.Name)
            {
                case NAVIGATION_ELMT:
                    for (int i = 0; i <= node.ChildNodes.Count - 1; i++)
                    {
                        RecursiveExpandNode(node.ChildNodes[i], kernelMgr, viewsDoc);
                    }
                    break;

                case NAV_PRODUCTHEADER_ELMT:
                case NAV_PANELSELECTOR_ELMT:
                    for (int i = 0; i <= node.ChildNodes.Count - 1; i++)
                    {
                        RecursiveExpandNode(node.ChildNodes[i], kernelMgr, viewsDoc);
                    }
                    break;
                // Panel selector entries are treated as leaves: only their own label and tooltip
                // keys are resolved, and their children are not visited.
                case NAV_PANELSELECTORHEADER_ELMT:
                case NAV_PANELSELECTORITEM_ELMT:
                case NAV_PANELSELECTORSEPARATOR_ELMT:
                    NormalizeLabelResource(node);
                    NormalizeTooltipResource(node);
                    break;
                case NAV_VIEWSELECTORREF_ELMT:
                    ExpandViewSelectorRef(node, parent, kernelMgr, viewsDoc);
                    break;
                case NAV_VIEWSELECTOR_ELMT:
                    // A ViewSelector written directly in the navigation file only gets its context
                    // menu item labels resolved; its own LabelResource, if it has one, is kept.
                    NormalizeViewSelector(node);
                    break;
                case NAV_ROOMS_ELMT:
                    // The template is swapped for the expanded rooms in place, so the caller's
                    // index loop sees the new Rooms element at the same position.
                    parent.ReplaceChild(AddRoomsFromTemplate(node, kernelMgr, viewsDoc), node);
                    break;
                // These containers resolve their own label and then recurse, so a Rooms or
                // ViewSelectorRef placed inside an Expander or header is expanded as well.
                case NAV_CONTENTHEADER_ELMT:
                case NAV_FOOTERCONTENTHEADR_ELMT:
                case NAV_TITLEHEADER_ELMT:
                case NAV_EXPANDER_ELMT:
                case NAV_BOLDLINE_ELMT:
                    NormalizeLabelResource(node);
                    for (int i = 0; i <= node.ChildNodes.Count - 1; i++)
                    {
                        RecursiveExpandNode(node.ChildNodes[i], kernelMgr, viewsDoc);
                    }
                    break;
            }

            return node;
        }

        /// <summary>
        /// Looks only at direct ContextMenu children, and NormalizeMenuItems only at their direct
        /// MenuItem children, so items nested any deeper keep their LabelResource.
        /// </summary>
        public static void NormalizeViewSelector(XmlNode node)
        {
            // Normalize all MenuItems
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == NAV_CONTEXTMENU_ELMT)
                    NormalizeMenuItems(childNode);
            }
        }

        /// <summary>
        /// Only MenuItem children are changed; MenuSeparator and any other element name is skipped.
        /// </summary>
        public static void NormalizeMenuItems(XmlNode node)
        {
            // Normalize all MenuItems
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == NAV_MENUITEM_ELMT)
                    NormalizeLabelResource(childNode);
            }
        }

        /// <summary>
        /// Replaces a LabelResource key with a Label holding the resource text and then removes the
        /// key, so a second call on the same node does nothing. Text, comment and other non-element
        /// nodes are ignored. If the lookup throws, the error is logged and swallowed, and the node
        /// keeps its LabelResource with no Label added. Example: LabelResource="Nav_AddConfig"
        /// becomes a Label set to that resource's text.
        /// </summary>
        public static void NormalizeLabelResource(XmlNode node)
        {
            if (node is XmlElement)
            {
                try
                {
                    if (((XmlElement)node).Attributes[NAV_LABELRESOURCE_ATRB] != null)
                    {
                        string label = XMLNavigation.ResourceToString(((XmlElement)node).Attributes[NAV_LABELRESOURCE_ATRB].Value);
                        ((XmlElement)node).SetAttribute(NAV_LABEL_ATRB, label);
                        ((XmlElement)node).RemoveAttribute(NAV_LABELRESOURCE_ATRB);
                    }
                }
                catch(Exception e)
                {
                    LoggerService.GetLogger().Error("[XMLNavigation][NormalizeLabelResource] Error {0} ", e.ToString());
                }
            }
        }

        /// <summary>
        /// Same steps as NormalizeLabelResource, applied to TooltipResource and Tooltip; an
        /// existing Tooltip attribute is overwritten by SetAttribute.
        /// </summary>
        public static void NormalizeTooltipResource(XmlNode node)
        {
            if (node is XmlElement)
            {
                
                try
                {
                    if (((XmlElement)node).Attributes[NAV_TOOLTIPRESOURCE_ATRB] != null)
                    {
                        string tooltip = XMLNavigation.ResourceToString(((XmlElement)node).Attributes[NAV_TOOLTIPRESOURCE_ATRB].Value);
                        ((XmlElement)node).SetAttribute(NAV_TOOLTIP_ATRB, tooltip);
                        ((XmlElement)node).RemoveAttribute(NAV_TOOLTIPRESOURCE_ATRB);
                    }
                }
                catch(Exception e)
                {
                    LoggerService.GetLogger().Error("[XMLNavigation][NormalizeLabelResource] Error {0} ", e.ToString());
                }
            }
        }

        /// <summary>
        /// Puts a copy of the views template whose ViewID matches in place of viewSelectorRef. The
        /// ref must have a ViewID that is an EViewID name; otherwise Enum.Parse throws, and nothing
        /// here catches it. The ref's own settings are read before the swap: UseContextSelector,
        /// ImageUri with an optional LabelPosition, and a TooltipResource key. If no template
        /// matches, the ref stays in the tree unchanged.
        /// </summary>
        public static void ExpandViewSelectorRef(XmlNode viewSelectorRef, XmlNode parent, IKernelManager kernelMgr, XmlDocument viewsDoc)
        {
            EViewID viewID = (EViewID)Enum.Parse(typeof(EViewID), viewSelectorRef.Attributes[NAV_VIEWID_ATRB].Value);
            bool useContextSelector = false;
            
            // bool.TryParse accepts True or False in any case and leaves useContextSelector false
            // when the value does not parse.
            if (((XmlElement)viewSelectorRef).Attributes[NAV_USECONTEXTSELECTOR_ATRB] != null)
                bool.TryParse(((XmlElement)viewSelectorRef).Attributes[NAV_USECONTEXTSELECTOR_ATRB].Value, out useContextSelector);

            string imageUri = "";
            ENavLabelPosition labelPosition = ENavLabelPosition.None;

            // LabelPosition is read only when an ImageUri is present, because it is written back
            // only together with the image.
            if(((XmlElement)viewSelectorRef).Attributes[NAV_IMAGEURI_ATRB] != null)
            {
                imageUri = ((XmlElement)viewSelectorRef).Attributes[NAV_IMAGEURI_ATRB].Value;
                if(((XmlElement)viewSelectorRef).Attributes[NAV_LABELPOSITION_ATRB] != null)
                {
                    Enum.TryParse(((XmlElement)viewSelectorRef).Attributes[NAV_LABELPOSITION_ATRB].Value, out labelPosition);
                }
            }

            string tooltip = "";
            if(((XmlElement)viewSelectorRef).Attributes[NAV_TOOLTIPRESOURCE_ATRB] != null)
            {
                tooltip = ((XmlElement)viewSelectorRef).Attributes[NAV_TOOLTIPRESOURCE_ATRB].Value;
            }

            XmlNode viewSelectorTemplate = ViewSelectorTemplateByID(viewsDoc.DocumentElement, viewID);
            if (viewSelectorTemplate != null)
            {
                // RenameNode changes viewsDoc itself: the template is replaced there by a
                // ViewSelector element that takes over its attributes and children. Later refs
                // with the same ViewID still find it, because ViewSelectorTemplateByID matches on
                // the ViewID attribute and not on the element name.
                XmlElement viewSelector = (XmlElement)RenameNode(viewSelectorTemplate, NAV_VIEWSELECTOR_ELMT);
                // replace viewSelectorRef with viewSelector and normalize
                if (viewSelector != null)
                {
                    // The deep import copies the renamed element into the navigation document, so
                    // the label change below affects only the copy, and viewsDoc keeps its
                    // LabelResource for the next ref. The template must carry LabelResource, since
                    // its Value is read without a null check.
                    viewSelector = (XmlElement)parent.OwnerDocument.ImportNode(viewSelector, true);
                    string label = XMLNavigation.ResourceToString(viewSelector.Attributes[NAV_LABELRESOURCE_ATRB].Value);
                    viewSelector.SetAttribute(NAV_LABEL_ATRB, label);
                    viewSelector.RemoveAttribute(NAV_LABELRESOURCE_ATRB);
                    NormalizeViewSelector(viewSelector); // convert menu item resources to labels
                    // The swap keeps the ref's position, which RecursiveExpandNode's index loop
                    // relies on. Attributes set afterwards still land on the inserted element,
                    // because it is the same object.
                    parent.ReplaceChild(viewSelector, viewSelectorRef);

                    if(!string.IsNullOrEmpty(imageUri))
                    {
                        viewSelector.SetAttribute(NAV_IMAGEURI_ATRB, imageUri);
                        viewSelector.SetAttribute(NAV_LABELPOSITION_ATRB, labelPosition.ToString());
                    }

                    if(!string.IsNullOrEmpty(tooltip))
                    {
                        // The tooltip key read from the ref is resolved here and written straight
                        // to Tooltip.
                        viewSelector.SetAttribute(NAV_TOOLTIP_ATRB, ResourceToString(tooltip));
                    }

                    // UseContextSelector is written whenever a ref is expanded, as True or False,
                    // so consumers see it even when the ref left it out.
                    viewSelector.SetAttribute(NAV_USECONTEXTSELECTOR_ATRB, useContextSelector.ToString());
                }
            }
        }

        /// <summary>
        /// Builds a new ViewSelector for one room from the template named by the ref and appends it
        /// to parent. The ref and the template in viewsDoc are left untouched. The template must
        /// carry ViewRequiredState and LabelResource, and ViewRequiredState must be an
        /// EViewRequiredState name; these reads are not guarded. Of the ref's attributes, only
        /// ViewID and UseContextSelector are read here.
        /// </summary>
        public static void AddViewSelectorFromRef(XmlNode viewSelectorRef, XmlNode parent, IKernelManager kernelMgr, uint roomID, XmlDocument viewsDoc)
        {
            EViewID viewID = (EViewID)Enum.Parse(typeof(EViewID), viewSelectorRef.Attributes[NAV_VIEWID_ATRB].Value);
            bool useContextSelector = false;

            if (((XmlElement)viewSelectorRef).Attributes[NAV_USECONTEXTSELECTOR_ATRB] != null)
                bool.TryParse(((XmlElement)viewSelectorRef).Attributes[NAV_USECONTEXTSELECTOR_ATRB].Value, out useContextSelector);

            XmlNode viewSelectorTemplate = ViewSelectorTemplateByID(viewsDoc.DocumentElement, viewID);
            if (viewSelectorTemplate != null)
            {
                // Parsing and then writing back with ToString stores the value as the enum's name;
                // a value that is not a name of the enum throws.
                EViewRequiredState viewRequiredState = (EViewRequiredState)Enum.Parse(typeof(EViewRequiredState), viewSelectorTemplate.Attributes[NAV_VIEWREQUIREDSTATE_ATRB].Value);
                XmlElement viewSelector = CreateXmlViewSelector(parent.OwnerDocument, viewID, ResourceToString(viewSelectorTemplate.Attributes[NAV_LABELRESOURCE_ATRB].Value));
                viewSelector.SetAttribute(NAV_VIEWREQUIREDSTATE_ATRB, viewRequiredState.ToString());
                viewSelector.SetAttribute(NAV_USECONTEXTSELECTOR_ATRB, useContextSelector.ToString());

                // Template children are deep-imported into the navigation document one at a time,
                // so the same template can serve every room.
                foreach (XmlNode childNode in viewSelectorTemplate.ChildNodes)
                {
                    viewSelector.AppendChild(viewSelector.OwnerDocument.ImportNode(childNode, true));
                }

                foreach (XmlNode childNode in viewSelector.ChildNodes)
                {
                    if (childNode.Name == NAV_VIEWMODEL_ELMT)
                    {
                        // An index loop is used because matching placeholders are replaced during
                        // the walk; ReplaceChild keeps the child count, so j stays aligned.
                        for (int j = 0; j < childNode.ChildNodes.Count; j++)
                        {
                            XmlNode attributeNode = childNode.ChildNodes[j];
                            // Example: ArgRoomTemplate with ArgNum 4, expanded for room 7, becomes
                            // Arg with ArgNum 4, ArgType RoomID and ArgValue 7. An ArgNum that
                            // does not parse as a uint becomes 0, and a missing ArgNum throws on
                            // .Value.
                            if (attributeNode.Name == NAV_ARGROOMTEMPLATE_ELMT)
                            {
                                uint argNum = 0;
                                uint.TryParse(attributeNode.Attributes[NAV_ARGNUM_ATRB].Value, out argNum);
                                XmlElement arg = parent.OwnerDocument.CreateElement(NAV_ARG_ELMT);
                                arg.SetAttribute(NAV_ARGNUM_ATRB, argNum.ToString());
                                arg.SetAttribute(NAV_ARGTYPE_ATRB, ENavArgType.RoomID.ToString());
                                arg.SetAttribute(NAV_ARGVALUE_ATRB, roomID.ToString());
                                childNode.ReplaceChild(arg, attributeNode);
                            }
                        }
                    }
                }

                // The selector is appended only after its placeholders are filled, so it enters
                // parent already complete.
                parent.AppendChild(viewSelector);
            }
        }

        /// <summary>
        /// Looks the key up in the assembly's string resources for the current UI culture.
        /// ResourceManager.GetString returns null for a key it does not have.
        /// </summary>
        public static string ResourceToString(string resource)
        {
            return Resources.ResourceManager.GetString(resource);
        }

        /// <summary>
        /// An XmlNode's name cannot be changed, so this creates an element with the new name in the
        /// same document and moves everything across. Attributes are taken from index 0 until none
        /// remain, and children from FirstChild until none remain, which keeps their order and
        /// leaves the old element empty. If the old element had a parent, the new one takes its
        /// place there. Non-element nodes return null and are not touched.
        /// </summary>
        public static XmlNode RenameNode(XmlNode node, string newName)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                XmlElement oldElement = (XmlElement)node;
                XmlElement newElement = node.OwnerDocument.CreateElement(newName);
                while (oldElement.HasAttributes) newElement.SetAttributeNode(oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
                while (oldElement.HasChildNodes) newElement.AppendChild(oldElement.FirstChild);
                if (oldElement.ParentNode != null) oldElement.ParentNode.ReplaceChild(newElement, oldElement);
                return newElement;
            }
            else return null;
        }

        /// <summary>
        /// Returns the first child of viewTemplates whose ViewID attribute parses to id, or null if
        /// there is none. A child without attributes, such as a comment node, has null Attributes
        /// and throws on access; the outer catch logs this and moves on. A ViewID that is not an
        /// EViewID name is logged, rethrown as a new exception, caught and logged again by the
        /// outer handler, and skipped, so the search continues with the next child.
        /// </summary>
        public static XmlNode ViewSelectorTemplateByID(XmlNode viewTemplates, EViewID id)
        {
            foreach (XmlNode viewSelectorTemplate in viewTemplates.ChildNodes)
            {
                try
                {
                    if (viewSelectorTemplate.Attributes[NAV_VIEWID_ATRB] != null)
                    {
                        try
                        {
                            if ((EViewID)Enum.Parse(typeof(EViewID), viewSelectorTemplate.Attributes[NAV_VIEWID_ATRB].Value) == id)
                            {
                                return viewSelectorTemplate;
                            }
                        }
                        catch(Exception e)
                        {
                            LoggerService.GetLogger().Error("[XMLNavigation][ViewSelectorTemplateByID] Error {0} ", e.ToString());
                            throw new Exception("Invalid EViewID!");
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerService.GetLogger().Error("[XMLNavigation][ViewSelectorTemplateByID] Error {0} ", e.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new Rooms element in the template's document. It holds one Expander per
        /// physical room of the chosen kernel, labelled with the room name, in the order
        /// GetPhysicalRoomList returns them. Inside each Expander, every ViewSelector and
        /// ViewSelectorRef child of the template is instantiated for that room in template order,
        /// and other template children are ignored. Example: two rooms and a template with one
        /// ViewSelector and one ViewSelectorRef give two Expanders with two selectors each. The
        /// caller puts the result in place of the template.
        /// </summary>
        public static XmlNode AddRoomsFromTemplate(XmlNode templateNode, IKernelManager kernelMgr, XmlDocument viewsDoc)
        {
            XmlNode rooms = templateNode.OwnerDocument.CreateElement(NAV_ROOMS_ELMT);
            XmlDocument doc = rooms.OwnerDocument;
            Kernel theKernel;

            bool isLive = false;
            // A missing IsLive attribute makes .Value throw, and the empty catch leaves isLive
            // false, so the template is treated as not live.
            try
            {
                bool.TryParse(((XmlElement)templateNode).Attributes[NAV_ISLIVE_ATRB].Value, out isLive);
            }
            catch
            {
                // Do nothing
            }

            // Live templates read from the running values only when they are available. Otherwise
            // they fall back to the active kernel, just like non-live templates; with neither
            // there are no rooms yet.
            if (isLive && kernelMgr.HaveRunningValuesWrapper())
            {
                theKernel = kernelMgr.RunningValuesWrapper.TheKernel;
            }
            else if (kernelMgr.HaveActiveKernelWrapper())
            {
                theKernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            }
            else
            {
                return rooms;
            }

            // Get room info;
            foreach(PhysicalRoom physicalRoom in theKernel.GetPhysicalRoomList())
            {
                XmlElement expander = CreateXmlExpander(rooms.OwnerDocument, physicalRoom.Name);
                rooms.AppendChild(expander);

                foreach (XmlNode childNode in templateNode.ChildNodes)
                {
                    switch(childNode.Name)
                    {
                        case NAV_VIEWSELECTOR_ELMT:
                            // The room's ID is passed down so that placeholders under the view
                            // model become Arg elements naming this room.
                            NormalizeRoomViewSelector(childNode, expander, physicalRoom.ID);
                            break;
                        case NAV_VIEWSELECTORREF_ELMT:
                            AddViewSelectorFromRef(childNode, expander, kernelMgr, physicalRoom.ID, viewsDoc);
                            break;
                    }
                }
            }
            return rooms;
        }

        /// <summary>
        /// Appends a per-room copy of a ViewSelector written inline in a Rooms template.
        /// CloneNode(true) creates the copy in the template's own document, which is the navigation
        /// document when this is called from AddRoomsFromTemplate, so parent can accept it; the
        /// template itself stays unchanged for the next room. ArgRoomTemplate placeholders under
        /// ViewModel become RoomID Args in the same way as in AddViewSelectorFromRef, and context
        /// menu item labels are resolved. The selector's own LabelResource is not converted here.
        /// </summary>
        private static void NormalizeRoomViewSelector(XmlNode templateNode, XmlNode parent, uint roomID)
        {
            XmlNode viewSelector = templateNode.CloneNode(true);
            foreach (XmlNode childNode in viewSelector.ChildNodes)
            {
                switch(childNode.Name)
                {
                    case NAV_VIEWMODEL_ELMT:
                        for (int j = 0; j < childNode.ChildNodes.Count; j++)
                        {
                            XmlNode arg = childNode.ChildNodes[j];
                            if(arg.Name == NAV_ARGROOMTEMPLATE_ELMT)
                            {
                                uint argNum = 0;
                                uint.TryParse(arg.Attributes[NAV_ARGNUM_ATRB].Value, out argNum);
                                XmlElement newArg = parent.OwnerDocument.CreateElement(NAV_ARG_ELMT);
                                newArg.SetAttribute(NAV_ARGNUM_ATRB, argNum.ToString());
                                newArg.SetAttribute(NAV_ARGTYPE_ATRB, ENavArgType.RoomID.ToString());
                                newArg.SetAttribute(NAV_ARGVALUE_ATRB, roomID.ToString());
                                childNode.ReplaceChild(newArg, arg);
                            }
                        }
                        break;
                    case NAV_CONTEXTMENU_ELMT:
                        NormalizeMenuItems(childNode);
                        break;
                }
            }
            parent.AppendChild(viewSelector);
        }

        // Creation Methods
        public static XmlElement CreateXmlViewSelector(XmlDocument doc, EViewID viewID, string aLabel)
        {
            XmlElement viewSelector = doc.CreateElement(NAV_VIEWSELECTOR_ELMT);
            viewSelector.SetAttribute(NAV_VIEWID_ATRB, viewID.ToString());
            viewSelector.SetAttribute(NAV_LABEL_ATRB, aLabel);
            return viewSelector;
        }

        public static XmlElement CreateXmlExpander(XmlDocument doc, string aLabel)
        {
            XmlElement expander = doc.CreateElement(NAV_EXPANDER_ELMT);
            expander.SetAttribute(NAV_LABEL_ATRB, aLabel);
            return expander;
        }

        /// <summary>
        /// The Create methods append to parent only when it is non-null, so they can also build
        /// detached elements. doc must be the document that parent belongs to, or AppendChild
        /// throws.
        /// </summary>
        public static XmlElement CreateView(XmlDocument doc, XmlElement parent, string source)
        {
            XmlElement view = doc.CreateElement(NAV_VIEW_ELMT);
            view.SetAttribute(NAV_SOURCE_ATRB, source);
            if (parent != null)
                parent.AppendChild(view);
            return view;
        }

        public static XmlElement CreateExtendedItem(XmlDocument doc, XmlElement parent)
        {
            XmlElement view = doc.CreateElement(NAV_EXTENDEDITEM_ELMT);
            if (parent != null)
                parent.AppendChild(view);
            return view;
        }

        /// <summary>
        /// argValue is written with ToString, so a bool becomes True or False and a uint becomes
        /// its decimal digits; a null argValue throws.
        /// </summary>
        public static XmlElement CreateArg(XmlDocument doc, XmlElement parent, uint argNum, ENavArgType argType, object argValue)
        {
            XmlElement arg = doc.CreateElement(NAV_ARG_ELMT);
            arg.SetAttribute(NAV_ARGNUM_ATRB, argNum.ToString());
            arg.SetAttribute(NAV_ARGTYPE_ATRB, argType.ToString());
            arg.SetAttribute(NAV_ARGVALUE_ATRB, argValue.ToString());
            if (parent != null)
                parent.AppendChild(arg);
            return arg;
        }

        /// <summary>
        /// Unlike the Create methods, AddSubroomGraphic and AddImage append unconditionally, so
        /// parent must not be null.
        /// </summary>
        public static void AddSubroomGraphic(XmlDocument doc, XmlElement parent, uint roomID, uint subroomID)
        {
            XmlElement subroomGraphic = doc.CreateElement(NAV_SUBROOMGRAPHIC_ELMT);
            subroomGraphic.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
            subroomGraphic.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
            parent.AppendChild(subroomGraphic);
        }

        public static XmlElement CreateButton(XmlDocument doc, XmlElement parent, ENavCommand command, uint roomID, uint subroomID, uint configID)
        {
            XmlElement button = doc.CreateElement(NAV_BUTTON_ELMT);
            button.SetAttribute(NAV_COMMAND_ATRB, command.ToString());
            button.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
            button.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
            button.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());

            if (parent != null)
                parent.AppendChild(button);

            return button;
        }

        public static void AddImage(XmlDocument doc, XmlElement parent, string imageSource)
        {
            XmlElement image = doc.CreateElement(NAV_IMAGE_ELMT);
            image.SetAttribute(NAV_SOURCE_ATRB, imageSource);
            parent.AppendChild(image);
        }

        /// <summary>
        /// Args 1 and 2 carry the room and subroom IDs for every status type. Arg 3, with the
        /// config ID, is added only for ActiveConfiguration, so configID is unused for other types.
        /// </summary>
        public static void AddActiveStatusControl(XmlDocument doc, XmlElement parent, ENavActiveStatusType statusType, uint roomID, uint subroomID, uint configID)
        {
            XmlElement statusControl = doc.CreateElement(NAV_STATUSCONTROL_ELMT);
            statusControl.SetAttribute(NAV_TYPE_ATRB, statusType.ToString());
            CreateArg(doc, statusControl, 1, ENavArgType.RoomID, roomID);
            CreateArg(doc, statusControl, 2, ENavArgType.SubroomID, subroomID);
            if (statusType == ENavActiveStatusType.ActiveConfiguration)
            {
                CreateArg(doc, statusControl, 3, ENavArgType.ConfigID,configID);
            }

            if (parent != null)
                parent.AppendChild(statusControl);
        }

        /// <summary>
        /// Builds a Configuration view selector containing a View, a ViewModel with eight numbered
        /// Args, and a ContextMenu whose items depend on isLive. Live selectors require the Live
        /// state and offer a single run item. Project selectors require Project and offer set as
        /// default, a separator, add, delete, rename and reset, each item carrying the room,
        /// subroom and config IDs for its command. The selector is returned, and it is also
        /// appended to parent when parent is non-null.
        /// </summary>
        public static XmlElement CreateConfigSelector(XmlDocument doc, XmlElement parent, string aLabel, string view, string vm, uint roomID, uint subroomID, uint configID, bool isLive, bool isDefault)
        {
            XmlElement configSelector = CreateXmlViewSelector(doc, EViewID.Configuration, aLabel);
            
            // The AudioConfigDefault marker is added only for a default config that is not live,
            // so isDefault has no effect when isLive is true.
            if(isDefault && !isLive)
            {
                XmlElement defaultConfig = doc.CreateElement(NAV_AUDIOCONFIGDEFAULT_ELMT);
                configSelector.AppendChild(defaultConfig);
            }

            if (isLive)
            {
                configSelector.SetAttribute(NAV_VIEWREQUIREDSTATE_ATRB, EViewRequiredState.Live.ToString());
            }
            else
            {
                configSelector.SetAttribute(NAV_VIEWREQUIREDSTATE_ATRB, EViewRequiredState.Project.ToString());
            }
            // UseContextSelector is written as False for every config selector.
            configSelector.SetAttribute(NAV_USECONTEXTSELECTOR_ATRB, false.ToString());
            CreateView(doc, configSelector, view);

            // The Arg numbers fix positions 1 to 8: three InstanceType entries, then the room,
            // subroom and config IDs, a UInt, and isLive. Example: room 3, subroom 1, config 5 and
            // live gives ArgValues MainVM, KernelManager, CommManager, 3, 1, 5, 1 and True.
            XmlElement viewModel = doc.CreateElement(NAV_VIEWMODEL_ELMT);
            viewModel.SetAttribute(NAV_SOURCE_ATRB, vm);

            CreateArg(doc, viewModel, 1, ENavArgType.InstanceType, ENavArgInstanceType.MainVM.ToString());
            CreateArg(doc, viewModel, 2, ENavArgType.InstanceType, ENavArgInstanceType.KernelManager.ToString());
            CreateArg(doc, viewModel, 3, ENavArgType.InstanceType, ENavArgInstanceType.CommManager.ToString());

            CreateArg(doc, viewModel, 4, ENavArgType.RoomID, roomID);
            CreateArg(doc, viewModel, 5, ENavArgType.SubroomID, subroomID);
            CreateArg(doc, viewModel, 6, ENavArgType.ConfigID, configID);
            
            CreateArg(doc, viewModel, 7, ENavArgType.UInt, 1);
            
            CreateArg(doc, viewModel, 8, ENavArgType.Bool, isLive);
            
            configSelector.AppendChild(viewModel);

            if (!isLive)
            {
                //Add Context Menu
                XmlElement contextMenu = doc.CreateElement(NAV_CONTEXTMENU_ELMT);

                XmlElement setAsDefault = doc.CreateElement(NAV_MENUITEM_ELMT);
                // Menu labels are looked up here with fixed resource keys, so these items are
                // created with Label and never carry LabelResource.
                setAsDefault.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_AudioConfigSetAsDefault"));
                setAsDefault.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.SetConfigAsDefault.ToString());
                setAsDefault.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                setAsDefault.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                setAsDefault.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(setAsDefault);

                XmlElement contextSeparator = doc.CreateElement(NAV_MENUSEPARATOR_ELMT);
                contextMenu.AppendChild(contextSeparator);

                XmlElement addConfig = doc.CreateElement(NAV_MENUITEM_ELMT);
                addConfig.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_AddConfig"));
                addConfig.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.AddConfig.ToString());
                addConfig.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                addConfig.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                addConfig.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(addConfig);

                XmlElement deleteConfig = doc.CreateElement(NAV_MENUITEM_ELMT);
                deleteConfig.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_DeleteConfig"));
                deleteConfig.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.DeleteConfig.ToString());
                deleteConfig.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                deleteConfig.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                deleteConfig.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(deleteConfig);

                XmlElement renameConfig = doc.CreateElement(NAV_MENUITEM_ELMT);
                renameConfig.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_RenameConfig"));
                renameConfig.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.RenameConfig.ToString());
                renameConfig.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                renameConfig.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                renameConfig.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(renameConfig);

                configSelector.AppendChild(contextMenu);

                // The reset item is added to contextMenu after the menu has already been appended
                // to the selector; it is the same object, so the item still appears in the tree.
                // The second AppendChild of the same menu moves it to the last position rather
                // than adding a copy.
                XmlElement contextItem = doc.CreateElement(NAV_MENUITEM_ELMT);
                contextItem.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_ResetConfig"));
                contextItem.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.ResetConfig.ToString());
                contextItem.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                contextItem.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                contextItem.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(contextItem);

                configSelector.AppendChild(contextMenu);
            }
            else
            {
                //Add Context Menu
                XmlElement contextMenu = doc.CreateElement(NAV_CONTEXTMENU_ELMT);

                // Live selectors get only the run command, with the same room, subroom and config
                // IDs as the project items.
                XmlElement runConfig = doc.CreateElement(NAV_MENUITEM_ELMT);
                runConfig.SetAttribute(NAV_LABEL_ATRB, ResourceToString("Nav_RunConfig"));
                runConfig.SetAttribute(NAV_COMMAND_ATRB, ENavCommand.RunConfig.ToString());
                runConfig.SetAttribute(NAV_ROOMID_ATRB, roomID.ToString());
                runConfig.SetAttribute(NAV_SUBROOMID_ATRB, subroomID.ToString());
                runConfig.SetAttribute(NAV_CONFIGID_ATRB, configID.ToString());
                contextMenu.AppendChild(runConfig);

                configSelector.AppendChild(contextMenu);
            }

            if (parent != null)
                parent.AppendChild(configSelector);

            return configSelector;
        }
    }
}
