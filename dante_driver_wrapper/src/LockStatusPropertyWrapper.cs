/*
 * Wraps a native lock-status property under group type 9 and reads its lock status through the
 * driver. parse hands ownership of the cast pointer to a new wrapper, and Dispose destructs and
 * deletes the native object.
 */
using System;

    public unsafe class LockStatusPropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 9u;

        private LockStatusProperty* m_pNativeProperty;

        public LockStatusPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// Nulling the pointer after deletion keeps a second Dispose from freeing it again.
        /// </summary>
        private void  Finalize()
        {
            LockStatusProperty* t;
            LockStatusProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.LockStatusProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The cast is unchecked, so only a lock-status property may be passed.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            LockStatusPropertyWrapper pProperty = new LockStatusPropertyWrapper();
            pProperty.m_pNativeProperty = (LockStatusProperty*)pDanteProperty;
            return pProperty;
        }

        /// <summary>
        /// Valid only on a parsed wrapper.
        /// </summary>
        public uint getLockStatus()
        {
            return ddwrap1.Dante1Driver.LockStatusProperty_getLockStatus(m_pNativeProperty);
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
