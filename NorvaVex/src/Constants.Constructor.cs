/*
 * Gives Constants a public parameterless constructor that runs no code.
 */
namespace NorvaVex
{
    public partial class Constants
    {       
    public Constants() { }
    }
}
