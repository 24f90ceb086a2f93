using System.Xml.Linq;


namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// Called for Intrinsic value types (nonobjects)
    /// </summary>
    public class ValueLeaf : BaseLeaf
    {
        #region Constructors
        /// <summary>
        /// Every name-only ValueLeaf is tagged STRINGVALUE, whatever text it holds.
        /// </summary>
        public ValueLeaf(string name) : base(name, CommandTokenType.STRINGVALUE)
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="vlf"></param>
        public ValueLeaf(ValueLeaf vlf) : this(vlf._name)
        {
        }

        /// <summary>
        /// De-Serializes type ValueLeaf
        /// </summary>
        /// <param name="componentElement"></param>
        public ValueLeaf(XElement componentElement) :base(componentElement)
        {
        }


        #endregion Constructors

        #region Methods
        /// <summary>
        /// The display text is the bare name, so a copy made from another leaf prints the same.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Always has a selection by definition... because selectors validate their selections.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool HasSelection()
        {
            // Always true here; selector subclasses override it to report their own state.
            return true;
        }
        #endregion Methods
    }
}
