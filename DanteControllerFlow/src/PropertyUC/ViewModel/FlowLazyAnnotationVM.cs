using System.Windows;
using Common;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using static Common.Utahsystem;
using DanteController.Model;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.Resource;

namespace DanteControllerFlow.PropertyUC.ViewModel
{
    /// <summary>
    /// Flow get all the information (ID, Title) of the annotation information. 
    /// </summary>
    public class FlowLazyAnnotationVM : FlowLazyChannelVM, IFlowTitle
    {
        /// <summary>
        /// annotation content
        /// </summary>
        private string _content;

        /// <summary>
        /// annotation Type
        /// </summary>
        private Model.Annotation.AnnotationType _annoType;

        /// <summary>
        /// owner id
        /// </summary>
        private uint _ownerId;

        /// <summary>
        /// owner flow type
        /// </summary>
        private FlowTypes _ownerFlowType;

        /// <summary>
        /// sync locker
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// this is the constructor of lazyAnnotationVm, can be called by flowLayoutLoader-> LoadAnnotations with a class containing these information
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="annoType"></param>
        /// <param name="ownerId"></param>
        /// <param name="ownerFlowType"></param>
        /// <param name="flowManager"></param>
        public FlowLazyAnnotationVM(Rect rect, uint id, string title, string content, Model.Annotation.AnnotationType annoType, uint ownerId, FlowTypes ownerFlowType, 
            FlowManager flowManager, FlowTypes flowType) :
            base(rect, title, id, RoutableType.AnnotationObject, flowManager, flowType, Common.Utahsystem.EModelResourceType.Annotation, 0, null)
        {
            _content = content;
            _annoType = annoType;
            _ownerId = ownerId;
            _ownerFlowType = ownerFlowType;
            // The base class's annotation id field is kept equal to this object's id.
            _annotationId = id;
            // Depth depends on flow type; other types keep the depth the base class set.
            if (flowType == FlowTypes.AnnotationCanvas)
            {
                this._depth = FlowStyle.DEPTH_ANNOTATION_ICON;

            }
            else if (flowType == FlowTypes.AnnotationObject)
            {
                this._depth = FlowStyle.DEPTH_ANNOTATION_DEFAULT;

            }
        }

        /// <summary>
        /// dispose the useless resource like 'object creation'
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Propoery
        /// <summary>
        /// Get or set title
        /// </summary>
        public string Title
        {
            get { return _name; }
            set
            {
                _name = value;

                // Only canvas annotations push the title into the created view model. Object
                // annotations read it back through this parent.
                if (_flowType == FlowTypes.AnnotationCanvas)
                {
                    if (_viewModel != null)
                    {
                        ((IFlowTitle)_viewModel).Title = value;
                    }
                }
            }
        }

        /// <summary>
        /// Get content
        /// </summary>
        public string Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Get owner id
        /// </summary>
        public uint OwnerId
        {
            get { return _ownerId; }
        }

        /// <summary>
        /// Get owner flow type
        /// </summary>
        public FlowTypes OwnerFlowType
        {
            get { return _ownerFlowType; }
        }
        #endregion

        /// <summary>
        /// Creates annotation VM according flowType(new way)
        /// </summary>
        /// <returns></returns>
        public override UIElement CreateVisual()
        {
            // The lock makes sure concurrent calls create at most one visual.
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    // there has 2 types of annotation, FlowTypes.AnnotationObject, FlowTypes.AnnotationCanvas
                    // create consistent object View Model according to flowType

                    switch (_flowType)
                    {
                        case FlowTypes.AnnotationObject:
                            this._viewModel = new FlowObjectAnnotationVM(this._flowManager, this);
                            break;

                        case FlowTypes.AnnotationCanvas:
                            this._viewModel = new FlowCanvasAnnotationVM(this._flowManager, this);
                            break;
                    }

                    this._visual = this._viewModel.CreateVisual();
                }

                // Later calls return the cached visual without building a new view model.
                return _visual;
            }
        }
    }
}
