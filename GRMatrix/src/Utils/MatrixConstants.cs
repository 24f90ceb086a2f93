/*
 * Holds MATRIX_CELL_WIDTH, a shared integer constant of 20.
 */
using System.Windows;

namespace GRMatrix.Utils
{
    public class MatrixConstants
    {
        public const int MATRIX_CELL_WIDTH = 20;
    }
}
