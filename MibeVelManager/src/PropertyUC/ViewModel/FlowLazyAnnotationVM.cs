using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.Resource;


using static Common.Utahsystem;

namespace MibeVel.PropertyUC.ViewModel
{
    /// <summary>
    /// Lightweight placeholder for a note. The object-note or canvas-note view model and its visual
    /// are built only the first time CreateVisual is called.
    /// </summary>
    public class FlowLazyAnnotationVM : FlowLazyChannelVM
    {
        #region Field

        private string _content = null;
        private Model.Annotation.AnnotationType _annoType;
        private uint _ownerId = 0;
        private FlowTypes _ownerFlowType;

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
                // Through Name, so the view shows the new title.
                Name = value;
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

        /// <summary>
        /// The note's plain view: its title over its content, bound to this view model.
        /// </summary>
        public override UIElement CreateVisual()
        {
            // The lock makes sure only one visual is ever created, even if calls overlap.
            lock (_syncObject)
            {
                if (null == this._visual)
                {
                    TextBlock title = new TextBlock() { FontWeight = FontWeights.Bold };
                    title.SetBinding(TextBlock.TextProperty, new Binding("Name"));
                    StackPanel panel = new StackPanel();
                    panel.Children.Add(title);
                    if (_flowType == FlowTypes.AnnotationObject)
                    {
                        panel.Children.Add(new TextBlock() { Text = _content, TextWrapping = TextWrapping.Wrap });
                    }
                    Border view = new Border()
                    {
                        Width = _bound.Width,
                        Height = _bound.Height,
                        Background = Brushes.LightYellow,
                        BorderBrush = Brushes.Gray,
                        BorderThickness = new Thickness(1),
                        Child = panel,
                        DataContext = this,
                    };
                    Panel.SetZIndex(view, _depth);
                    this._visual = view;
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

            // The two kinds of note get different drawing depths, and other flow types keep the
            // base default.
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
