/*
 * Defines a tag control with two dependency properties: TitleTest, a string, and TagInputData,
 * which carries a FlowTagVM. When TagInputData receives a non-null value, the control takes its
 * context menu from that view model's FlowManager. The constructor attempts the same assignment
 * before any value is bound.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BelveZa.Enumerations;
using BelveZa.Container;
using BelveZa.ViewModel;
using BelveZa.View;
using BelveZa.ChannelViewModel;
using BelveZa.Manager;



namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowTag.xaml
    /// </summary>
    public partial class FlowTag : UserControl
    {
        /// <summary>
        /// Registered as "TitleTest" with an empty-string default; its change callback does
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("TitleTest", typeof(String), typeof(FlowTag), new PropertyMetadata(String.Empty, new PropertyChangedCallback(Changed)));
        /// <summary>
        /// Registered as "TagInputData" with no explicit default, so it starts as null; changes run
        /// through TagVMDataValidator as the coerce callback and then TagVMDataChanged.
        /// </summary>
        public static readonly DependencyProperty TagVMProperty = DependencyProperty.Register("TagInputData", typeof(FlowTagVM), typeof(FlowTag), new FrameworkPropertyMetadata(TagVMDataChanged, TagVMDataValidator));

        public FlowTag()
        {
            InitializeComponent();
            // If TagInputData is still null at this point, ContextMenu becomes null;
            // TagVMDataChanged assigns the menu once a value arrives.
            this.ContextMenu = (this.TagInputData)?.FlowManager?.RefRouteContextMenuForTag;
        }

        FlowTagVM ViewModel
        {
            get { return this.DataContext as FlowTagVM; }
        }

        public String TitleTest
        {
            get
            {
                return (String)GetValue(TitleProperty);
            }

            set
            {
                SetValue(TitleProperty, value);
            }
        }

        static void Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 系统标记类数据Dependency属性
        /// </summary>
        public FlowTagVM TagInputData
        {
            get { return (FlowTagVM)GetValue(TagVMProperty); }
            set { SetValue(TagVMProperty, value); }
        }

        /// <summary>
        /// Returns the incoming value unchanged.
        /// </summary>
        static Object TagVMDataValidator(DependencyObject d, Object baseValue)
        {
            return (FlowTagVM)baseValue;
        }

        static void TagVMDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FlowTag tagUc = (d as FlowTag);
            FlowTagVM newValue = e.NewValue as FlowTagVM;

            // Setting the property to null keeps the context menu that was assigned before.
            if (newValue != null)
            {
                //途径外其他的标签共用同一个右键菜单
                tagUc.ContextMenu = (newValue)?.FlowManager?.RefRouteContextMenuForTag;
            }
        }

    }
}
