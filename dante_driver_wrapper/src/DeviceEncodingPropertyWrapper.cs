/*
 * Wraps a native encoding property and reads its current value and its on-reboot value through the
 * driver. It frees the native object on Dispose. parse gives a new wrapper ownership of the cast
 * pointer, and the instance parse is called on keeps its own null pointer.
 */
using System;

    public unsafe class DeviceEncodingPropertyWrapper : PropertyWrapper, IDisposable
    {
        /// <summary>
        /// Handed to the base constructor, so the empty instance and each parsed wrapper carry
        /// group type 5.
        /// </summary>
        public static uint PROPERTY_GROUP_TYPE = 5U;

        private DeviceEncodingProperty* m_pNativeProperty;

        public DeviceEncodingPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// Clearing the pointer after deletion makes a repeated Dispose do nothing instead of
        /// deleting the same memory twice.
        /// </summary>
        private void  Finalize()
        {
            DeviceEncodingProperty* t;
            DeviceEncodingProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceEncodingProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceEncodingPropertyWrapper
            DeviceEncodingPropertyWrapper pProperty = new DeviceEncodingPropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceEncodingProperty*)pDanteProperty;

            return pProperty;
        }

        /// <summary>
        /// Valid only after parse has set the pointer. Each call asks the driver again and nothing
        /// is cached.
        /// </summary>
        public uint getCurrentValue()
        {
            return ddwrap1.Dante1Driver.DeviceEncodingProperty_getCurrentValue(this.m_pNativeProperty);
        }

        public uint getValueOnReboot()
        {
            return ddwrap1.Dante1Driver.DeviceEncodingProperty_getValueOnReboot(this.m_pNativeProperty);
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
