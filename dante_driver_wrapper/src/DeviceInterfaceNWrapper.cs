using System;

    /// <summary>
    /// Wraps one native interface entry and takes ownership of the pointer passed in. Dispose
    /// destructs and deletes it.
    /// </summary>
    public unsafe class DeviceInterfaceNWrapper : IDisposable
    {
        private DeviceInterfaceN* m_pNativeProperty;
        private bool m_ownsNative = true;

        public DeviceInterfaceNWrapper(DeviceInterfaceN *pNativeProperty)
        {
            m_pNativeProperty = pNativeProperty;
        }

        private void  Finalize()
        {
            DeviceInterfaceN* t;
            DeviceInterfaceN* s = this.m_pNativeProperty;

            if (s != null && m_ownsNative)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceInterfaceN_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        public int getFlags()
        {
            return ddwrap1.Dante1Driver.DeviceInterfaceN_getFlags(m_pNativeProperty);
        }

        public int getLinkSpeed()
        {
            // The link speed is cast to int before it is returned.
            return (int) ddwrap1.Dante1Driver.DeviceInterfaceN_getLinkSpeed(m_pNativeProperty);
        }

        public bool getRebootConfig()
        {
            return ddwrap1.Dante1Driver.DeviceInterfaceN_getRebootConfig(m_pNativeProperty);
        }

        /// <summary>
        /// The driver is queried twice: once to test for null and once to wrap. Returns null when
        /// there is no reboot configuration. Each call builds a new wrapper over the same pointer,
        /// which stays owned by this object, so disposing the returned wrapper does not delete it.
        /// </summary>
        public DeviceInterfaceNWrapper getRebootConfigInterface()
        {
            if (ddwrap1.Dante1Driver.DeviceInterfaceN_getRebootConfigInterface(m_pNativeProperty) != null)
            {
                DeviceInterfaceNWrapper w = new DeviceInterfaceNWrapper(ddwrap1.Dante1Driver.DeviceInterfaceN_getRebootConfigInterface(m_pNativeProperty));
                w.m_ownsNative = false;
                return w;
            }
            return null;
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
