using System;
using System.Collections.Generic;
using System.Linq;
using Common.Converters;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// A value chosen from an enumeration; each member is offered under its description.
    /// </summary>
    public class EnumerationValueLeaf : BaseLeaf
    {
        /// <summary>
        /// One member of the enumeration as it is offered.
        /// </summary>
        public class NameValuePair
        {
            public NameValuePair(string name, object value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }

            public object Value { get; private set; }
        }

        private Enum _selectedEnum;

        public EnumerationValueLeaf(Type enumType)
            : base(enumType.Name, CommandTokenType.ENUMVALUE)
        {
            EnumType = enumType;
            EnumValues = Enum.GetValues(enumType).Cast<Enum>().Distinct().Select(e => new NameValuePair(e.GetDescription(), e)).ToList();
        }

        /// <summary>
        /// The initial value is a member of the enumeration or the text of one.
        /// </summary>
        public EnumerationValueLeaf(Type enumType, object initialValue)
            : this(enumType)
        {
            SelectedEnum = initialValue as Enum ?? EnumDescription.ValueOf(enumType, Convert.ToString(initialValue));
        }

        public Type EnumType { get; private set; }

        public IEnumerable<NameValuePair> EnumValues { get; private set; }

        public Enum SelectedEnum
        {
            get { return _selectedEnum; }
            set
            {
                _selectedEnum = value;
                if (value != null)
                {
                    DisplayName = value.GetDescription();
                }
                RaisePropertyChanged("SelectedEnum");
            }
        }

        public override string ToString()
        {
            return _selectedEnum != null ? _selectedEnum.GetDescription() : _name;
        }
    }
}
