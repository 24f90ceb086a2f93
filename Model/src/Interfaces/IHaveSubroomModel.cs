/*
 * Lets an implementer return a Subroom looked up by its unsigned ID.
 */
namespace Model.Interfaces
{
    public interface IHaveSubroomModel
    {
       Subroom GetSubroom(uint subroomID);
    }
}
