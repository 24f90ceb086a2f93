/*
 * Wraps a native metering property that holds separate receive and transmit lists of values. It
 * exposes their sizes and items through the driver, and each accessor returns 0 when no pointer is
 * held. Unlike the other property wrappers, its group type comes from the parsed message, not from
 * a fixed constant. Dispose destructs and deletes the native object it owns.
 */
using System;

    public unsafe class MeteringPropertyWrapper : PropertyWrapper, IDisposable
    {
        public static uint PROPERTY_GROUP_TYPE = 15u;
        private MeteringDanteProperty* m_pList;

        /// <summary>
        /// The base group type is whatever msgType the caller supplies, not PROPERTY_GROUP_TYPE.
        /// </summary>
        public MeteringPropertyWrapper(uint msgType) : base(msgType)
        {
            // NOP
        }

        private void  Finalize()
        {
            MeteringDanteProperty* t;
            MeteringDanteProperty* s = this.m_pList;

            if (s != null)
            {
                t = s;
                ddwrap1.Dante1Driver.MeteringDanteProperty_destruct(t);
                ddwrap1.Dante1Driver.delete(t);
            }

            m_pList = null;
        }

        public override PropertyWrapper parse(DanteProperty* pDanteProperty)
        {
            // Reads the message type from the native property itself, so the new wrapper's group
            // type matches the incoming message.
            MeteringPropertyWrapper pProperty = new MeteringPropertyWrapper(ddwrap1.Dante1Driver.DanteProperty_getMsgType(pDanteProperty));
            pProperty.m_pList = (MeteringDanteProperty*)pDanteProperty;
            return pProperty;
        }

        public uint getRxSize()
        {
            MeteringDanteProperty* t = this.m_pList;

            if (t != null)
            {
                t = this.m_pList;
                return ddwrap1.Dante1Driver.MeteringDanteProperty_getRxSize(t);
            }
            return 0;
        }

        /// <summary>
        /// The index is cast to uint before the size check. A negative index such as -1 becomes
        /// 4294967295, so it fails the check. Any out-of-range read returns 0, which looks the same
        /// as a real zero reading.
        /// </summary>
        public uint getRxItem(int index)
        {
            MeteringDanteProperty* t = this.m_pList;

            if (t != null && ddwrap1.Dante1Driver.MeteringDanteProperty_getRxSize(t) > (uint) index)
            {
                return ddwrap1.Dante1Driver.MeteringDanteProperty_getRxItem(this.m_pList, index);
            }
            return 0;
        }

        public uint getTxSize()
        {
            MeteringDanteProperty* t = this.m_pList;

            if (t != null)
            {
                t = this.m_pList;
                return ddwrap1.Dante1Driver.MeteringDanteProperty_getTxSize(t);
            }
            return 0;
        }

        /// <summary>
        /// This uses the same bounds rule as getRxItem, applied to the transmit list.
        /// </summary>
        public uint getTxItem(int index)
        {
            MeteringDanteProperty* t = this.m_pList;

            if (t != null && ddwrap1.Dante1Driver.MeteringDanteProperty_getTxSize(t) > (uint) index)
            {
                return ddwrap1.Dante1Driver.MeteringDanteProperty_getTxItem(this.m_pList, index);
            }
            return 0;
        }


        protected virtual void Dispose(bool thisE)
        {
            if (thisE)
            {
                this.Finalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
