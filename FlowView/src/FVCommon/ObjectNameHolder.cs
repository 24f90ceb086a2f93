/*
 * Carries three bindable values, the original name, the physical component name and the named
 * object. FVChannelNameValidationRule reads them through its ObjectNameHolder property when it
 * validates a name.
 */
using System.Windows;

namespace FlowView.FVCommon
{
    public class ObjectNameHolder : DependencyObject
    {
        /// <summary>
        /// Defaults to the string "EditableTextBlock". If this is not bound, Validate compares
        /// against that string ignoring case, so a new name of "editabletextblock" counts as
        /// unchanged.
        /// </summary>
        public static readonly DependencyProperty OriginalNameProperty =
         DependencyProperty.Register(
          "OriginalName",
          typeof(string),
          typeof(ObjectNameHolder),
          new FrameworkPropertyMetadata("EditableTextBlock"));

        public string OriginalName
        {
            get { return (string)GetValue(OriginalNameProperty); }
            set { SetValue(OriginalNameProperty, value); }
        }

        public static readonly DependencyProperty PhysCompNameProperty =
         DependencyProperty.Register(
          nameof(PhysCompName),
          typeof(string),
          typeof(ObjectNameHolder),
          new FrameworkPropertyMetadata("EditableTextBlock"));

        public string PhysCompName
        {
            get { return (string)GetValue(PhysCompNameProperty); }
            set { SetValue(PhysCompNameProperty, value); }
        }

        /// <summary>
        /// Typed as object but also defaults to the string "EditableTextBlock"; DetectObjectType
        /// finds no channel in that and returns RenameType.None.
        /// </summary>
        public static readonly DependencyProperty NameObjectProperty =
         DependencyProperty.Register(
          "NameObject",
          typeof(object),
          typeof(ObjectNameHolder),
          new FrameworkPropertyMetadata("EditableTextBlock"));

        public object NameObject
        {
            get { return GetValue(NameObjectProperty); }
            set { SetValue(NameObjectProperty, value); }
        }
    }
}
