/// <summary>
/// Wraps a device receive-flow property and reports its maximum and current Rx flow counts,
/// returning 0 for both when nothing is held. The property comes from the second constructor or
/// from parse, which stores the cast argument and returns this wrapper. Dispose(true) releases and
/// deletes it.
/// </summary>
public class RxFlowWrapper : PropertyWrapper, System.IDisposable
{
	protected DeviceRxFlow m_pRxFlow = null;

	public static uint PROPERTY_GROUP_TYPE = 18;

	public RxFlowWrapper () : base(PROPERTY_GROUP_TYPE) {}

	public RxFlowWrapper (DeviceRxFlow pRxFlow) : base(PROPERTY_GROUP_TYPE)
	{
		m_pRxFlow = pRxFlow;
	}

	private void releaseNativeMemory ()
	{
		if (m_pRxFlow != null)
		{
			m_pRxFlow.releaseResources ();
			Dante.Utils.deleteObject (ref m_pRxFlow);
		}
		m_pRxFlow = null;
	}
	
	public ushort getMaxRxFlows()
	{
		return m_pRxFlow != null ? m_pRxFlow.getMaxRxFlows () : (ushort)0;
	}
	
	public ushort getNumRxFlows()
	{
		return m_pRxFlow != null ? m_pRxFlow.getNumRxFlows () : (ushort)0;
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		m_pRxFlow = (DeviceRxFlow)pDanteProperty;
		return this;
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			releaseNativeMemory ();
		}
	}

	public void Dispose()
	{
		this.Dispose (true);
		System.GC.SuppressFinalize (this);
	}
}
