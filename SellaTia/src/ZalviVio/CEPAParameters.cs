using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RmrProtocol_V10;

namespace ZalviVio
{
    /// <summary>
    /// One parameter of a version-4 EPA sub-block or command: the property that holds its value,
    /// its parameter number in configure and macro lines, and the width of its text in a command
    /// payload.
    /// </summary>
    public sealed class CEPAParameter
    {
        public CEPAParameter(string name, uint parameterNumber, uint maxParameterSize)
        {
            Name = name;
            ParameterNumber = parameterNumber;
            MaxParameterSize = maxParameterSize;
        }

        public string Name { get; }

        public uint ParameterNumber { get; }

        public uint MaxParameterSize { get; }
    }

    /// <summary>
    /// The parameters of one version-4 EPA sub-block or command, declared in their payload order.
    /// Each value is the derived class's property of the parameter's name; the configure lines,
    /// macro strings and command payloads are built from that declaration.
    /// A number is sent as text zero-padded to its width. A string whose declaration follows one
    /// named as the string plus "L" is sent as is, that length parameter giving its length; any
    /// other string fills its whole width, padded with NUL characters.
    /// </summary>
    public abstract class CEPAParameters
    {
        #region Member Variables

        private readonly CEPAParameter[] _Parameters;
        private readonly PropertyInfo[] _Properties;

        #endregion

        #region Constructors

        protected CEPAParameters(uint subBlockNumber, params CEPAParameter[] parameters)
        {
            SubBlockNumber = subBlockNumber;
            _Parameters = parameters;
            _Properties = parameters.Select(p => GetType().GetProperty(p.Name)).ToArray();
            SetDefaultValues();
        }

