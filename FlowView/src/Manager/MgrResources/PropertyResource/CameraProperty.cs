/*
 * Represents a camera entry built from flow items and links it to an optional camera view model
 * that supplies its UI view. The view model is attached later through SetPropertyNode. Until then
 * HasView is false and GetView returns null, and a collection check works only if the other entry
 * has a view model. Collection and equality checks compare camera IDs as sorted sets, so item
 * order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonResources.Properties;
using FlowView.InternalModel;
using FlowView.Interfaces;
using Model;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;

namespace FlowView.Manager.MgrResources.PropertyResource
{
    public class CameraProperty : ObjectProperty
    {
        public FlowCameraPropsVM CameraPropertyNode { get; private set; }

        public CameraProperty(List<IFlowItem> items) : base(items)
        {
            IsCamera = true;
            RoutableType = ERoutableType.Camera;
            GenerateName();
        }

        /// <summary>
        /// Whatever routable type is passed in, RoutableType is overwritten with Camera after the
        /// base constructor runs.
        /// </summary>
        public CameraProperty(ERoutableType routableType, string name) : base(routableType, name)
        {
            RoutableType = ERoutableType.Camera;
            IsCamera = true;
        }

        /// <summary>
        /// The other entry's view model is tried first when both have one; with neither, or a
        /// non-camera argument, the result is false.
        /// </summary>
        public override bool IsTheSameCollection(ObjectProperty prop)
        {
            if (prop is CameraProperty checkProp)
            {
                if (checkProp.HasView())
                {
                    return IsTheSameCollection(this, checkProp.CameraPropertyNode);
                }

                if (HasView())
                {
                    return IsTheSameCollection(prop, CameraPropertyNode);
                }
            }

            return false;
        }

        private bool IsTheSameCollection(ObjectProperty objectProperty, FlowCameraPropsVM vm)
        {
            if (objectProperty.Items.Count != vm.ActiveCameraProps.Count)
            {
                return false;
            }

            // Example: items with IDs 3 and 1 and gating group IDs 1 and 3 both sort and join to
            // "1 3", so the collections match.
            var itemIdList = objectProperty.Items.Select(item => (item as FlowLazyNode).ID).ToList();
            var cameraIdList = vm.ActiveCameraProps.Select(item => item.GatingGroupID).ToList();
            itemIdList.Sort();
            cameraIdList.Sort();
            var itemIds = string.Join(" ", itemIdList);
            var cameraIds = string.Join(" ", cameraIdList);

            return itemIds.Equals(cameraIds);
        }

        /// <summary>
        /// The item list is fixed once the entry is constructed, and any attempt to replace it is
        /// refused.
        /// </summary>
        public override void SetItemList(List<IFlowItem> items)
        {
            throw new NotSupportedException();
        }

        protected override void GenerateName()
        {
            // With no items, Name keeps whatever it already held; one item takes its original name
            // and several items take the shared combined label.
            if (Items.Any())
            {
                if (Items.Count == 1)
                {
                    var node = Items.First() as FlowLazyNode;
                    Name = node.OriginalName;
                }
                else
                {
                    Name = CommonResources.Properties.Resources.CombinedChannelLabel;
                }
            }
        }

        public override void SetPropertyNode(object node)
        {
            // The "as" cast leaves the node null for any other type, which makes HasView return
            // false.
            CameraPropertyNode = node as FlowCameraPropsVM;
        }
        
        public override bool HasView()
        {
            return CameraPropertyNode != null;
        }

        public override bool TryGetSortValue(out string sortValue)
        {
            // Cameras carry no sort value, so callers always get false with an empty string.
            sortValue = string.Empty;
            return false;
        }

        public override UIElement GetView()
        {
            return CameraPropertyNode?.GetCameraPropertiesView();
        }

        public override bool IsBasicallyEqual(ObjectProperty obj)
        {
            // Items are compared by ID regardless of order, so two camera entries with the same
            // name and the same cameras count as basically equal.
            return obj.IsCamera &&
                   RoutableType == obj.RoutableType && Name == obj.Name && Items.Count == obj.Items.Count &&
                   Items.Select(item => (item as FlowLazyNode)?.ID).OrderBy(id => id)
                       .SequenceEqual(obj.Items.Select(item => (item as FlowLazyNode)?.ID).OrderBy(id => id));
        }
    }
}
