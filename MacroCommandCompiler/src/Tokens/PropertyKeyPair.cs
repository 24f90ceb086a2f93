/*
 * Holds one property name/value pair and classifies the value as int, float or neither each time
 * the value is set. Only the text before the first comma is kept. For example, "3.5,x" becomes a
 * float "3.5", "-6" is an int, and a plain word is an enum node.
 */
namespace MacroCommandCompiler.Tokens
{
    internal class PropertyKeyPair
    {
        private readonly string name;
        private string value;
        private int    intValue;
        private float floatValue;

        private bool isInt;
        private bool isFloat;

        public PropertyKeyPair(string name, string value)
        {
            this.name  = name;
            this.value = value;
            InitValidation();
        }

        /// <summary>
        /// Runs from the constructor and from the Value setter, so the flags and parsed numbers
        /// always match the current value. A null value leaves both flags false.
        /// </summary>
        private void InitValidation()
        {
            isInt   = false;
            isFloat = false;
            if (value == null) return;
            var filter = value.Split(",".ToCharArray())[0];

            if (!string.IsNullOrWhiteSpace(filter))
            {
                // A dot sends the text to float parsing only, so "3" is an int while "3.0" is
                // tried as a float.
                if (filter.Contains("."))
                {
                    if (float.TryParse(filter, out floatValue))
                    {
                        isFloat = true;
                    }

                    value = filter;
                }
                else if (int.TryParse(filter, out intValue))
                {
                    isInt = true;
                    value = filter;
                }
            }

            value = filter;
        }

        public string SymbolName => name;


        public int IntValue => intValue;

        public float FloatValue => floatValue;

        public bool IsIntValue => isInt;
        public bool IsFloatValue => isFloat;

        public bool ContainsNumeric => IsIntValue || IsFloatValue;

        public bool IsEnumNode => !ContainsNumeric;

        public object EnumObject => value;
        internal string Name => name;

        internal string Value
        {
            get => value;
            set
            {
                this.value = value;
                InitValidation();
            }
        }
    }
}
