/*
 * Packet queue contract implemented by both the V6 and V7 priority queues.
 */
namespace MidaNia
{
    public interface IEPASmartQueue
    {
        bool AddItem(byte[] packet, EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium); 
        object GetNextItem(bool returnByteArray = true);
        int GetCount(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium);
        /// <summary>
        /// When called through this interface without an argument, the default here, Medium,
        /// applies rather than the classes' All.
        /// </summary>
        void ClearQueue(EPASmartQueue.EPriority priority = EPASmartQueue.EPriority.Medium);
    }
}
