/*
 * Holds one protocol frame: command type, device and slot numbers, and body. Assigning Body also
 * sets Length to the body length plus six, which is the frame size GenericCommandBuilder produces
 * for it.
 */
namespace Dialog20Updater.Command
{
    public class Command
    {
        public const byte StartByte = 0xFD;
        public const byte EndByte = 0xFE;

        private byte[] _body = new byte[] { };

        public Command()
        {

        }

        public ICommandType Id { get; set; }
        public int Device { get; set; }
        public int Slot { get; set; }
        public int Length { get; set; }
        public byte[] Body 
        { 
            get => _body;
            set
            {
                _body = value;
                Length = _body.Length + 6;
            }
        }

    }
}
