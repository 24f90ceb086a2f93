/// <summary>
/// Wraps a connecting-address property that parse sets: parse casts the given DanteProperty, stores
/// it and returns this same wrapper. The default constructor leaves the wrapper empty.
/// Dispose(true) releases the held object's resources, deletes it and clears the field.
/// </summary>
public class ConnectingAddressWrapper : PropertyWrapper, System.IDisposable
{
	private ConnectingAddress m_pConnectingAddress	= null;

	public static uint PROPERTY_GROUP_TYPE = 19;

	/// Constructor
	public ConnectingAddressWrapper () : base(PROPERTY_GROUP_TYPE) {}
	
	private void releaseNativeMemory ()
	{
		if (m_pConnectingAddress != null)
		{
			m_pConnectingAddress.releaseResources ();
			Dante.Utils.deleteObject (ref m_pConnectingAddress);
		}
		m_pConnectingAddress = null;
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		m_pConnectingAddress = (ConnectingAddress) pDanteProperty;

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
