/*
 * Holds a single object in the bindable Data property, which defaults to null. CreateInstanceCore
 * returns a new, empty BindingWrapper, which Freezable uses whenever it needs a new instance of
 * this type, as when cloning.
 */
using System.Windows;

namespace FlowView.FVCommon
{
    public class BindingWrapper : Freezable
    {
        protected override Freezable CreateInstanceCore()
        {
            return new BindingWrapper();
        }

        public static readonly DependencyProperty
            DataProperty = DependencyProperty.Register(
            nameof(Data),
            typeof(object),
            typeof(BindingWrapper),
            new PropertyMetadata(null));

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
