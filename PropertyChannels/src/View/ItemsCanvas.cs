using System.Windows;
using System.Windows.Controls;
using PropertyChannels.ViewModel;

namespace PropertyChannels.View
{
    /// <summary>
    /// The custom beam plan's items: each beam print in a draggable container on a canvas, placed
    /// at its position with the plan's middle as 0,0 and Y pointing up.
    /// </summary>
    public class ItemsCanvas : ItemsControl
    {
        public ItemsCanvas()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Canvas)));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DraggableContentControl();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DraggableContentControl;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (item is BeamPrintVM beamPrint)
            {
                Place(element, beamPrint);
                beamPrint.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "XPixels" || e.PropertyName == "YPixels")
                    {
                        Place(element, beamPrint);
                    }
                };
            }
        }

        private static void Place(DependencyObject element, BeamPrintVM beamPrint)
        {
            Canvas.SetLeft((UIElement)element, CT2BeamFormerCustomBeamSettingsVM.BEAMPRINT_MIDDLE_CANVAS_POINT + beamPrint.XPixels);
            Canvas.SetTop((UIElement)element, CT2BeamFormerCustomBeamSettingsVM.BEAMPRINT_MIDDLE_CANVAS_POINT - beamPrint.YPixels);
        }
    }
}
