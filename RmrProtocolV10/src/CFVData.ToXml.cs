/*
 * Serializes a CFVData instance into a new XElement and appends it to a caller-supplied parent
 * node. Scalar settings from _FVData become attributes, then any attributes held in
 * _UnknownAttributes are copied on. Each collection then adds its count as an attribute on the
 * outer element, plus a container child element that each item serializes itself into through its
 * own ToXml call, using its index. Elements held in _UnknownNodes follow last. The parent receives
 * the element only after every step succeeds; a failing item or any exception makes the method
 * return false.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Xml.Linq;


namespace RmrProtocol_V10
{
	/// <summary>
	/// RmrFile.Attribute.CFVData
	/// </summary>
	public partial class CFVData : IRRoomRObj, INotifyPropertyChanged
	{
		#region Public method

		/// <summary>
		/// CFVDataをXML要素としてルートノードに追加する
		/// </summary>
		/// <param name="rootNode">要素ノードの親ノード</param>
		/// <param name="name">要素名（省略可能、デフォルトは”FVData”）</param>
		/// <param name="index">属性”XmlArrayIndex”に設定する番号（省略可能、デフォルトは0）</param>
		public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
		{
			// Starts true and is overwritten by each item's ToXml result. It reaches the final
			// return as true only when every item call returned true and nothing threw.
			bool ret = true;

			// Everything sits inside this try, including the final rootNode.Add. Any exception
			// becomes a false result instead of propagating: an invalid XML name, a null rootNode,
			// or an item that cannot be fetched or serialized.
			try
			{
				// With an empty name the element is "FVData"; with "Main" it is "Main_FVData". A
				// null name is not equal to "" and concatenates as empty, giving "_FVData".
				XElement element = new XElement(name == "" ? "FVData" : name + "_FVData");

				// 属性
				element.SetAttributeValue("XmlArrayIndex", index);
				// SetAttributeValue converts each value to text with XmlConvert, so a bool, for
				// example, is written as lowercase "true" or "false".
				element.SetAttributeValue("ConfigurationID", _FVData.ConfigurationID);
				element.SetAttributeValue("NextAnnotationID", _FVData.NextAnnotationID);
				element.SetAttributeValue("FlowCanvasExtentWidth", _FVData.FlowCanvasExtentWidth);
				element.SetAttributeValue("FlowCanvasExtentHeight", _FVData.FlowCanvasExtentHeight);
				element.SetAttributeValue("IsUsedDefaultTemplate", _FVData.IsUsedDefaultTemplate);

				// 未知の属性
				foreach (XAttribute attribute in _UnknownAttributes) {
					// SetAttributeValue replaces an attribute that already has the same name. An
					// unknown attribute named like one written above therefore overwrites it. A
					// count attribute written below would in turn overwrite an unknown attribute
					// of the same name.
					element.SetAttributeValue(attribute.Name, attribute.Value);
				}

				// 要素
				element.SetAttributeValue("_CanvasAnnotationsCount", _CanvasAnnotationsCount);
				// Each collection follows the same steps. Its count goes on the outer element, an
				// empty container named after the collection is built, each item appends itself
				// into the container, and the container is attached once the loop finishes.
				XElement canvasAnnotations = new XElement("CanvasAnnotations");
				// The loop bound is the stored count field, not the length of the collection, so
				// the two must agree. With a count of 2 items 0 and 1 are written. With a count of
				// 0 the loop is skipped but the empty container is still emitted.
				for (UInt32 i = 0; i < _CanvasAnnotationsCount; ++i) {
					// The container is passed by ref so the item can add its own element to it.
					// The item also receives the collection name and its position i, so the third
					// annotation gets index 2.
					ret = CanvasAnnotations[i].ToXml(ref canvasAnnotations, "CanvasAnnotations", i);
					if (!ret) {
						// Returning here skips rootNode.Add, so the caller's node is left without
						// any partial FVData element. Containers already built in this call are
						// simply dropped.
						return ret;
					}
				}
				// The container is attached only after all its items are in it. Child order in the
				// output follows the order of these blocks.
				element.Add(canvasAnnotations);
				// Count attributes and containers are kept apart: counts are attributes of the
				// outer element, while the items live one level down inside their container.
				element.SetAttributeValue("_ChannelAnnotationsCount", _ChannelAnnotationsCount);
				XElement channelAnnotations = new XElement("ChannelAnnotations");
				for (UInt32 i = 0; i < _ChannelAnnotationsCount; ++i) {
					ret = ChannelAnnotations[i].ToXml(ref channelAnnotations, "ChannelAnnotations", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(channelAnnotations);
				element.SetAttributeValue("_GatingGroupAnnotationsCount", _GatingGroupAnnotationsCount);
				XElement gatingGroupAnnotations = new XElement("GatingGroupAnnotations");
				for (UInt32 i = 0; i < _GatingGroupAnnotationsCount; ++i) {
					ret = GatingGroupAnnotations[i].ToXml(ref gatingGroupAnnotations, "GatingGroupAnnotations", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(gatingGroupAnnotations);
				element.SetAttributeValue("_GroupAnnotationsCount", _GroupAnnotationsCount);
				XElement groupAnnotations = new XElement("GroupAnnotations");
				for (UInt32 i = 0; i < _GroupAnnotationsCount; ++i) {
					ret = GroupAnnotations[i].ToXml(ref groupAnnotations, "GroupAnnotations", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(groupAnnotations);
				element.SetAttributeValue("_AnnotationDetailPositionsCount", _AnnotationDetailPositionsCount);
				XElement annotationDetailPositions = new XElement("AnnotationDetailPositions");
				for (UInt32 i = 0; i < _AnnotationDetailPositionsCount; ++i) {
					ret = AnnotationDetailPositions[i].ToXml(ref annotationDetailPositions, "AnnotationDetailPositions", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(annotationDetailPositions);
				element.SetAttributeValue("_CanvasAnnotationPositionsCount", _CanvasAnnotationPositionsCount);
				XElement canvasAnnotationPositions = new XElement("CanvasAnnotationPositions");
				for (UInt32 i = 0; i < _CanvasAnnotationPositionsCount; ++i) {
					ret = CanvasAnnotationPositions[i].ToXml(ref canvasAnnotationPositions, "CanvasAnnotationPositions", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(canvasAnnotationPositions);
				// The remaining blocks repeat the same steps for the flow-position collections. A
				// new collection needs its count, its container and its loop placed where its
				// child element should appear.
				element.SetAttributeValue("_FlowPositionInOutsCount", _FlowPositionInOutsCount);
				XElement flowPositionInOuts = new XElement("FlowPositionInOuts");
				for (UInt32 i = 0; i < _FlowPositionInOutsCount; ++i) {
					ret = FlowPositionInOuts[i].ToXml(ref flowPositionInOuts, "FlowPositionInOuts", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionInOuts);
				element.SetAttributeValue("_FlowPositionInputGroupsCount", _FlowPositionInputGroupsCount);
				XElement flowPositionInputGroups = new XElement("FlowPositionInputGroups");
				for (UInt32 i = 0; i < _FlowPositionInputGroupsCount; ++i) {
					ret = FlowPositionInputGroups[i].ToXml(ref flowPositionInputGroups, "FlowPositionInputGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionInputGroups);
				element.SetAttributeValue("_FlowPositionInputsCount", _FlowPositionInputsCount);
				XElement flowPositionInputs = new XElement("FlowPositionInputs");
				for (UInt32 i = 0; i < _FlowPositionInputsCount; ++i) {
					ret = FlowPositionInputs[i].ToXml(ref flowPositionInputs, "FlowPositionInputs", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionInputs);
				element.SetAttributeValue("_FlowPositionOutputsCount", _FlowPositionOutputsCount);
				XElement flowPositionOutputs = new XElement("FlowPositionOutputs");
				for (UInt32 i = 0; i < _FlowPositionOutputsCount; ++i) {
					ret = FlowPositionOutputs[i].ToXml(ref flowPositionOutputs, "FlowPositionOutputs", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOutputs);
				element.SetAttributeValue("_FlowPositionOutputGroupsCount", _FlowPositionOutputGroupsCount);
				XElement flowPositionOutputGroups = new XElement("FlowPositionOutputGroups");
				for (UInt32 i = 0; i < _FlowPositionOutputGroupsCount; ++i) {
					ret = FlowPositionOutputGroups[i].ToXml(ref flowPositionOutputGroups, "FlowPositionOutputGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOutputGroups);
				element.SetAttributeValue("_FlowPositionGatingGroupsCount", _FlowPositionGatingGroupsCount);
				XElement flowPositionGatingGroups = new XElement("FlowPositionGatingGroups");
				for (UInt32 i = 0; i < _FlowPositionGatingGroupsCount; ++i) {
					ret = FlowPositionGatingGroups[i].ToXml(ref flowPositionGatingGroups, "FlowPositionGatingGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionGatingGroups);
				element.SetAttributeValue("_FlowPositionInOutGroupsCount", _FlowPositionInOutGroupsCount);
				XElement flowPositionInOutGroups = new XElement("FlowPositionInOutGroups");
				for (UInt32 i = 0; i < _FlowPositionInOutGroupsCount; ++i) {
					ret = FlowPositionInOutGroups[i].ToXml(ref flowPositionInOutGroups, "FlowPositionInOutGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionInOutGroups);
				element.SetAttributeValue("_FlowUnavailablePositionInputsCount", _FlowUnavailablePositionInputsCount);
				XElement flowUnavailablePositionInputs = new XElement("FlowUnavailablePositionInputs");
				for (UInt32 i = 0; i < _FlowUnavailablePositionInputsCount; ++i) {
					ret = FlowUnavailablePositionInputs[i].ToXml(ref flowUnavailablePositionInputs, "FlowUnavailablePositionInputs", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowUnavailablePositionInputs);
				element.SetAttributeValue("_FlowUnavailablePositionOutputsCount", _FlowUnavailablePositionOutputsCount);
				XElement flowUnavailablePositionOutputs = new XElement("FlowUnavailablePositionOutputs");
				for (UInt32 i = 0; i < _FlowUnavailablePositionOutputsCount; ++i) {
					ret = FlowUnavailablePositionOutputs[i].ToXml(ref flowUnavailablePositionOutputs, "FlowUnavailablePositionOutputs", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowUnavailablePositionOutputs);
				// The lock collections are emitted after all flow-position containers, following
				// the same count-then-container steps.
				element.SetAttributeValue("_GatingGroupLocksCount", _GatingGroupLocksCount);
				XElement gatingGroupLocks = new XElement("GatingGroupLocks");
				for (UInt32 i = 0; i < _GatingGroupLocksCount; ++i) {
					ret = GatingGroupLocks[i].ToXml(ref gatingGroupLocks, "GatingGroupLocks", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(gatingGroupLocks);
				element.SetAttributeValue("_RoutableLocksCount", _RoutableLocksCount);
				XElement routableLocks = new XElement("RoutableLocks");
				for (UInt32 i = 0; i < _RoutableLocksCount; ++i) {
					ret = RoutableLocks[i].ToXml(ref routableLocks, "RoutableLocks", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(routableLocks);
				element.SetAttributeValue("_FlowPositionOfInvisibleInOutGroupsCount", _FlowPositionOfInvisibleInOutGroupsCount);
				XElement flowPositionOfInvisibleInOutGroups = new XElement("FlowPositionOfInvisibleInOutGroups");
				for (UInt32 i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; ++i) {
					ret = FlowPositionOfInvisibleInOutGroups[i].ToXml(ref flowPositionOfInvisibleInOutGroups, "FlowPositionOfInvisibleInOutGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOfInvisibleInOutGroups);
				element.SetAttributeValue("_FlowPositionOfInvisibleInputGroupsCount", _FlowPositionOfInvisibleInputGroupsCount);
				XElement flowPositionOfInvisibleInputGroups = new XElement("FlowPositionOfInvisibleInputGroups");
				for (UInt32 i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; ++i) {
					ret = FlowPositionOfInvisibleInputGroups[i].ToXml(ref flowPositionOfInvisibleInputGroups, "FlowPositionOfInvisibleInputGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOfInvisibleInputGroups);
				element.SetAttributeValue("_FlowPositionOfInvisibleOutputGroupsCount", _FlowPositionOfInvisibleOutputGroupsCount);
				XElement flowPositionOfInvisibleOutputGroups = new XElement("FlowPositionOfInvisibleOutputGroups");
				for (UInt32 i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; ++i) {
					ret = FlowPositionOfInvisibleOutputGroups[i].ToXml(ref flowPositionOfInvisibleOutputGroups, "FlowPositionOfInvisibleOutputGroups", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOfInvisibleOutputGroups);
				element.SetAttributeValue("_FlowPositionOfMixerBlocksCount", _FlowPositionOfMixerBlocksCount);
				XElement flowPositionOfMixerBlocks = new XElement("FlowPositionOfMixerBlocks");
				for (UInt32 i = 0; i < _FlowPositionOfMixerBlocksCount; ++i) {
					ret = FlowPositionOfMixerBlocks[i].ToXml(ref flowPositionOfMixerBlocks, "FlowPositionOfMixerBlocks", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(flowPositionOfMixerBlocks);
				// A failure in any later collection, such as this one, still discards every
				// container built before it, because nothing has been attached to rootNode yet.
				element.SetAttributeValue("_CustomLinesCount", _CustomLinesCount);
				XElement customLines = new XElement("CustomLines");
				for (UInt32 i = 0; i < _CustomLinesCount; ++i) {
					ret = CustomLines[i].ToXml(ref customLines, "CustomLines", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(customLines);
				element.SetAttributeValue("_ComponentBoxPositionsCount", _ComponentBoxPositionsCount);
				XElement componentBoxPositions = new XElement("ComponentBoxPositions");
				for (UInt32 i = 0; i < _ComponentBoxPositionsCount; ++i) {
					ret = ComponentBoxPositions[i].ToXml(ref componentBoxPositions, "ComponentBoxPositions", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(componentBoxPositions);
				element.SetAttributeValue("_ComponentBoxSizesCount", _ComponentBoxSizesCount);
				XElement componentBoxSizes = new XElement("ComponentBoxSizes");
				for (UInt32 i = 0; i < _ComponentBoxSizesCount; ++i) {
					ret = ComponentBoxSizes[i].ToXml(ref componentBoxSizes, "ComponentBoxSizes", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(componentBoxSizes);
				element.SetAttributeValue("_FVHideRoutesCount", _FVHideRoutesCount);
				XElement fvHideRoutes = new XElement("FVHideRoutes");
				for (UInt32 i = 0; i < _FVHideRoutesCount; ++i) {
					ret = FVHideRoutes[i].ToXml(ref fvHideRoutes, "FVHideRoutes", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(fvHideRoutes);
				element.SetAttributeValue("_FVHideSubmixRoutesCount", _FVHideSubmixRoutesCount);
				XElement fvHideSubmixRoutes = new XElement("FVHideSubmixRoutes");
				for (UInt32 i = 0; i < _FVHideSubmixRoutesCount; ++i) {
					ret = FVHideSubmixRoutes[i].ToXml(ref fvHideSubmixRoutes, "FVHideSubmixRoutes", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(fvHideSubmixRoutes);
				element.SetAttributeValue("_FVGatingGroupExpansionStateCount", _FVGatingGroupExpansionStateCount);
				XElement fvGatingGroupExpansionState = new XElement("FVGatingGroupExpansionState");
				for (UInt32 i = 0; i < _FVGatingGroupExpansionStateCount; ++i) {
					ret = FVGatingGroupExpansionState[i].ToXml(ref fvGatingGroupExpansionState, "FVGatingGroupExpansionState", i);
					if (!ret) {
						return ret;
					}
				}
				element.Add(fvGatingGroupExpansionState);
				element.SetAttributeValue("_FVGroupExpansionStateCount", _FVGroupExpansionStateCount);
				XElement fvGroupExpansionState = new XElement("FVGroupExpansionState");
				for (UInt32 i = 0; i < _FVGroupExpansionStateCount; ++i) {
					ret = FVGroupExpansionState[i].ToXml(ref fvGroupExpansionState, "FVGroupExpansionState", i);
					if (!ret) {
						return ret;
					}
				}
				// This is the last known container; only the unknown elements come after it.
				element.Add(fvGroupExpansionState);

				// 未知の要素
				foreach (XElement node in _UnknownNodes) {
					// XElement.Add clones a node that already has a parent and attaches a
					// parentless one directly. A stored node that has no parent yet ends up inside
					// this element, so on a later call it is copied instead of moved.
					element.Add(node);
				}

				// 要素をルートノードに追加
				rootNode.Add(element);
			} catch {
				// The catch takes every exception type and gives no detail, so callers can only
				// tell that serialization failed, not which step caused it.
				ret = false;
			}

			// Returns true only when the element with all its containers was appended to rootNode.
			// A false result from an item or from the catch means nothing was appended.
			return ret;
		}

		#endregion Public method
	}
}
