/// <summary>
/// Holds a native network-interface list property passed to the constructor and reports its
/// interface count, or 0 once nothing is held. Dispose(true) releases the native resources and
/// deletes the object. parse does not take the given property and returns null, so within this
/// class only the constructor fills the wrapper.
/// </summary>
public class AbsNetworkInterfacesListWrapper : PropertyWrapper, System.IDisposable
{
	private NetworkInterfaceListProperty m_pNativeProperty = null;

	/// Constructor
	public AbsNetworkInterfacesListWrapper (NetworkInterfaceListProperty pNativeProperty, uint propertyType): base(propertyType){
		m_pNativeProperty = pNativeProperty;
	}
	
	private void releaseNativeMemory ()	{
		if (m_pNativeProperty != null){
			NetworkInterfaceListProperty item = m_pNativeProperty;
			item.releaseResources();
			Dante.Utils.deleteObject(ref m_pNativeProperty);
			m_pNativeProperty = null;
		}
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		return null;
	}

	//-----------------------------------------------------------------
	// Wrapper interface
	//
	public int getNumberOfInterface ()
	{
		return m_pNativeProperty != null ? m_pNativeProperty.getNumberOfInterface () : 0;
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
