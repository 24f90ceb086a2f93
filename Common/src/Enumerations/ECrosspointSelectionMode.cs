namespace Common.Enumerations
{
	public enum ECrosspointSelectionMode
	{
		/// <summary>
		/// SelectMode is 0, so a default-initialised field starts in normal hover selection.
		/// </summary>
		SelectMode  = 0x00000000,		// Normal cross-point hovering selection mode
		RollMode	= 0x00000001,		// Mode in which hovering over a transformable object's name in
		// the label texture will cause it to appear how it will look
		// with a new setting (such as Delay)
		CopyMode	= 0x00000002,		// When copying cross-points (via drag & drop), the source
		// group's parameters will be copied if in this mode
		// ModelDialogs: the camera truth matrix's modes: a click steps the cell (Rotate), a
		// selection of cells is set through a dialog (Exclude) or handed to the matrix as made
		// (OneToMany, ManyToMany)
		Rotate		= 0x00000003,
		Exclude		= 0x00000004,
		OneToMany	= 0x00000005,
		ManyToMany	= 0x00000006
	}
}
