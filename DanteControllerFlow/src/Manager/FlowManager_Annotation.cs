/*
 * Runs the annotation commands of the flow view against the current selection. Each Execute method
 * collects owners from the selected channels, gating groups and groups (and, for edit and delete,
 * selected annotation icons and details) into one list or dictionary through _resourceAnnotation.
 * It then hands that collection to a single create, edit or delete call, selects the detail for
 * the owner passed in, and calls ExtendContent last. The matching Can methods read the same
 * selection dictionaries to decide whether each command is enabled. Create and delete are disabled
 * while IsUnnormalEditMode is true; modify does not check it.
 */
using System.Collections.Generic;
using WVM = DanteControllerFlow.ViewModel;
using System.Windows;
using DanteControllerFlow.PropertyUC.ViewModel;
using Common.Dialogs;
using DanteControllerFlow.ChannelViewModel;
using DanteController.Common.Utilities;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        internal void ExecuteCreateAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {
            // One list is shared by the three calls below, so every selection kind is created in a
            // single AddAnnotationToObjects call.
            List<FlowLazyChannelVM> newOwnerObjs = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetNewOwnerObjs(_selectedChannels.Values, newOwnerObjs);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGatingGroups.Values, newOwnerObjs);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGroups.Values, newOwnerObjs);
            _resourceAnnotation.AddAnnotationToObjects(newOwnerObjs);
            // The detail is selected only after the annotations exist, so currentOwnerObj can
            // resolve to a newly created one.
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            ExtendContent();
        }
        /// <summary>
        /// Returns true at the first selected channel, gating group or group without an annotation.
        /// For example, two selected channels where one is annotated and one is not give true.
        /// Annotation icons are not examined here.
        /// </summary>
        internal bool CanCreateAnnotationCommand()
        {
            if (!IsUnnormalEditMode())
            {
                foreach (var obj in _selectedChannels.Values)
                {
                    if (!obj.HasAnnotation)
                        return true;
                }
                foreach (var obj in _selectedGatingGroups.Values)
                {
                    if (!obj.HasAnnotation)
                        return true;
                }
                foreach (var obj in _selectedGroups.Values)
                {
                    if (!obj.HasAnnotation)
                        return true;
                }
            }
            return false;
        }

        internal void ExecuteModifyAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {
            List<FlowLazyChannelVM> toBeEditedAnnotations = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedChannels.Values, toBeEditedAnnotations);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGatingGroups.Values, toBeEditedAnnotations);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGroups.Values, toBeEditedAnnotations);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, toBeEditedAnnotations);
            _resourceAnnotation.EditAnnotationObjects(toBeEditedAnnotations);
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            ExtendContent();
        }
        /// <summary>
        /// Enabled when some selected item has an annotation whose AnnotationId is not yet a key in
        /// AnnotationDetails. Icons are checked by id alone, with no HasAnnotation test. There is
        /// no IsUnnormalEditMode check, unlike create and delete.
        /// </summary>
        internal bool CanModifyAnnotationCommand()
        {
            foreach (var obj in _selectedChannels.Values)
            {
                if (obj.HasAnnotation &&
                    !_resourceAnnotation.AnnotationDetails.ContainsKey(obj.AnnotationId)
                )
                    return true;
            }
            foreach (var obj in _selectedGatingGroups.Values)
            {
                if (obj.HasAnnotation &&
                    !_resourceAnnotation.AnnotationDetails.ContainsKey(obj.AnnotationId)
                )
                    return true;
            }
            foreach (var obj in _selectedGroups.Values)
            {
                if (obj.HasAnnotation &&
                    !_resourceAnnotation.AnnotationDetails.ContainsKey(obj.AnnotationId)
                )
                    return true;
            }
            foreach (var obj in _selectedAnnotationIcons.Values)
            {
                if (!_resourceAnnotation.AnnotationDetails.ContainsKey(obj.AnnotationId))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The cursor and hover state are reset before the modal confirmation opens. Nothing is
        /// deleted unless the user answers Yes, which is also the default button.
        /// </summary>
        internal void ExecuteDeleteAnnotationCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            IFlow_MouseLeave(null);
            if (MessageBoxResult.Yes ==
                C1MessageBox.Show(
                    WindowUtils.GetDanteWindow(),
                    DanteControllerFlow.Properties.Resources.ConfirmDeleteAnnotation,
                    DanteControllerFlow.Properties.Resources.DeleteAnnotation,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation,
                    MessageBoxResult.Yes
                )
                )
            {
                // This handler runs with null sender and arguments before any annotation is
                // removed.
                Parent.Textbox_PreviewLostKeyboardFocus(null, null);
                // All five selection collections are passed, so annotations reached through
                // owners, details and icons are removed together in one call.
                DeleteAnnotationOfItems(
                    _selectedChannels.Values,
                    _selectedGatingGroups.Values,
                    _selectedGroups.Values,
                    _selectedAnnotationDetails.Values,
                    _selectedAnnotationIcons.Values
                );
                ExtendContent();
            }
        }


        /// <summary>
        /// Accepts any number of selection collections. They all fill one uint-keyed dictionary, so
        /// each key reaches DeleteAnnotations once even when several collections refer to it.
        /// </summary>
        internal void DeleteAnnotationOfItems(params IEnumerable<FlowLazyChannelVM>[] parentItems)
        {
            Dictionary<uint, FlowLazyChannelVM> feSortedAnnotations = new Dictionary<uint, FlowLazyChannelVM>();
            foreach (var lazyItems in parentItems)
            {
                _resourceAnnotation.GetToBeDeletedAnnotations(lazyItems, feSortedAnnotations);
            }
            _resourceAnnotation.DeleteAnnotations(feSortedAnnotations.Values);
        }

        /// <summary>
        /// A selected annotation detail or icon is enough on its own. Channels, gating groups and
        /// groups count only when HasAnnotation is true.
        /// </summary>
        internal bool CanDeleteAnnotationCommand()
        {
            if (!IsUnnormalEditMode())
            {
                if (_selectedAnnotationDetails.Count > 0)
                    return true;
                if (_selectedAnnotationIcons.Count > 0)
                    return true;
                foreach (var obj in _selectedChannels.Values)
                {
                    if (obj.HasAnnotation)
                        return true;
                }
                foreach (var obj in _selectedGatingGroups.Values)
                {
                    if (obj.HasAnnotation)
                        return true;
                }
                foreach (var obj in _selectedGroups.Values)
                {
                    if (obj.HasAnnotation)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Places a new annotation icon on the canvas at the given mouse position, then extends the
        /// content.
        /// </summary>
        internal void ExecuteCreateAnnotationIconCommand(Point mousePosition)
        {
            _resourceAnnotation.AddAnnotationToCanvas(mousePosition);
            ExtendContent();
        }

        /// <summary>
        /// Only selected annotation icons are considered. If any yield annotations to edit, they
        /// are opened and the parent is collapsed. Otherwise IsModifyingAnnotation is cleared.
        /// SelectDetail and ExtendContent run in both cases.
        /// </summary>
        internal void ShowAnnotationDetails(FlowLazyChannelVM currentOwnerObj)
        {
            List<FlowLazyChannelVM> toBeEditedAnnotationDetails = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, toBeEditedAnnotationDetails);
            if (toBeEditedAnnotationDetails.Count > 0)
            {
                _resourceAnnotation.EditAnnotationObjects(toBeEditedAnnotationDetails);
                _parent.IsExpanded = false;
            }
            else
            {
                _parent.IsModifyingAnnotation = false;
            }
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            ExtendContent();
        }
        internal void CancelAnnotations()
        {
            // Reads the SelectedAnnotationDetails property rather than the
            // _selectedAnnotationDetails field used by the other methods.
            _resourceAnnotation.CancelAnnotations(SelectedAnnotationDetails.Values);
        }
    }
}
