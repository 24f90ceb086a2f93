using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using RmrProtocol_V10;

namespace SyneLia
{
	/// <summary>
	/// What the version's generated blocks do (CBoxDev and CGPIOATU_INCmd show their shape: an ID
	/// and a label, defaults, copies, comparison, the configuration, group and macro lines and the
	/// command payload), held once for the blocks and commands the converter names whose own files
	/// the tree lacks. A block declares its parameters in its constructor, in payload order, each
	/// with its number, its payload width and its default. A number takes its width in the payload,
	/// zero-padded. A text takes its width when that is not 0; else, when the number declared just
	/// before it bears its name and an L (its length, written from the text itself), as many
	/// characters as that holds; else it is written as it is and not read back, as the generated
	/// blocks do.
	/// </summary>
	public abstract class CParameterBlock : INotifyPropertyChanged
	{
		#region [ private struct ]
		private sealed class SParameter
		{
			public string Name;
			public ushort Number;
			public uint Size;
			public object Default;
			public bool Configured;
		}
		#endregion
		#region [ private member ]
		private static readonly CultureInfo _Culture = new CultureInfo("en-US");
		private readonly List<SParameter> _Parameters = new List<SParameter>();
		private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();
		private uint _ID;
		private string _RmrLabel = string.Empty;
		#endregion
		#region [ Construction ]
		/// <summary>
		/// A sub-block of a box gives its number there; a command's block gives 0.
		/// </summary>
		protected CParameterBlock(ushort blockNumber)
		{
			BlockNumber = blockNumber;
		}
		#endregion
		#region [ Declaration ]
		/// <summary>
		/// Declares a parameter. Only a configured parameter goes into the configuration lines, as
		/// the generated blocks write only those a device takes from its configuration.
		/// </summary>
		protected void Parameter<T>(string name, ushort number, uint size, T defaultValue, bool configured = false)
		{
			_Parameters.Add(new SParameter { Name = name, Number = number, Size = size, Default = defaultValue, Configured = configured });
			_Values[name] = defaultValue;
		}

		protected T Get<T>(string name)
		{
			return (T)_Values[name];
		}

		protected void Set<T>(string name, T value)
		{
			_Values[name] = value;
			OnPropertyChanged(name);
		}
		#endregion
		#region [ public get properties ]
		public ushort BlockNumber { get; private set; }

		public uint ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
				OnPropertyChanged("ID");
			}
		}

		public string RmrLabel
		{
			get { return _RmrLabel; }
			set
			{
				_RmrLabel = value;
				OnPropertyChanged("RmrLabel");
			}
		}
		#endregion
		#region [ public method ]
		public virtual void SetDefaultValues()
		{
			foreach (SParameter parameter in _Parameters)
			{
				_Values[parameter.Name] = parameter.Default;
			}
			ID = 0;
			RmrLabel = string.Empty;
		}

		/// <summary>
		/// Takes the values of another block of the same kind.
		/// </summary>
		public void SetValues(CParameterBlock other)
		{
			foreach (SParameter parameter in _Parameters)
			{
				_Values[parameter.Name] = other._Values[parameter.Name];
			}
			ID = other.ID;
			RmrLabel = other.RmrLabel;
		}

		public override bool Equals(object other)
		{
			CParameterBlock block = other as CParameterBlock;
			return block != null && block.GetType() == GetType() && block.ID == ID && block.RmrLabel == RmrLabel
				&& _Parameters.All(p => Equals(_Values[p.Name], block._Values[p.Name]));
		}

		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return RmrLabel != null && _Parameters.All(p => _Values[p.Name] != null);
		}

		/// <summary>
		/// The lines of this block alone, each after "block,ID,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			GetEPAConfigString(string.Format("{0},{1},", BlockNumber, ID), ref configString);
		}

		/// <summary>
		/// Appends "beginning block,parameter,value" and a line break for each configured
		/// parameter, in declaration order.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			foreach (SParameter parameter in _Parameters.Where(p => p.Configured))
			{
				configString += string.Format(_Culture, "{0}{1},{2},{3}\r\n", configBeginning, BlockNumber, parameter.Number, _Values[parameter.Name]);
			}
		}

		/// <summary>
		/// Reads back the value of a configuration line's parameter, the reverse of
		/// GetEPAConfigString. It returns false when the block has no such configured parameter.
		/// </summary>
		public virtual bool SetEPAConfigValue(ushort parameterNumber, string value)
		{
			SParameter parameter = _Parameters.FirstOrDefault(p => p.Configured && p.Number == parameterNumber);
			if (parameter != null)
			{
				Set(parameter.Name, parameter.Default is string ? (object)value : decimal.Parse(value, _Culture));
			}
			return parameter != null;
		}

		/// <summary>
		/// Overwrites configString with "block,ID".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", BlockNumber, ID);
		}

		/// <summary>
		/// "prefix,value" of the parameter asked for; empty when the block or parameter number is
		/// not this block's.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			SParameter parameter = _Parameters.FirstOrDefault(p => p.Number == parameterNumber);
			if (subBlockNumber == BlockNumber && parameter != null)
			{
				macrostring = string.Format(_Culture, "{0},{1}", prefix, _Values[parameter.Name]);
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			string payload = string.Empty;
			GetEPACommandPayload(ref payload);
			payloadLength = string.Format("{0}", payload.Length);
		}

		/// <summary>
		/// Appends the parameters in declaration order, in the form SetEPACommandPayload reads.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			for (int i = 0; i < _Parameters.Count; i++)
			{
				SParameter parameter = _Parameters[i];
				object value = _Values[parameter.Name];
				if (value is string)
				{
					string text = (string)value;
					payload += parameter.Size == 0 ? text : text.PadRight((int)parameter.Size, '\0').Substring(0, (int)parameter.Size);
				}
				else
				{
					// A length that a text after it takes is written from that text.
					decimal number = IsLengthOfNext(i) ? ((string)_Values[_Parameters[i + 1].Name]).Length : Convert.ToDecimal(value, _Culture);
					payload += C1Packet.ConvertNumberToString(number, parameter.Size, number.ToString(_Culture).Length);
				}
			}
		}

		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			for (int i = 0; i < _Parameters.Count && index < payload.Length; i++)
			{
				SParameter parameter = _Parameters[i];
				if (parameter.Default is string)
				{
					int length = parameter.Size != 0 ? (int)parameter.Size : i > 0 && IsLengthOfNext(i - 1) ? Convert.ToInt32(_Values[_Parameters[i - 1].Name], _Culture) : 0;
					length = Math.Min(length, payload.Length - index);
					_Values[parameter.Name] = payload.Substring(index, length).TrimEnd('\0');
					index += length;
				}
				else if (parameter.Size != 0)
				{
					_Values[parameter.Name] = C1Packet.ConvertStringToNumber(payload, ref index, parameter.Size);
				}
			}
		}
		#endregion
		#region [ private method ]
		private bool IsLengthOfNext(int index)
		{
			return index + 1 < _Parameters.Count && _Parameters[index + 1].Size == 0 && _Parameters[index + 1].Default is string && _Parameters[index].Name == _Parameters[index + 1].Name + "L";
		}
		#endregion
		#region [ EventHandler ]
		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
