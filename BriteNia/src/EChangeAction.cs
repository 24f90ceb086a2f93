/*
 * Names the kinds of model change; None is zero, the default.
 */
namespace BriteNia
{
  public enum EChangeAction
  {
    None,
    Add,
    Delete,
    Rename,
    Reset,
  }
}
