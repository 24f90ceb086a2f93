/*
 * Holds one property value as raw bytes tagged with a numeric id, type id and string identifier,
 * plus caller-settable alias and type metadata.
 */
using System;

namespace MacroCommandCompiler.Utils
{
	public class ValueData
	{
		/// <summary>
		/// Value starts as an empty array, not null; strings stay null.
		/// </summary>
		public ValueData()
		{
			this.PropertyId = 0;
			this.PropertyTypeID = 0;
			this.Value = new byte[0];
		}

		public ValueData(uint pId, ushort typeId, byte[] value, string sId) : this()
		{
			this.PropertyId = pId;
			this.PropertyTypeID = typeId;
			this.Value = value;
			this.Identifier = sId;
		}

		/// <summary>
		/// Chains through the four-argument constructor, then sets Alias.
		/// </summary>
		public ValueData(uint pId, ushort typeId, byte[] value, string sId, string alias) : this(pId, typeId, value, sId)
		{
			this.Alias = alias;
		}

		public uint PropertyId { get; protected set; }
		public ushort PropertyTypeID { get; protected set; }
		public byte[] Value { get; protected set; }
		public string Identifier { get; protected set; }
		public string RoomRIdentifier { get; set; }

		public Type PropertyType { get; set; }
		public string Alias { get; set; }
		public Type AliasType { get; set; }
	}
}
