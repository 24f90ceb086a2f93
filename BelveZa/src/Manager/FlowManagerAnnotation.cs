/*
 * Commands that create, modify and delete annotations on the selected channels, gating groups and
 * groups, place a free annotation icon, and open or cancel annotation details. Each Execute method
 * gathers candidates from the shared selection dictionaries into one list through
 * _resourceAnnotation and hands that list back to it. It then selects the detail of the owner the
 * command was invoked on and calls ExtendContent. The matching Can methods scan the same
 * dictionaries and return true at the first qualifying item, so an empty selection yields false.
 */
using System.Collections.Generic;
using BelveZa.ViewModel;
using BelveZa.Enumerations;
using System.Collections;
using RoomRWrappers;
using BelveZa.Manager.Route;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using BelveZa.ChannelViewModel;
using BelveZa.Manager.Request;
using BelveZa.PropertyUC.ViewModel;
using Common.Dialogs;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        #region Public Methods

        internal void ExecuteCreateAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            // One list collects owners from all three selections; each GetNewOwnerObjs call
            // appends to it, so all annotations are added in a single AddAnnotationToObjects call.
            List<FlowLazyChannelVM> ownerObjs = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetNewOwnerObjs(_selectedChannels.Values, ownerObjs);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGatingGroups.Values, ownerObjs);
            _resourceAnnotation.GetNewOwnerObjs(_selectedGroups.Values, ownerObjs);
            _resourceAnnotation.AddAnnotationToObjects(ownerObjs);
            // Runs after AddAnnotationToObjects, so the selection is made on the updated set of
            // annotations.
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            ExtendContent();
        }

        /// <summary>
        /// True only when IsUnnormalEditMode is false and at least one selected channel, gating
        /// group or group has no annotation yet. For example, two selected channels with one
        /// annotated give true, while two annotated ones give false.
        /// </summary>
        internal bool CanCreateAnnotationCommand()
        {
            if (!IsUnnormalEditMode())
            {
                foreach (FlowLazyChannelVM fch in _selectedChannels.Values)
                {
                    if (!fch.HasAnnotation)
                    {
                        return true;
                    }
                }
                foreach (FlowLazyGroupVM grp in _selectedGatingGroups.Values)
                {
                    if (!grp.HasAnnotation)
                    {
                        return true;
                    }
                }
                foreach (FlowLazyGroupVM grp in _selectedGroups.Values)
                {
                    if (!grp.HasAnnotation)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike creation, modification also collects the selected annotation icons. All four
        /// calls append into the same list, so icons are edited together with the selected owners.
        /// </summary>
        internal void ExecuteModifyAnnotationCommand(FlowLazyChannelVM currentOwnerObj)
        {
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            List<FlowLazyChannelVM> selectedOwnerObjs = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedChannels.Values, selectedOwnerObjs);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGatingGroups.Values, selectedOwnerObjs);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedGroups.Values, selectedOwnerObjs);
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, selectedOwnerObjs);
            _resourceAnnotation.EditAnnotationObjects(selectedOwnerObjs);
            _resourceAnnotation.SelectDetail(currentOwnerObj);
            ExtendContent();
        }

        /// <summary>
        /// An owner qualifies when it has an annotation whose AnnotationId is not yet a key in
        /// AnnotationDetails, and an icon qualifies when its AnnotationId is missing there. Once
        /// every selected annotation has an entry, this returns false. Edit mode is not consulted
        /// here.
        /// </summary>
        internal bool CanModifyAnnotationCommand()
        {
            foreach (FlowLazyChannelVM fch in _selectedChannels.Values)
            {
                if (fch.HasAnnotation && !((_resourceAnnotation.AnnotationDetails.ContainsKey(fch.AnnotationId))))
                {
                    return true;
                }
            }
            foreach (FlowLazyGroupVM grp in _selectedGatingGroups.Values)
            {
                if (grp.HasAnnotation && !((_resourceAnnotation.AnnotationDetails.ContainsKey(grp.AnnotationId))))
                {
                    return true;
                }
            }
            foreach (FlowLazyGroupVM grp in _selectedGroups.Values)
            {
                if (grp.HasAnnotation && !((_resourceAnnotation.AnnotationDetails.ContainsKey(grp.AnnotationId))))
                {
                    return true;
                }
            }
            foreach (FlowLazyAnnotationVM ann in _selectedAnnotationIcons.Values)
            {
                if (!((_resourceAnnotation.AnnotationDetails.ContainsKey(ann.AnnotationId))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The cursor is reset, mouse-leave handling runs with a null argument, and FvAction is set
        /// to ShowADialog before the modal confirmation opens. FvAction is reset again afterwards,
        /// whichever button was chosen.
        /// </summary>
        internal void ExecuteDeleteAnnotationCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            MouseCursorHandling.Instance.ResetMouseCuror();
            IFlow_MouseLeave(null);
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            if (MessageBoxResult.Yes == C1MessageBox.Show(Properties.Resources.ConfirmDeleteAnnotation, Properties.Resources.DeleteAnnotation, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                // Runs the parent's lost-focus handler with null arguments before the annotations
                // are removed, so it acts while they still exist.
                Parent.Textbox_PreviewLostKeyboardFocus(null, null);
                // All five selections are passed, including selected annotation details and icons,
                // which CanDeleteAnnotationCommand also accepts on their own.
                DeleteAnnotationOfItems(_selectedChannels.Values, _selectedGatingGroups.Values, _selectedGroups.Values, _selectedAnnotationDetails.Values, _selectedAnnotationIcons.Values);
                ExtendContent();
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        /// A single uint-keyed dictionary is shared across every passed collection, so
        /// GetToBeDeletedAnnotations sees entries gathered from earlier collections.
        /// DeleteAnnotations then runs once on the combined values.
        /// </summary>
        internal void DeleteAnnotationOfItems(params IEnumerable<FlowLazyChannelVM>[] parentItems)
        {
            Dictionary<uint, FlowLazyChannelVM> deleted = new Dictionary<uint, FlowLazyChannelVM>();
            foreach (IEnumerable<FlowLazyChannelVM> parents in parentItems)
            {
                _resourceAnnotation.GetToBeDeletedAnnotations(parents, deleted);
            }
            _resourceAnnotation.DeleteAnnotations(deleted.Values);
        }

        /// <summary>
        /// Outside IsUnnormalEditMode, any selected annotation detail or icon is enough. Otherwise
        /// at least one selected channel, gating group or group must already have an annotation.
        /// </summary>
        internal bool CanDeleteAnnotationCommand()
        {
            if (!IsUnnormalEditMode())
            {
                if (_selectedAnnotationDetails.Count > 0) return true;
                if (_selectedAnnotationIcons.Count > 0) return true;
                foreach (FlowLazyChannelVM fch in _selectedChannels.Values)
                {
                    if (fch.HasAnnotation)
                    {
                        return true;
                    }
                }
                foreach (FlowLazyGroupVM grp in _selectedGatingGroups.Values)
                {
                    if (grp.HasAnnotation)
                    {
                        return true;
                    }
                }
                foreach (FlowLazyGroupVM grp in _selectedGroups.Values)
                {
                    if (grp.HasAnnotation)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Places a new annotation icon at the given point; neither the selection nor the request
        /// state is touched here.
        /// </summary>
        internal void ExecuteCreateAnnotationIconCommand(Point mousePosition)
        {
            _resourceAnnotation.AddAnnotationToCanvas(mousePosition);
            ExtendContent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only selected annotation icons are considered. When they yield objects to edit, those
        /// are opened and the parent is collapsed; when none do, the parent's IsModifyingAnnotation
        /// flag is cleared instead. The detail for currentOwnerObj is selected in both cases.
        /// </summary>
        internal void ShowAnnotationDetails(FlowLazyChannelVM currentOwnerObj)
        {
            List<FlowLazyChannelVM> selectedOwnerObjs = new List<FlowLazyChannelVM>();
            _resourceAnnotation.GetToBeEditedAnnotationObjs(_selectedAnnotationIcons.Values, selectedOwnerObjs);
            if (selectedOwnerObjs.Count > 0)
            {
                _resourceAnnotation.EditAnnotationObjects(selectedOwnerObjs);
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
            _resourceAnnotation.CancelAnnotations(SelectedAnnotationDetails.Values);
        }
        #endregion
    }
}
