/*
 * Wraps one dependency property of one WPF element: the descriptor supplies the declared type and
 * name, and Value reads or writes the property on that element through GetValue and SetValue. The
 * constructor throws if the descriptor's component type has no public CLR property with the
 * dependency property's name, because the lookup result is used without a null check.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;

namespace Common.Extensions
{
    
    public class DependencyPropertyInfo
    {
        private DependencyPropertyDescriptor _descriptor;
        private DependencyObject _element;
        public DependencyPropertyInfo(DependencyPropertyDescriptor descriptor, DependencyObject element)
        {
            _descriptor = descriptor;
            _element = element;
            PropertyInfo propertyInfo = descriptor.ComponentType.GetProperty(descriptor.DependencyProperty.Name);
            object[] custAttrs = propertyInfo.GetCustomAttributes(true);
        }

        public Type PropertyType
        {
            get 
            {
                return _descriptor.PropertyType;
            }
        }

        public string Name
        {
            get
            {
                return _descriptor.Name;
            }
        }

        /// <summary>
        /// The getter returns the effective value on the element. The setter writes a local value,
        /// which takes precedence over styles and inherited values.
        /// </summary>
        public object Value
        {
            get
            {
                return _element.GetValue(_descriptor.DependencyProperty);
            }
            set
            {
                _element.SetValue(_descriptor.DependencyProperty, value);
            }
        }
    }  
}
