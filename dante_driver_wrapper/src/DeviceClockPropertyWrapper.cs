/*
 * Wraps a native device clock property so its clock settings, drift figures and mute flags can be
 * read through the driver, and frees that native object when disposed. An instance from the
 * parameterless constructor holds no pointer. parse builds a second wrapper that takes the cast
 * pointer and owns it from then on. Each getter reads the native object at call time, so it
 * returns current values rather than a copy taken during parsing.
 */
using System;

    public unsafe class DeviceClockPropertyWrapper : PropertyWrapper, IDisposable
    {
        /// <summary>
        /// Passed to the base constructor, so both the empty instance and every parsed wrapper
        /// carry group type 3.
        /// </summary>
        public static uint PROPERTY_GROUP_TYPE = 3U;
        private DeviceClockProperty* m_pNativeProperty;

        public DeviceClockPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// Destructs and deletes the native object through the driver, then clears the pointer so
        /// that a second Dispose finds null and skips the native calls.
        /// </summary>
        private void  Finalize()
        {
            DeviceClockProperty* t;
            DeviceClockProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceClockProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// Returns a new wrapper and leaves this one unchanged. The cast does no type check, so the
        /// argument must be a clock-group property.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceClockPropertyWrapper
            DeviceClockPropertyWrapper pProperty = new DeviceClockPropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceClockProperty*) pDanteProperty;

            return pProperty;
        }

        /// <summary>
        /// Every getter is valid only on a wrapper returned by parse, because the pointer is handed
        /// to the driver unchecked.
        /// </summary>
        public UInt16 getClockCapabilities()
        {
            return ddwrap1.Dante1Driver.DeviceClockProperty_getClockCapabilities(this.m_pNativeProperty);
        }

        public int getClockStratum()
        {
            return ddwrap1.Dante1Driver.DeviceClockProperty_getClockStratum(this.m_pNativeProperty);
        }

        public int getClockPreferred()
        {
            return (int) ddwrap1.Dante1Driver.DeviceClockProperty_getClockPreferred(this.m_pNativeProperty);
        }

        public int getUnicastDelayRequests()
        {
            return (int) ddwrap1.Dante1Driver.DeviceClockProperty_getUnicastDelayRequests(this.m_pNativeProperty);
        }

        public int getMulticastPortsEnabled()
        {
            return (int) ddwrap1.Dante1Driver.DeviceClockProperty_getMulticastPortsEnabled(this.m_pNativeProperty);
        }

        public int getSlaveOnlyEnabled()
        {
            return (int) ddwrap1.Dante1Driver.DeviceClockProperty_getSlaveOnlyEnabled(this.m_pNativeProperty);
        }

        public int getDrift()
        {
            return ddwrap1.Dante1Driver.DeviceClockProperty_getDrift(this.m_pNativeProperty);
        }

        public int getMaxDrift()
        {
            return ddwrap1.Dante1Driver.DeviceClockProperty_getMaxDrift(this.m_pNativeProperty);
        }

        public System.Int16 getMuteFlags()
        {
            // The cast to short fits the driver's result to the Int16 return type.
            return (short) ddwrap1.Dante1Driver.DeviceClockProperty_getMuteFlags(this.m_pNativeProperty);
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
