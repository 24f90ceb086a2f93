/*
 * Wraps a native interface group property and reads its interface mode and both redundancy flags
 * through the driver. It destroys the native object when disposed. The parameterless constructor
 * gives an empty instance. parse creates the wrapper that holds and owns the native pointer.
 */
using System;

    public unsafe class DeviceInterfacePropertyWrapper : PropertyWrapper, IDisposable
    {
        /// <summary>
        /// 1U &lt;&lt; 1 evaluates to 2, which the base constructor receives as this wrapper's
        /// group type.
        /// </summary>
        public static uint PROPERTY_GROUP_TYPE = (1U << 1);
        private DeviceInterfaceGroupProperty* m_pNativeProperty;

        public DeviceInterfacePropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// Destructs and then deletes the native object before nulling the pointer, so a later
        /// Dispose is a no-op.
        /// </summary>
        private void  Finalize()
        {
            DeviceInterfaceGroupProperty* t;
            DeviceInterfaceGroupProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceInterfaceGroupProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The pointer is cast without a check, so only an interface-group property may be passed.
        /// The returned wrapper becomes responsible for freeing it.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceInterfacePropertyWrapper
            DeviceInterfacePropertyWrapper pProperty = new DeviceInterfacePropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceInterfaceGroupProperty*)pDanteProperty;

            return pProperty;
        }

        /// <summary>
        /// Like the two flag queries, this passes the stored pointer to the driver unchecked, so
        /// call it only on a parsed wrapper.
        /// </summary>
        public int getInterfaceMode()
        {
            return ddwrap1.Dante1Driver.DeviceInterfaceGroupProperty_getInterfaceMode(m_pNativeProperty);
        }

        public bool isSwitchRedundancyOn()
        {
            return ddwrap1.Dante1Driver.DeviceInterfaceGroupProperty_isSwitchRedundancyOn(m_pNativeProperty);
        }

        public bool isSwitchRedundancyRebootOn()
        {
            return ddwrap1.Dante1Driver.DeviceInterfaceGroupProperty_isSwitchRedundancyRebootOn(m_pNativeProperty);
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
