using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace EvveTor
{
    /// <summary>
    /// One parameter of a version 7 block: its name, its number in the block, its width in a
    /// payload and the type its property has.
    /// </summary>
    public class CEPAParameter
    {
        public CEPAParameter(string name, uint number, uint maxParameterSize, Type type)
        {
            Name = name;
            ParameterNumber = number;
            MaxParameterSize = maxParameterSize;
            Type = type;
        }

        public string Name { get; private set; }

        public uint ParameterNumber { get; private set; }

        public uint MaxParameterSize { get; private set; }

        public Type Type { get; private set; }

        public bool IsText
        {
            get { return Type == typeof(string); }
        }
    }

    /// <summary>
    /// The common body of the version 7 blocks written after the generated ones that stand: a
    /// block number, its parameters in order and their values, and the EPA texts built from them.
    /// A config line reads "&lt;prefix&gt;&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;\r\n", as the
    /// generated blocks write it. In a payload a number takes its parameter's width, zero-padded,
    /// and a text is preceded by the parameter named after it with an L appended when the block
    /// has one (its length), or else fills its width, padded with NULs.
    /// </summary>
    public abstract class CEPABlock : INotifyPropertyChanged
    {
        private readonly CEPAParameter[] _Parameters;
        private readonly object[] _Values;

        protected CEPABlock(uint subBlockNumber, params CEPAParameter[] parameters)
        {
            SubBlockNumber = subBlockNumber;
            _Parameters = parameters;
            _Values = new object[parameters.Length];
            SetDefaultValues();
        }

        /// <summary>
        /// The block's number within its endpoint.
        /// </summary>
        public uint SubBlockNumber { get; private set; }

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public IList<CEPAParameter> Parameters
        {
            get { return _Parameters; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Numbers go back to 0 and texts to empty.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            for (int i = 0; i < _Parameters.Length; i++)
            {
                _Values[i] = _Parameters[i].IsText ? (object)string.Empty : Convert.ChangeType(0, _Parameters[i].Type);
            }
        }

        /// <summary>
        /// Copies ID, label and every parameter value of a block of the same kind.
        /// </summary>
        public void SetValues(CEPABlock other)
        {
            ID = other.ID;
            RmrLabel = other.RmrLabel;
            for (int i = 0; i < _Parameters.Length; i++)
            {
                _Values[i] = other._Values[i];
            }
        }

        public override bool Equals(object other)
        {
            CEPABlock block = other as CEPABlock;
            if (block == null || block.GetType() != GetType() || block.ID != ID || block.RmrLabel != RmrLabel)
            {
                return false;
            }
            for (int i = 0; i < _Parameters.Length; i++)
            {
                if (!_Values[i].Equals(block._Values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode() ^ (int)ID;
        }

        public virtual bool IsValid()
        {
            return RmrLabel != null;
        }

        /// <summary>
        /// The block's own lines, prefixed by its block number and ID.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(string.Format("{0},{1},", SubBlockNumber, ID), ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            for (int i = 0; i < _Parameters.Length; i++)
            {
                configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, SubBlockNumber, _Parameters[i].ParameterNumber, _Values[i]);
            }
        }

        /// <summary>
        /// Overwrites configString with "&lt;block&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", SubBlockNumber, ID);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;value&gt;" of the parameter asked for; empty when the block or
        /// parameter number is not this block's.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if (subBlockNumber == SubBlockNumber)
            {
                for (int i = 0; i < _Parameters.Length; i++)
                {
                    if (_Parameters[i].ParameterNumber == parameterNumber)
                    {
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, _Values[i]);
                    }
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            string payload = string.Empty;
            GetEPACommandPayload(ref payload);
            payloadLength = payload.Length.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Appends the parameters in order, in the form SetEPACommandPayload reads.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            for (int i = 0; i < _Parameters.Length; i++)
            {
                CEPAParameter parameter = _Parameters[i];
                if (parameter.IsText)
                {
                    string text = (string)_Values[i];
                    payload += LengthOf(i) >= 0 ? text : text.PadRight((int)parameter.MaxParameterSize, '\0').Substring(0, (int)parameter.MaxParameterSize);
                }
                else
                {
                    int textFor = TextFor(i);
                    decimal number = textFor >= 0 ? ((string)_Values[textFor]).Length : Convert.ToDecimal(_Values[i], CultureInfo.InvariantCulture);
                    payload += C1Packet.ConvertNumberToString(number, parameter.MaxParameterSize, number.ToString(CultureInfo.InvariantCulture).Length);
                }
            }
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            int index = 0;
            for (int i = 0; i < _Parameters.Length; i++)
            {
                CEPAParameter parameter = _Parameters[i];
                if (parameter.IsText)
                {
                    int lengthAt = LengthOf(i);
                    int length = lengthAt >= 0 ? Convert.ToInt32(_Values[lengthAt], CultureInfo.InvariantCulture) : (int)parameter.MaxParameterSize;
                    _Values[i] = payload.Substring(index, length).Trim('\0');
                    index += length;
                }
                else
                {
                    _Values[i] = Convert.ChangeType(C1Packet.ConvertStringToNumber(payload, ref index, parameter.MaxParameterSize), parameter.Type, CultureInfo.InvariantCulture);
                }
            }
        }

        protected T GetValue<T>(int index)
        {
            return (T)_Values[index];
        }

        protected void SetValue<T>(int index, T value)
        {
            _Values[index] = _Parameters[index].IsText ? (object)(value == null ? string.Empty : value.ToString()) : value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_Parameters[index].Name));
        }

        /// <summary>
        /// The index of the length parameter of the text at index, or -1 when it has none.
        /// </summary>
        private int LengthOf(int index)
        {
            return Array.FindIndex(_Parameters, p => !p.IsText && p.Name == _Parameters[index].Name + "L");
        }

        /// <summary>
        /// The index of the text whose length the parameter at index holds, or -1.
        /// </summary>
        private int TextFor(int index)
        {
            string name = _Parameters[index].Name;
            return name.EndsWith("L") ? Array.FindIndex(_Parameters, p => p.IsText && p.Name + "L" == name) : -1;
        }
    }
}
