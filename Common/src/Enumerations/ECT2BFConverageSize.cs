namespace Common.Enumerations
{
	using System.ComponentModel;
	using Common.Attributes;

	/// <summary>
	/// A ceiling-tile beamformer's coverage size: the Size Reference of the beam definition file's
	/// size and pattern table. A stored 0 is Null, the size the Custom pattern uses. The other
	/// values are the project's own choice.
	/// </summary>
	public enum ECT2BFConverageSize
	{
		[LocalizableDescriptionAttribute("BMACoveragePatternAndSize_Custom", typeof(CommonResources.Properties.Resources))]
		Null = 0,
		[Description("Normal")]
		Normal = 1,
		[Description("Wide")]
		Wide = 2,
		[Description("Extra Wide")]
		EWide = 3,
		[Description("Center Large")]
		CLarge = 4
	}
}
