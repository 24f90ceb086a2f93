using WindowsDialer.Utils;


namespace WindowsDialer
{
    /// <summary>
    /// Handler signature for events raised with TelvevanManagerEventArgs.
    /// </summary>
    public delegate void TelvevanManagerEventHandler(object sender, TelvevanManagerEventArgs e);
}
