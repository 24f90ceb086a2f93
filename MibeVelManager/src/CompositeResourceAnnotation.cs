using System;
using System.Collections.Generic;
using System.Linq;
using MibeVel.PropertyUC.ViewModel;
using System.Windows;
using Model;
using MibeVel.ChannelViewModel;
using MibeVel.Resource;
using MibeVel.Enumerations;
using Template = MibeVel.Manager.Template;
using Common.Dialogs;

namespace MibeVel.Manager
{
    /// <summary>
    /// Keeps two view-model sets for notes, both keyed by annotation id. An icon
    /// (FlowTypes.AnnotationCanvas) exists only for a free canvas note. A detail panel
    /// (FlowTypes.AnnotationObject) exists only while a note is opened. A canvas note's icon and
    /// its detail share the same id, so either can be found from the other by that key.
    /// </summary>
    public class CompositeResourceAnnotation
    {
        private FlowManager _flowMgr;
        private FlowViewData _flowViewData;
        private Dictionary<uint, FlowLazyAnnotationVM> _annotationIconResources = new Dictionary<uint, FlowLazyAnnotationVM>();
        private Dictionary<uint, FlowLazyAnnotationVM> _annotationDetailResources = new Dictionary<uint, FlowLazyAnnotationVM>();

        public CompositeResourceAnnotation(FlowManager flowManager, FlowViewData flowviewData)
        {
            _flowMgr = flowManager;
            _flowViewData = flowviewData;
        }

        /// <summary>
        /// After this runs the dictionaries and managers are null, so any further call on this
        /// instance throws. The view models are disposed here, so callers must not keep using ones
        /// taken from AnnotationIcons or AnnotationDetails.
        /// </summary>
        public void Dispose()
        {
            foreach (FlowLazyAnnotationVM vm in _annotationIconResources.Values)
                vm.Dispose();
            foreach (FlowLazyAnnotationVM details in _annotationDetailResources.Values)
                details.Dispose();

            _annotationIconResources = null;
            _annotationDetailResources = null;
            _flowViewData = null;
            _flowMgr = null;
        }


        /// <summary>
        /// Returns the live dictionary, not a copy. Changes made by callers change this manager's
        /// state.
        /// </summary>
        public Dictionary<uint, FlowLazyAnnotationVM> AnnotationIcons
        {
            get { return _annotationIconResources; }
        }

        public Dictionary<uint, FlowLazyAnnotationVM> AnnotationDetails
        {
            get { return _annotationDetailResources; }
        }

        /// <summary>
        /// Channel, Group and GatingGroup maps are keyed by the owner object's id. The Canvas map
        /// is keyed by the annotation id, so the meaning of keyId depends on type.
        /// </summary>
        public Annotation GetAnnotation(uint keyId, Annotation.AnnotationType type)
        {
            switch (type)
            {
                case Annotation.AnnotationType.Channel:
                    return GetAnnotation(keyId, _flowViewData.ChannelAnnotations);
                case Annotation.AnnotationType.Group:
                    return GetAnnotation(keyId, _flowViewData.GroupAnnotations);
                case Annotation.AnnotationType.GatingGroup:
                    return GetAnnotation(keyId, _flowViewData.GatingGroupAnnotations);
                case Annotation.AnnotationType.Canvas:
                    return GetAnnotation(keyId, _flowViewData.CanvasAnnotations);
                default:
                    return null;
            }
        }

        #region <Initialize>
        /// <summary>
        /// Rebuilds the view models from the stored data. Notes whose owner can no longer be found
        /// are dropped from the model. Detail panels that were open when the data was saved are
        /// then reopened.
        /// </summary>
        internal void InitAnnotation()
        {
            var tobedeleted = new Dictionary<uint, uint>();
            var tobedeletedGating = new Dictionary<uint, uint>();

            uint ownerId = 0;
            foreach (var anno in _flowViewData.Annotations.Values)
            {
                if (anno.AnnoType == Annotation.AnnotationType.Canvas)
                {
                    // When no position is stored, TryGetValue leaves position at default (0,0), so
                    // the icon is placed at the canvas origin.
                    Point position;
                    _flowViewData.FlowPositionCanvasAnnotations.TryGetValue(anno.Id, out position);
                    AddAnnotationToCanvas(anno, position);
                }
                else
                {
                    // Only the owner's HasAnnotation and AnnotationId flags are set here. No view
                    // model is created for an object note until its detail is opened.
                    if (!AddAnnotationToObject(anno, out ownerId))
                    {
                        // Gating-group notes are kept apart because CleanUp removes their owner
                        // key from a different map. The ownerId recorded here is 0 when no owner
                        // entry was found.
                        if (anno.AnnoType == Annotation.AnnotationType.GatingGroup)
                            tobedeletedGating.Add(anno.Id, ownerId);
                        else
                            tobedeleted.Add(anno.Id, ownerId);
                        // The cleanup is deferred because removing from _flowViewData.Annotations
                        // inside this foreach would invalidate the enumerator.
                        continue;
                    }
                }
            }

            // Cleanup runs before the details are restored, so a dropped note's stored detail
            // position is already gone and gets no panel.
            CleanUp(tobedeleted, tobedeletedGating);

            // Iterates over a copy because AddAnnotationDetail ends in UpdatePosition, which
            // removes and re-adds keys in FlowPositionAnnotationDetail. Enumerating the original
            // would throw.
            var detailDic = new Dictionary<uint, Point>(_flowViewData.FlowPositionAnnotationDetail);
            foreach (var detail in detailDic)
            {
                Annotation anno = null;
                // Stored detail positions whose annotation no longer exists are skipped, not
                // removed.
                if (_flowViewData.Annotations.TryGetValue(detail.Key, out anno))
                {
                    AddAnnotationDetail(anno, detail.Value);
                }
            }
        }

