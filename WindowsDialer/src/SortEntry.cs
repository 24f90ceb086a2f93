/*
 * Plain data holder for a sortable item: name, id, and a description the two-argument constructor
 * leaves unset.
 */
namespace WindowsDialer
{
    public class SortEntry
    {
        public string Name { get; set;}
        public int Id { get; set;}
        public SortEntry() { }
        public SortEntry(string name, int id)
        {
            this.Name = name;
            this.Id = id;
        }
        public string Description { get; set; }
    }
}
