/// <summary>
/// Wraps a Tx flow property under the fixed property type 1000. Unlike the other wrappers, parse
/// builds and returns a new wrapper that holds the cast argument and leaves this instance
/// unchanged. Disposing only drops the reference and never calls releaseResources or deleteObject.
/// </summary>
public class DanteTxFlowsPropertyWrapper : PropertyWrapper, System.IDisposable
{
	private DanteTxFlowProperty m_pNativeProperty = null;

	/// Constructor
	public DanteTxFlowsPropertyWrapper () : base(1000) {}

	private void releaseNativeMemory ()
	{
		if (m_pNativeProperty != null)
			m_pNativeProperty = null;
	}

	override public PropertyWrapper parse (DanteProperty pDanteProperty)
	{
		DanteTxFlowsPropertyWrapper wrapper = new DanteTxFlowsPropertyWrapper();
		
		if (pDanteProperty != null)
		{
			wrapper.m_pNativeProperty = (DanteTxFlowProperty) pDanteProperty;
		}
		
		return wrapper;
	}
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (m_pNativeProperty != null)
				m_pNativeProperty = null;
		}
	}

	public void Dispose()
	{
		this.Dispose (true);
		System.GC.SuppressFinalize (this);
	}
}
