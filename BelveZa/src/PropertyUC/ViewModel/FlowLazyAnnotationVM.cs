/*
 * Lazy placeholder for an annotation in a flow: it stores the title, text, owner id and owner flow
 * type, and builds the real view model and visual only when first asked. CreateVisual picks
 * FlowObjectAnnotationVM or FlowCanvasAnnotationVM from the flow type, passing itself so the inner
 * model can read these values back, and caches the visual under a lock. Setting Title updates the
 * stored name and, for canvas annotations whose inner model already exists, pushes it there as
 * well.
 */
using System.Windows;

using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.Resource;


using static Common.Utahsystem;

namespace BelveZa.PropertyUC.ViewModel
{
    public class FlowLazyAnnotationVM : FlowLazyChannelVM, IFlowTitle
    {
        #region Field

        private string _content = null;
        private Model.Annotation.AnnotationType _annoType;
        private uint _ownerId = 0;
        private FlowTypes _ownerFlowType;

        /// <summary>
        /// Guards the check-and-create in CreateVisual so concurrent callers cannot build two
        /// visuals.
        /// </summary>
        private readonly object _syncObject = new object();


        #endregion

        #region Property

        public string Title
        {
            get 
            { 
                return _name; 
            }
            set 
            { 
                _name = value;
                // Only canvas annotations receive the new title; FlowObjectAnnotationVM reads
                // Title back from this object whenever it is asked.
                if (_flowType == FlowTypes.AnnotationCanvas && null != _viewModel)
                {
                    (_viewModel as IFlowTitle).Title = value;
                }                
            }
        }

        public string Content
        {
            get { return _content; }
        }

        public uint OwnerId
        {
            get
            {
                return _ownerId;
            }
        }

        public FlowTypes OwnerFlowType
        {
            get
            {
                return _ownerFlowType;
            }
        }

        #endregion

        #region Operation

        //Create the visual for this view model.
        public override UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                // The visual is built on the first call and reused on every later one.
                if (null == this._visual)
                {
                    // The switch handles only the two annotation flow types.
                    switch (this._flowType)
                    {
                        case FlowTypes.AnnotationObject:
                            _viewModel = new FlowObjectAnnotationVM(_flowManager, this);            
                            break;

                        case FlowTypes.AnnotationCanvas:
                            _viewModel = new FlowCanvasAnnotationVM(_flowManager, this);
                            break;
                    }

                    _visual = _viewModel.CreateVisual();

                }
                return _visual;
            }
            
        }
        #endregion

        #region Contructor/Destructor

        public FlowLazyAnnotationVM(Rect rect, uint id, string title, string content, 
                                     Model.Annotation.AnnotationType annoType, 
                                     uint ownerId, FlowTypes ownerFlowType,
                                     FlowManager flowManager, FlowTypes flowType)
            : base(rect, title, id, RoutableType.AnnotationObject, flowManager, flowType, ModelResourceType.Annotation, 0u)
        {
            _content = content;
            _annoType = annoType;
            _ownerId = ownerId;
            _ownerFlowType = ownerFlowType;
            _annotationId = id;            

            // Depth is chosen by flow type; any other type keeps whatever the base constructor
            // set.
            if (flowType == FlowTypes.AnnotationCanvas)
            {
                _depth = FlowStyle.DEPTH_ANNOTATION_ICON;  
            }
            else if (flowType == FlowTypes.AnnotationObject)
            {
                _depth = FlowStyle.DEPTH_ANNOTATION_DEFAULT;  
            }    

            
        }		

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
        
    }

}
