using System.Linq;

namespace HDLCommMgr.Interfaces
{
	/// <summary>
	/// This interface is for HDLHostCommMgr to retrieve the External Device namespace from the Dante host card.
	/// </summary>
	public interface IHDLRequestExternalDeviceNamespace
	{
		void RequestDanteNamespace();
	}
}
