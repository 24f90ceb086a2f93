/*
 * The three states an item can take: new, done or ignored.
 */
namespace Model
{
    public enum ItemState
    {
        New,
        Done,
        Ignore
    }
}
