/*
 * Wraps a native interface status property and reads per-interface figures through the driver for
 * a primary and a secondary interface. These figures are TX and RX bandwidth, TX and RX errors,
 * link speed and an up state. The native object is owned by the wrapper that parse creates, and
 * Dispose destructs and deletes it. Each getter queries the driver on every call, so repeated
 * calls can return different figures as the native object changes.
 */
using System;

    public unsafe class InterfaceStaticStatusPropertyWrapper : PropertyWrapper, IDisposable
    {
        /// <summary>
        /// Passed to the base constructor as group type 8 for every instance.
        /// </summary>
        public static uint PROPERTY_GROUP_TYPE = 8u;

        private InterfaceStaticStatusProperty* m_pNativeProperty;

        public InterfaceStaticStatusPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// Clears the pointer after the native delete, so a second Dispose does nothing.
        /// </summary>
        private void  Finalize()
        {
            InterfaceStaticStatusProperty* t;
            InterfaceStaticStatusProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            // This builds a new wrapper and leaves the current instance with its own pointer
            // unchanged.
            InterfaceStaticStatusPropertyWrapper pProperty = new InterfaceStaticStatusPropertyWrapper();
            // The cast is unchecked, so the argument must be an interface status property. The new
            // wrapper owns it from here on.
            pProperty.m_pNativeProperty = (InterfaceStaticStatusProperty*)pDanteProperty;
            return pProperty;
        }

        /// <summary>
        /// The six primary getters pass the stored pointer to the driver as is, so they need a
        /// wrapper returned by parse.
        /// </summary>
        public uint getPrimaryTXBandwidth()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryTXBandwidth(m_pNativeProperty);
        }
        public uint getPrimaryRXBandwidth()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryRXBandwidth(m_pNativeProperty);
        }
        public uint getPrimaryTXErrors()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryTXErrors(m_pNativeProperty);
        }
        public uint getPrimaryRXErrors()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryRXErrors(m_pNativeProperty);
        }
        public uint getPrimaryLinkspeed()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryLinkspeed(m_pNativeProperty);
        }
        /// <summary>
        /// The up state comes back as the driver's raw uint, not as a bool.
        /// </summary>
        public uint getPrimaryIsUp()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getPrimaryIsUp(m_pNativeProperty);
        }

        /// <summary>
        /// The secondary getters mirror the primary ones one for one and call the driver's
        /// secondary entry points.
        /// </summary>
        public uint getSecondaryTXBandwidth()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryTXBandwidth(m_pNativeProperty);
        }
        public uint getSecondaryRXBandwidth()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryRXBandwidth(m_pNativeProperty);
        }
        public uint getSecondaryTXErrors()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryTXErrors(m_pNativeProperty);
        }
        public uint getSecondaryRXErrors()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryRXErrors(m_pNativeProperty);
        }
        public uint getSecondaryLinkspeed()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryLinkspeed(m_pNativeProperty);
        }
        /// <summary>
        /// Like getPrimaryIsUp, this returns the raw uint.
        /// </summary>
        public uint getSecondaryIsUp()
        {
            return ddwrap1.Dante1Driver.InterfaceStaticStatusProperty_getSecondaryIsUp(m_pNativeProperty);
        }

        protected virtual void Dispose(bool thisE)
        {
            if (thisE)
            {
                Finalize();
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
