/*
 * Pairs a numeric tag ID with an optional name, and displays the name or, when the name is null or
 * empty, a label built from the ID.
 */
namespace Model
{
    public class FlowTagInfo
    {
        private int _id;
        private string _name;

        public int Id { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(Name))
            {
                // Example: Id 7 with no name displays as T_7.
                return string.Format("T_{0}", Id);
            }
            return Name;
        }
    }
}
