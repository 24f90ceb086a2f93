using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace ZenteZo
{
    /// <summary>
    /// What this version's blocks do (CTIMP014MicrophoneLEVEL and CINFO show it: numbered values
    /// with their payload widths, defaults, copies, comparison, the configuration, group and macro
    /// lines and the command payload), held once for the blocks that the converter names but whose
    /// own files the tree lacks. Such a block declares its values in its constructor, in payload
    /// order, each with its parameter number, its payload width and its default.
    /// </summary>
    public abstract class CParameterBlock : INotifyPropertyChanged
    {
        #region Declaration

        private sealed class SParameter
        {
            public String Name;
            public UInt16 Number;
            public UInt32 Size;
            public Type ValueType;
            public Object Default;
        }

        private static readonly CultureInfo _Culture = new CultureInfo("en-US");

        private readonly List<SParameter> _Parameters = new List<SParameter>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private UInt32 _ID;
        private String _RmrLabel = String.Empty;
        private bool _SendNotification = true;

        /// <summary>
        /// A block of an endpoint gives its number there; a command's block is 0.
        /// </summary>
        protected CParameterBlock(UInt16 blockNumber)
        {
            BlockNumber = blockNumber;
        }

        /// <summary>
        /// The block's number inside its endpoint: the first number of its configuration lines.
        /// </summary>
        public UInt16 BlockNumber { get; private set; }

        /// <summary>
        /// Declares a value. A number takes size characters in the payload. A text of size 0 takes
        /// as many characters as the value declared just before it holds (its length, the L value
        /// that the callers set); a text of another size fills that many characters, padded with
        /// NULs.
        /// </summary>
        protected void Parameter<T>(String name, UInt16 number, UInt32 size, T defaultValue)
        {
            _Parameters.Add(new SParameter { Name = name, Number = number, Size = size, ValueType = typeof(T), Default = defaultValue });
            _Values[name] = defaultValue;
        }

        protected T Get<T>(String name)
        {
            return (T)_Values[name];
        }

        protected void Set<T>(String name, T value)
        {
            _Values[name] = value;
            OnPropertyChanged(name);
        }

        #endregion

        #region Properties

        public UInt32 ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                OnPropertyChanged("ID");
            }
        }

        public String RmrLabel
        {
            get { return _RmrLabel; }
            set
            {
                _RmrLabel = value;
                OnPropertyChanged("RmrLabel");
            }
        }

        #endregion

        #region Methods

        public virtual void SetDefaultValues()
        {
            foreach (SParameter parameter in _Parameters)
            {
                Set(parameter.Name, parameter.Default);
            }
            ID = 0;
            RmrLabel = String.Empty;
        }

        /// <summary>
        /// Takes the values of another block of the same kind.
        /// </summary>
        public void SetValues(CParameterBlock other)
        {
            foreach (SParameter parameter in _Parameters)
            {
                Set(parameter.Name, other._Values[parameter.Name]);
            }
            ID = other.ID;
            RmrLabel = other.RmrLabel;
        }

        public override bool Equals(object other)
        {
            CParameterBlock block = other as CParameterBlock;
            return block != null && block.GetType() == GetType() && block.ID == ID && block.RmrLabel == RmrLabel
                && _Parameters.All(p => Object.Equals(_Values[p.Name], block._Values[p.Name]));
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return _Parameters.All(p => _Values[p.Name] != null);
        }

        /// <summary>
        /// The lines of this block alone: "block,ID," before each.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(String.Format("{0},{1},", BlockNumber, ID), ref configString);
        }

        /// <summary>
        /// Appends one line "beginning block,parameter,value" for each value, in declaration order.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            foreach (SParameter parameter in _Parameters)
            {
                configString += String.Format(_Culture, "{0}{1},{2},{3}\r\n", configBeginning, BlockNumber, parameter.Number, _Values[parameter.Name]);
            }
        }

        /// <summary>
        /// Overwrites configString with "block,ID".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", BlockNumber, ID);
        }

        /// <summary>
        /// "prefix,value" for the value with that parameter number when the block number is this
        /// block's; an empty string otherwise.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            SParameter parameter = _Parameters.FirstOrDefault(p => p.Number == parameterNumber);
            if (subBlockNumber == BlockNumber && parameter != null)
            {
                macrostring = String.Format(_Culture, "{0},{1}", prefix, _Values[parameter.Name]);
            }
        }

        /// <summary>
        /// The sum of the declared widths; a text that follows its length counts 0.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            payloadLength = String.Format("{0}", _Parameters.Sum(p => (long)p.Size));
        }

        /// <summary>
        /// Appends the values in declaration order, each as SetEPACommandPayload reads it back.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            foreach (SParameter parameter in _Parameters)
            {
                object value = _Values[parameter.Name];
                if (parameter.ValueType == typeof(String))
                {
                    string text = (string)value ?? String.Empty;
                    payload += parameter.Size == 0 ? text : text.PadRight((int)parameter.Size, '\0').Substring(0, (int)parameter.Size);
                }
                else
                {
                    decimal number = Convert.ToDecimal(value, _Culture);
                    payload += C1Packet.ConvertNumberToString(number, parameter.Size, number.ToString(_Culture).Length);
                }
            }
        }

        /// <summary>
        /// Reads the values in declaration order from a payload that GetEPACommandPayload (or the
        /// unit) wrote.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            object previous = null;
            foreach (SParameter parameter in _Parameters)
            {
                object value;
                if (parameter.ValueType == typeof(String))
                {
                    int count = parameter.Size == 0 ? Convert.ToInt32(previous, _Culture) : (int)parameter.Size;
                    value = payload.Substring(index, count).Trim('\0');
                    index += count;
                }
                else
                {
                    value = Convert.ChangeType(C1Packet.ConvertStringToNumber(payload, ref index, parameter.Size), parameter.ValueType, _Culture);
                }
                Set(parameter.Name, value);
                previous = value;
            }
        }

        /// <summary>
        /// The values by name, in declaration order.
        /// </summary>
        public IEnumerable<Tuple<String, Object>> GetParameters()
        {
            return _Parameters.Select(p => Tuple.Create(p.Name, _Values[p.Name]));
        }

        #endregion

        #region Event(s) and Notification method(s)

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
