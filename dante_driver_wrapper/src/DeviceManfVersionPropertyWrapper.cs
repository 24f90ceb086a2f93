/*
 * Holds and owns a native manufacturer-version property under group type 6. It offers only parse
 * and disposal. parse gives a new wrapper the cast pointer, and Dispose destructs and deletes that
 * native object through the driver.
 */
using System;

    public unsafe class DeviceManfVersionPropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 6U;

        private DeviceManfVersionProperty* m_pNativeProperty;

        public DeviceManfVersionPropertyWrapper() : base(PROPERTY_GROUP_TYPE)
        {
            m_pNativeProperty = null;
        }

        /// <summary>
        /// The pointer is set to null afterwards, so a repeated Dispose skips the driver calls.
        /// </summary>
        private void  Finalize()
        {
            DeviceManfVersionProperty* t;
            DeviceManfVersionProperty* s = this.m_pNativeProperty;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.DeviceManfVersionProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pNativeProperty = null;
        }

        /// <summary>
        /// There is no type check on the cast, so the argument must belong to this group. Ownership
        /// passes to the new wrapper.
        /// </summary>
        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            //init DeviceManfVersionPropertyWrapper
            DeviceManfVersionPropertyWrapper pProperty = new DeviceManfVersionPropertyWrapper();

            //copy pointer
            pProperty.m_pNativeProperty = (DeviceManfVersionProperty*)pDanteProperty;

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
