/*
 * Wraps a native sample-rate property and reads its current rate, its on-reboot rate and the list
 * of available rates through the driver. It destroys the native object on Dispose. parse creates
 * the owning wrapper from a cast pointer, and getAvailableList copies the driver's list into a
 * managed list.
 */
using System;
using System.Collections.Generic;

    public unsafe class DeviceSampleRatePropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 4U;

        private DeviceSampleRateProperty* m_pNativeProperty;

        public DeviceSampleRatePropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        private void  Finalize()
        {
            DeviceSampleRateProperty* t;
            DeviceSampleRateProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceSampleRateProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The cast is unchecked, and the new wrapper takes over freeing the native memory.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceSampleRatePropertyWrapper
            DeviceSampleRatePropertyWrapper pProperty = new DeviceSampleRatePropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceSampleRateProperty*) pDanteProperty;

            return pProperty;
        }

        public uint getCurrentValue()
        {
            return ddwrap1.Dante1Driver.DeviceSampleRateProperty_getCurrentValue(this.m_pNativeProperty);
        }

        public uint getValueOnReboot()
        {
            return ddwrap1.Dante1Driver.DeviceSampleRateProperty_getValueOnReboot(this.m_pNativeProperty);
        }

        /// <summary>
        /// The size is read once, and each index below it is fetched separately. For example, a
        /// size of 3 gives items 0, 1 and 2. A size of zero or below gives an empty list. Each call
        /// returns a new list, so the caller may change it without touching native data.
        /// </summary>
        public System.Collections.Generic.List<int> getAvailableList()
        {
            int size = ddwrap1.Dante1Driver.DeviceSampleRateProperty_getAvailableListSize(this.m_pNativeProperty);
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();

            for (int i = 0; i < size; i++)
            {
                // Each item is cast to int as it is copied.
                list.Add((int) ddwrap1.Dante1Driver.DeviceSampleRateProperty_getAvailableListItem(this.m_pNativeProperty, i));
            }
            return list;
        }

        protected virtual void Dispose(bool thisE)
        {
            if (thisE)
            {
                this.Finalize();
            }
        }

        // This calls the destructor (included to conform to the sharp dispose/finalization pattern, see the MS example
        //at http://support.microsoft.com/kb/814297/).
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
