/// <summary>
/// Exposes a device's transmit flow list: its flow count, the limits on flows and slots, and the
/// ID, latency and maximum packet frames (returned by getFpp) of the flow at a given index. The
/// list comes from the constructor or from parse, which stores the cast argument and returns this
/// wrapper. Each query returns 0 when no list is held or the index has no flow. Dispose(true)
/// releases and deletes the list.
/// </summary>
public class MulticastFlowListWrapper : PropertyWrapper, System.IDisposable
{
	protected DeviceTxFlowList m_pTxFlowList = null;

	public static uint PROPERTY_GROUP_TYPE = 14;

	/// Constructor
	public MulticastFlowListWrapper (DeviceTxFlowList pTxFlowList) : base(PROPERTY_GROUP_TYPE)
	{
		m_pTxFlowList = pTxFlowList;
	}
	
	private void releaseNativeMemory ()
	{
		if (m_pTxFlowList != null)
		{
			m_pTxFlowList.releaseResources ();
			Dante.Utils.deleteObject (ref m_pTxFlowList);
		}
		m_pTxFlowList = null;
	}
	
	public int getNumOfMulticastFlows()
	{
		return m_pTxFlowList != null ? m_pTxFlowList.getNumberOfTxFlows () : 0;
	}
	
	public int getMaxTxFlow()
	{
		return m_pTxFlowList != null ? m_pTxFlowList.getMaxTxFlows () : 0;
	}
	
	public int getMaxTxFlowsSlots()
	{
		return m_pTxFlowList != null ? m_pTxFlowList.getMaxTxFlowSlots () : 0;
	}

	public ushort getId (int index)
	{
		if (m_pTxFlowList != null)
		{
			// Each per-index getter looks the flow up again; if the lookup returns null, the
			// getter falls back to 0.
			DeviceTxFlow deviceTxFlow = m_pTxFlowList.getTxFlow (index);
			if (deviceTxFlow != null)
				return deviceTxFlow.getID ();
		}
		
		return 0;
	}
	
	public uint getLatency (int index)
	{
		if (m_pTxFlowList != null)
		{
			DeviceTxFlow deviceTxFlow = m_pTxFlowList.getTxFlow (index);
			if (deviceTxFlow != null)
					return deviceTxFlow.getLatency ();
		}

		return 0;
	}
	
	public ushort getFpp (int index)
	{
		if (m_pTxFlowList != null)
		{
			DeviceTxFlow deviceTxFlow = m_pTxFlowList.getTxFlow (index);
			if (deviceTxFlow != null)
				return deviceTxFlow.getMaxPacketFrames ();
		}

		return 0;
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		m_pTxFlowList = (DeviceTxFlowList)pDanteProperty;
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
