/*
 * Declares a single conversion from untyped observation data into an untyped model object.
 */
namespace DanteController.Business.Adapter.Base
{
    public interface IObservationAdapter
    {
        object ToModel(object data);
    }
}
