/*
 * Plain data holder pairing an integer id with a display name.
 */
namespace WindowsDialer
{
    public class ComboboxEntry
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ComboboxEntry() {} 
    }
}
