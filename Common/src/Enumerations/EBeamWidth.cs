namespace Common.Enumerations
{
	/// <summary>
	/// A custom beam's width, as its beamforming zone's BeamWidth byte holds it. The values are
	/// the project's own choice.
	/// </summary>
	public enum EBeamWidth
	{
		Beam35Deg = 0,
		Beam45Deg = 1,
		Beam55Deg = 2
	}
}
