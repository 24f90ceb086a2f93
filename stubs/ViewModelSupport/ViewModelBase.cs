// Stand-in for the ViewModelSupport MVVM helper library, which no package registry serves.
// It holds only the members this suite calls: change notification by name (the caller's by
// default) or by property expression, actions registered to run on a property's change, property
// values kept by name through Get and Set, and Dispose(bool) for derived view models to override.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ViewModelSupport
{
    /// <summary>
    /// Base class of the suite's view models.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property, by default the calling property; an empty
        /// name means every property.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(GetPropertyName(property));
        }

        /// <summary>
        /// Runs the action each time PropertyChanged is raised for the named property.
        /// </summary>
        public void Register(string propertyName, Action action)
        {
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == propertyName)
                {
                    action();
                }
            };
        }

        /// <summary>
        /// Runs the action each time PropertyChanged is raised for the property the expression
        /// names.
        /// </summary>
        public void Register<T>(Expression<Func<T>> property, Action action)
        {
            Register(GetPropertyName(property), action);
        }

        /// <summary>
        /// The value last set for the property, or default(T) before the first Set.
        /// </summary>
        protected T Get<T>(Expression<Func<T>> property)
        {
            object value;
            return _values.TryGetValue(GetPropertyName(property), out value) ? (T)value : default(T);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the stored one.
        /// </summary>
        protected void Set<T>(Expression<Func<T>> property, T value)
        {
            string name = GetPropertyName(property);
            if (Equals(Get(property), value) && _values.ContainsKey(name))
            {
                return;
            }

            _values[name] = value;
            RaisePropertyChanged(name);
        }

        private static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            var member = property.Body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property.", "property");
            }

            return member.Member.Name;
        }

        /// <summary>
        /// Releases the view model through Dispose(bool), where a derived view model unhooks its
        /// handlers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