        /// <summary>
        /// Both maps pair an annotation id with its owner id. The annotation itself and its detail
        /// position are removed by annotation id, and the owner link by owner id.
        /// </summary>
        private void CleanUp(Dictionary<uint, uint> tobeDeleted, Dictionary<uint, uint> tobeDeletedGating)
        {
            foreach (var id in tobeDeleted)
            {
                _flowViewData.Annotations.Remove(id.Key);
                _flowViewData.FlowPositionAnnotationDetail.Remove(id.Key);
                // A non-gating note may belong to either a group or a channel, so the owner key is
                // removed from both maps. Removing a missing key is a no-op.
                _flowViewData.GroupAnnotations.Remove(id.Value);
                _flowViewData.ChannelAnnotations.Remove(id.Value);
            }

            foreach (var id in tobeDeletedGating)
            {
                _flowViewData.Annotations.Remove(id.Key);
                _flowViewData.FlowPositionAnnotationDetail.Remove(id.Key);
                _flowViewData.GatingGroupAnnotations.Remove(id.Value);
            }
        }
        #endregion

        #region <Update position>
        /// <summary>
        /// Only the two annotation flow types have stored positions. Any other type is ignored.
        /// </summary>
        internal void UpdatePosition(uint id, FlowTypes flowType, Point newPosition)
        {
            if (flowType == FlowTypes.AnnotationCanvas)
                UpdatePosition(id, _flowViewData.FlowPositionCanvasAnnotations, newPosition);
            else if (flowType == FlowTypes.AnnotationObject)
                UpdatePosition(id, _flowViewData.FlowPositionAnnotationDetail, newPosition);
        }

        /// <summary>
        /// Acts as an upsert: the old entry, if any, is removed and the new position added. The end
        /// result is the same as assigning through the indexer.
        /// </summary>
        private void UpdatePosition(uint id, Dictionary<uint, Point> sourcePosition, Point newPosition)
        {
            if (sourcePosition.Remove(id))
            {
                sourcePosition.Add(id, newPosition);
            }
            else
                sourcePosition.Add(id, newPosition);
        }

        #endregion

        #region <Action: Cancel, Save, Delete, and Show all>
        /// <summary>
        /// ExtendContent runs once after the whole batch rather than once per note.
        /// </summary>
        internal void CancelAnnotations(IEnumerable<FlowLazyAnnotationVM> selectedAnnotations)
        {
            foreach (var detail in selectedAnnotations)
                CancelAnnotation(detail);
            //Cancel annotation/callout can result in narrow the canvas.
            //For ex: there is only 1 annotation at the far right margin -> cancel it -> canvas narrow
            _flowMgr.ExtendContent();
        }

        /// <summary>
        /// Closes a detail panel without saving. The annotation stays in the model; only the panel,
        /// its stored position and its view model go away.
        /// </summary>
        internal void CancelAnnotation(FlowLazyAnnotationVM lazyAnno)
        {
            _flowMgr.IFlow_MouseLeave(lazyAnno);
            _flowMgr.Parent.IsModifyingAnnotation = false;

            // The panel is taken off the canvas collection before it is disposed, so the view
            // never holds a disposed item.
            _flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).Remove(lazyAnno);
            _flowMgr.RemoveLineAnnotationHighlight();

            _flowMgr.RemoveLineAnnotation();
            _flowMgr.UnSelectAnnotationDetails(new List<FlowLazyAnnotationVM>() { lazyAnno });
            _annotationDetailResources.Remove(lazyAnno.Id);
            _flowViewData.FlowPositionAnnotationDetail.Remove(lazyAnno.Id);
            lazyAnno.Dispose();
        }

        /// <summary>
        /// The selection can hold canvas icons, open detail panels or owner objects; each is routed
        /// to the matching delete path.
        /// </summary>
        internal void DeleteAnnotations(IEnumerable<FlowLazyChannelVM> toBeDeletedAnnotations)
        {
            foreach (var ownerObj in toBeDeletedAnnotations)
            {
                if (ownerObj.FlowType == FlowTypes.AnnotationCanvas)
                {
                    // Delete canvas
                    DeleteCanvasAnnotation(ownerObj as FlowLazyAnnotationVM);
                }
                else if (ownerObj.FlowType == FlowTypes.AnnotationObject)
                {
                    // Assumes every item flagged AnnotationObject is a FlowLazyAnnotationVM;
                    // otherwise vm is null and the next line throws.
                    var vm = ownerObj as FlowLazyAnnotationVM;

                    // A canvas note's detail has the same id as its icon, so the icon is looked up
                    // by vm.Id and deleted. That also removes the detail.
                    if (vm.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        // Delete canvas
                        DeleteCanvasAnnotation(_annotationIconResources[vm.Id]);
                    }
                    else
                    {
                        // Delete object
                        DeleteObjectAnnotation(GetOwnerObj(vm));
                    }
                }
                else
                    DeleteObjectAnnotation(ownerObj);
            }
            _flowMgr.RemoveLineAnnotationHighlight();
        }

