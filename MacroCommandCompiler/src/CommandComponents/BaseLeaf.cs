using System;
using System.Xml.Linq;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// A word with no words beneath it.
    /// </summary>
    public abstract class BaseLeaf : AbstractCmdComponent
    {
        protected BaseLeaf(string name, CommandTokenType tokenType)
            : base(name, tokenType)
        {
        }

        /// <summary>
        /// Reads a leaf from its element: the word in the Name attribute, the kind in TokenType.
        /// </summary>
        protected BaseLeaf(XElement componentElement)
            : base((string)componentElement.Attribute("Name"), (CommandTokenType)Enum.Parse(typeof(CommandTokenType), (string)componentElement.Attribute("TokenType") ?? "STRINGVALUE"))
        {
        }
    }
}
