using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using RmrProtocol_V10;

namespace DaldaVan
{
    /// <summary>
    /// The pattern of this version's blocks (CVISCACMD and CTIMP013Bma360_MicBF show it: the values
    /// of a block with their parameter numbers and payload widths, SetDefaultValues, SetValues,
    /// Equals, the configuration, group and macro strings and, for a command, its payload) written
    /// once for the blocks that the converter names but whose own files the tree lacks. Each such
    /// block declares its parameters in its constructor, in payload order; its lines and its payload
    /// follow from that declaration.
    /// </summary>
    public abstract class CEPABlock : INotifyPropertyChanged
    {
        #region Declaration

        private sealed class SParameter
        {
            public String Name;
            public UInt32 Number;
            public UInt32 Size;
            public Type ValueType;
            public Object Default;
        }

        private static readonly CultureInfo _Culture = new CultureInfo("en-US");

        private readonly List<SParameter> _Parameters = new List<SParameter>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private UInt32 _ID;
        private String _RmrLabel = String.Empty;
        protected bool _SendNotification = true;

        /// <summary>
        /// The number of this block inside its endpoint, the first number of each of its lines.
        /// </summary>
        protected virtual UInt16 BlockNumber { get { return 0; } }

        /// <summary>
        /// Declares a parameter. A number is carried in the payload in size characters; a text of
        /// size 0 is carried as it is, its length given by the number declared just before it (the
        /// L parameter); a text of another size fills that many characters, padded with NULs.
        /// </summary>
        protected void Parameter<T>(String name, UInt32 number, UInt32 size, T defaultValue)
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
            if (Object.Equals(_Values[name], value))
            {
                return;
            }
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
                if (_ID != value)
                {
                    _ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String RmrLabel
        {
            get { return _RmrLabel; }
            set
            {
                if (_RmrLabel != value)
                {
                    _RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets each parameter to its default value.
        /// </summary>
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
        /// Sets the values of this block from another block of the same kind.
        /// </summary>
        public void SetValues(CEPABlock other)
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
            CEPABlock o = other as CEPABlock;
            return o != null && o.GetType() == GetType() && ID == o.ID && RmrLabel == o.RmrLabel &&
                _Parameters.All(p => Object.Equals(_Values[p.Name], o._Values[p.Name]));
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
        }

        /// <summary>
        /// Generate the epa configuration string for this block: "block,index," then one line per
        /// parameter.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(String.Format("{0},{1},", BlockNumber, ID), ref configString);
        }

        /// <summary>
        /// Appends one line "beginning block,parameter,value" per parameter; the beginning already
        /// holds the endpoint type and number, or the block and index.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            foreach (SParameter parameter in _Parameters)
            {
                configString += String.Format(_Culture, "{0}{1},{2},{3}\r\n", configBeginning, BlockNumber, parameter.Number, _Values[parameter.Name]);
            }
        }

        /// <summary>
        /// Replaces configString with "block,index".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", BlockNumber, ID);
        }

        /// <summary>
        /// Gives "prefix,value" for the parameter of this block with the number asked for, and an
        /// empty string for any other block or parameter number.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            if (subBlockNumber == BlockNumber)
            {
                SParameter parameter = _Parameters.FirstOrDefault(p => p.Number == parameterNumber);
                if (parameter != null)
                {
                    macrostring = String.Format(_Culture, "{0},{1}", prefix, _Values[parameter.Name]);
                }
            }
        }

