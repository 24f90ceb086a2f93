/*
 * Plain data holder for one user-defined command: id, label, press and release strings, and an
 * enabled flag.
 */
namespace WindowsDialer
{
    public class CustomCommand
    {
        public int Id { get; set; }
        public string CustomLabel { get; set; }
        public string CustomPressCommand { get; set; }
        public string CustomReleaseCommand { get; set; }
        public bool IsEnabled { get; set; }
        public CustomCommand() { }
    }
}
