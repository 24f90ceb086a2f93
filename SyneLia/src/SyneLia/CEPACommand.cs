namespace SyneLia
{
	/// <summary>
	/// A command of the version as CGPIOATU_INCmd is written: one parameter block whose ID is 1 by
	/// default, its command type (the payload type's number) and its payload, which is the block's
	/// alone.
	/// </summary>
	public abstract class CEPACommand<TBlock> where TBlock : CParameterBlock, new()
	{
		/// <remarks/>
		protected TBlock _Block = new TBlock();

		protected CEPACommand(Constants.EPayloadType payloadType)
		{
			PayloadType = payloadType;
			SetDefaultValues();
		}

		public Constants.EPayloadType PayloadType { get; private set; }

		public virtual void SetDefaultValues()
		{
			_Block.SetDefaultValues();
			_Block.ID = 1;
		}

		public void SetValues(CEPACommand<TBlock> other)
		{
			_Block = new TBlock();
			_Block.SetValues(other._Block);
		}

		public override bool Equals(object other)
		{
			return other is CEPACommand<TBlock> && other.GetType() == GetType() && _Block.Equals(((CEPACommand<TBlock>)other)._Block);
		}

		public override int GetHashCode()
		{
			return _Block.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return _Block.IsValid();
		}

		public virtual void GetEPACommandTypeString(ref string commandType)
		{
			commandType = ((int)PayloadType).ToString();
		}

		public virtual void GetEPACommandPayloadLength(ref string payloadLength)
		{
			_Block.GetEPAPayloadLength(ref payloadLength);
		}

		/// <summary>
		/// Cleared first, so the result holds only what the block writes.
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