        /// <summary>
        /// The fixed part of the payload: the sum of the parameters' widths.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            payloadLength = String.Format("{0}", _Parameters.Sum(p => (long)p.Size));
        }

        /// <summary>
        /// Appends the payload of this block: each number in its width, each text after its length.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            foreach (SParameter parameter in _Parameters)
            {
                Object value = _Values[parameter.Name];
                if (parameter.ValueType == typeof(String))
                {
                    String text = (String)value ?? String.Empty;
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
        /// Sets each parameter from the payload, read in the order GetEPACommandPayload writes it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int start = 0;
            decimal length = 0;
            foreach (SParameter parameter in _Parameters)
            {
                if (parameter.ValueType == typeof(String))
                {
                    int size = parameter.Size == 0 ? Convert.ToInt32(length) : (int)parameter.Size;
                    Set(parameter.Name, payload.Substring(start, size).Trim('\0'));
                    start += size;
                }
                else
                {
                    length = C1Packet.ConvertStringToNumber(payload, ref start, parameter.Size);
                    Set(parameter.Name, Convert.ChangeType(length, parameter.ValueType, _Culture));
                }
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (_SendNotification && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}

namespace DaldaVan
{
    /// <summary>
    /// A command of this version around its one block (the pattern of CVISCACMDCmd): the block
    /// gives the command's payload.
    /// </summary>
    public abstract class CEPACommand<T> where T : CEPABlock, new()
    {
        private T _Block = new T();

        protected CEPACommand()
        {
            SetDefaultValues();
        }

        protected T Block
        {
            get { return _Block; }
            set { _Block = value; }
        }

        public virtual void SetDefaultValues()
        {
            _Block.SetDefaultValues();
            _Block.ID = 1;
        }

        public override bool Equals(object other)
        {
            return other != null && other.GetType() == GetType() && _Block.Equals(((CEPACommand<T>)other)._Block);
        }

        public override int GetHashCode()
        {
            return _Block.GetHashCode();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _Block.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Replaces payload with the payload of the block.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _Block.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _Block.SetEPACommandPayload(payload);
        }
    }
}

namespace DaldaVan
{
    /// <summary>
    /// An endpoint of this version (a microphone, an output, a processing block, a device) made of
    /// its blocks: its configuration lines are those of its blocks after "type,number,", and a
    /// macro asks the block with the number given.
    /// </summary>
    public abstract class CEPAEndPoint : INotifyPropertyChanged
    {
        private readonly List<CEPABlock> _Blocks = new List<CEPABlock>();
        private UInt32 _ID;
        private String _RmrLabel = String.Empty;

        /// <summary>
        /// The endpoint type, the first number of each configuration line.
        /// </summary>
        protected abstract UInt16 EndPointType { get; }

        protected void Block(CEPABlock block)
        {
            _Blocks.Add(block);
        }

        protected T GetBlock<T>() where T : CEPABlock
        {
            return _Blocks.OfType<T>().First();
        }

        protected void SetBlock<T>(T value) where T : CEPABlock
        {
            _Blocks[_Blocks.IndexOf(GetBlock<T>())] = value;
            OnPropertyChanged(typeof(T).Name.Substring(1));
        }

        public UInt32 ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String RmrLabel
        {
            get { return _RmrLabel; }
            set
            {
                if (_RmrLabel != value)
                {
                    _RmrLabel = value;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        public virtual void SetDefaultValues()
        {
            foreach (CEPABlock block in _Blocks)
            {
                block.SetDefaultValues();
            }
        }

        public override bool Equals(object other)
        {
            CEPAEndPoint o = other as CEPAEndPoint;
            return o != null && o.GetType() == GetType() && ID == o.ID && RmrLabel == o.RmrLabel && _Blocks.SequenceEqual(o._Blocks);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Appends the lines of every block, each beginning with "type,number,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string begin = String.Format("{0},{1},", EndPointType, ID);
            foreach (CEPABlock block in _Blocks)
            {
                block.GetEPAConfigString(begin, ref configString);
            }
        }

        /// <summary>
        /// Replaces configString with "type,number".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", EndPointType, ID);
        }

        /// <summary>
        /// Gives "prefix,value" for the parameter asked for of the block with that number, and an
        /// empty string when the endpoint has no such block or parameter.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            foreach (CEPABlock block in _Blocks)
            {
                block.GetEPAMacroString(prefix, subBlockNumber, parameterNumber, ref macrostring);
                if (macrostring.Length > 0)
                {
                    break;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
