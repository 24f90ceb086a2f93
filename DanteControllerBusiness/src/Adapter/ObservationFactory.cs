/*
 * Maps each observation type to the adapter that turns devices into view objects for it. Three
 * types are registered: device info, network status and clock status. GetAdapter builds a new
 * factory, and with it new adapter instances, on every call, so adapters are not shared between
 * callers.
 */
using System.Collections.Generic;
using DanteController.Business.Adapter.Base;
using DanteController.Business.Adapter;
using DanteController.Business.Adapter.Enumerations;

namespace DanteController.Business.Adapter
{
    public class ObservationFactory
    {
        private Dictionary<ObservationTypeEnum, IObservationAdapter> _adapters;

        public static ObservationFactory GetInstance()
        {
            return new ObservationFactory();
        }
        private ObservationFactory()
        {
            _adapters = new Dictionary<ObservationTypeEnum, IObservationAdapter>
                {
                    { ObservationTypeEnum.DeviceInfo, new DeviceInfoAdapter() },
                    { ObservationTypeEnum.NetworkStatus, new NetworkStatusAdapter() },
                    { ObservationTypeEnum.ClockStatus, new ClockStatusAdapter() }
                };
        }

        public static IObservationAdapter GetAdapter(ObservationTypeEnum viewType)
        {
            // The dictionary indexer throws KeyNotFoundException for an observation type that has
            // no entry.
            var adapter = GetInstance()._adapters[viewType];

            if (adapter == null)
            {
                throw new KeyNotFoundException(viewType.ToString());
            }
            return adapter;
        }

    }
}