        /// <summary>
        /// Removes the model entries first, then the open detail (if any), then the icon itself.
        /// Each view model is taken off its canvas before being disposed.
        /// </summary>
        private void DeleteCanvasAnnotation(FlowLazyAnnotationVM annoIcon)
        {
            _flowMgr.UnSelectAnnotationIcons(new List<FlowLazyAnnotationVM>() { annoIcon });
            // The icon is passed as owner, but for Canvas notes DeleteAnnotationFromModel keys
            // everything by annotation id.
            DeleteAnnotationFromModel(annoIcon.Id, annoIcon);

            FlowLazyAnnotationVM anno = null;
            if (_annotationDetailResources.TryGetValue(annoIcon.Id, out anno))
            {
                _flowMgr.UnSelectAnnotationDetail(anno);
                _flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).Remove(anno);
                anno.Dispose();
                _annotationDetailResources.Remove(annoIcon.Id);
            }

            _flowMgr.GetSourceCanvas(FlowTypes.AnnotationCanvas).Remove(annoIcon);
            _annotationIconResources.Remove(annoIcon.Id);
            annoIcon.Dispose();
        }

        /// <summary>
        /// ownerObj.AnnotationId is read for the model delete and the detail lookup before it is
        /// reset to 0 at the end.
        /// </summary>
        private void DeleteObjectAnnotation(FlowLazyChannelVM ownerObj)
        {
            DeleteAnnotationFromModel(ownerObj.AnnotationId, ownerObj);
            FlowLazyAnnotationVM anno = null;
            if (_annotationDetailResources.TryGetValue(ownerObj.AnnotationId, out anno))
            {
                _flowMgr.UnSelectAnnotationDetail(anno);
                _flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).Remove(anno);
                anno.Dispose();
                _annotationDetailResources.Remove(ownerObj.AnnotationId);
            }

            // Remove annotation from object
            ownerObj.HasAnnotation = false;
            ownerObj.AnnotationId = 0;
        }

        /// <summary>
        /// The annotation is fetched before it is removed so its type can pick which owner map to
        /// clean. If the id is unknown, anno is null and the switch throws.
        /// </summary>
        private void DeleteAnnotationFromModel(uint annotationId, FlowLazyChannelVM owner)
        {
            Annotation anno = GetAnnotationById(annotationId);

            _flowViewData.Annotations.Remove(annotationId);

            // Object-note maps are keyed by owner id. Canvas-note maps and positions are keyed by
            // annotation id.
            switch (anno.AnnoType)
            {
                case Annotation.AnnotationType.Channel:
                    _flowViewData.ChannelAnnotations.Remove(owner.Id);
                    break;
                case Annotation.AnnotationType.Group:
                    _flowViewData.GroupAnnotations.Remove(owner.Id);
                    break;
                case Annotation.AnnotationType.GatingGroup:
                    _flowViewData.GatingGroupAnnotations.Remove(owner.Id);
                    break;
                case Annotation.AnnotationType.Canvas:
                    _flowViewData.CanvasAnnotations.Remove(annotationId);
                    _flowViewData.FlowPositionCanvasAnnotations.Remove(annotationId);
                    _flowViewData.FlowPositionAnnotationDetail.Remove(annotationId);
                    break;
            }
        }

        /// <summary>
        /// Returns null and changes nothing when the id is unknown.
        /// </summary>
        private Annotation SaveAnnotationInternal(uint annotationId, string title, string content)
        {
            if (_flowViewData.Annotations.ContainsKey(annotationId))
            {
                Annotation anno = _flowViewData.Annotations[annotationId];
                anno.Title = title;
                anno.Content = content;
                return anno;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Reverse lookup by scanning: cost is linear in the number of object notes. Channels are
        /// searched first, then gating groups, then groups, and the first match wins.
        /// </summary>
        private uint GetOwnerObj(uint annoId)
        {
            foreach (var anno in _flowViewData.ChannelAnnotations)
                if (anno.Value.Id == annoId)
                    return anno.Key;
            foreach (var anno in _flowViewData.GatingGroupAnnotations)
                if (anno.Value.Id == annoId)
                    return anno.Key;
            foreach (var anno in _flowViewData.GroupAnnotations)
                if (anno.Value.Id == annoId)
                    return anno.Key;
            // 0 means "not found", so callers treat an owner id of 0 as no owner.
            return 0; //failed
        }

        private Annotation GetAnnotationById(uint annotationId)
        {
            if (_flowViewData.Annotations.ContainsKey(annotationId))
                return _flowViewData.Annotations[annotationId];
            else
                return null;
        }

        private Annotation GetAnnotation(uint keyId, Dictionary<uint, Annotation> sources)
        {
            if (sources.ContainsKey(keyId))
                return sources[keyId];
            return null;
        }

        #region <Add annotation>
        /// <summary>
        /// Every flow type not listed, including FlowTypes.None, maps to a canvas note.
        /// </summary>
        private Annotation.AnnotationType GetAnnotationType(FlowTypes flowType)
        {
            switch (flowType)
            {
                case FlowTypes.Input:
                case FlowTypes.Output:
                case FlowTypes.InOut:
                    return Annotation.AnnotationType.Channel;
                case FlowTypes.InputGroup:
                case FlowTypes.InOutGroup:
                case FlowTypes.OutputGroup:
                    return Annotation.AnnotationType.Group;
                case FlowTypes.GatingGroup:
                    return Annotation.AnnotationType.GatingGroup;
                default:
                    return Annotation.AnnotationType.Canvas;
            }
        }

        private FlowLazyChannelVM GetOwnerObj(FlowLazyAnnotationVM annoVM)
        {
            return _flowMgr.ActiveResourceChannel.GetFlowLazyItem(annoVM.OwnerId, annoVM.OwnerFlowType);
        }

        /// <summary>
        /// Returns null when no owner id was found, when the note is a Canvas note, or when the
        /// item is not in the active resource channel. ownerObjId is still set from the reverse
        /// lookup in every case.
        /// </summary>
        private FlowLazyChannelVM GetOwnerObj(Annotation anno, out uint ownerObjId)
        {
            ownerObjId = GetOwnerObj(anno.Id);
            FlowLazyChannelVM owner = null;
            if (ownerObjId != 0)
            {
                if (anno.AnnoType == Annotation.AnnotationType.GatingGroup)
                    owner = _flowMgr.ActiveResourceChannel.GetFlowLazyItem(ownerObjId, FlowTypes.GatingGroup);
                else if (anno.AnnoType == Annotation.AnnotationType.Group || anno.AnnoType == Annotation.AnnotationType.Channel)
                    owner = _flowMgr.ActiveResourceChannel.GetFlowLazyItem(ownerObjId, FlowTypes.None);
            }
            return owner;
        }

        /// <summary>
        /// The new id comes from _flowViewData. Add throws if the owner already has a note of this
        /// type, so callers pass only owners without one.
        /// </summary>
        private Annotation AddNewAnnotationToModel(uint ownerId, string title, string content, Point position, Annotation.AnnotationType type)
        {
            uint annoId = _flowViewData.GetNextAnnotationId();
            var anno = new Annotation(annoId, title, content, type);

            _flowViewData.Annotations.Add(annoId, anno);
            switch (type)
            {
                case Annotation.AnnotationType.Channel:
                    _flowViewData.ChannelAnnotations.Add(ownerId, anno);
                    break;
                case Annotation.AnnotationType.Group:
                    _flowViewData.GroupAnnotations.Add(ownerId, anno);
                    break;
                case Annotation.AnnotationType.GatingGroup:
                    _flowViewData.GatingGroupAnnotations.Add(ownerId, anno);
                    break;
                case Annotation.AnnotationType.Canvas:
                    _flowViewData.CanvasAnnotations.Add(annoId, anno);
                    break;
            }
            return anno;
        }
        
        /// <summary>
        /// Used while loading. The icon is not added to the canvas collection here;
        /// CheckAddingWithFilterAnnotation adds it later.
        /// </summary>
        private void AddAnnotationToCanvas(Annotation anno, Point position)
        {
            var annoIconSizeInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.AnnotationCanvas);
            var annoIcon = new FlowLazyAnnotationVM(new Rect(position.X, position.Y, annoIconSizeInfo.BoundSize.Width, annoIconSizeInfo.BoundSize.Height), anno.Id, anno.Title, anno.Content, anno.AnnoType, 0, FlowTypes.None, _flowMgr, FlowTypes.AnnotationCanvas);

            // A null owner means the position is used exactly as stored, even (-1,-1).
            UpdateAnnotationPositionWhenAdding(null, annoIcon, position);
            _annotationIconResources.Add(annoIcon.Id, annoIcon);
        }

        private bool AddAnnotationToObject(Annotation anno, out uint ownerId)
        {
            FlowLazyChannelVM item = GetOwnerObj(anno, out ownerId);
            if (item == null)
                return false;

            AddAnnotationToObject(item, anno);

            return true;
        }
        
        /// <summary>
        /// Canvas notes use their icon as the owner. Here the icon must already exist in
        /// _annotationIconResources, or the indexer throws.
        /// </summary>
        private uint AddAnnotationDetail(Annotation anno, Point position)
        {
            uint ownerId = 0;
            if (anno.AnnoType == Annotation.AnnotationType.Canvas)
                AddAnnotationDetail(_annotationIconResources[anno.Id], anno, position);
            else
            {
                FlowLazyChannelVM ownerObj = GetOwnerObj(anno, out ownerId);
                AddAnnotationDetail(ownerObj, anno, position);
            }
            return ownerId;
        }

        /// <summary>
        /// Sets the owner's flags again so a restored panel and its owner agree. For a canvas note
        /// the owner is the icon, so the detail's OwnerId equals the annotation id.
        /// </summary>
        private void AddAnnotationDetail(FlowLazyChannelVM ownerObj, Annotation anno, Point position)
        {
            ownerObj.HasAnnotation = true;
            ownerObj.AnnotationId = anno.Id;

            var annoDetailSizeInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.AnnotationObject);
            var annoDetail = new FlowLazyAnnotationVM(new Rect(position.X, position.Y, annoDetailSizeInfo.BoundSize.Width, annoDetailSizeInfo.BoundSize.Height),
                anno.Id, anno.Title, anno.Content, anno.AnnoType, ownerObj.Id, ownerObj.FlowType, _flowMgr, FlowTypes.AnnotationObject);

            UpdateAnnotationPositionWhenAdding(ownerObj, annoDetail, position);
            _annotationDetailResources.Add(annoDetail.Id, annoDetail);
        }

        private void AddAnnotationToObject(FlowLazyChannelVM item, Annotation anno)
        {
            item.HasAnnotation = true;
            item.AnnotationId = anno.Id;
        }
        #endregion

        #region <Edit annotation>
        /// <summary>
        /// Opens a detail panel for an object note. Nothing happens if the note is unknown or its
        /// panel is already open.
        /// </summary>
        private void EditAnnotationObject(FlowLazyChannelVM ownerObj)
        {
            Annotation anno = GetAnnotationById(ownerObj.AnnotationId);
            if (anno != null)
            {
                FlowLazyAnnotationVM editingAnno = null;
                if (!_annotationDetailResources.TryGetValue(anno.Id, out editingAnno))
                {
                    var annoDetailSizeInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.AnnotationObject);
                    editingAnno = new FlowLazyAnnotationVM(new Rect(0, 0, annoDetailSizeInfo.BoundSize.Width, annoDetailSizeInfo.BoundSize.Height),
                                anno.Id, anno.Title, anno.Content, anno.AnnoType, ownerObj.Id, ownerObj.FlowType, _flowMgr, FlowTypes.AnnotationObject);

                    // (-1,-1) asks UpdateAnnotationPositionWhenAdding to compute a spot next to
                    // the owner instead of using the origin from the Rect above.
                    UpdateAnnotationPositionWhenAdding(ownerObj, editingAnno, new Point(-1, -1));
                    _annotationDetailResources.Add(editingAnno.Id, editingAnno);

                    _flowMgr.GetSourceCanvas(FlowTypes.AnnotationObject).Add(editingAnno);
                }
            }
        }
        #endregion

        #region <Public methods>
        /// <summary>
        /// Fills the canvas collections after a filter change. Details appear only when their owner
        /// is currently shown. Icons and canvas-owned details are always added.
        /// </summary>
        internal void CheckAddingWithFilterAnnotation(FlowObservableCollection<IFlowItemVM> annotationIconSourceCanvas,
            FlowObservableCollection<IFlowItemVM> annotationDetailSourceCanvas)
        {
            foreach (FlowLazyAnnotationVM item in _annotationDetailResources.Values)
            {
                if (item.OwnerFlowType == FlowTypes.GatingGroup)
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(item.OwnerId))
                        annotationDetailSourceCanvas.Add(item);
                }
                else if (item.OwnerFlowType == FlowTypes.InputGroup || item.OwnerFlowType == FlowTypes.InOutGroup || item.OwnerFlowType == FlowTypes.OutputGroup)
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingGroup.Contains(item.OwnerId))
                    {
                        annotationDetailSourceCanvas.Add(item);
                    }
                }
                else if (item.OwnerFlowType == FlowTypes.Input || item.OwnerFlowType == FlowTypes.InOut || item.OwnerFlowType == FlowTypes.Output)
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingChannel.Contains(item.OwnerId))
                    {
                        annotationDetailSourceCanvas.Add(item);
                    }
                }
                else
                    annotationDetailSourceCanvas.Add(item);
            }

            annotationIconSourceCanvas.AddRange(_annotationIconResources.Values);
        }

        /// <summary>
        /// Creates a free note at the mouse point after the dialog confirms. Past
        /// MAX_CANVAS_ANNOTATION, the cursor is reset and an error box is shown instead.
        /// </summary>
        internal void AddAnnotationToCanvas(Point mousePosition)
        {
            if (_flowViewData.CanvasAnnotations.Count < FlowStyle.MAX_CANVAS_ANNOTATION)
            {
                MibeVel.Dialog.View.AnnotationDlg dlg = new MibeVel.Dialog.View.AnnotationDlg();
                dlg.Owner = System.Windows.Application.Current.MainWindow;

                bool? showResult = dlg.ShowDialog();

                if (showResult == true)
                {
                    // The model gets owner id 0; canvas notes are keyed by their own annotation
                    // id.
                    Annotation newAnno = AddNewAnnotationToModel(0, dlg.AnnotationTitle, dlg.AnnotationContent, mousePosition, GetAnnotationType(FlowTypes.None));
                    if (newAnno != null)
                    {
                        //Annotation icon
                        var annoIconSizeInfo = Template.Instance.GetObjectSizeInfo(FlowTypes.AnnotationCanvas);
                        var annoIcon = new FlowLazyAnnotationVM(new Rect(0, 0, annoIconSizeInfo.BoundSize.Width, annoIconSizeInfo.BoundSize.Height),
                                    newAnno.Id, newAnno.Title, newAnno.Content, newAnno.AnnoType, 0, FlowTypes.None, _flowMgr, FlowTypes.AnnotationCanvas);

                        // Both axes snap down to a multiple of WIDTH_ANNOTATION_ICON. For example,
                        // with a width of 20, x = 47 becomes 40 and x = 60 stays 60.
                        var anoIconPosition = new Point(CalSuitableValue(mousePosition.X, FlowStyle.WIDTH_ANNOTATION_ICON, 0),
                            CalSuitableValue(mousePosition.Y, FlowStyle.WIDTH_ANNOTATION_ICON, 0));
                        
                        UpdateAnnotationPositionWhenAdding(null, annoIcon, anoIconPosition);
                        _annotationIconResources.Add(annoIcon.Id, annoIcon);
                        _flowMgr.GetSourceCanvas(FlowTypes.AnnotationCanvas).Add(annoIcon);

                        //New to select this one
                        _flowMgr.SelectItem(annoIcon);
                    }
                }
            }
            else
            {
                MouseCursorHandling.Instance.ResetMouseCuror();
                // The request state is set to ShowADialog while the message box is open and reset
                // after it closes.
                Request.FlowRequestStateHandling.Instance.FvAction = Enumerations.FVActionState.ShowADialog;
                C1MessageBox.Show(Properties.Resources.CAnnoOver100Err, Properties.Resources.AddAnnotation,
                                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                Request.FlowRequestStateHandling.Instance.ResetFvAction(true);
            }
        }

        /// <summary>
        /// One dialog is shown for the whole selection, and every owner gets its own annotation
        /// with the same title and content. Callers pass only owners without a note (see
        /// GetNewOwnerObjs), because AddNewAnnotationToModel throws on a duplicate owner key.
        /// </summary>
        internal void AddAnnotationToObjects(IEnumerable<FlowLazyChannelVM> newOwnerObjs)
        {
            MibeVel.Dialog.View.AnnotationDlg dlg = new MibeVel.Dialog.View.AnnotationDlg();
            dlg.Owner = System.Windows.Application.Current.MainWindow;

            bool? showResult = dlg.ShowDialog();

            if (showResult == true)
            {
                foreach (var ownerObj in newOwnerObjs)
                {
                    Annotation newAnno = AddNewAnnotationToModel(ownerObj.Id, dlg.AnnotationTitle, dlg.AnnotationContent, ownerObj.Bounds.TopLeft, GetAnnotationType(ownerObj.FlowType));
                    if (newAnno != null)
                    {
                        ownerObj.HasAnnotation = true;
                        ownerObj.AnnotationId = newAnno.Id;
                    }
                }
            }
        }

        internal void EditAnnotationObjects(IEnumerable<FlowLazyChannelVM> toBeEditedAnnotationObjs)
        {
            foreach (var ownerObj in toBeEditedAnnotationObjs)
                EditAnnotationObject(ownerObj);
        }

        internal void GetNewOwnerObjs(IEnumerable<FlowLazyChannelVM> selectedItems, List<FlowLazyChannelVM> newOwnerObjs)
        {
            foreach (var item in selectedItems)
            {
                if (!item.HasAnnotation)
                    newOwnerObjs.Add(item);
            }
        }

        /// <summary>
        /// Deduplicates by annotation id, so when one note is reached from several selected items
        /// it is deleted only once.
        /// </summary>
        internal void GetToBeDeletedAnnotations(IEnumerable<FlowLazyChannelVM> selectedItems, Dictionary<uint, FlowLazyChannelVM> toBeDeletedAnnotations)
        {
            foreach (var item in selectedItems)
                if (item.AnnotationId != 0 && !toBeDeletedAnnotations.ContainsKey(item.AnnotationId))
                    toBeDeletedAnnotations.Add(item.AnnotationId, item);
        }

        /// <summary>
        /// Skips owners whose detail is already open, so EditAnnotationObject adds no duplicate
        /// panel.
        /// </summary>
        internal void GetToBeEditedAnnotationObjs(IEnumerable<FlowLazyChannelVM> selectedItems, List<FlowLazyChannelVM> toBeEditedAnnotations)
        {
            foreach (var item in selectedItems)
                if (item.AnnotationId != 0 && !_annotationDetailResources.ContainsKey(item.AnnotationId))
                    toBeEditedAnnotations.Add(item);
        }

        /// <summary>
        /// (-1,-1) is the "no stored position" value; UpdateAnnotationPositionWhenAdding checks X
        /// == -1.
        /// </summary>
        internal Point GetPosition(uint id, Dictionary<uint, Point> sourcePosition)
        {
            if (sourcePosition.ContainsKey(id))
                return sourcePosition[id];
            return new Point(-1, -1);
        }

        internal Point GetPosition(uint id, FlowTypes flowtype)
        {
            if (flowtype == FlowTypes.AnnotationCanvas)
                return GetPosition(id, _flowViewData.FlowPositionCanvasAnnotations);
            else if (flowtype == FlowTypes.AnnotationObject)
                return GetPosition(id, _flowViewData.FlowPositionAnnotationDetail);
            return new Point(-1, -1);
        }

        /// <summary>
        /// Uses the stored position with the view model's size. The view model must exist, or the
        /// indexer throws.
        /// </summary>
        internal Point GetCenterPoint(uint id, FlowTypes flowtype)
        {
            Point position = GetPosition(id, flowtype);
            Rect bounds = new Rect();
            if (flowtype == FlowTypes.AnnotationCanvas)
                bounds = _annotationIconResources[id].Bounds;
            else
                bounds = _annotationDetailResources[id].Bounds;

            return new Point(position.X + bounds.Width / 2, position.Y + bounds.Height / 2);
        }

       
        internal Point GetSuitableDetailPoint(Point ownerCenterPoint, Point centerDetailPoint, uint annoDetailId)
        {
            if (_annotationDetailResources.ContainsKey(annoDetailId))
                return GetSuitableDetailPoint(ownerCenterPoint, centerDetailPoint, _annotationDetailResources[annoDetailId]);
            return ownerCenterPoint;
        }

        /// <summary>
        /// Picks the corner of the content area nearest the owner. For example, an owner to the
        /// left of and above the detail gives TopLeft, and one to the right of and below gives
        /// BottomRight.
        /// </summary>
        internal Point GetSuitableDetailPoint(Point ownerCenterPoint, Point centerDetailPoint, FlowLazyAnnotationVM item)
        {
            if (ownerCenterPoint.X <= centerDetailPoint.X)
            {
                if (ownerCenterPoint.Y <= centerDetailPoint.Y)
                    return item.ContentBound.TopLeft;
                else
                    return item.ContentBound.BottomLeft;
            }
            else
            {
                if (ownerCenterPoint.Y <= centerDetailPoint.Y)
                    return item.ContentBound.TopRight;
                else
                    return item.ContentBound.BottomRight;
            }
        }

        /// <summary>
        /// Same as GetCenterPoint, but uses the view model's current X and Y rather than the stored
        /// position.
        /// </summary>
        internal Point GetCenterPointOnGUI(uint id, FlowTypes flowtype)
        {
            Point position = GetPositionOnGUI(id, flowtype);
            Rect bounds = new Rect();
            if (flowtype == FlowTypes.AnnotationCanvas)
                bounds = _annotationIconResources[id].Bounds;
            else
                bounds = _annotationDetailResources[id].Bounds;

            return new Point(position.X + bounds.Width / 2, position.Y + bounds.Height / 2);
        }

        /// <summary>
        /// When no detail panel exists, bounds stay an empty-size Rect, so the stored position
        /// itself is returned.
        /// </summary>
        internal Point GetCenterBottomPoint(uint id, FlowTypes flowtype)
        {
            Point position = GetPosition(id, flowtype);
            Rect bounds = new Rect();
            if (flowtype == FlowTypes.AnnotationCanvas)
                bounds = _annotationIconResources[id].Bounds;
            else
                if(_annotationDetailResources.ContainsKey(id))
                   bounds = _annotationDetailResources[id].Bounds;

            return new Point(position.X + bounds.Width / 2, position.Y + bounds.Height);
        }

        internal Point GetPositionOnGUI(uint id, FlowTypes flowType)
        {
            if (flowType == FlowTypes.AnnotationObject)
                return GetPositionOnGUI(id, _annotationDetailResources);
            else if (flowType == FlowTypes.AnnotationCanvas)
                return GetPositionOnGUI(id, _annotationIconResources);
            return new Point(-1, -1);
        }

        internal Point GetPositionOnGUI(uint id, Dictionary<uint, FlowLazyAnnotationVM> sourceList)
        {
            if (sourceList.ContainsKey(id))
                return new Point(sourceList[id].X, sourceList[id].Y);
            return new Point(-1, -1);
        }
        #endregion

        #region <Action from other manager>
        /// <summary>
        /// An already selected detail is unselected and then selected again, so the select logic
        /// always runs in full.
        /// </summary>
        internal void SelectDetail(FlowLazyChannelVM ownerObj)
        {
            FlowLazyAnnotationVM vm = null;
            if (ownerObj == null)
                return;

            if (_annotationDetailResources.TryGetValue(ownerObj.AnnotationId, out vm))
            {
                if (_flowMgr.SelectedAnnotationDetails.ContainsKey(ownerObj.AnnotationId))
                {
                    _flowMgr.UnSelectAnnotationDetail(vm);
                }
                _flowMgr.SelectAnnotationDetail(vm);
            }
        }

        internal void HighlightForAnnotation(FlowLazyChannelVM item)
        {
            if (item is FlowLazyAnnotationVM)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    FlowLazyAnnotationVM annotationItem = (FlowLazyAnnotationVM)item;
                    FlowLazyAnnotationVM iconDetailtem = null;
                    if (this.AnnotationDetails.TryGetValue(annotationItem.AnnotationId, out iconDetailtem))
                        _flowMgr.HighlightItem(iconDetailtem);
                }
                else
                {
                    FlowLazyAnnotationVM annoDetailVM = item as FlowLazyAnnotationVM;
                    // For a canvas-owned detail, OwnerId is the icon's id, so the indexer finds
                    // the icon.
                    if (annoDetailVM.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    {
                        FlowLazyAnnotationVM annoIcon = this.AnnotationIcons[annoDetailVM.OwnerId];
                        _flowMgr.HighlightItem(annoIcon);
                    }
                }
            }
            else //Others
            {
                FlowLazyAnnotationVM annotationDetail = null;
                if (this.AnnotationDetails.TryGetValue(item.AnnotationId, out annotationDetail))
                {
                    _flowMgr.HighlightItem(annotationDetail);
                }
            }
        }

        /// <summary>
        /// Hovering a detail highlights its owner too; hovering an owner or icon highlights its
        /// open detail.
        /// </summary>
        internal void HighlightMouseHoverFromAnnotation(FlowLazyChannelVM item)
        {
            if (item.FlowType == FlowTypes.AnnotationObject)
            {
                var annoDetailVM = (FlowLazyAnnotationVM)item;
                _flowMgr.HighlightMouseHoverItem(annoDetailVM);
                if (annoDetailVM.OwnerFlowType == FlowTypes.AnnotationCanvas)
                {
                    FlowLazyAnnotationVM annoIcon = null;
                    if (_annotationIconResources.TryGetValue(annoDetailVM.OwnerId, out annoIcon))
                        _flowMgr.HighlightMouseHoverItem(annoIcon);
                }
                else
                {
                    var ownerObj = _flowMgr.ActiveResourceChannel.GetFlowLazyItem(annoDetailVM.OwnerId, annoDetailVM.OwnerFlowType);
                    _flowMgr.HighlightMouseHoverItem(ownerObj);
                }
            }
            else
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                    _flowMgr.HighlightMouseHoverItem(item);
                FlowLazyAnnotationVM annoDetail = null;
                if (_annotationDetailResources.TryGetValue(item.AnnotationId, out annoDetail))
                {
                    _flowMgr.HighlightMouseHoverItem(annoDetail);
                }
            }
        }

        /// <summary>
        /// Starts from Rect.Empty, so with no visible notes the result is Rect.Empty. Union with an
        /// empty Rect just takes the other rectangle.
        /// </summary>
        internal Rect GetBoundary()
        {
            Rect rt = Rect.Empty;

            foreach (var item in _annotationDetailResources)
            {
                // Same visibility rules as CheckAddingWithFilterAnnotation.
                if (item.Value.OwnerFlowType == FlowTypes.AnnotationCanvas)
                    rt.Union(item.Value.Bounds);
                else if (item.Value.OwnerFlowType == FlowTypes.InputGroup || item.Value.OwnerFlowType == FlowTypes.InOutGroup || item.Value.OwnerFlowType == FlowTypes.OutputGroup)
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingGroup.Contains(item.Value.OwnerId))
                        rt.Union(item.Value.Bounds);
                }
                else if (item.Value.OwnerFlowType == FlowTypes.GatingGroup)
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingGatingGroup.Contains(item.Value.OwnerId))
                        rt.Union(item.Value.Bounds);
                }
                else
                {
                    if (_flowMgr.ActiveResourceChannel.ShowingChannel.Contains(item.Value.OwnerId))
                        rt.Union(item.Value.Bounds);
                }

            }

            foreach (var item in _annotationIconResources)
                rt.Union(item.Value.Bounds);

            return rt;
        }

        internal bool CheckNoneAnnotation()
        {
            return (_annotationDetailResources.Count == 0 && _annotationIconResources.Count == 0); 
        }
        #endregion

        #region <Helper>
        /// <summary>
        /// X == -1 with an owner is the request to place the panel beside the owner. In every other
        /// case the position is used as given. The result is written both to the view model and to
        /// the stored position.
        /// </summary>
        private void UpdateAnnotationPositionWhenAdding(FlowLazyChannelVM objectOwner, FlowLazyAnnotationVM flowAnnotation, Point position)
        {
            // Only X is checked, so (-1, y) also triggers the automatic placement.
            if (position.X == -1 && objectOwner != null)
            {
                if (objectOwner.FlowType == FlowTypes.AnnotationCanvas)
                {
                    position = GetSuitableDetailPoint(objectOwner,
                            GetAlignmentType(objectOwner, AlignmentTypes.Right), GetAlignmentType(objectOwner, AlignmentTypes.Bottom));
                }
                else if (objectOwner.FlowType == FlowTypes.Input || objectOwner.FlowType == FlowTypes.InputGroup || objectOwner.FlowType == FlowTypes.GatingGroup)
                {
                    position = GetSuitableDetailPoint(objectOwner,
                           GetAlignmentType(objectOwner, AlignmentTypes.Left), GetAlignmentType(objectOwner, AlignmentTypes.Bottom));
                }
                else if (objectOwner.FlowType == FlowTypes.Output || objectOwner.FlowType == FlowTypes.OutputGroup)
                {
                    position = GetSuitableDetailPoint(objectOwner,
                           GetAlignmentType(objectOwner, AlignmentTypes.Right), GetAlignmentType(objectOwner, AlignmentTypes.Bottom));
                }
                else
                {
                    position = GetSuitableDetailPoint(objectOwner, GetAlignmentType(objectOwner, AlignmentTypes.Right), GetAlignmentType(objectOwner, AlignmentTypes.Bottom));
                }
                // Only X is snapped. For example, x = 137 becomes 130 + 10 = 140, while x = 130
                // stays 130 because exact multiples are returned unchanged.
                position = new Point(CalSuitableValue(position.X, 10, 10), position.Y);
            }

            flowAnnotation.X = position.X;
            flowAnnotation.Y = position.Y;
            UpdatePosition(flowAnnotation.Id, flowAnnotation.FlowType, position);
        }

        /// <summary>
        /// Snaps down to a multiple of modulo and adds distance. The % operator keeps the sign, so
        /// x = -3 with modulo 10 and distance 0 gives 0.
        /// </summary>
        private double CalSuitableValue(double originalValue, double modulo, int distance)
        {
            double temp = originalValue % modulo;
            if (temp == 0) //already suitable for cases to widthOrHeight , distance = 0
                return originalValue;
            return originalValue - temp + distance;
        }

        /// <summary>
        /// Flips Left to Right when the panel would go past the canvas's left edge, Right to Left
        /// past ExtentWidth, and Bottom to Top past ExtentHeight. The flip happens only once and
        /// does not check the new side.
        /// </summary>
        private AlignmentTypes GetAlignmentType(FlowLazyChannelVM objectOwner, AlignmentTypes defaultAlignment)
        {
            var objDetailSize = _flowMgr.ActiveTemplate.GetObjectSizeInfo(FlowTypes.AnnotationObject);
            switch (defaultAlignment)
            {
                case AlignmentTypes.Left:
                    if (objectOwner.Bounds.Left - objDetailSize.BoundSize.Width < 0)
                        return AlignmentTypes.Right;
                    break;
                case AlignmentTypes.Right:
                    if (objectOwner.Bounds.Right + objDetailSize.BoundSize.Width > _flowMgr.Parent.ExtentWidth)
                        return AlignmentTypes.Left;
                    break;
                case AlignmentTypes.Bottom:
                    if (objectOwner.Bounds.Top + objDetailSize.BoundSize.Height > _flowMgr.Parent.ExtentHeight)
                        return AlignmentTypes.Top;
                    break;
                default:
                    return defaultAlignment;
            }
            return defaultAlignment;
        }

        /// <summary>
        /// Left places the panel's right edge on the owner's left edge. Top lines up the panel's
        /// bottom with the owner's bottom; otherwise the tops line up.
        /// </summary>
        private Point GetSuitableDetailPoint(FlowLazyChannelVM objectOwner, AlignmentTypes horizontal, AlignmentTypes vertical)
        {
            Point position = new Point();
            var objDetailSize = _flowMgr.ActiveTemplate.GetObjectSizeInfo(FlowTypes.AnnotationObject);
            if (horizontal == AlignmentTypes.Left)
                position.X = objectOwner.Bounds.Left - objDetailSize.BoundSize.Width;
            else
                position.X = objectOwner.Bounds.Right;
            if (vertical == AlignmentTypes.Top)
                position.Y = objectOwner.Bounds.Bottom - objDetailSize.BoundSize.Height;
            else
                position.Y = objectOwner.Bounds.Top;

            return position;
        }
        
        #endregion


        /// <summary>
        /// Only canvas notes have an icon, so object notes need no tooltip update. The detail's
        /// OwnerId must be an existing icon id.
        /// </summary>
        private void UpdateCanvasAnnotationTooltip(FlowLazyAnnotationVM detailVM, string newTitle)
        {
            if (detailVM.OwnerFlowType == FlowTypes.AnnotationCanvas)
            {
                _annotationIconResources[detailVM.OwnerId].Title = newTitle;
            }
        }
    }
}
