/*
 * Wraps a native current-latency property so its latency can be read through the driver, and
 * destroys that native object on Dispose. parse hands the cast pointer to a new wrapper, which
 * then owns it.
 */
using System;

    public unsafe class DeviceCurrentLatencyPropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 17U;
        /// <summary>
        /// This field is public, so outside code can replace the pointer. Whatever it holds when
        /// Dispose runs is destructed and deleted. It starts as null by default because the
        /// constructor never sets it.
        /// </summary>
        public DeviceCurrentLatencyProperty* m_pNativeProperty;

        public DeviceCurrentLatencyPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            // NOP
        }

        private void  Finalize()
        {
            DeviceCurrentLatencyProperty* t;
            DeviceCurrentLatencyProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceCurrentLatencyProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The cast does no check, so the argument must be a current-latency property.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceCurrentLatencyPropertyWrapper
            DeviceCurrentLatencyPropertyWrapper pProperty = new DeviceCurrentLatencyPropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceCurrentLatencyProperty*)pDanteProperty;

            return pProperty;
        }

        public uint getCurrentLatency()
        {
            return ddwrap1.Dante1Driver.DeviceCurrentLatencyProperty_getCurrentLatency(this.m_pNativeProperty);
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
