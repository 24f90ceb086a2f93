namespace TNMatrix.Utils
{
	/// <summary>
	/// Holds layout constants that the code-behind reads when sizing matrix grid columns.
	/// </summary>
	public class MatrixConstants
	{
		/// <summary>
		/// Width of each cell in the matrix.
		/// </summary>
		/// <remarks>
		/// This can't be easily put into a resource file because the Grid widths must be
		/// set at the codebehind level.
		/// </remarks>
		public const int MATRIX_CELL_WIDTH = 20;
	}
}
