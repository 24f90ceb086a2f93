namespace SellaLin
{
    public partial class Constants
    {
    }
}
