/*
 * Holds and owns a native version group property and offers no getters, only parse and disposal.
 * parse passes the cast pointer to a new wrapper, and Dispose destructs and deletes it.
 */
using System;

    public unsafe class VersionPropertyWrapper : PropertyWrapper, IDisposable
    {
        /// <summary>
        /// 1U &lt;&lt; 0 evaluates to 1, which is passed to the base constructor as the group type.
        /// </summary>
        public static uint PROPERTY_GROUP_TYPE = (1U << 0);

        private VersionGroupProperty* m_pNativeProperty;


        public VersionPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// The pointer is nulled afterwards, so a second Dispose skips the native calls.
        /// </summary>
        private void  Finalize()
        {
            VersionGroupProperty* t;
            VersionGroupProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.VersionGroupProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// The cast is unchecked, so the argument must be a version group property.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init VersionPropertyWrapper
            VersionPropertyWrapper pProperty = new VersionPropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (VersionGroupProperty*)pDanteProperty;

            return pProperty;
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
