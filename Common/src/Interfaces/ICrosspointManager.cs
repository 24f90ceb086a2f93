using System.Windows;
using static Common.Utahsystem;
using Common;

namespace TNMatrix.Interfaces
{
	/// <summary>
	/// Implemented by a class that manages crosspoint settings.
	/// </summary>
	public interface ICrosspointManager
	{

		/// <summary>
		/// Update the type for the CompositeCrosspoint given by the CompositeCrosspoint IDs.
		/// </summary>
		void UpdateCompositeCrosspointType(int selectedInputIndex, int selectedOutputIndex, CrosspointType crosspointType);


		/// <summary>
		/// Update the attenuation for the CompositeCrosspoint given by the CompositeCrosspoint IDs.
		/// </summary>
		void UpdateCompositeCrosspointAttenuation(int selectedInputIndex, int selectedOutputIndex, string newAttenuation);

		/// <summary>
		/// Update the muted value for the CompositeCrosspoint given by the CompositeCrosspoint IDs.
		/// </summary>
		void UpdateCompositeCrosspointIsMuted(int selectedInputIndex, int selectedOutputIndex, bool isMuted);
	}

}
