using System;
using System.Globalization;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// A number (or a fixed word) given as a command's value, with the range, step and precision
    /// of the property it sets. A decimal is a FLOATVALUE, a whole number an INTEGERVALUE, text a
    /// STRINGVALUE.
    /// </summary>
    public class GenericIntergalTypeLeaf<T> : BaseLeaf, ISetPropertyValue
    {
        private T _value;

        public GenericIntergalTypeLeaf(T value, T defaultValue, T max, T min, T increment, byte precision, uint propertyId)
            : base(Convert.ToString(value, CultureInfo.InvariantCulture), TokenTypeOf(typeof(T)))
        {
            _value = value;
            Default = defaultValue;
            Max = max;
            Min = min;
            Increment = increment;
            Precision = precision;
            PropertyID = propertyId;
        }

        /// <summary>
        /// A fixed choice, such as a number of mics or All.
        /// </summary>
        public GenericIntergalTypeLeaf(T value)
            : this(value, value, value, value, default(T), 0, 0)
        {
        }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _name = Convert.ToString(value, CultureInfo.InvariantCulture);
                RaisePropertyChanged("Value");
            }
        }

        public T Default { get; private set; }

        public T Max { get; private set; }

        public T Min { get; private set; }

        public T Increment { get; private set; }

        public byte Precision { get; private set; }

        public uint PropertyID { get; private set; }

        public Type ValueType
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// Takes a value of the leaf's type or one that converts to it.
        /// </summary>
        public void SetValue(object newValue)
        {
            Value = newValue is T ? (T)newValue : (T)Convert.ChangeType(newValue, typeof(T), CultureInfo.InvariantCulture);
        }

        private static CommandTokenType TokenTypeOf(Type type)
        {
            if (type == typeof(decimal) || type == typeof(float) || type == typeof(double))
            {
                return CommandTokenType.FLOATVALUE;
            }
            if (type == typeof(string))
            {
                return CommandTokenType.STRINGVALUE;
            }
            return CommandTokenType.INTEGERVALUE;
        }
    }
}
