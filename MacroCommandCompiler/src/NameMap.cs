/*
 * Holds a property name, a wrapper name and a display alias, with RmrName falling back to
 * WrapperName when its own value is blank.
 */
namespace MacroCommandCompiler
{
    // Used internally in a comand to conversion between corresponding Macro and Wrapper names
    public class NameMap
    {
        string _rmrName;
        
        public NameMap() { }
        public NameMap(string rmrPropertyName, string rmrNameAlias, string displayName) : this()
        {
            RmrName = rmrPropertyName;
            WrapperName = rmrNameAlias;
            Alias = displayName;
        }

        /// <summary>
        /// Copies only non-blank values, so blank ones stay null; checking _rmrName keeps the
        /// WrapperName fallback from being stored as the copy's own name.
        /// </summary>
        public NameMap (NameMap nm)
        {
            if (!string.IsNullOrWhiteSpace(nm._rmrName)) { _rmrName = nm.RmrName; }
            if (!string.IsNullOrWhiteSpace(nm.Alias)) { Alias = nm.Alias; }
            if (!string.IsNullOrWhiteSpace(nm.WrapperName)) { WrapperName = nm.WrapperName; }
        }
        public string Alias { get; protected set; }
        public string WrapperName { get; protected set; }
        public string RmrName
        {
            // With _rmrName null and WrapperName "X", this returns "X"; if both are blank, it
            // returns the raw _rmrName.
            get { return string.IsNullOrWhiteSpace(_rmrName) && !string.IsNullOrWhiteSpace(WrapperName) ? WrapperName : _rmrName; }
            protected set { _rmrName = value; }
        }

        public override string ToString()
        {
            // A null WrapperName concatenates as empty, giving "Name()".
            return RmrName + "(" + WrapperName + ")";
        }
    }

}
