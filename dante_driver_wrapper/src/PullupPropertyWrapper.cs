/*
 * Wraps a native pullup property under group type 7 and reads its pullup value through the driver.
 * parse creates the wrapper that owns the cast pointer, and Dispose destructs and deletes the
 * native object.
 */
using System;

    public unsafe class PullupPropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 7u;

        private PullupProperty* m_pNativeProperty;

        public PullupPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// The pointer is cleared after deletion, so a repeated Dispose is a no-op.
        /// </summary>
        private void  Finalize()
        {
            PullupProperty* t;
            PullupProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.PullupProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The cast is unchecked, so only a pullup property may be passed.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            PullupPropertyWrapper pProperty = new PullupPropertyWrapper();
            pProperty.m_pNativeProperty = (PullupProperty*)pDanteProperty;
            return pProperty;
        }

        /// <summary>
        /// The driver's result is cast to int.
        /// </summary>
        public int getPullupValue()
        {
            return (int) ddwrap1.Dante1Driver.PullupProperty_getPullupValue(m_pNativeProperty);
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
