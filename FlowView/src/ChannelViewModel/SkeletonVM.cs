/*
 * Backs a Skeleton visual with a fixed flow ID, a size and a mouse-over flag. The visual is
 * created lazily on the first Visual read with this object as DataContext. UpdateSize raises
 * change notifications for Width and Height, while UpdateMouseOver raises none.
 */
using FlowView.ChannelView;
using System.Windows;
using ViewModelSupport;

namespace FlowView.ChannelViewModel
{
    public class SkeletonVM: ViewModelBase
    {
        private UIElement _visual;

        public SkeletonVM(string flowID, double width, double height)
        {
            FlowID = flowID;
            Width = width;
            Height = height;
        }
        
        public string FlowID { get; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public bool IsMouseOver { get; private set; }

        public UIElement Visual
        {
            get {

                // The first read creates the Skeleton, and later reads return that same instance.
                if (_visual == null)
                {
                    _visual = new Skeleton() { DataContext = this };
                }
                return _visual;
            }
            private set
            {
                _visual = value;
            }
        }

        public void UpdateSize(double width, double height)
        {
            Width = width;
            Height = height;
            RaisePropertyChanged(nameof(Width));
            RaisePropertyChanged(nameof(Height));
        }

        public void UpdateMouseOver(bool value)
        {
            // Only the property value is set here; no property change is raised.
            IsMouseOver = value;
        }
    }
}
