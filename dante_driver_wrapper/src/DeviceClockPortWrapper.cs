using System;

    /// <summary>
    /// Plain value holder for one clock port: an index and a status string, both fixed at
    /// construction. No native memory is held, so disposing it releases nothing.
    /// </summary>
    public class DeviceClockPortWrapper : IDisposable
    {
        private UInt16 m_index;

        private string m_portStaus;

        public DeviceClockPortWrapper(UInt16 index, string portStaus)
        {
            m_index = index;
            m_portStaus = portStaus;
        }

        private void  Finalize()
        {
        }

        public UInt16 getPortIndex()
        {
            return m_index;
        }
        public System.String getPortStatus()
        {
            return m_portStaus;
        }

        protected virtual void Dispose(bool thisE)
        {
            if (!thisE)
            {
                // Call the destructor.
                this.Finalize();
            }
        }

        // This calls the destructor (included to conform to the sharp dispose/finalization pattern, see the MS example
        //at http://support.microsoft.com/kb/814297/).
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
