/*
 * Sets up a mini matrix view through one parameterless method.
 */
namespace Common.Interfaces
{
    public interface IMiniMatrixView
    {
        void InitMiniMatrix();
    }
}
