/*
 * Holds one route endpoint word and whether it has been filled in. RouteIdToken creates it with
 * IsSet true when it parses that word.
 */
namespace MacroCommandCompiler.Tokens
{
    internal class IdPairs
    {
        private bool   isSet;
        private string name;

        public IdPairs(bool isSet, string name)
        {
            this.isSet = isSet;
            this.name  = name;
        }

        public bool IsSet
        {
            get => isSet;
            set => isSet = value;
        }

        public string Name
        {
            set => name = value;

            get => name;
        }
    }
}
