using System;
using System.Globalization;

namespace EPATimpProtocol_V3
{
    /// <summary>
    /// Walks the fields of an EPA Timp payload in their wire order, either writing them into a
    /// new payload or reading them back from a received one. A number goes out as a fixed count of
    /// decimal digits; a string goes out as four digits of length followed by its characters.
    /// </summary>
    public sealed class CEPAPayload
    {
        private const int _LengthDigits = 4;
        private static readonly CultureInfo _Culture = new CultureInfo("en-US");

        private string _Payload;
        private int _Index;
        private readonly bool _Reading;

        /// <summary>
        /// Starts an empty payload to write into.
        /// </summary>
        public CEPAPayload()
        {
            _Payload = string.Empty;
        }

        /// <summary>
        /// Starts reading the given payload from its first character.
        /// </summary>
        public CEPAPayload(string payload)
        {
            _Payload = payload ?? string.Empty;
            _Reading = true;
        }

        public string Payload
        {
            get { return _Payload; }
        }

        /// <summary>
        /// A whole number in width digits, with a leading minus sign when it is negative. A field
        /// that is missing or not a number reads as 0.
        /// </summary>
        public void Number(ref decimal value, int width)
        {
            if (_Reading)
            {
                decimal read;
                value = decimal.TryParse(Take(width), NumberStyles.Number, _Culture, out read) ? read : 0m;
            }
            else
            {
                string digits = Math.Abs(decimal.Truncate(value)).ToString("0", _Culture).PadLeft(value < 0 ? width - 1 : width, '0');
                _Payload += (value < 0 ? "-" : string.Empty) + digits;
            }
        }

        /// <summary>
        /// A number that may have a fraction, carried as a length-prefixed string.
        /// </summary>
        public void Decimal(ref decimal value)
        {
            string text = _Reading ? null : value.ToString(_Culture);
            decimal length = 0m;
            Text(ref text, ref length);
            if (_Reading)
            {
                decimal read;
                value = decimal.TryParse(text, NumberStyles.Number, _Culture, out read) ? read : 0m;
            }
        }

        /// <summary>
        /// A string of exactly width characters, such as the discovery status.
        /// </summary>
        public void Fixed(ref string value, int width)
        {
            if (_Reading)
            {
                value = Take(width);
            }
            else
            {
                _Payload += (value ?? string.Empty).PadRight(width).Substring(0, width);
            }
        }

        /// <summary>
        /// A length-prefixed string. The length written is the string's own; reading sets both the
        /// string and its length field.
        /// </summary>
        public void Text(ref string value, ref decimal length)
        {
            if (_Reading)
            {
                decimal count = 0m;
                Number(ref count, _LengthDigits);
                value = Take((int)count);
                length = value.Length;
            }
            else
            {
                string text = value ?? string.Empty;
                decimal count = text.Length;
                Number(ref count, _LengthDigits);
                _Payload += text;
            }
        }

        private string Take(int count)
        {
            int available = Math.Max(0, Math.Min(count, _Payload.Length - _Index));
            string s = _Payload.Substring(Math.Min(_Index, _Payload.Length), available);
            _Index += available;
            return s;
        }
    }

    /// <summary>
    /// The fields of one EPA command or endpoint block. Each block lists its fields once, in wire
    /// order, and that one list both writes and reads the payload.
    /// </summary>
    public abstract class CEPABlock
    {
        protected abstract void Fields(CEPAPayload payload);

        public void GetEPACommandPayload(ref string payload)
        {
            CEPAPayload p = new CEPAPayload();
            Fields(p);
            payload += p.Payload;
        }

        public void SetEPACommandPayload(string payload)
        {
            Fields(new CEPAPayload(payload));
        }
    }

    /// <summary>
    /// An EPA command: its command type and the block that carries its payload.
    /// </summary>
    public abstract class CEPACmd
    {
        protected CEPACmd(uint commandType)
        {
            CommandType = commandType;
        }

        protected abstract CEPABlock Block { get; }

        /// <summary>
        /// The command type the packet header carries for this command.
        /// </summary>
        public uint CommandType { get; }

        /// <summary>
        /// Checks the command's values against their ranges; the commands of this version carry
        /// none.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        public void GetEPACommandTypeString(ref string commandType)
        {
            commandType = CommandType.ToString(CultureInfo.InvariantCulture);
        }

        public void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            Block.GetEPACommandPayload(ref payload);
        }

        public void SetEPACommandPayload(string payload)
        {
            Block.SetEPACommandPayload(payload);
        }

        /// <summary>
        /// Takes the other command's field values, through its payload.
        /// </summary>
        protected void CopyFrom(CEPACmd other)
        {
            string payload = string.Empty;
            other.GetEPACommandPayload(ref payload);
            SetEPACommandPayload(payload);
        }
    }
}