        protected static CEPAParameter P(string name, uint parameterNumber, uint maxParameterSize)
        {
            return new CEPAParameter(name, parameterNumber, maxParameterSize);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The number of this sub-block within its block, as written in configure lines.
        /// </summary>
        public uint SubBlockNumber { get; }

        public UInt32 ID { get; set; }

        public string RmrLabel { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Numbers become 0 and strings empty.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            foreach (PropertyInfo property in _Properties)
            {
                property.SetValue(this, property.PropertyType == typeof(string) ? (object)String.Empty : Convert.ChangeType(0, property.PropertyType));
            }
            ID = 0;
            RmrLabel = String.Empty;
        }

        public void SetValues(CEPAParameters other)
        {
            for (int i = 0; i < _Properties.Length; i++)
            {
                _Properties[i].SetValue(this, _Properties[i].GetValue(other));
            }
            ID = other.ID;
            RmrLabel = other.RmrLabel;
        }

        public override bool Equals(object other)
        {
            CEPAParameters o = other as CEPAParameters;
            return o != null && o.GetType() == GetType() && ID == o.ID && RmrLabel == o.RmrLabel &&
                _Properties.All(p => Equals(p.GetValue(this), p.GetValue(o)));
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// No ranges are declared for these parameters, so every value counts as valid.
        /// </summary>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// One line per parameter, each beginning with this sub-block's number and ID.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(String.Format("{0},{1},", SubBlockNumber, ID), ref configString);
        }

        /// <summary>
        /// Appends "&lt;configBeginning&gt;&lt;sub-block&gt;,&lt;parameter&gt;,&lt;value&gt;" for each
        /// parameter, in declaration order.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            for (int i = 0; i < _Parameters.Length; i++)
            {
                configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, SubBlockNumber, _Parameters[i].ParameterNumber, _Properties[i].GetValue(this));
            }
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", SubBlockNumber, ID);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;value&gt;" for the parameter selected, or an empty string when this is
        /// another sub-block or the parameter is unknown.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            if (subBlockNumber == SubBlockNumber)
            {
                for (int i = 0; i < _Parameters.Length; i++)
                {
                    if (_Parameters[i].ParameterNumber == parameterNumber)
                    {
                        macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, _Properties[i].GetValue(this));
                        break;
                    }
                }
            }
        }

        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            payloadLength = String.Format("{0}", _Parameters.Sum(p => (long)p.MaxParameterSize));
        }

        /// <summary>
        /// Appends each parameter's payload text in declaration order; SetEPACommandPayload reads
        /// them back in the same order.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            for (int i = 0; i < _Parameters.Length; i++)
            {
                object value = _Properties[i].GetValue(this);
                if (value is string)
                {
                    string text = (string)value;
                    if (!HasLengthParameter(i))
                    {
                        text = text.Length > _Parameters[i].MaxParameterSize ? text.Substring(0, (int)_Parameters[i].MaxParameterSize) : text.PadRight((int)_Parameters[i].MaxParameterSize, '\0');
                    }
                    payload += text;
                }
                else
                {
                    decimal number = Convert.ToDecimal(value);
                    payload += C1Packet.ConvertNumberToString(number, _Parameters[i].MaxParameterSize, number.ToString(new CultureInfo("en-US")).Length);
                }
            }
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadStartPosition = 0;
            for (int i = 0; i < _Parameters.Length; i++)
            {
                if (_Properties[i].PropertyType == typeof(string))
                {
                    int length = HasLengthParameter(i) ? Convert.ToInt32(_Properties[i - 1].GetValue(this)) : (int)_Parameters[i].MaxParameterSize;
                    length = Math.Min(length, payload.Length - payloadStartPosition);
                    _Properties[i].SetValue(this, payload.Substring(payloadStartPosition, length).Trim('\0'));
                    payloadStartPosition += length;
                }
                else
                {
                    decimal number = C1Packet.ConvertStringToNumber(payload, ref payloadStartPosition, _Parameters[i].MaxParameterSize);
                    _Properties[i].SetValue(this, Convert.ChangeType(number, _Properties[i].PropertyType));
                }
            }
        }

        /// <summary>
        /// True when the parameter before the i-th is its length, named as it plus "L".
        /// </summary>
        private bool HasLengthParameter(int i)
        {
            return i > 0 && _Parameters[i - 1].Name == _Parameters[i].Name + "L";
        }

        #endregion
    }

    /// <summary>
    /// A version-4 EPA block (an endpoint of a device, the device itself or its stack): its ID and
    /// label, and the sub-blocks that are its properties. Configure lines and macro strings are
    /// those of its sub-blocks, in sub-block order, led by the block's endpoint type and ID.
    /// </summary>
    public abstract class CEPABlock
    {
        protected CEPABlock(ushort endPointType)
        {
            EndPointType = endPointType;
            RmrLabel = String.Empty;
        }

        public ushort EndPointType { get; }

        public UInt32 ID { get; set; }

        public string RmrLabel { get; set; }

        public IEnumerable<CEPAParameters> SubBlocks
        {
            get
            {
                return GetType().GetProperties()
                    .Where(p => typeof(CEPAParameters).IsAssignableFrom(p.PropertyType))
                    .Select(p => (CEPAParameters)p.GetValue(this))
                    .OrderBy(b => b.SubBlockNumber);
            }
        }

        public virtual void SetDefaultValues()
        {
            ID = 0;
            RmrLabel = String.Empty;
            foreach (CEPAParameters subBlock in SubBlocks)
            {
                subBlock.SetDefaultValues();
            }
        }

        public override bool Equals(object other)
        {
            CEPABlock o = other as CEPABlock;
            return o != null && o.GetType() == GetType() && ID == o.ID && RmrLabel == o.RmrLabel &&
                SubBlocks.SequenceEqual(o.SubBlocks);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return SubBlocks.All(b => b.IsValid());
        }

        /// <summary>
        /// "&lt;endpoint type&gt;,&lt;ID&gt;,&lt;sub-block&gt;,&lt;parameter&gt;,&lt;value&gt;" for every
        /// parameter of every sub-block.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = String.Format("{0},{1},", EndPointType, ID);
            foreach (CEPAParameters subBlock in SubBlocks)
            {
                subBlock.GetEPAConfigString(configBeginning, ref configString);
            }
        }

        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", EndPointType, ID);
        }

        /// <summary>
        /// "&lt;prefix&gt;,&lt;sub-block&gt;,&lt;parameter&gt;,&lt;value&gt;", or an empty string when the
        /// sub-block or parameter is unknown.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            foreach (CEPAParameters subBlock in SubBlocks.Where(b => b.SubBlockNumber == subBlockNumber))
            {
                subBlock.GetEPAMacroString(String.Format("{0},{1},{2}", prefix, subBlockNumber, parameterNumber), subBlockNumber, parameterNumber, ref macrostring);
            }
        }
    }

    /// <summary>
    /// A version-4 EPA command: its command type and the parameters it carries.
    /// </summary>
    public abstract class CEPACommand<T> where T : CEPAParameters, new()
    {
        private readonly Constants.EPayloadType _CommandType;
        private T _Data = new T();

        protected CEPACommand(Constants.EPayloadType commandType)
        {
            _CommandType = commandType;
            SetDefaultValues();
        }

        protected T Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public virtual void SetDefaultValues()
        {
            _Data.SetDefaultValues();
            _Data.ID = 1;
        }

        public override bool Equals(object other)
        {
            CEPACommand<T> o = other as CEPACommand<T>;
            return o != null && o.GetType() == GetType() && _Data.Equals(o._Data);
        }

        public override int GetHashCode()
        {
            return _Data.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return _Data.IsValid();
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)_CommandType).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _Data.GetEPAPayloadLength(ref payloadLength);
        }

        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = String.Empty;
            _Data.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _Data.SetEPACommandPayload(payload);
        }
    }
}
