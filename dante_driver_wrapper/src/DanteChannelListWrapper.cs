/// <summary>
/// Gives index-based access to a native channel list. The list comes either from the constructor or
/// from parse, which stores the cast argument and returns this wrapper. Queries return 0 when no
/// list is held. Dispose(true) releases and deletes the list.
/// </summary>
public class DanteChannelListWrapper : PropertyWrapper, System.IDisposable
{
	protected DanteChannelList m_pChannelList = null;

	public DanteChannelListWrapper (DanteChannelList pChannelList, uint propertyType) : base(propertyType)
	{
		m_pChannelList = pChannelList;
	}

	private void releaseNativeMemory ()
	{
		if (m_pChannelList != null)
		{
			m_pChannelList.releaseResources ();
			Dante.Utils.deleteObject (ref m_pChannelList);
		}
		m_pChannelList = null;
	}
	
	public int getNumOfChannels()
	{
		return m_pChannelList != null ? m_pChannelList.getNumOfChannels () : 0;
	}

	public int getChannelId (int index)
	{
		if (m_pChannelList != null)
		{
			// If the list has no channel at this index, it returns null, and the method falls
			// through to the 0 return below.
			DanteChannel channel = m_pChannelList.getChannel (index);
			if (channel != null)
				return (int)channel.getChannelId ();
		}

		return 0;
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		m_pChannelList = (DanteChannelList)pDanteProperty;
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
