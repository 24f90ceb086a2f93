namespace Model
{
    /// <summary>
    /// Subrooms named by their role: the system room's own subroom always has ID 10001.
    /// </summary>
    public enum SubroomType : uint
    {
        SUBROOM_SYSTEM = 10001,
    }
}
