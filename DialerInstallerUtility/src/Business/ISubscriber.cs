/*
 * Defines an observer contract whose Update receives an untyped sender and untyped content.
 */
namespace DialerInstallerUtility.Business
{
    public interface ISubscriber
    {
        void Update(object sender, object content);
    }
}
