/*
 * Keeps one shared table that maps numeric property group type ids to the adapter instance that
 * handles that group, and hands adapters out by id. The table is built once, in the private
 * constructor, the first time Instance is read. getAdapter reads from that shared table and
 * returns null for any id that has no entry.
 */
using DanteController.Business.Adapter.DanteProperties;
using System.Collections.Generic;
using System;

namespace DanteController.Business.Wrapper
{
    public class DantePropertyFactory
    {
        /// <summary>
        /// Marked volatile so that a thread passing the unlocked null check sees a fully
        /// constructed instance, as double-checked locking needs.
        /// </summary>
        private static volatile DantePropertyFactory instance;
        private Dictionary<uint, IDantePropertyAdapter> _adapters;
        private static readonly object _object = new object();

        public static DantePropertyFactory Instance
        {
            get
            {
                // The first check skips the lock once the instance exists; the second check,
                // inside the lock, stops two racing threads from both constructing one.
                if (instance == null)
                {
                    lock (_object)
                    {
                        if (instance == null)
                        {
                            instance = new DantePropertyFactory();
                        }
                    }
                }
                return instance;
            }
        }

        private DantePropertyFactory()
        {
            // Each PROPERTY_GROUP_TYPE constant must be distinct, because the collection
            // initializer calls Add, which throws on a duplicate key and would fail the first
            // Instance read.
            _adapters = new Dictionary<uint, IDantePropertyAdapter>
                        {
                            {VersionPropertyGroupAdapter.PROPERTY_GROUP_TYPE, new VersionPropertyGroupAdapter()},
                            {GetInterfaceAdapter.PROPERTY_GROUP_TYPE, new GetInterfaceAdapter()},
                            {GetClockAdapter.PROPERTY_GROUP_TYPE, new  GetClockAdapter()},
                            {GetSampleRateAdapter.PROPERTY_GROUP_TYPE, new  GetSampleRateAdapter()},
                            {GetEncodingAdapter.PROPERTY_GROUP_TYPE,new GetEncodingAdapter()},
                            {GetManfVersionAdapter.PROPERTY_GROUP_TYPE, new GetManfVersionAdapter()},
                            {GetPullUpAvailableValueAdapter.PROPERTY_GROUP_TYPE, new GetPullUpAvailableValueAdapter()},
                            {GetLockStatusAdapter.PROPERTY_GROUP_TYPE, new GetLockStatusAdapter()},
                            {GetInterfaceStatisStatusAdapter.PROPERTY_GROUP_TYPE, new GetInterfaceStatisStatusAdapter()},
                            {GetRxChannelsAdapter.PROPERTY_GROUP_TYPE, new GetRxChannelsAdapter()},
                            {GetTxChannelsAdapter.PROPERTY_GROUP_TYPE,new GetTxChannelsAdapter()},
                            {GetDanteInterfaceAdapter.PROPERTY_GROUP_TYPE, new GetDanteInterfaceAdapter()},
                            {GetDanteInterfaceAdapter.PROPERTY_GROUP_TYPE_2, new GetDanteInterfaceAdapter()},
                            {GetMulticastFlowsAdapter.PROPERTY_GROUP_TYPE,new GetMulticastFlowsAdapter()},
                            {RxMeteringAdapter.PROPERTY_GROUP_TYPE, new RxMeteringAdapter()},
                            {GetCurrentLatency.PROPERTY_GROUP_TYPE, new GetCurrentLatency()},
                            {AdapterGetRxFlow.PROPERTY_GROUP_TYPE, new AdapterGetRxFlow()},
                            {AdapterGetConnectingAddress.PROPERTY_GROUP_TYPE, new AdapterGetConnectingAddress()},
                            {AdapterGetRebootingDevice.PROPERTY_GROUP_TYPE, new AdapterGetRebootingDevice() }
                        };
        }

        /// <summary>
        /// The lookup goes through Instance._adapters rather than this instance's own field, so
        /// every caller gets the same shared table.
        /// </summary>
        public IDantePropertyAdapter getAdapter(uint propertyGroupId)
        {
            try
            {
                // An id with no entry makes the indexer throw KeyNotFoundException; the catch
                // below turns that into a null result.
                IDantePropertyAdapter dantePropertyAdapter = Instance._adapters[propertyGroupId];
                if (dantePropertyAdapter == null)
                {
                    throw new KeyNotFoundException(string.Format("{0}", propertyGroupId));
                }
                return dantePropertyAdapter;
            }
            catch (Exception)
            {

            }
            // Reached after any caught exception, so callers must check for null rather than
            // expect an exception.
            return null;
        }
    }
}
